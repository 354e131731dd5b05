<%@ Page Language="C#" Inherits="EvmeVex.UI._Default" %>
<html>
<body>
<form runat="server">
<asp:Label ID="lblMsg" runat="server" /><br />
用户名: <asp:TextBox ID="txtUserName" runat="server" /><br />
密码: <asp:TextBox ID="txtUserPass" TextMode="Password" runat="server" /><br />
<asp:Button ID="btnLogin" Text="登录" OnClick="btnLogin_Click" runat="server" />
</form>
</body>
</html>
