<%@ Page Language="C#" AutoEventWireup="true" Inherits="Base.BasePage" %>
<html>
<body>
    <h3>Transactions</h3>
    <a href="TA_UI_Transactions_WFHList.aspx">WFH requests</a> |
    <a href="TA_UI_Transactions_WFHAdd.aspx">New WFH request</a> |
    <a href="../Masters/ShiftRoaster.aspx">Shift roster</a>
</body>
</html>
