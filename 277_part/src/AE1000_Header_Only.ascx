<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="AE1000_Header_Only.ascx.cs" Inherits="SAM3_Control_AE1000_Header_Only" %>
<telririx:PhoenixSqlDataSource ID="sql_fvSingleClaim" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.AE1000_Header_fvSingleClaim" SelectCommandType="StoredProcedure">
    <SelectParameters>
        <asp:ControlParameter ControlID="hf_UniqueClaimNo" Name="UniqueClaimNo" PropertyName="Value" />
    </SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:FormView ID="fv_SingleClaim" runat="server" DataSourceID="sql_fvSingleClaim" Width="100%">
    <ItemTemplate>
        <table width="100%">
            <tr>
                <td>Claim No: <asp:Label ID="lbl_ClaimNo" runat="server" Text='<%# Eval("ClaimNo") %>' /></td>
                <td>Platform: <asp:Label ID="lbl_PlatformName" runat="server" Text='<%# Eval("PlatformName") %>' /></td>
                <td>Sample: <asp:Label ID="lbl_SampleName" runat="server" Text='<%# Eval("SampleName") %>' /></td>
                <td>Report Month: <asp:Label ID="lbl_ReportMonth" runat="server" Text='<%# Eval("ReportMonth", "{0:MMM yyyy}") %>' /></td>
            </tr>
            <tr>
                <td>Paid Amount: <asp:Label ID="lbl_PaidAmount" runat="server" Text='<%# Eval("PaidAmount", "{0:N2}") %>' /></td>
                <td>Processor ID: <asp:Label ID="lbl_ProcessorID" runat="server" Text='<%# Eval("ProcessorID") %>' /></td>
                <td>Adjudication Type: <asp:Label ID="lbl_AdjudicationTypeName" runat="server" Text='<%# Eval("AdjudicationType") %>' /></td>
                <td>Stage: <asp:Label ID="lbl_AuditStageName" runat="server" Text='<%# Eval("AuditStageName") %>' /></td>
            </tr>
        </table>
    </ItemTemplate>
</asp:FormView>
<asp:HiddenField ID="hf_UniqueClaimNo" runat="server" />
