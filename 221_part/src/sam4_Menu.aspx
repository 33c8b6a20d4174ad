<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="sam4_Menu.aspx.cs" Inherits="sam4_Menu" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
</head>
<body>
    <form id="form1" runat="server">
        <asp:TreeView ID="tv_Menu" runat="server" OnSelectedNodeChanged="tv_Menu_OnSelectedNodeChanged">
        </asp:TreeView>
    </form>
</body>
</html>
