<%@ Page Language="C#" Inherits="EvmeVex.UI.UserEdit" %>
<html>
<body>
<form runat="server">
Id: <asp:TextBox ID="txtId" runat="server" /><br />
用户名: <asp:TextBox ID="txtUserName" runat="server" /><br />
密码: <asp:TextBox ID="txtUserPass" runat="server" /><br />
<asp:Button ID="btnAdd" Text="添加" OnClick="btnAdd_Click" runat="server" />
<asp:Button ID="btnUpdate" Text="修改密码" OnClick="btnUpdate_Click" runat="server" />
<asp:Button ID="btnDelete" Text="删除" OnClick="btnDelete_Click" runat="server" />
<asp:Label ID="lblMsg" runat="server" /><br />
<a href="UserList.aspx">返回用户列表</a>
</form>
</body>
</html>
