<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="App_Web_vellenor_processor.aspx.cdcab7d2.cs" Inherits="VELLENOR_Processor" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="Sam3_Controls" %>
<%@ Register Src="VELLENOR_uc_InventoryList.ascx" TagPrefix="uc" TagName="VELLENOR_uc_InventoryList" %>
<%@ Register Src="VELLENOR_uc_InventoryList.ascx" TagPrefix="uc" TagName="VELLENOR_uc_InventoryList" %>
<%@ Register Src="VELLENOR_uc_ClaimHeader.ascx" TagPrefix="uc" TagName="VELLENOR_uc_ClaimHeader" %>
<%@ Register Src="VELLENOR_uc_ClaimDetails.ascx" TagPrefix="uc" TagName="VELLENOR_uc_ClaimDetails" %>
<%@ Register Src="UN2000_ProcessorChecklist.ascx" TagPrefix="uc" TagName="SAM3_Control_UN2000_ProcessorChecklist" %>
<!DOCTYPE html>
<html>
<head runat="server" id="Head1"><title>VELLENOR_Processor</title></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="sm_250K_Processor" runat="server" />
<asp:HiddenField ID="hf_UniqueClaimNo" runat="server" />
<asp:HiddenField ID="hf_AuditStageNo" runat="server" />
<asp:HiddenField ID="hf_UserNo" runat="server" />
<asp:HiddenField ID="hf_JobTypeNo" runat="server" />
<asp:HiddenField ID="hf_ScreenNo" runat="server" />
<asp:HiddenField ID="hf_ViewMode" runat="server" />
<asp:HiddenField ID="hf_ShowChecklist" runat="server" />
<asp:HiddenField ID="hf_UniqueEntryNo" runat="server" />
<asp:HiddenField ID="hf_Program" runat="server" />
<asp:Label ID="lbl_MenuTitle" runat="server" />
<asp:Label ID="lbl_UserName" runat="server" />
<asp:Panel ID="pn_MenuTitle" runat="server" />
<telririx:PhoenixSqlDataSource ID="sql_mn_AuditScreen" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" />
<asp:Menu ID="mn_AuditScreen" runat="server" />
<asp:Panel ID="pn_Menu" runat="server" />
<asp:Panel ID="pn_Screen" runat="server" />
<telririx:PhoenixSqlDataSource ID="sql_gvClaimList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" />
<telririx:PhoenixSqlDataSource ID="sql_ddl_SampleList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" />
<asp:DropDownList ID="ddl_Sample" runat="server" />
<asp:GridView ID="gv_ClaimList" runat="server" />
<asp:Label ID="lbl_Review" runat="server" />
<uc:VELLENOR_uc_InventoryList ID="uc_InventoryList_Review" runat="server" />
<asp:Label ID="lbl_Released" runat="server" />
<uc:VELLENOR_uc_InventoryList ID="uc_InventoryList_Released" runat="server" />
<asp:MultiView ID="mv_AuditScreen" runat="server" ActiveViewIndex="0">
<asp:View ID="mvv_LogNewClaim" runat="server">
</asp:View>
<asp:View ID="mvv_ReviewRelease" runat="server">
</asp:View>
<asp:View ID="mvv_Released" runat="server">
</asp:View>
<asp:View ID="mvv_Main" runat="server">
</asp:View>
<asp:View ID="mvv_Audit_Audit" runat="server">
</asp:View>
<asp:View ID="mv_Audit_Checklist" runat="server">
</asp:View>
<asp:View ID="mvv_Audit" runat="server">
</asp:View>
</asp:MultiView>
<telririx:PhoenixSqlDataSource ID="sql_Submit" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" />
<asp:LinkButton ID="lbt_BackToSearch" runat="server" />
<asp:LinkButton ID="lbt_ReturnToAudit" runat="server" />
<asp:LinkButton ID="lbt_ReturnToLogNewClaim" runat="server" />
<uc:VELLENOR_uc_ClaimHeader ID="uc_ClaimHeader" runat="server" />
<uc:VELLENOR_uc_ClaimDetails ID="uc_ClaimDetails" runat="server" />
<telririx:PhoenixSqlDataSource ID="sql_gvErrorList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" />
<telririx:PhoenixSqlDataSource ID="sql_gvRCList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" />
<asp:Label ID="lbl_ErrorList" runat="server" />
<asp:GridView ID="gv_ErrorList" runat="server" />
<asp:Label ID="lbl_RootCause" runat="server" />
<asp:GridView ID="gv_RootCause" runat="server" />
<telririx:PhoenixSqlDataSource ID="sql_gvComments" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" />
<asp:Label ID="lbl_Comments" runat="server" />
<asp:GridView ID="gv_Comments" runat="server" />
<asp:LinkButton ID="lb_Checklist" runat="server" />
<asp:Button ID="bt_Submit" runat="server" />
<asp:Button ID="bt_Cancel" runat="server" />
<asp:Panel ID="pn_Action" runat="server" />
<uc:SAM3_Control_UN2000_ProcessorChecklist ID="uc_Checklist" runat="server" />
<asp:MultiView ID="mv_Audit" runat="server" ActiveViewIndex="0">
</asp:MultiView>
<asp:MultiView ID="mv_AuditDivider" runat="server" ActiveViewIndex="0">
</asp:MultiView>
<asp:LinkButton ID="lbt_RespndError" runat="server" />
<asp:Button ID="bt_mpe_pn_Response" runat="server" style="display:none" />
<ajaxToolkit:ModalPopupExtender ID="mpe_pn_Response" runat="server" TargetControlID="bt_mpe_pn_Response" PopupControlID="pn_Response" />
<html:HtmlIframe ID="iframe_UN2000R" runat="server" width="100%" height="500" />
<asp:Button ID="bt_RespondError" runat="server" />
<asp:Button ID="bt_CloseResponse" runat="server" />
<asp:Panel ID="pn_Response" runat="server" />
<asp:Label ID="lbl_ErrorMessage" runat="server" />
<asp:Panel ID="pn_ErrorMessage" runat="server" />
</form>
</body>
</html>
