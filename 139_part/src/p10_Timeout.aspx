<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p10_Timeout.aspx.cs" Inherits="web" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>Session timed out</title></head>
<body>
    <form id="form1" runat="server">
        <p>Your session has timed out.</p>
        <asp:Button ID="btn_Refresh" runat="server" Text="Start again" OnClick="btn_Refresh_Click" />
    </form>
</body>
</html>
