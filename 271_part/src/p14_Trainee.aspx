<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p14_Trainee.aspx.cs" Inherits="p14_Trainee" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="Sam3_Controls" %>
<%@ Register Src="UN2000_ProcessorChecklist.ascx" TagPrefix="uc" TagName="UN2000_ProcessorChecklist" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="sm_p14_Trainee" runat="server" />
<asp:HiddenField ID="hf_UniqueClaimNo" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_AuditStageNo" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_ShowChecklist" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_UniqueEntryNo" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_Program" runat="server"></asp:HiddenField>
<asp:Label ID="lbl_MenuTitle" runat="server"></asp:Label>
<asp:Label ID="lbl_UserName" runat="server"></asp:Label>
<asp:Panel ID="pn_MenuTitle" runat="server"></asp:Panel>
<telririx:PhoenixSqlDataSource ID="sql_mn_AuditScreen" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"></telririx:PhoenixSqlDataSource>
<asp:Menu ID="mn_AuditScreen" runat="server" Orientation="Horizontal" OnMenuItemClick="mn_AuditScreen_OnMenuItemClick"><Items>
    <asp:MenuItem Text="0" Value="0"></asp:MenuItem>
</Items></asp:Menu>
<asp:Panel ID="pn_Menu" runat="server"></asp:Panel>
<asp:Panel ID="pn_Screen" runat="server"></asp:Panel>
<telririx:PhoenixSqlDataSource ID="sql_gvClaimList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" OnInserted="sql_gvClaimList_Inserted"><InsertParameters><asp:Parameter Name="ClaimID" /><asp:Parameter Name="LastDigitSSN" /><asp:Parameter Name="ABCIndicatorNo" /><asp:Parameter Name="PaidAmount" /><asp:Parameter Name="SMEIndicatorNo" /><asp:Parameter Name="Comments" /><asp:Parameter Name="Status" /></InsertParameters></telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_ddl_SampleList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"></telririx:PhoenixSqlDataSource>
<asp:DropDownList ID="ddl_Sample" runat="server"></asp:DropDownList>
<asp:GridView ID="gv_ClaimList" runat="server" OnRowCommand="gv_ClaimList_RowCommand" AutoGenerateColumns="true"></asp:GridView>
<telririx:PhoenixSqlDataSource ID="sql_gv_ReviewList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"></telririx:PhoenixSqlDataSource>
<asp:GridView ID="gv_ReviewList" runat="server" DataKeyNames="UniqueEntryNo,AuditStageNo,ShowChecklist" OnSelectedIndexChanged="gv_ReviewList_SelectedIndexChanged" AutoGenerateColumns="true"></asp:GridView>
<telririx:PhoenixSqlDataSource ID="sql_gv_Released" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"></telririx:PhoenixSqlDataSource>
<asp:GridView ID="gv_Released" runat="server" DataKeyNames="UniqueEntryNo,AuditStageNo,ShowChecklist" OnSelectedIndexChanged="gv_Released_SelectedIndexChanged" AutoGenerateColumns="true"></asp:GridView>
<asp:MultiView ID="mv_AuditScreen" runat="server" ActiveViewIndex="0">
    <asp:View ID="mv_AuditScreen_v0" runat="server"></asp:View>
    <asp:View ID="mv_AuditScreen_v1" runat="server"></asp:View>
</asp:MultiView>
<telririx:PhoenixSqlDataSource ID="sql_Submit" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" OnUpdated="sql_Submit_Updated"></telririx:PhoenixSqlDataSource>
<asp:LinkButton ID="lbt_BackToSearch" runat="server"></asp:LinkButton>
<asp:LinkButton ID="lbt_ReturnToAudit" runat="server"></asp:LinkButton>
<asp:LinkButton ID="lbt_ReturnToLogNewClaim" runat="server"></asp:LinkButton>
<asp:GridView ID="gv_ClaimDetail" runat="server" AutoGenerateColumns="true"></asp:GridView>
<asp:DetailsView ID="dv_ClaimType" runat="server"></asp:DetailsView>
<telririx:PhoenixSqlDataSource ID="sql_gvErrorList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"></telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_gvRCList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"></telririx:PhoenixSqlDataSource>
<asp:Label ID="lbl_ErrorList" runat="server"></asp:Label>
<asp:GridView ID="gv_ErrorList" runat="server" OnDataBound="gvErrorList_OnDataBound" OnRowCommand="gvErrorList_OnRowCommand" AutoGenerateColumns="true"></asp:GridView>
<asp:Label ID="lbl_RootCause" runat="server"></asp:Label>
<asp:GridView ID="gv_RootCause" runat="server" AutoGenerateColumns="true"></asp:GridView>
<telririx:PhoenixSqlDataSource ID="sql_gvComments" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"></telririx:PhoenixSqlDataSource>
<asp:Label ID="lbl_Comments" runat="server"></asp:Label>
<asp:GridView ID="gv_Comments" runat="server" AutoGenerateColumns="true"></asp:GridView>
<asp:LinkButton ID="lb_Checklist" runat="server"></asp:LinkButton>
<asp:Button ID="bt_Submit" runat="server"></asp:Button>
<asp:Button ID="bt_Cancel" runat="server"></asp:Button>
<asp:Panel ID="pn_Action" runat="server"></asp:Panel>
<uc:UN2000_ProcessorChecklist ID="uc_Checklist" runat="server"></uc:UN2000_ProcessorChecklist>
<asp:MultiView ID="mv_Audit" runat="server" ActiveViewIndex="0">
    <asp:View ID="mv_Audit_v0" runat="server"></asp:View>
    <asp:View ID="mv_Audit_v1" runat="server"></asp:View>
</asp:MultiView>
<asp:MultiView ID="mv_AuditDivider" runat="server" ActiveViewIndex="0">
    <asp:View ID="mv_AuditDivider_v0" runat="server"></asp:View>
    <asp:View ID="mv_AuditDivider_v1" runat="server"></asp:View>
</asp:MultiView>
<asp:LinkButton ID="lbt_RespndError" runat="server"></asp:LinkButton>
<asp:Button ID="mpe_pn_Response_Target" runat="server" Style="display:none" />
<ajaxToolkit:ModalPopupExtender ID="mpe_pn_Response" runat="server" TargetControlID="mpe_pn_Response_Target" PopupControlID="mpe_pn_Response_Target" />
<html:HtmlIframe ID="iframe_UN2000R" runat="server"></html:HtmlIframe>
<asp:Button ID="bt_RespondError" runat="server"></asp:Button>
<asp:Button ID="bt_CloseResponse" runat="server"></asp:Button>
<asp:Panel ID="pn_Response" runat="server"></asp:Panel>
<asp:Label ID="lbl_ErrorMessage" runat="server"></asp:Label>
<asp:Panel ID="pn_ErrorMessage" runat="server"></asp:Panel>
<asp:LinkButton ID="lbt_Checklist" runat="server" OnClick="lbt_Checklist_Click"></asp:LinkButton>
</form>
</body>
</html>
