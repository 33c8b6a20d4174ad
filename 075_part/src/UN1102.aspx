<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UN1102.aspx.cs" Inherits="UN1102" %>
<%@ Register Src="UN1000_Header.ascx" TagPrefix="uc" TagName="UN1000_Header" %>
<%@ Register Src="UN1000e_Error.ascx" TagPrefix="uc" TagName="UN1000e_Error" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>UN1102</title>
</head>
<body>
<form id="form1" runat="server">
    <asp:ScriptManager ID="sm_UN1102" runat="server" />
    <asp:Label ID="lbl_MenuTitle" runat="server" />
    <asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" />
    <asp:HiddenField ID="hf_UniqueClaimNo" runat="server" />
    <asp:HiddenField ID="hf_IntakeNo" runat="server" />
    <asp:MultiView ID="mv_FindAClaim" runat="server" ActiveViewIndex="0">
        <asp:View ID="vw_List" runat="server">
            Sample group:
            <samctrl:CodeListDropDown ID="dd_SampleGroup" runat="server" CategoryValue="UNe_SampleGroup" HeaderText="-- Select --"
                DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="True" />
            <telririx:PhoenixSqlDataSource ID="sql_lbtRecalculate" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                SelectCommand="sam3_Audit_Open_UNe_Recalculate_Get" SelectCommandType="StoredProcedure"
                UpdateCommand="sam3_Audit_Open_UNe_Recalculate" UpdateCommandType="StoredProcedure" OnUpdated="sql_lbtRecalculate_OnUpdated">
                <SelectParameters>
                    <asp:ControlParameter Name="SampleGroupNo" ControlID="dd_SampleGroup" PropertyName="SelectedValue" />
                </SelectParameters>
                <UpdateParameters>
                    <asp:ControlParameter Name="SampleGroupNo" ControlID="dd_SampleGroup" PropertyName="SelectedValue" />
                    <asp:Parameter Name="ReturnMessage" Direction="Output" Size="200" />
                </UpdateParameters>
            </telririx:PhoenixSqlDataSource>
            <asp:FormView ID="fv_Recalculate" runat="server" DataSourceID="sql_lbtRecalculate" DefaultMode="Edit">
                <EditItemTemplate>
                    <asp:Label ID="lbl_FinalErrorCount" runat="server" Text='<%# Eval("FinalErrorCount", "{0} claims with a final error") %>' />
                    <asp:LinkButton ID="lbt_Recalculate" runat="server" CommandName="Update" Text="Recalculate" />
                </EditItemTemplate>
            </asp:FormView>
            <asp:Button ID="bt_MassDelete" runat="server" Text="Mass Delete" OnClick="bt_MassDelete_Click" />
            <telririx:PhoenixSqlDataSource ID="sql_ClaimListBySample" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                SelectCommand="sam3_Audit_Open_UNe_ListBySample" SelectCommandType="StoredProcedure" OnSelected="sql_ClaimListBySample_Selected">
                <SelectParameters>
                    <asp:ControlParameter Name="SampleGroupNo" ControlID="dd_SampleGroup" PropertyName="SelectedValue" />
                    <asp:Parameter Name="ReturnIntakeNo" Direction="Output" Type="Int32" Size="10" />
                </SelectParameters>
            </telririx:PhoenixSqlDataSource>
            <asp:GridView ID="gv_ClaimListBySample" runat="server" DataSourceID="sql_ClaimListBySample" AutoGenerateColumns="False"
                DataKeyNames="UniqueClaimNo,VendorSampleID" OnDataBound="gv_ClaimListBySample_OnDataBound"
                OnRowCommand="gv_ClaimListBySample_OnRowCommand" EmptyDataText="No claims in this sample group.">
                <Columns>
                    <asp:TemplateField HeaderText="Vendor Sample ID">
                        <ItemTemplate>
                            <asp:LinkButton ID="lbt_ClaimInfo" runat="server" Text='<%# Eval("VendorSampleID") %>' CommandName="ClaimInfo"
                                CommandArgument='<%# Container.DataItemIndex %>' OnCommand="bt_OnCommand" />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:BoundField DataField="ClaimID" HeaderText="Claim ID" />
                    <asp:BoundField DataField="AuditStage" HeaderText="Stage" />
                    <asp:BoundField DataField="PaidAmount" HeaderText="Paid" DataFormatString="{0:N2}" />
                    <asp:BoundField DataField="LockedBy" HeaderText="Locked By" />
                    <asp:TemplateField HeaderText="Final Error">
                        <ItemTemplate>
                            <asp:CheckBox ID="cb_FinalError" runat="server" Checked='<%# Eval("FinalError") %>' Visible="False" />
                            <asp:Image ID="img_FinalError" runat="server" AlternateText="Final error" ToolTip="Final error" Visible="False" />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Action">
                        <ItemTemplate>
                            <asp:LinkButton ID="lbt_Reopen" runat="server" Text="Reopen" CommandName="Reopen" CommandArgument='<%# Container.DataItemIndex %>' />
                            <asp:LinkButton ID="lbt_DeleteClaim" runat="server" Text="Delete" CommandName="DeleteClaim" CommandArgument='<%# Container.DataItemIndex %>' />
                            <asp:LinkButton ID="lbt_Unlock" runat="server" Text="Unlock" CommandName="Unlock" CommandArgument='<%# Container.DataItemIndex %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField Visible="False">
                        <HeaderTemplate>
                            <asp:CheckBox ID="cb_SelectAll" runat="server" AutoPostBack="True" OnCheckedChanged="cb_SelectAll_OnCheckedChanged" />
                        </HeaderTemplate>
                        <ItemTemplate>
                            <asp:CheckBox ID="cb_SelectClaim" runat="server" />
                        </ItemTemplate>
                    </asp:TemplateField>
                </Columns>
            </asp:GridView>
            <asp:Panel ID="pn_Action" runat="server" Visible="False">
                Delete reason:
                <samctrl:CodeListRadioButtonList ID="clrbl_DeleteReason" runat="server" CategoryValue="UNe_DeleteReason"
                    DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" />
                <asp:Button ID="bt_MassDeleteConfirm" runat="server" Text="Delete Selected" CommandName="MassDelete" OnCommand="bt_OnCommand" />
                <asp:Button ID="bt_CancelMassDelete" runat="server" Text="Cancel" CommandName="Cancel" OnCommand="bt_OnCommand" />
            </asp:Panel>
            <asp:Panel ID="pn_MassDelete" runat="server" Visible="False">
                These audits will be deleted:
                <asp:TextBox ID="tb_MassDeleteClaims" runat="server" TextMode="MultiLine" Rows="6" ReadOnly="True" />
                <asp:Button ID="bt_MassDeleteSubmit" runat="server" Text="Submit" CommandName="MassDeleteSubmit" OnCommand="bt_OnCommand" />
                <asp:Button ID="bt_MassDeleteClose" runat="server" Text="Close" CommandName="MassDeleteClose" OnCommand="bt_OnCommand" />
            </asp:Panel>
        </asp:View>
        <asp:View ID="vw_SingleClaim" runat="server">
            <asp:LinkButton ID="lbt_BackTotheList" runat="server" Text="Back to the list" CommandName="BackTotheList" OnCommand="bt_OnCommand" />
            <uc:UN1000_Header ID="uc_Header" runat="server" />
            <uc:UN1000e_Error ID="uc_Error" runat="server" />
            <telririx:PhoenixSqlDataSource ID="sql_dvReopen" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                UpdateCommand="sam3_Audit_Reopen_UNe_Transaction" UpdateCommandType="StoredProcedure">
                <UpdateParameters>
                    <asp:ControlParameter Name="UniqueClaimNo" ControlID="gv_ClaimListBySample" PropertyName="SelectedValue" />
                    <asp:Parameter Name="Transaction" DefaultValue="RO" />
                    <asp:SessionParameter Name="AdminNo" SessionField="SAMUserNo" />
                </UpdateParameters>
            </telririx:PhoenixSqlDataSource>
            <asp:Button ID="bt_Reopen" runat="server" Text="Reopen" CommandName="Reopen" OnCommand="bt_OnCommand" />
        </asp:View>
    </asp:MultiView>

    <asp:Panel ID="pn_ClaimInfo" runat="server">
        <iframe id="iframe_A1000a" runat="server" style="width:900px;height:600px;border:0"></iframe>
        <asp:Button ID="bt_CloseClaimInfo" runat="server" Text="Close" CommandName="CloseClaimInfo" OnCommand="bt_OnCommand" />
    </asp:Panel>
    <asp:Button ID="bt_ShowClaimInfo" runat="server" Style="display:none" />
    <ajaxToolkit:ModalPopupExtender ID="mpe_ClaimInfo" runat="server" TargetControlID="bt_ShowClaimInfo" PopupControlID="pn_ClaimInfo" />
    <asp:Panel ID="pn_DeleteClaim" runat="server">
        <iframe id="iframe_UN1102D" runat="server" style="width:700px;height:450px;border:0"></iframe>
        <asp:Button ID="bt_CloseDeleteClaim" runat="server" Text="Close" CommandName="CloseDeleteClaim" OnCommand="bt_OnCommand" />
    </asp:Panel>
    <asp:Button ID="bt_ShowDeleteClaim" runat="server" Style="display:none" />
    <ajaxToolkit:ModalPopupExtender ID="mpe_pn_DeleteClaim" runat="server" TargetControlID="bt_ShowDeleteClaim" PopupControlID="pn_DeleteClaim" />
</form>
</body>
</html>
