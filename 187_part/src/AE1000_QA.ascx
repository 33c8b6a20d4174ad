<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ae1000_qa.ascx.cs" Inherits="SAM3_Control_AE1000_QA" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="Sam3_Controls" %>
<asp:HiddenField ID="hf_UniqueClaimNo" runat="server" />
<asp:HiddenField ID="hf_JobGroupNo" runat="server" />
<asp:HiddenField ID="hf_AuditStageNo" runat="server" />
<telririx:PhoenixSqlDataSource ID="sql_fv_SMEButton" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.AE1000_QA_fvSMEButton" SelectCommandType="StoredProcedure">
    <SelectParameters>
        <asp:ControlParameter ControlID="hf_UniqueClaimNo" Name="UniqueClaimNo" PropertyName="Value" />
        <asp:ControlParameter ControlID="hf_JobGroupNo" Name="JobGroupNo" PropertyName="Value" />
    </SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:Panel ID="pn_QAButton" runat="server">
    <asp:ImageButton ID="ibt_QuestionToSME" runat="server" ImageUrl="~/images/question.gif" AlternateText="Q" CausesValidation="False" />
    <asp:LinkButton ID="lbt_QuestionToSME" runat="server" CausesValidation="False">Q to SME (0)</asp:LinkButton>
</asp:Panel>
<ajaxToolkit:ModalPopupExtender ID="mpe_pn_Response" runat="server" TargetControlID="lbt_QuestionToSME" PopupControlID="pn_SMEQA" />
<asp:Panel ID="pn_SMEQA" runat="server" BackColor="White" Width="900px">
    <html:HtmlIframe ID="iframe_AE1000Q" runat="server" width="880" height="500" frameborder="0" />
    <asp:Button ID="bt_CloseSMEQA" runat="server" ClientIDMode="Static" Text="Close" CausesValidation="False" OnClick="bt_CloseSMEQA_OnClick" />
</asp:Panel>
