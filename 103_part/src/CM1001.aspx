<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="cm1001.aspx.cs" Inherits="CM1001" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server"><title>SAM Login</title></head>
<body>
    <form id="Form1" runat="server">
        <asp:Panel ID="pn_Login" runat="server">
            <h2><asp:Label ID="lbl_Header" runat="server" Text="SAM" /></h2>
            <p><asp:Label ID="lbl_NTID" runat="server" /></p>
            <p><asp:Label ID="lbl_WarningMessage" runat="server" ForeColor="Red" /></p>
            <p><asp:Label ID="lbl_Message" runat="server" /></p>
            <asp:Label ID="CopyRight" runat="server" />
        </asp:Panel>
    </form>
</body>
</html>
