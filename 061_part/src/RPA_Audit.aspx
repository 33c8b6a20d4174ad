<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="RPA_Audit.aspx.cs" Inherits="RPA_Audit" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="Sam3_Controls" %>
<%@ Register Src="un1000_header_only.ascx" TagPrefix="uc" TagName="SAM3_Control_UN1000_Header_Only" %>
<%@ Register Src="UN1000_Attached.ascx" TagPrefix="uc" TagName="SAM3_Control_UN1000_Attached" %>
<!DOCTYPE html>
<html>
<head runat="server" id="Head1"><title>RPA_Audit</title></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="sm_UN1001" runat="server" />
<telririx:PhoenixSqlDataSource ID="sql_dd_SampleType" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" />
<asp:DropDownList ID="dd_SampleType" runat="server" />
<asp:Label ID="lbl_MenuTitle" runat="server" />
<asp:Label ID="lbl_UserName" runat="server" />
<asp:Panel ID="pn_MenuTitle" runat="server" />
<asp:Button ID="bt_SubmitUp" runat="server" />
<asp:Button ID="bt_HoldUp" runat="server" />
<asp:Button ID="bt_TransferUp" runat="server" />
<asp:Button ID="bt_CancelUp" runat="server" />
<asp:Panel ID="pn_Action2" runat="server" />
<telririx:PhoenixSqlDataSource ID="sql_mn_AuditScreen" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" />
<asp:Menu ID="mn_AuditScreen" runat="server" />
<asp:Panel ID="pn_Menu" runat="server" />
<asp:Panel ID="pn_Screen" runat="server" />
<asp:Label ID="lbl_ClaimList" runat="server" />
<telririx:PhoenixSqlDataSource ID="sql_gvClaimList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" />
<asp:Label ID="lbl_ClaimID" runat="server" />
<asp:TextBox ID="tb_ClaimID" runat="server" />
<asp:Button ID="bt_Search" runat="server" />
<asp:GridView ID="gv_ClaimList" runat="server" />
<asp:Panel ID="pn_ClaimList" runat="server" />
<telririx:PhoenixSqlDataSource ID="sql_GetNewUniqueClaimNo" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" />
<telririx:PhoenixSqlDataSource ID="sql_Submit" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" />
<asp:HiddenField ID="hf_Mode" runat="server" />
<asp:HiddenField ID="hf_UniqueClaimNo" runat="server" />
<asp:LinkButton ID="lbt_BackToSearch" runat="server" />
<uc:SAM3_Control_UN1000_Header_Only ID="uc_Header" runat="server" />
<uc:SAM3_Control_UN1000_Attached ID="uc_Attached" runat="server" />
<asp:Button ID="bt_Submit" runat="server" />
<asp:Button ID="bt_OnHold" runat="server" />
<asp:Button ID="bt_Cancel" runat="server" />
<asp:Panel ID="pn_Action" runat="server" />
<asp:Label ID="lbl_NoNewClaim" runat="server" />
<asp:Label ID="lbl_LastCheckupTime" runat="server" />
<asp:LinkButton ID="lbt_CheckNewClaim" runat="server" />
<asp:MultiView ID="mv_AuditScreen" runat="server" ActiveViewIndex="0">
<asp:View ID="mvv_WorkInProgress" runat="server">
</asp:View>
<asp:View ID="Mvv_SingleClaim" runat="server">
</asp:View>
<asp:View ID="mvv_NoClaim" runat="server">
</asp:View>
</asp:MultiView>
<asp:Button ID="bt_CloseChangeClaimInfo" runat="server" />
<asp:Button ID="bt_SubmitChangeClaimInfo" runat="server" />
<asp:Button ID="bt_CloseSMEQA" runat="server" />
<asp:Button ID="bt_ClosePanel" runat="server" />
<asp:Label ID="lbl_ErrorMessage" runat="server" />
<asp:Panel ID="pn_ErrorMessage" runat="server" />
<asp:Button ID="bt_mpe_HoldReason" runat="server" style="display:none" />
<ajaxToolkit:ModalPopupExtender ID="mpe_HoldReason" runat="server" TargetControlID="bt_mpe_HoldReason" PopupControlID="lbl_OnHoldReason" />
<asp:Button ID="bt_mpe_HoldReason2" runat="server" style="display:none" />
<ajaxToolkit:ModalPopupExtender ID="mpe_HoldReason2" runat="server" TargetControlID="bt_mpe_HoldReason2" PopupControlID="lbl_OnHoldReason2" />
<asp:Label ID="lbl_OnHoldReason" runat="server" />
<asp:RequiredFieldValidator ID="rfv_Reason" runat="server" ControlToValidate="clrbl_OnHoldReason" ErrorMessage="OnHoldReason is required." EnableClientScript="false" Display="Dynamic" />
<samctrl:CodeListRadioButtonList ID="clrbl_OnHoldReason" runat="server" CategoryValue="M1_OnHoldReason" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" />
<asp:Label ID="lbl_OnHoldComments" runat="server" />
<asp:TextBox ID="tb_OnHoldComments" runat="server" />
<asp:Button ID="bt_SaveHoldReason" runat="server" />
<asp:Button ID="bt_CloseHoldReason" runat="server" />
<asp:Panel ID="pn_OnHold" runat="server" />
<asp:Label ID="lbl_OnHoldReason2" runat="server" />
<asp:RequiredFieldValidator ID="rfv_Reasonw" runat="server" ControlToValidate="tb_ClaimID" ErrorMessage="ClaimID is required." EnableClientScript="false" Display="Dynamic" />
<samctrl:CodeListRadioButtonList ID="clrbl_OnHoldReason2" runat="server" CategoryValue="M1_OnHoldReason2" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" />
<asp:Label ID="lbl_HoldComments2" runat="server" />
<asp:TextBox ID="tb_OnHoldComments2" runat="server" />
<asp:Button ID="bt_SaveHoldReason2" runat="server" />
<asp:Button ID="bt_CloseHoldReason2" runat="server" />
<asp:Panel ID="pn_OnHold2" runat="server" />
<asp:Button ID="bt_mpe_EndSession" runat="server" style="display:none" />
<ajaxToolkit:ModalPopupExtender ID="mpe_EndSession" runat="server" TargetControlID="bt_mpe_EndSession" PopupControlID="pn_EndSession" />
<asp:Label ID="Label1" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="tb_OnHoldComments" ErrorMessage="RequiredFieldValidator1 is required." EnableClientScript="false" Display="Dynamic" />
<samctrl:CodeListRadioButtonList ID="clrbl_EndSessionReason" runat="server" CategoryValue="M1_EndSessionReason" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" />
<asp:Button ID="bt_SaveEndSessionReason" runat="server" />
<asp:Button ID="bt_CloseEndSessionReason" runat="server" />
<asp:Panel ID="pn_EndSession" runat="server" />
</form>
</body>
</html>
