<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="VELLENOR_Auditor.aspx.cs" Inherits="VELLENOR_Auditor" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="Sam3_Controls" %>
<%@ Register Src="VELLENOR_uc_InventoryList.ascx" TagPrefix="uc" TagName="VELLENOR_uc_InventoryList" %>
<%@ Register Src="VELLENOR_uc_InventoryList.ascx" TagPrefix="uc" TagName="VELLENOR_uc_InventoryList" %>
<%@ Register Src="VELLENOR_uc_InventoryList.ascx" TagPrefix="uc" TagName="VELLENOR_uc_InventoryList" %>
<%@ Register Src="VELLENOR_uc_ClaimHeader.ascx" TagPrefix="uc" TagName="VELLENOR_uc_ClaimHeader" %>
<%@ Register Src="VELLENOR_uc_ClaimDetails.ascx" TagPrefix="uc" TagName="VELLENOR_uc_ClaimDetails" %>
<!DOCTYPE html>
<html>
<head runat="server" id="Head1"><title>VELLENOR_Auditor</title></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="sm_VELLENOR_Auditor" runat="server" />
<asp:Label ID="lbl_MenuTitle" runat="server" />
<asp:Label ID="lbl_UserName" runat="server" />
<asp:Panel ID="pn_MenuTitle" runat="server" />
<asp:HiddenField ID="hf_UniqueClaimNo" runat="server" />
<asp:HiddenField ID="hf_AuditStageNo" runat="server" />
<asp:HiddenField ID="hf_ScreenNo" runat="server" />
<asp:HiddenField ID="hf_PaymentErrorCount" runat="server" />
<asp:HiddenField ID="hf_ProcessingErrorCount" runat="server" />
<asp:HiddenField ID="hf_PrimaryExists" runat="server" />
<asp:HiddenField ID="hf_SecondaryExists" runat="server" />
<asp:HiddenField ID="hf_UserNo" runat="server" />
<asp:HiddenField ID="hf_ClaimErrorNo" runat="server" />
<asp:HiddenField ID="hf_JobTypeNo" runat="server" />
<asp:HiddenField ID="hf_ErrorType" runat="server" />
<asp:HiddenField ID="hf_Transaction" runat="server" />
<asp:HiddenField ID="hf_OnHold" runat="server" />
<telririx:PhoenixSqlDataSource ID="sql_mn_AuditScreen" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" />
<asp:Menu ID="mn_AuditScreen" runat="server" />
<asp:Panel ID="pn_Menu" runat="server" />
<asp:Panel ID="pn_Screen" runat="server" />
<telririx:PhoenixSqlDataSource ID="sql_SampleTitle" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" />
<asp:DropDownList ID="dd_SampleTitle" runat="server" />
<asp:Button ID="bt_GetNew" runat="server" />
<asp:Panel ID="pn_SampleTitle" runat="server" />
<asp:Label ID="test" runat="server" />
<asp:LinkButton ID="lbt_BackToSearch" runat="server" />
<asp:Panel ID="pn_BackToSearch" runat="server" />
<asp:Label ID="lbl_NoNewClaim" runat="server" />
<asp:Label ID="lbl_LastCheckupTime" runat="server" />
<asp:LinkButton ID="lbt_CheckNewClaim" runat="server" />
<asp:Panel ID="pn_NoNewClaim" runat="server" />
<asp:Label ID="lbl_WorkInProgress" runat="server" />
<asp:CheckBox ID="cb_ShowBuddyClaimReview" runat="server" />
<asp:Label ID="lbl_ShowBuddyClaimReview" runat="server" />
<uc:VELLENOR_uc_InventoryList ID="uc_InventoryList_Review" runat="server" />
<asp:Label ID="lbl_PanelSignoff" runat="server" />
<asp:CheckBox ID="cb_ShowBuddyClaimPanel" runat="server" />
<asp:Label ID="lbl_ShowBuddyClaimPanel" runat="server" />
<uc:VELLENOR_uc_InventoryList ID="uc_InventoryList_PanelCall" runat="server" />
<asp:Label ID="lbl_Completed" runat="server" />
<uc:VELLENOR_uc_InventoryList ID="uc_InventoryList_Completed" runat="server" />
<asp:MultiView ID="mv_AuditScreen" runat="server" ActiveViewIndex="0">
<asp:View ID="mvv_LogNewClaim" runat="server">
</asp:View>
<asp:View ID="mvv_Review" runat="server">
</asp:View>
<asp:View ID="mvv_SetForPanelCall" runat="server">
</asp:View>
<asp:View ID="mvv_Completed" runat="server">
</asp:View>
<asp:View ID="mvv_Main" runat="server">
</asp:View>
<asp:View ID="mvv_Audit" runat="server">
</asp:View>
</asp:MultiView>
<telririx:PhoenixSqlDataSource ID="sql_Submit" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" />
<asp:LinkButton ID="lb_BackToList" runat="server" />
<uc:VELLENOR_uc_ClaimHeader ID="uc_ClaimHeader_Review" runat="server" />
<uc:VELLENOR_uc_ClaimDetails ID="uc_ClaimDetails_Review" runat="server" />
<telririx:PhoenixSqlDataSource ID="sql_gvErrorList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" />
<telririx:PhoenixSqlDataSource ID="sql_gvRCList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" />
<asp:TextBox ID="tb_CheckPrimaryError" runat="server" />
<asp:Label ID="lbl_ErrorList" runat="server" />
<asp:CustomValidator ID="cv_tb_CheckPrimaryError" runat="server" />
<asp:ImageButton ID="ibt_AddNewError" runat="server" />
<asp:LinkButton ID="lbt_AddNewError" runat="server" />
<asp:Panel ID="pn_AddNewError" runat="server" />
<asp:GridView ID="gv_ErrorList" runat="server" />
<asp:Label ID="lbl_RootCause" runat="server" />
<asp:GridView ID="gv_RootCause" runat="server" />
<telririx:PhoenixSqlDataSource ID="sql_gvComments" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" />
<asp:Label ID="lbl_Comments" runat="server" />
<asp:GridView ID="gv_Comments" runat="server" />
<asp:Button ID="bt_Submit" runat="server" />
<asp:Button ID="bt_SubmitPanelCall" runat="server" />
<asp:Button ID="bt_OnHold" runat="server" />
<asp:Button ID="bt_Unhold" runat="server" />
<asp:Button ID="bt_Cancel" runat="server" />
<asp:Panel ID="pn_Action" runat="server" />
<asp:MultiView ID="mv_AuditDivider" runat="server" ActiveViewIndex="0">
</asp:MultiView>
<asp:LinkButton ID="lbt_AddNewError_Hide" runat="server" />
<asp:Button ID="bt_mpe_pn_ErrorCharge" runat="server" style="display:none" />
<ajaxToolkit:ModalPopupExtender ID="mpe_pn_ErrorCharge" runat="server" TargetControlID="bt_mpe_pn_ErrorCharge" PopupControlID="pn_ErrorCharge" />
<html:HtmlIframe ID="iframe_UN2000E" runat="server" width="100%" height="500" />
<asp:Button ID="bt_SubmitError" runat="server" />
<asp:Button ID="bt_CloseError" runat="server" />
<asp:Panel ID="pn_ErrorCharge" runat="server" />
<asp:LinkButton ID="lbt_RespndError" runat="server" />
<asp:Button ID="bt_mpe_pn_Response" runat="server" style="display:none" />
<ajaxToolkit:ModalPopupExtender ID="mpe_pn_Response" runat="server" TargetControlID="bt_mpe_pn_Response" PopupControlID="pn_Response" />
<html:HtmlIframe ID="iframe_UN2000R" runat="server" width="100%" height="500" />
<asp:Button ID="bt_RespondError" runat="server" />
<asp:Button ID="bt_CloseResponse" runat="server" />
<asp:Panel ID="pn_Response" runat="server" />
<asp:LinkButton ID="lb_OnHold" runat="server" />
<asp:Button ID="bt_mpe_HoldReason" runat="server" style="display:none" />
<ajaxToolkit:ModalPopupExtender ID="mpe_HoldReason" runat="server" TargetControlID="bt_mpe_HoldReason" PopupControlID="lbl_OnHoldReason" />
<asp:Label ID="lbl_OnHoldReason" runat="server" />
<asp:RequiredFieldValidator ID="rfv_Reason" runat="server" ControlToValidate="clrbl_OnHoldReason" ErrorMessage="OnHoldReason is required." EnableClientScript="false" Display="Dynamic" />
<samctrl:CodeListRadioButtonList ID="clrbl_OnHoldReason" runat="server" CategoryValue="M1_OnHoldReason" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" />
<asp:Label ID="lbl_OnHoldComments" runat="server" />
<asp:TextBox ID="tb_OnHoldComments" runat="server" />
<asp:Button ID="bt_SaveHoldReason" runat="server" />
<asp:Button ID="bt_CloseHoldReason" runat="server" />
<asp:Panel ID="pn_OnHold" runat="server" />
<asp:LinkButton ID="lb_Cancel" runat="server" />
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
