<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CM1001_dev.aspx.cs" Inherits="CM1001_dev" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server"><title>SAM Login (development)</title></head>
<body>
    <form id="Form1" runat="server">
        <asp:Panel ID="pn_Login" runat="server" DefaultButton="bt_Login">
            <h2><asp:Label ID="lbl_Header" runat="server" Text="SAM" /></h2>
            <asp:Label ID="lbl_UserName" runat="server" Text="Employee ID" />
            <asp:TextBox ID="tb_UserName" runat="server" MaxLength="15" />
            <asp:Button ID="bt_Login" runat="server" Text="Login" />
            <p><asp:Label ID="lbl_WarningMessage" runat="server" ForeColor="Red" /></p>
            <p><asp:Label ID="lbl_Message" runat="server" /></p>
            <asp:Label ID="CopyRight" runat="server" />
        </asp:Panel>
    </form>
</body>
</html>
