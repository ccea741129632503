<%@ Page Language="C#" AutoEventWireup="true" CodeFile="ShiftRoaster.aspx.cs" Inherits="Masters_ShiftRoaster" %>
<html>
<body>
    <script type="text/javascript">
        function changePattern(ddlno, newvalue) {
            fetch('ShiftRoasterServer.aspx?ddlno=' + ddlno + '&newvalue=' + newvalue).then(function () { document.forms[0].submit(); });
        }
    </script>
    <form id="form1" runat="server">
        <h3>Shift roster</h3>
        <asp:PlaceHolder ID="ph_Patterns" runat="server" />
        <asp:GridView ID="gv_Roaster" runat="server" />
    </form>
</body>
</html>
