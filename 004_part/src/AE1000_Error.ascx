<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="AE1000_Error.ascx.cs" Inherits="SAM3_Control_AE1000_Error" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="Sam3_Controls" %>
<%@ Register Src="AE1000_QA.ascx" TagPrefix="uc" TagName="AE1000_QA" %>
<asp:HiddenField ID="hf_UniqueClaimNo" runat="server" />
<asp:HiddenField ID="hf_AuditStageNo" runat="server" />
<asp:HiddenField ID="hf_PlatformNo" runat="server" />
<asp:HiddenField ID="hf_ErrorCount" runat="server" Value="0" />
<asp:HiddenField ID="hf_ErrorAmount" runat="server" Value="0" />
<asp:HiddenField ID="hf_ExistPrimary" runat="server" Value="False" />
<table width="100%">
    <tr>
        <td>
            <asp:Panel ID="pn_AddNewError" runat="server" Visible="false">
                <asp:Button ID="bt_AddNewError" runat="server" Text="Add New Error" CommandName="AddNewError" OnCommand="bt_OnCommand" CausesValidation="False" />
            </asp:Panel>
        </td>
        <td align="right"><uc:AE1000_QA ID="uc_SMEQA" runat="server" /></td>
    </tr>
</table>
<telririx:PhoenixSqlDataSource ID="sql_gvErrorList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.AE1000_Error_gvErrorList" SelectCommandType="StoredProcedure">
    <SelectParameters>
        <asp:ControlParameter ControlID="hf_UniqueClaimNo" Name="UniqueClaimNo" PropertyName="Value" />
    </SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:GridView ID="gv_ErrorList" runat="server" DataSourceID="sql_gvErrorList" AutoGenerateColumns="False" ShowFooter="True" Width="100%"
    DataKeyNames="UniqueErrorNo,UniqueClaimNo,ErrorStatus,Response,isBO,isVR,OverPaidAmount,UnderPaidAmount,ErrorFlagNo"
    OnDataBound="gvErrorList_OnDataBound" OnRowCommand="gvErrorList_OnRowCommand">
    <FooterStyle Font-Bold="True" />
    <EmptyDataTemplate>No error charged.</EmptyDataTemplate>
    <Columns>
        <asp:TemplateField>
            <ItemTemplate>
                <table>
                    <tr id="tr_NewAction" runat="server" visible="false"><td>
                        <asp:LinkButton ID="lbt_Complete" runat="server" CommandName="Modify" CommandArgument='<%# Container.DataItemIndex %>' CausesValidation="False">Complete</asp:LinkButton>
                    </td></tr>
                    <tr id="tr_Modify" runat="server" visible="false"><td>
                        <asp:LinkButton ID="lbt_Modify" runat="server" CommandName="Modify2" CommandArgument='<%# Container.DataItemIndex %>' CausesValidation="False">Modify</asp:LinkButton>
                    </td></tr>
                    <tr id="tr_Response" runat="server" visible="false"><td>
                        <asp:LinkButton ID="lbt_Response" runat="server" CommandName="OpenResponse" CommandArgument='<%# Container.DataItemIndex %>' CausesValidation="False">Response</asp:LinkButton>
                    </td></tr>
                </table>
            </ItemTemplate>
        </asp:TemplateField>
        <asp:BoundField HeaderText="Flag" DataField="ErrorFlagName" />
        <asp:BoundField HeaderText="Error Code" DataField="ErrorCode" />
        <asp:BoundField HeaderText="Over Paid" DataField="OverPaidAmount" DataFormatString="{0:N2}" />
        <asp:BoundField HeaderText="Under Paid" DataField="UnderPaidAmount" DataFormatString="{0:N2}" />
        <asp:BoundField HeaderText="Team" DataField="OMDTeamName" />
        <asp:BoundField HeaderText="SOP" DataField="SOPName" />
        <asp:BoundField HeaderText="Status" DataField="ErrorStatusName" />
        <asp:BoundField HeaderText="Response" DataField="ResponseName" />
        <asp:BoundField HeaderText="Comments" DataField="Comments" />
    </Columns>
</asp:GridView>
<asp:CustomValidator ID="cv_tb_CheckPrimaryError" runat="server" Display="Dynamic" ForeColor="Red"
    ErrorMessage="One of the errors must be the primary error." OnServerValidate="cv_tb_CheckPrimaryError_OnServerValidate" />
<asp:TextBox ID="tb_CheckResponse" runat="server" Text="0" style="display:none" />
<asp:CompareValidator ID="cv_tb_CheckResponse" runat="server" ControlToValidate="tb_CheckResponse" ValueToCompare="0"
    Operator="Equal" Display="Dynamic" ForeColor="Red" />
<telririx:PhoenixSqlDataSource ID="sql_gvSOP" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.AE1000_Error_gvSOP" SelectCommandType="StoredProcedure">
    <SelectParameters>
        <asp:ControlParameter ControlID="hf_UniqueClaimNo" Name="UniqueClaimNo" PropertyName="Value" />
    </SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:GridView ID="gv_SOP" runat="server" DataSourceID="sql_gvSOP" AutoGenerateColumns="False">
    <Columns>
        <asp:BoundField HeaderText="SOP Topic" DataField="SOPTopic" />
        <asp:BoundField HeaderText="SOP" DataField="SOPName" />
        <asp:BoundField HeaderText="Errors" DataField="ErrorCount" />
    </Columns>
</asp:GridView>
<asp:Button ID="bt_ShowErrorCharge" runat="server" style="display:none" CausesValidation="False" />
<ajaxToolkit:ModalPopupExtender ID="mpe_pn_ErrorCharge" runat="server" TargetControlID="bt_ShowErrorCharge" PopupControlID="pn_ErrorCharge" />
<asp:Panel ID="pn_ErrorCharge" runat="server" BackColor="White" Width="900px">
    <html:HtmlIframe ID="iframe_AE1000E" runat="server" width="880" height="560" frameborder="0" />
    <asp:Button ID="bt_SubmitError" runat="server" Text="Refresh" CommandName="SubmitError" OnCommand="bt_OnCommand" CausesValidation="False" />
    <asp:Button ID="bt_CloseError" runat="server" Text="Close" CommandName="CloseError" OnCommand="bt_OnCommand" CausesValidation="False" />
</asp:Panel>
<asp:Button ID="bt_ShowResponse" runat="server" style="display:none" CausesValidation="False" />
<ajaxToolkit:ModalPopupExtender ID="mpe_pn_Response" runat="server" TargetControlID="bt_ShowResponse" PopupControlID="pn_Response" />
<asp:Panel ID="pn_Response" runat="server" BackColor="White" Width="900px">
    <html:HtmlIframe ID="iframe_AE1000R" runat="server" width="880" height="460" frameborder="0" />
    <asp:Button ID="bt_RespondError" runat="server" Text="Refresh" CommandName="RespondError" OnCommand="bt_OnCommand" CausesValidation="False" />
    <asp:Button ID="bt_CloseResponse" runat="server" Text="Close" CommandName="CloseResponse" OnCommand="bt_OnCommand" CausesValidation="False" />
</asp:Panel>
