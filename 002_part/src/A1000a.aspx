<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="A1000a.cs" Inherits="A1000a" %>
<%@ Register Src="UN1000_Header.ascx" TagPrefix="uc" TagName="UN1000_Header" %>
<%@ Register Src="un1000_action.ascx" TagPrefix="uc" TagName="UN1000_Action" %>
<%@ Register Src="UN1000e_Error.ascx" TagPrefix="uc" TagName="UN1000e_Error" %>
<%@ Register Src="UN1100_Comments.ascx" TagPrefix="uc" TagName="UN1100_Comments" %>
<%@ Register Src="UN1000_Attached.ascx" TagPrefix="uc" TagName="UN1000_Attached" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>Claim Detail</title>
    <script type="text/javascript">
        function ShowUNDetail(uniqueClaimNo) { window.open('A1000a.aspx?UniqueClaimNo=' + uniqueClaimNo); }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="sm_ClaimDetail" runat="server" />
        <uc:UN1000_Header ID="uc_Header" runat="server" />
        <uc:UN1000_Action ID="uc_Action" runat="server" />
        <uc:UN1000e_Error ID="uc_Error" runat="server" />
        <uc:UN1000_Attached ID="uc_Attached" runat="server" />
        <uc:UN1100_Comments ID="uc_Comments" runat="server" />
        <asp:Button ID="bt_CloseBOValidation" runat="server" CommandName="CloseBOValidation" OnCommand="bt_OnCommand" style="display:none" CausesValidation="false" />
        <asp:Button ID="bt_CloseSMEQA" runat="server" CommandName="CloseSMEQA" OnCommand="bt_OnCommand" style="display:none" CausesValidation="false" />
    </form>
</body>
</html>
