<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p14_Auditor.aspx.cs" Inherits="p14_Auditor" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="Sam3_Controls" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="sm_Page" runat="server" />
<asp:MultiView ID="mv_AuditDivider" runat="server" ActiveViewIndex="0">
    <asp:View ID="mv_AuditDivider_v0" runat="server"></asp:View>
    <asp:View ID="mv_AuditDivider_v1" runat="server"></asp:View>
</asp:MultiView>
<asp:MultiView ID="mv_AuditScreen" runat="server" ActiveViewIndex="0">
    <asp:View ID="mv_AuditScreen_v0" runat="server"></asp:View>
    <asp:View ID="mv_AuditScreen_v1" runat="server"></asp:View>
</asp:MultiView>
<asp:HiddenField ID="hf_ScreenNo" runat="server"></asp:HiddenField>
<asp:Panel ID="pn_SampleTitle" runat="server"></asp:Panel>
<asp:Panel ID="pn_BackToSearch" runat="server"></asp:Panel>
<asp:DropDownList ID="dd_SampleTitle" runat="server"></asp:DropDownList>
<asp:GridView ID="gv_ReviewList" runat="server" OnSelectedIndexChanged="gv_ReviewList_SelectedIndexChanged" AutoGenerateColumns="true"></asp:GridView>
<asp:GridView ID="gv_Released" runat="server" OnSelectedIndexChanged="gv_Released_SelectedIndexChanged" AutoGenerateColumns="true"></asp:GridView>
<asp:Button ID="mpe_pn_ErrorCharge_Target" runat="server" Style="display:none" />
<ajaxToolkit:ModalPopupExtender ID="mpe_pn_ErrorCharge" runat="server" TargetControlID="mpe_pn_ErrorCharge_Target" PopupControlID="mpe_pn_ErrorCharge_Target" />
<asp:GridView ID="gv_ErrorList" runat="server" DataKeyNames="ErrorStatus,NHErrorTypeNo,ErrorFlagNo" OnDataBound="gvErrorList_OnDataBound" OnRowCommand="gvErrorList_OnRowCommand" AutoGenerateColumns="true"></asp:GridView>
<asp:GridView ID="gv_RootCause" runat="server" AutoGenerateColumns="true"></asp:GridView>
<asp:GridView ID="gv_Comments" runat="server" AutoGenerateColumns="true"></asp:GridView>
<asp:HiddenField ID="hf_UniqueClaimNo" runat="server"></asp:HiddenField>
<samctrl:CodeListRadioButtonList ID="clrbl_EndSessionReason" runat="server" CategoryValue="EndSessionReason" DataTextField="LookupTitle" DataValueField="LookupCode"></samctrl:CodeListRadioButtonList>
<asp:Menu ID="mn_AuditScreen" runat="server" Orientation="Horizontal" OnMenuItemClick="mn_AuditScreen_OnMenuItemClick"><Items>
    <asp:MenuItem Text="0" Value="0"></asp:MenuItem>
    <asp:MenuItem Text="1" Value="1"></asp:MenuItem>
</Items></asp:Menu>
<asp:CustomValidator ID="cv_tb_NotAuditedReasonComments" runat="server" OnServerValidate="cv_tb_NotAuditedReasonComments_ServerValidate"></asp:CustomValidator>
<asp:Panel ID="pn_NotAuditedReason" runat="server"></asp:Panel>
<telririx:PhoenixSqlDataSource ID="sql_Submit" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" OnUpdated="sql_Submit_Updated"><UpdateParameters><asp:Parameter Name="Transaction" /><asp:Parameter Name="NotAuditedReasonNo" /><asp:Parameter Name="NotAuditedComments" /><asp:Parameter Name="OnHoldReasonNo" /><asp:Parameter Name="OnHoldComments" /></UpdateParameters></telririx:PhoenixSqlDataSource>
<samctrl:CodeListRadioButtonList ID="clrbl_NotAuditedReason" runat="server" CategoryValue="NotAuditedReason" DataTextField="LookupTitle" DataValueField="LookupCode"></samctrl:CodeListRadioButtonList>
<asp:TextBox ID="tb_NotAuditedReasonComments" runat="server"></asp:TextBox>
<asp:DetailsView ID="dv_ClaimType" runat="server"></asp:DetailsView>
<asp:CustomValidator ID="cv_tb_CheckPrimaryError" runat="server" OnServerValidate="cv_tb_CheckPrimaryError_ServerValidate"></asp:CustomValidator>
<samctrl:CodeListRadioButtonList ID="clrbl_OnHoldReason" runat="server" CategoryValue="OnHoldReason" DataTextField="LookupTitle" DataValueField="LookupCode"></samctrl:CodeListRadioButtonList>
<asp:TextBox ID="tb_OnHoldComments" runat="server"></asp:TextBox>
<asp:Label ID="lbl_MenuTitle" runat="server"></asp:Label>
<asp:Label ID="lbl_UserName" runat="server"></asp:Label>
<asp:HiddenField ID="hf_PaymentErrorCount" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_ProcessingErrorCount" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_PrimaryExists" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_SecondaryExists" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_AuditStageNo" runat="server"></asp:HiddenField>
<html:HtmlIframe ID="iframe_UN2000E" runat="server"></html:HtmlIframe>
<telririx:PhoenixSqlDataSource ID="sql_mn_AuditScreen" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="p14_MenuTab" SelectCommandType="StoredProcedure"><SelectParameters><asp:Parameter Name="Screen" DefaultValue="Audit" /></SelectParameters></telririx:PhoenixSqlDataSource>
<asp:GridView ID="gv_ClaimList" runat="server" AutoGenerateColumns="true"></asp:GridView>
<asp:Panel ID="pn_AddNewError" runat="server"></asp:Panel>
<asp:Panel ID="pn_Action" runat="server"></asp:Panel>
<asp:Label ID="lbl_LastCheckupTime" runat="server"></asp:Label>
<telririx:PhoenixSqlDataSource ID="sql_gvErrorList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" OnDeleted="sql_gvErrorList_Deleted"></telririx:PhoenixSqlDataSource>
</form>
</body>
</html>
