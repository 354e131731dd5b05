<%@ Page Language="C#" Inherits="EvmeVex.UI.UserList" %>
<html>
<body>
<asp:GridView ID="gvUser" runat="server" />
<a href="UserEdit.aspx">编辑用户</a>
</body>
</html>
