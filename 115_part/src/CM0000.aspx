<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CM0000.aspx.cs" Inherits="CM0000" %>

<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Panel ID="pn_Info" runat="server">
            <asp:Label ID="lbl_UserName" runat="server"></asp:Label>
            <asp:Label ID="lbl_Time" runat="server"></asp:Label>
        </asp:Panel>
    </form>
</body>
</html>
