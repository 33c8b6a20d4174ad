<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="UN2000_Error.ascx.cs" Inherits="SAM3_Control_UN2000_Error" %>
<asp:HiddenField ID="hf_UniqueClaimNo" runat="server" />
<asp:HiddenField ID="hf_AuditStageNo" runat="server" />
<asp:HiddenField ID="hf_SampleTypeNo" runat="server" />
<asp:HiddenField ID="hf_PlatformNo" runat="server" />
<asp:HiddenField ID="hf_TeamTypeNo" runat="server" />
<asp:HiddenField ID="hf_Outlier" runat="server" />
<asp:HiddenField ID="hf_ErrorCount" runat="server" Value="0" />
<asp:HiddenField ID="hf_InternalError" runat="server" Value="0" />
<asp:HiddenField ID="hf_ErrorAmount" runat="server" Value="0" />
<asp:HiddenField ID="hf_ExistPrimary" runat="server" Value="False" />
<asp:HiddenField ID="hf_ExistSecondary" runat="server" Value="False" />
<telririx:PhoenixSqlDataSource ID="sql_gvErrorList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.sam4_UN2000_Error_List" SelectCommandType="StoredProcedure">
    <SelectParameters>
        <asp:ControlParameter Name="UniqueClaimNo" ControlID="hf_UniqueClaimNo" PropertyName="Value" DefaultValue="0" />
    </SelectParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_gvSOP" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.sam4_UN2000_Error_SOP_List" SelectCommandType="StoredProcedure">
    <SelectParameters>
        <asp:ControlParameter Name="UniqueClaimNo" ControlID="hf_UniqueClaimNo" PropertyName="Value" DefaultValue="0" />
    </SelectParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_gvRootCause" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.sam4_UN2000_Error_RootCause_List" SelectCommandType="StoredProcedure">
    <SelectParameters>
        <asp:ControlParameter Name="UniqueClaimNo" ControlID="hf_UniqueClaimNo" PropertyName="Value" DefaultValue="0" />
    </SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:Label ID="lbl_ErrorList" runat="server" Text="Errors" Font-Bold="true" />
<samctrl:KeyedGridView ID="gv_ErrorList" runat="server" DataSourceID="sql_gvErrorList" AutoGenerateColumns="false" Width="100%"
    DataKeyNames="UniqueErrorNo,UniqueClaimNo,ErrorStatus,Response,isBO,isVR,OverPaidAmount,UnderPaidAmount,ErrorFlagNo,Internal"
    OnDataBound="gvErrorList_OnDataBound" OnRowCommand="gvErrorList_OnRowCommand" EmptyDataText="No errors.">
    <Columns>
        <asp:TemplateField HeaderText="Action">
            <ItemTemplate>
                <table id="tb_Action" runat="server">
                    <tr id="tr_NewAction" runat="server" visible="false"><td><asp:LinkButton ID="lbt_Modify" runat="server" CommandName="Modify" CommandArgument='<%# Container.DataItemIndex %>' CausesValidation="false" Text="Modify" /></td></tr>
                    <tr id="tr_Modify" runat="server" visible="false"><td><asp:LinkButton ID="lbt_Modify2" runat="server" CommandName="Modify2" CommandArgument='<%# Container.DataItemIndex %>' CausesValidation="false" Text="Modify" /></td></tr>
                    <tr id="tr_Response" runat="server" visible="false"><td><asp:LinkButton ID="lbt_Response" runat="server" CommandName="OpenResponse" CommandArgument='<%# Container.DataItemIndex %>' CausesValidation="false" Text="Respond" /></td></tr>
                    <tr id="tr_BusinessTeamLink" runat="server" visible="false"><td><asp:LinkButton ID="lbt_ChangeBO" runat="server" CommandName="ChangeBO" CommandArgument='<%# Container.DataItemIndex %>' CausesValidation="false" Text='<%# Eval("TeamName") %>' /></td></tr>
                    <tr id="tr_BusinessTeamRO" runat="server" visible="false"><td><asp:Label ID="lbl_TeamName" runat="server" Text='<%# Eval("TeamName") %>' /></td></tr>
                    <tr id="tr_VRModify" runat="server" visible="false"><td><asp:LinkButton ID="lbt_VRModify" runat="server" CommandName="Modify2" CommandArgument='<%# Container.DataItemIndex %>' CausesValidation="false" Text="Modify Amount" /></td></tr>
                    <tr id="tr_BOModify" runat="server" visible="false"><td><asp:LinkButton ID="lbt_BOModify" runat="server" CommandName="BOModify" CommandArgument='<%# Container.DataItemIndex %>' CausesValidation="false" Text="Root Cause" /></td></tr>
                </table>
            </ItemTemplate>
        </asp:TemplateField>
        <asp:BoundField HeaderText="Level" DataField="ErrorLevelName" />
        <asp:BoundField HeaderText="Flag" DataField="ErrorFlagName" />
        <asp:BoundField HeaderText="Status" DataField="ErrorStatus" />
        <asp:BoundField HeaderText="Response" DataField="Response" />
        <asp:BoundField HeaderText="Overpaid" DataField="OverPaidAmount" DataFormatString="{0:N2}" />
        <asp:BoundField HeaderText="Underpaid" DataField="UnderPaidAmount" DataFormatString="{0:N2}" />
        <asp:BoundField HeaderText="Business Org" DataField="BusinessOrgName" />
        <asp:BoundField HeaderText="SOP" DataField="SOPName" />
        <asp:BoundField HeaderText="Step" DataField="SOPStep" />
        <asp:BoundField HeaderText="Comments" DataField="Comments" />
        <asp:BoundField HeaderText="Answer" DataField="ResponseName" />
    </Columns>
