<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="UN2000_Checklist.ascx.cs" Inherits="SAM3_Control_UN2000_Checklist" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="Sam3_Controls" %>
<asp:HiddenField ID="hf_UniqueClaimNo" runat="server" />
<asp:HiddenField ID="hf_AuditStageNo" runat="server" />
<asp:HiddenField ID="hf_SampleTypeNo" runat="server" />
<asp:HiddenField ID="hf_SelectedIndex" runat="server" Value="0" />
<samctrl:KeyedGridView ID="dgv_Evaluatioin_Question" runat="server" AutoGenerateColumns="false" DataKeyNames="UniqueAuditChecklistNo"
    OnRowCommand="dgv_Evaluatioin_Question_RowCommand" OnDataBound="dgv_Evaluatioin_Question_DataBound" Width="100%">
    <Columns>
        <asp:BoundField HeaderText="No." DataField="QuestionOrder" />
        <asp:BoundField HeaderText="Topic" DataField="Topic" />
        <asp:BoundField HeaderText="Question" DataField="Question" />
        <asp:TemplateField HeaderText="Result">
            <ItemTemplate>
                <asp:DropDownList ID="dd_ChecklistResult" runat="server" AutoPostBack="true"
                    OnSelectedIndexChanged="cldd_ChecklistResult_SelectedIndexChanged" SelectedValue='<%# Eval("ResultNo") %>'>
                    <asp:ListItem Value="-1" Text="-- Select --" />
                    <asp:ListItem Value="0" Text="Pass" />
                    <asp:ListItem Value="1" Text="Error" />
                    <asp:ListItem Value="2" Text="N/A" />
                </asp:DropDownList>
            </ItemTemplate>
        </asp:TemplateField>
        <asp:ButtonField ButtonType="Button" CommandName="New" Text="Add Error" />
        <asp:TemplateField HeaderText="Errors">
            <ItemTemplate>
                <samctrl:KeyedGridView ID="gv_ErrorAttributes" runat="server" AutoGenerateColumns="false" ShowHeader="false"
                    OnRowCommand="gv_ErrorAttributes_RowCommand">
                    <Columns>
                        <asp:BoundField DataField="ErrorLevelName" />
                        <asp:BoundField DataField="SOPName" />
                        <asp:BoundField DataField="Comments" />
                        <asp:TemplateField>
                            <ItemTemplate>
                                <asp:LinkButton ID="lbt_Modify" runat="server" CommandName="Modify" CommandArgument='<%# Eval("UniqueErrorNo") %>' Text="Modify" />
                                <asp:LinkButton ID="lbt_Delete" runat="server" CommandName="DeleteError" CommandArgument='<%# Eval("UniqueErrorNo") %>' Text="Delete" />
                            </ItemTemplate>
                        </asp:TemplateField>
                    </Columns>
                </samctrl:KeyedGridView>
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</samctrl:KeyedGridView>
<asp:LinkButton ID="lbt_AddNewError_Hide" runat="server" Style="display: none" />
<ajaxToolkit:ModalPopupExtender ID="mpe_pn_ErrorCharge" runat="server" TargetControlID="lbt_AddNewError_Hide" PopupControlID="pn_ErrorCharge" />
<asp:Panel ID="pn_ErrorCharge" runat="server" Width="760px" Height="560px" BackColor="White" Style="display: none">
    <html:HtmlIframe ID="iframe_UN2000E" runat="server" width="100%" height="500px" frameborder="0" />
    <asp:Button ID="bt_SubmitError" runat="server" Text="Refresh" CommandName="SubmitError" OnCommand="bt_OnCommand" CausesValidation="false" Style="display: none" />
    <asp:Button ID="bt_CloseError" runat="server" Text="Close" CausesValidation="false" />
</asp:Panel>
