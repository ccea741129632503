<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Login.aspx.cs" Inherits="Login" %>
<!-- Stands in for the product's sign-in, which is not part of this project. -->
<html>
<body>
    <form id="form1" runat="server">
        Employee code: <asp:TextBox ID="txt_EmployeeCode" runat="server" />
        <asp:Button ID="btn_Login" runat="server" Text="Sign in" OnClick="btn_Login_Click" />
        <asp:Label ID="lbl_Message" runat="server" />
    </form>
</body>
</html>
