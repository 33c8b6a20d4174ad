<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="sam4.aspx.cs" Inherits="MenuPage" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
    <title>SAM</title>
</head>
<body style="margin:0">
    <form id="form1" runat="server">
        <asp:ScriptManager ID="sm_MenuSize" runat="server" />
        <table style="width:100%;height:98vh;border-collapse:collapse">
            <tr>
                <td style="vertical-align:top;width:1%">
                    <asp:Image ID="img_Control" runat="server" AlternateText="Menu" ToolTip="Show or hide the menu" />
                    <asp:Panel ID="pn_Menu" runat="server">
                        <iframe id="iframe_Menu" src="sam4_Menu.aspx" style="width:260px;height:92vh;border:0"></iframe>
                    </asp:Panel>
                    <ajaxToolkit:CollapsiblePanelExtender ID="cpe_Menu" runat="server" TargetControlID="pn_Menu"
                        CollapseControlID="img_Control" ExpandControlID="img_Control" />
                </td>
                <td style="vertical-align:top">
                    <iframe id="iframe_Main" name="iframe_Main" src="CM0000.aspx" style="width:100%;height:96vh;border:0"></iframe>
                </td>
            </tr>
        </table>
    </form>
</body>
</html>
