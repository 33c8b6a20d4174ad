<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CM0003.aspx.cs" Inherits="CM0003" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>Calendar</title>
    <script type="text/javascript">
        function cal_SelectDate(d) { window.returnValue = d; if (window.opener) { window.close(); } }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Calendar ID="Calendar1" runat="server" OnDayRender="Calendar1_OnDayRender" />
    </form>
</body>
</html>
