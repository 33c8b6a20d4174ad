<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="UN1000_Error.ascx.cs" Inherits="SAM3_Control_UN1000_Error" %>
<asp:HiddenField ID="hf_UniqueClaimNo" runat="server" />
<asp:HiddenField ID="hf_AuditStageNo" runat="server" />
<asp:HiddenField ID="hf_SampleTypeNo" runat="server" />
<asp:HiddenField ID="hf_PlatformNo" runat="server" />
<asp:HiddenField ID="hf_TeamTypeNo" runat="server" />
<asp:HiddenField ID="hf_SampleGroupNo" runat="server" />
<asp:HiddenField ID="hf_Outlier" runat="server" />
<asp:HiddenField ID="hf_UniqueErrorNo" runat="server" />
<asp:HiddenField ID="hf_Mode" runat="server" />
<asp:HiddenField ID="hf_ErrorCount" runat="server" />
<asp:HiddenField ID="hf_InternalError" runat="server" />
<asp:HiddenField ID="hf_ErrorAmount" runat="server" />
<asp:HiddenField ID="hf_ExistPrimary" runat="server" />
<asp:HiddenField ID="hf_ExistSecondary" runat="server" />
<telririx:PhoenixSqlDataSource ID="sql_gvErrorList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="sam3_Audit_Error_UN_List" SelectCommandType="StoredProcedure">
    <SelectParameters>
        <asp:ControlParameter Name="UniqueClaimNo" ControlID="hf_UniqueClaimNo" PropertyName="Value" DefaultValue="0" />
    </SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:Label ID="lbl_ErrorList" runat="server" Text="Errors" Font-Bold="true" />
<samctrl:KeyedGridView ID="gv_ErrorList" runat="server" DataSourceID="sql_gvErrorList" AutoGenerateColumns="False" Width="100%"
    DataKeyNames="UniqueErrorNo,UniqueClaimNo,isSubmit,Response,ErrorStatus,ErrorCount,OverPaidAmount,UnderPaidAmount,vfOverPaidAmount,vfUnderPaidAmount,ErrorFlagNo,Internal,isBO"
    OnDataBound="gvErrorList_OnDataBound" OnRowCommand="gvErrorList_OnRowCommand">
    <EmptyDataTemplate>No errors.</EmptyDataTemplate>
    <Columns>
        <asp:BoundField DataField="ErrorCode" HeaderText="Error Code" />
        <asp:BoundField DataField="ErrorDescription" HeaderText="Description" />
        <asp:BoundField DataField="ErrorLevel" HeaderText="Level" />
        <asp:BoundField DataField="ErrorFlag" HeaderText="Flag" />
        <asp:BoundField DataField="OverPaidAmount" HeaderText="Over Paid" DataFormatString="{0:N2}" />
        <asp:BoundField DataField="UnderPaidAmount" HeaderText="Under Paid" DataFormatString="{0:N2}" />
        <asp:BoundField DataField="vfOverPaidAmount" HeaderText="FPG Over Paid" DataFormatString="{0:N2}" />
        <asp:BoundField DataField="vfUnderPaidAmount" HeaderText="FPG Under Paid" DataFormatString="{0:N2}" />
        <asp:TemplateField HeaderText="Action">
            <ItemTemplate>
                <table>
                    <tr id="tr_NewAction" runat="server" visible="false"><td>
                        <asp:LinkButton ID="lbt_Review" runat="server" Text="Review" CommandName="Modify" CommandArgument='<%# Container.DataItemIndex %>' CausesValidation="false" />
                    </td></tr>
                    <tr id="tr_Modify" runat="server" visible="false"><td>
                        <asp:ImageButton ID="ibt_Modify" runat="server" AlternateText="Modify" CommandName="Modify2" CommandArgument='<%# Container.DataItemIndex %>' CausesValidation="false" />
                        <asp:LinkButton ID="lbt_Modify" runat="server" Text="Modify" CommandName="Modify2" CommandArgument='<%# Container.DataItemIndex %>' CausesValidation="false" />
                    </td></tr>
                    <tr id="tr_Response" runat="server" visible="false"><td>
                        <asp:LinkButton ID="lbt_Response" runat="server" Text='<%# "Response (" + Eval("Response") + ")" %>' CommandName="OpenResponse" CommandArgument='<%# Container.DataItemIndex %>' CausesValidation="false" />
                    </td></tr>
                </table>
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</samctrl:KeyedGridView>
<asp:Panel ID="pn_SOP" runat="server">
    <telririx:PhoenixSqlDataSource ID="sql_gvSOP" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="sam3_Audit_Error_SOP_List" SelectCommandType="StoredProcedure">
        <SelectParameters>
            <asp:ControlParameter Name="UniqueClaimNo" ControlID="hf_UniqueClaimNo" PropertyName="Value" DefaultValue="0" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <samctrl:KeyedGridView ID="gv_SOP" runat="server" DataSourceID="sql_gvSOP" AutoGenerateColumns="False">
        <Columns>
            <asp:BoundField DataField="SOPName" HeaderText="SOP" />
            <asp:BoundField DataField="SOPStep" HeaderText="Step" />
        </Columns>
    </samctrl:KeyedGridView>
