<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="VELLENOR_uc_InventoryList.ascx.cs" Inherits="VELLENOR_uc_InventoryList" %>
<asp:HiddenField ID="hf_AuditStageNo" runat="server" />
<asp:HiddenField ID="hf_JobTypeNo" runat="server" />
<asp:HiddenField ID="hf_ShowBuddy" runat="server" />
<asp:HiddenField ID="hf_UniqueClaimNo" runat="server" />
<asp:HiddenField ID="hf_ViewMode" runat="server" />
<telririx:PhoenixSqlDataSource ID="sql_gvInventoryList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.VELLENOR_Audit_Inventory" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
    <SelectParameters>
        <asp:ControlParameter Name="AuditStageNo" ControlID="hf_AuditStageNo" PropertyName="Value" />
        <asp:ControlParameter Name="JobTypeNo" ControlID="hf_JobTypeNo" PropertyName="Value" />
        <asp:ControlParameter Name="ShowBuddy" ControlID="hf_ShowBuddy" PropertyName="Value" />
        <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
    </SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:GridView ID="gv_InventoryList" runat="server" DataSourceID="sql_gvInventoryList" AutoGenerateColumns="false"
    DataKeyNames="UniqueClaimNo,AuditStageNo,ShowChecklist,UniqueEntryNo"
    OnRowDataBound="gv_InventoryList_RowDataBound" OnSelectedIndexChanged="gv_InventoryList_SelectedIndexChanged">
    <EmptyDataTemplate>No claims.</EmptyDataTemplate>
    <Columns>
        <asp:BoundField HeaderText="Claim ID" DataField="ClaimID" />
        <asp:BoundField HeaderText="Sample" DataField="SampleTypeName" />
        <asp:BoundField HeaderText="Platform" DataField="PlatformName" />
        <asp:BoundField HeaderText="Received" DataField="ReceivedDate" DataFormatString="{0:MM/dd/yyyy}" />
        <asp:BoundField HeaderText="Processor" DataField="ProcessorName" />
        <asp:BoundField HeaderText="Auditor" DataField="AuditorName" />
        <asp:BoundField HeaderText="Billed" DataField="BilledAmount" DataFormatString="{0:N2}" />
        <asp:BoundField HeaderText="Paid" DataField="PaidAmount" DataFormatString="{0:N2}" />
        <asp:BoundField HeaderText="Errors" DataField="ErrorCount" />
        <asp:BoundField HeaderText="On Hold" DataField="OnHold" />
        <asp:BoundField HeaderText="Status" DataField="TransStatusNo" />
        <asp:TemplateField><ItemTemplate><asp:Button ID="bt_Select" runat="server" CommandName="Select" Text="View" CausesValidation="false" /></ItemTemplate></asp:TemplateField>
    </Columns>
</asp:GridView>