</samctrl:KeyedGridView>
<asp:TextBox ID="tb_CheckResponse" runat="server" Text="0" Style="display: none" />
<asp:CompareValidator ID="cv_tb_CheckResponse" runat="server" ControlToValidate="tb_CheckResponse" ValueToCompare="0" Operator="Equal" Type="Integer" Display="Dynamic" EnableClientScript="false" />
<asp:CustomValidator ID="cv_tb_CheckPrimaryError" runat="server" OnServerValidate="cv_tb_CheckPrimaryError_OnServerValidate" Display="Dynamic"
    ErrorMessage="A secondary error needs a primary error." />
<asp:Panel ID="pn_AddNewError" runat="server" Visible="false">
    <asp:Button ID="bt_AddNewError" runat="server" Text="Add New Error" CommandName="AddNewError" OnCommand="bt_OnCommand" CausesValidation="false" />
</asp:Panel>
<samctrl:KeyedGridView ID="gv_SOP" runat="server" DataSourceID="sql_gvSOP" AutoGenerateColumns="false">
    <Columns>
        <asp:BoundField HeaderText="SOP" DataField="SOPName" />
        <asp:BoundField HeaderText="Step" DataField="SOPStep" />
    </Columns>
</samctrl:KeyedGridView>
<samctrl:KeyedGridView ID="gv_RootCause" runat="server" DataSourceID="sql_gvRootCause" AutoGenerateColumns="false">
    <Columns>
        <asp:BoundField HeaderText="Driver" DataField="DriverName" />
        <asp:BoundField HeaderText="Root Cause" DataField="RootCauseName" />
    </Columns>
</samctrl:KeyedGridView>
<asp:Button ID="bt_ShowErrorCharge" runat="server" Style="display: none" CausesValidation="false" />
<ajaxToolkit:ModalPopupExtender ID="mpe_pn_ErrorCharge" runat="server" TargetControlID="bt_ShowErrorCharge" PopupControlID="pn_ErrorCharge" />
<asp:Panel ID="pn_ErrorCharge" runat="server" Width="760px" BackColor="White" Style="display: none">
    <iframe id="iframe_UN2000E" runat="server" width="100%" frameborder="0"></iframe>
    <asp:Button ID="bt_SubmitError" runat="server" Text="Refresh" CommandName="SubmitError" OnCommand="bt_OnCommand" CausesValidation="false" Style="display: none" />
    <asp:Button ID="bt_CloseError" runat="server" Text="Close" CommandName="CloseError" OnCommand="bt_OnCommand" CausesValidation="false" />
</asp:Panel>
<asp:Button ID="bt_ShowResponse" runat="server" Style="display: none" CausesValidation="false" />
<ajaxToolkit:ModalPopupExtender ID="mpe_pn_Response" runat="server" TargetControlID="bt_ShowResponse" PopupControlID="pn_Response" />
<asp:Panel ID="pn_Response" runat="server" Width="760px" BackColor="White" Style="display: none">
    <iframe id="iframe_UN2000R" runat="server" width="100%" height="500px" frameborder="0"></iframe>
    <asp:Button ID="bt_RespondError" runat="server" Text="Refresh" CommandName="RespondError" OnCommand="bt_OnCommand" CausesValidation="false" Style="display: none" />
    <asp:Button ID="bt_CloseResponse" runat="server" Text="Close" CommandName="CloseResponse" OnCommand="bt_OnCommand" CausesValidation="false" />
</asp:Panel>
<asp:Button ID="bt_ShowBOModify" runat="server" Style="display: none" CausesValidation="false" />
<ajaxToolkit:ModalPopupExtender ID="mpe_pn_BOModify" runat="server" TargetControlID="bt_ShowBOModify" PopupControlID="pn_BOModify" />
<asp:Panel ID="pn_BOModify" runat="server" Style="display: none">
    <asp:Button ID="bt_BOModifyError" runat="server" Text="Refresh" CommandName="BOModifyError" OnCommand="bt_OnCommand" CausesValidation="false" Style="display: none" />
    <asp:Button ID="bt_CloseBOModify" runat="server" Text="Close" CommandName="CloseBOModify" OnCommand="bt_OnCommand" CausesValidation="false" />
</asp:Panel>
<asp:Panel ID="pn_ChangeBO" runat="server" Visible="false" BackColor="White">
    <iframe id="iframe_UN2000TBO" runat="server" width="100%" height="400px" frameborder="0"></iframe>
</asp:Panel>
