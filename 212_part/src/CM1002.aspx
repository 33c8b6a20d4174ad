<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CM1002.aspx.cs" Inherits="CM1002" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server"><title>SAM Menu</title></head>
<body>
    <form id="form1" runat="server">
        <asp:TreeView ID="tv_Menu" runat="server" OnSelectedNodeChanged="tv_Menu_OnSelectedNodeChanged" />
    </form>
</body>
</html>
