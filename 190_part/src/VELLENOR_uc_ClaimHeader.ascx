<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="VELLENOR_uc_Claimheader.ascx.cs" Inherits="VELLENOR_uc_ClaimHeader" %>
<asp:HiddenField ID="hf_UniqueClaimNo" runat="server" />
<asp:HiddenField ID="hf_UniqueEntryNo" runat="server" />
<asp:HiddenField ID="hf_Mode" runat="server" />
<asp:Label ID="lbl_ClaimHeader" runat="server" Text="Claim" Font-Bold="true" />
<asp:GridView ID="gv_ClaimList" runat="server" AutoGenerateColumns="false" DataKeyNames="UniqueClaimNo,OnHold" OnDataBound="gvClaimList_OnDataBound">
    <EmptyDataTemplate>No claim.</EmptyDataTemplate>
    <Columns>
        <asp:TemplateField HeaderText="Claim ID"><ItemTemplate><asp:LinkButton ID="lbt_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>' /></ItemTemplate></asp:TemplateField>
        <asp:BoundField HeaderText="Sample" DataField="SampleTypeName" />
        <asp:BoundField HeaderText="Platform" DataField="PlatformName" />
        <asp:BoundField HeaderText="Received" DataField="ReceivedDate" DataFormatString="{0:MM/dd/yyyy}" />
        <asp:BoundField HeaderText="Processor" DataField="ProcessorName" />
        <asp:BoundField HeaderText="Billed" DataField="BilledAmount" DataFormatString="{0:N2}" />
        <asp:BoundField HeaderText="Paid" DataField="PaidAmount" DataFormatString="{0:N2}" />
        <asp:BoundField HeaderText="On Hold" DataField="OnHold" />
    </Columns>
</asp:GridView>
<asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" /></asp:Panel>
