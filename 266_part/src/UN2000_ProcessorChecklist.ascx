<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="UN2000_ProcessorChecklist.ascx.cs" Inherits="SAM3_Control_UN2000_ProcessorChecklist" %>
<asp:HiddenField ID="hf_UniqueEntryNo" runat="server" />
<asp:HiddenField ID="hf_AuditStageNo" runat="server" />
<asp:HiddenField ID="hf_SampleTypeNo" runat="server" />
<asp:HiddenField ID="hf_Program" runat="server" />
<samctrl:KeyedGridView ID="dgv_Evaluatioin_Question" runat="server" AutoGenerateColumns="false" DataKeyNames="UniqueAuditChecklistNo" Width="100%">
    <Columns>
        <asp:BoundField HeaderText="No." DataField="QuestionOrder" />
        <asp:BoundField HeaderText="Topic" DataField="Topic" />
        <asp:BoundField HeaderText="Question" DataField="Question" />
        <asp:TemplateField HeaderText="Result">
            <ItemTemplate>
                <asp:DropDownList ID="cldd_ChecklistResult" runat="server" AutoPostBack="true"
                    OnSelectedIndexChanged="cldd_ChecklistResult_SelectedIndexChanged" SelectedValue='<%# Eval("ResultNo") %>'>
                    <asp:ListItem Value="-1" Text="-- Select --" />
                    <asp:ListItem Value="0" Text="Pass" />
                    <asp:ListItem Value="1" Text="Error" />
                    <asp:ListItem Value="2" Text="N/A" />
                </asp:DropDownList>
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</samctrl:KeyedGridView>
