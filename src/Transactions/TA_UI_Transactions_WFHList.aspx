<%@ Page Language="C#" AutoEventWireup="true" CodeFile="TA_UI_Transactions_WFHList.aspx.cs" Inherits="Transactions_TA_UI_Transactions_WFHList" %>
<html>
<body>
    <form id="form1" runat="server">
        <h3>WFH requests</h3>
        <a href="TA_UI_Transactions_WFHAdd.aspx">New WFH request</a>
        <asp:GridView ID="gv_WFH" runat="server" />
    </form>
</body>
</html>