</asp:Panel>
<asp:TextBox ID="tb_CheckResponse" runat="server" Text="0" style="display:none" />
<asp:CompareValidator ID="cv_tb_CheckResponse" runat="server" ControlToValidate="tb_CheckResponse" Operator="Equal" ValueToCompare="0" Type="Integer" Display="Dynamic" />
<asp:CustomValidator ID="cv_tb_CheckPrimaryError" runat="server" OnServerValidate="cv_tb_CheckPrimaryError_OnServerValidate"
    ErrorMessage="A secondary error needs a primary error." Display="Dynamic" />
<asp:Panel ID="pn_AddNewError" runat="server">
    <asp:LinkButton ID="lbt_AddNewError" runat="server" Text="Add New Error" CommandName="AddNewError" OnCommand="bt_OnCommand" CausesValidation="false" />
</asp:Panel>
<asp:Button ID="bt_ShowErrorCharge" runat="server" style="display:none" CausesValidation="false" />
<asp:Panel ID="pn_ErrorCharge" runat="server" BackColor="White" Width="900px">
    <iframe id="iframe_UN1000E" runat="server" width="880" frameborder="0"></iframe>
    <asp:Button ID="bt_SubmitError" runat="server" Text="Submit" CommandName="SubmitError" OnCommand="bt_OnCommand" CausesValidation="false" style="display:none" />
    <asp:Button ID="bt_SaveError" runat="server" Text="Save" CommandName="SaveError" OnCommand="bt_OnCommand" CausesValidation="false" style="display:none" />
    <asp:Button ID="bt_CloseError" runat="server" Text="Close" CommandName="CloseError" OnCommand="bt_OnCommand" CausesValidation="false" />
</asp:Panel>
<ajaxToolkit:ModalPopupExtender ID="mpe_pn_ErrorCharge" runat="server" TargetControlID="bt_ShowErrorCharge" PopupControlID="pn_ErrorCharge" />
<asp:Button ID="bt_ShowResponse" runat="server" style="display:none" CausesValidation="false" />
<asp:Panel ID="pn_Response" runat="server" BackColor="White" Width="900px">
    <iframe id="iframe_UN1000R" runat="server" width="880" height="500" frameborder="0"></iframe>
    <asp:Button ID="bt_RespondError" runat="server" Text="Respond" CommandName="RespondError" OnCommand="bt_OnCommand" CausesValidation="false" style="display:none" />
    <asp:Button ID="bt_CloseResponse" runat="server" Text="Close" CommandName="CloseResponse" OnCommand="bt_OnCommand" CausesValidation="false" />
</asp:Panel>
<ajaxToolkit:ModalPopupExtender ID="mpe_pn_Response" runat="server" TargetControlID="bt_ShowResponse" PopupControlID="pn_Response" />
