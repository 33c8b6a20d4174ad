<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="un1000_action.ascx.cs" Inherits="SAM3_Control_UN1000_Action" %>
<asp:HiddenField ID="hf_UniqueClaimNo" runat="server" />
<asp:HiddenField ID="hf_SampleTypeNo" runat="server" />
<asp:HiddenField ID="hf_AuditStageNo" runat="server" />
<asp:HiddenField ID="hf_JobGroupNo" runat="server" />
<asp:HiddenField ID="hf_BOVStageNo" runat="server" />
<telririx:PhoenixSqlDataSource ID="sql_fvAuditorAction" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="sam3_Audit_QA_Count" SelectCommandType="StoredProcedure">
    <SelectParameters>
        <asp:ControlParameter Name="UniqueClaimNo" ControlID="hf_UniqueClaimNo" PropertyName="Value" DefaultValue="0" />
    </SelectParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_fvAuditorActionBOV" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="sam3_Audit_BOV_Count" SelectCommandType="StoredProcedure">
    <SelectParameters>
        <asp:ControlParameter Name="UniqueClaimNo" ControlID="hf_UniqueClaimNo" PropertyName="Value" DefaultValue="0" />
    </SelectParameters>
</telririx:PhoenixSqlDataSource>
<table>
    <tr>
        <td><asp:LinkButton ID="lbt_QuestionToSME" runat="server" Text="Q to SME (0)" /></td>
        <td><asp:LinkButton ID="lbt_BOValidation" runat="server" Text="BO Validation (0)" /></td>
        <td>
            <asp:Panel ID="pn_ChangeClaim" runat="server">
                <asp:LinkButton ID="lbt_ChangeInfo" runat="server" Text="Change Claim Info" CommandName="OpenChangInfo" OnCommand="bt_OnCommand" CausesValidation="false" />
            </asp:Panel>
        </td>
    </tr>
</table>
<asp:Panel ID="pn_SMEQA" runat="server" BackColor="White" Width="900px">
    <iframe id="iframe_UN1000Q" runat="server" width="880" height="560" frameborder="0"></iframe>
    <asp:Button ID="bt_CloseSMEQA" runat="server" Text="Close" OnClick="bt_CloseSMEQA_OnClick" CausesValidation="false" />
</asp:Panel>
<ajaxToolkit:ModalPopupExtender ID="mpe_pn_Response" runat="server" TargetControlID="lbt_QuestionToSME" PopupControlID="pn_SMEQA" />
<asp:Panel ID="pn_BOValidation" runat="server" BackColor="White" Width="900px">
    <iframe id="iframe_UN1000BOV" runat="server" width="880" height="560" frameborder="0"></iframe>
    <asp:Button ID="bt_CloseBOValidation" runat="server" Text="Close" OnClick="bt_CloseBOValidation_Click" CausesValidation="false" />
</asp:Panel>
<ajaxToolkit:ModalPopupExtender ID="mpe_pn_BOResponse" runat="server" TargetControlID="lbt_BOValidation" PopupControlID="pn_BOValidation" />
<asp:Panel ID="pn_ChangInfo" runat="server" Visible="false" BackColor="White" Width="900px">
    <iframe id="iframe_CA1001Qb" runat="server" width="880" height="400" frameborder="0"></iframe>
</asp:Panel>
