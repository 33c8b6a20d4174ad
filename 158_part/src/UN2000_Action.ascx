<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="UN2000_Action.ascx.cs" Inherits="SAM3_Control_UN2000_Action" %>
<asp:HiddenField ID="hf_UniqueClaimNo" runat="server" />
<asp:HiddenField ID="hf_SampleTypeNo" runat="server" />
<asp:HiddenField ID="hf_AuditStageNo" runat="server" />
<asp:HiddenField ID="hf_JobGroupNo" runat="server" />
<asp:HiddenField ID="hf_ShowDetail" runat="server" />
<telririx:PhoenixSqlDataSource ID="sql_fvAuditorAction" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.sam4_UN2000_QuestionCount" SelectCommandType="StoredProcedure">
    <SelectParameters>
        <asp:ControlParameter Name="UniqueClaimNo" ControlID="hf_UniqueClaimNo" PropertyName="Value" DefaultValue="0" />
    </SelectParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_tb_CheckClaimDetailKeyIn" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.sam4_UN2000_ClaimDetail_Select" SelectCommandType="StoredProcedure">
    <SelectParameters>
        <asp:ControlParameter Name="UniqueClaimNo" ControlID="hf_UniqueClaimNo" PropertyName="Value" DefaultValue="0" />
    </SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:LinkButton ID="lbt_QuestionToSME" runat="server" CausesValidation="false" Text="Q to SME (0)" />
<ajaxToolkit:ModalPopupExtender ID="mpe_pn_Response" runat="server" TargetControlID="lbt_QuestionToSME" PopupControlID="pn_SMEQA" />
<asp:Panel ID="pn_SMEQA" runat="server" Width="760px" BackColor="White" Style="display: none">
    <iframe id="iframe_UN1000Q" runat="server" width="100%" height="450px" frameborder="0"></iframe>
    <asp:Button ID="bt_CloseSMEQA" runat="server" Text="Close" OnClick="bt_CloseSMEQA_OnClick" CausesValidation="false" />
</asp:Panel>
<asp:Panel ID="pn_ChangeClaim" runat="server" Visible="false">
    <asp:Button ID="bt_OpenChangInfo" runat="server" Text="Change Claim Info" CommandName="OpenChangInfo" OnCommand="bt_OnCommand" CausesValidation="false" />
</asp:Panel>
<asp:Panel ID="pn_ChangInfo" runat="server" Visible="false" BackColor="White">
    <iframe id="iframe_CA1001Qb" runat="server" width="100%" height="450px" frameborder="0"></iframe>
</asp:Panel>
<asp:Panel ID="pn_ClaimDetails" runat="server" Visible="false">
    <iframe id="iframe_UN2000K" runat="server" width="100%" height="450px" frameborder="0"></iframe>
    <asp:Button ID="bt_CloseUpdateClaimDetailInfo" runat="server" Text="Refresh" CausesValidation="false" Style="display: none" />
</asp:Panel>
<asp:CustomValidator ID="cv_tb_CheckClaimDetailKeyIn" runat="server" OnServerValidate="cv_tb_CheckClaimDetailKeyIn_OnServerValidate"
    Display="Dynamic" ErrorMessage="Please enter the claim details first." />
