<%@ Page Language="C#" AutoEventWireup="true" CodeFile="TA_UI_Transactions_EmployeeSearch.aspx.cs" Inherits="Transactions_TA_UI_Transactions_EmployeeSearch" %>
<html>
<body>
    <script type="text/javascript">
        function pick(code, name, id) {
            var form = window.opener.document;
            form.getElementById('txt_EmployeeId').value = code;
            form.getElementById('txt_Name').value = name;
            form.getElementById('hdnEmployeeId').value = id;
            window.close();
        }
    </script>
    <form id="form1" runat="server">
        Code <asp:TextBox ID="txt_SearchCode" runat="server" />
        Name <asp:TextBox ID="txt_SearchName" runat="server" />
        <asp:Button ID="btn_Search" runat="server" Text="Search" OnClick="btn_Search_Click" />
        <asp:Repeater ID="rpt_Employees" runat="server">
            <ItemTemplate>
                <br /><a href="#" onclick="pick('<%# Eval("Employee_Code") %>', '<%# HttpUtility.JavaScriptStringEncode(Convert.ToString(Eval("EmployeeName"))) %>', <%# Eval("EmpAutoID") %>); return false;"><%# Eval("Employee_Code") %> <%# Eval("EmployeeName") %></a>
                WFH eligible: <%# Convert.ToBoolean(Eval("WFH_Eligible")) ? "Yes" : "No" %>
            </ItemTemplate>
        </asp:Repeater>
    </form>
</body>
</html>
