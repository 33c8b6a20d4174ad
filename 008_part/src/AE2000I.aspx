<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AE2000I.aspx.cs" Inherits="AE2000I" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>Audit Info</title>
<script type="text/javascript">
    function showTab(n) { for (var i = 1; i <= 3; i++) { var d = document.getElementById('div_Tab' + i); if (d) d.style.display = (i == n ? '' : 'none'); } }
</script>
</head>
<body>
<form id="form1" runat="server">
<table><tr>
    <td id="td_Tab1" runat="server"><asp:LinkButton ID="lbl_Tab1" runat="server" OnClientClick="showTab(1); return false;">Audit</asp:LinkButton></td>
    <td id="td_Tab2" runat="server"><asp:LinkButton ID="lbl_Tab2" runat="server" OnClientClick="showTab(2); return false;">IS2</asp:LinkButton></td>
    <td id="td_Tab3" runat="server"><asp:LinkButton ID="lbl_Tab3" runat="server" OnClientClick="showTab(3); return false;">Claim Detail</asp:LinkButton></td>
</tr></table>
<telririx:PhoenixSqlDataSource ID="sql_dvSampleInfo" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.AE1000_dvSampleInfo" SelectCommandType="StoredProcedure">
    <SelectParameters>
        <asp:SessionParameter Name="UniqueClaimNo" SessionField="UniqueClaimNo" />
    </SelectParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_gvErrorList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.AE1000_Error_gvErrorList" SelectCommandType="StoredProcedure">
    <SelectParameters>
        <asp:SessionParameter Name="UniqueClaimNo" SessionField="UniqueClaimNo" />
    </SelectParameters>
</telririx:PhoenixSqlDataSource>
<div id="div_Tab1">
    <asp:Label ID="lbl_SampleInfoTitle" runat="server" Text="Sample" Font-Bold="True" />
    <table><tr valign="top"><td>
        <asp:DetailsView ID="dv_SampleInfo1" runat="server" DataSourceID="sql_dvSampleInfo" AutoGenerateRows="False">
            <Fields>
                <asp:BoundField HeaderText="Claim No" DataField="ClaimNo" />
                <asp:BoundField HeaderText="Sample" DataField="SampleName" />
                <asp:BoundField HeaderText="Sample Type" DataField="SampleTypeName" />
                <asp:BoundField HeaderText="Report Month" DataField="ReportMonth" DataFormatString="{0:MMM yyyy}" />
            </Fields>
        </asp:DetailsView></td><td>
        <asp:DetailsView ID="dv_SampleInfo2" runat="server" DataSourceID="sql_dvSampleInfo" AutoGenerateRows="False">
            <Fields>
                <asp:BoundField HeaderText="Platform" DataField="PlatformName" />
                <asp:BoundField HeaderText="Paid Amount" DataField="PaidAmount" DataFormatString="{0:N2}" />
                <asp:BoundField HeaderText="Processor ID" DataField="ProcessorID" />
                <asp:BoundField HeaderText="Adjudication Type" DataField="AdjudicationType" />
            </Fields>
        </asp:DetailsView></td></tr></table>
    <asp:Label ID="lbl_AuditStatusTitle" runat="server" Text="Audit Status" Font-Bold="True" />
    <table><tr valign="top"><td>
        <asp:DetailsView ID="dv_AuditStatus1" runat="server" DataSourceID="sql_dvSampleInfo" AutoGenerateRows="False">
            <Fields>
                <asp:BoundField HeaderText="Auditor" DataField="AuditorName" />
                <asp:BoundField HeaderText="Stage" DataField="AuditStageName" />
            </Fields>
        </asp:DetailsView></td><td>
        <asp:DetailsView ID="dv_AuditStatus2" runat="server" DataSourceID="sql_dvSampleInfo" AutoGenerateRows="False">
            <Fields>
                <asp:BoundField HeaderText="Claim Error Type" DataField="ClaimErrorTypeName" />
                <asp:BoundField HeaderText="Claim Type" DataField="ClaimTypeName" />
                <asp:CheckBoxField HeaderText="On Hold" DataField="OnHold" />
            </Fields>
        </asp:DetailsView></td></tr></table>
    <asp:Label ID="lbl_ErrorStatusTitle" runat="server" Text="Error Status" Font-Bold="True" />
    <table><tr valign="top"><td>
        <asp:DetailsView ID="dv_ErrorStatus1" runat="server" DataSourceID="sql_dvSampleInfo" AutoGenerateRows="False">
            <Fields>
                <asp:BoundField HeaderText="Errors" DataField="ErrorCount" />
                <asp:BoundField HeaderText="Over Paid" DataField="OverPaidTotal" DataFormatString="{0:N2}" />
                <asp:BoundField HeaderText="Under Paid" DataField="UnderPaidTotal" DataFormatString="{0:N2}" />
                <asp:BoundField HeaderText="Removed" DataField="RemovedCount" />
                <asp:BoundField HeaderText="Business Owner Responses" DataField="BOResponseCount" />
                <asp:BoundField HeaderText="Team Responses" DataField="TeamResponseCount" />
            </Fields>
        </asp:DetailsView></td><td>
        <asp:DetailsView ID="dv_ErrorStatus2" runat="server" DataSourceID="sql_dvSampleInfo" AutoGenerateRows="False">
            <Fields>
                <asp:BoundField HeaderText="Awaiting Response" DataField="AwaitingCount" />
                <asp:BoundField HeaderText="Accepted" DataField="AcceptedCount" />
                <asp:BoundField HeaderText="Declined" DataField="DeclinedCount" />
                <asp:BoundField HeaderText="Validated" DataField="ValidatedCount" />
                <asp:BoundField HeaderText="Team Validation" DataField="TeamValidationCount" />
            </Fields>
        </asp:DetailsView></td></tr></table>
    <asp:GridView ID="gv_ErrorList" runat="server" DataSourceID="sql_gvErrorList" AutoGenerateColumns="False" EmptyDataText="No error charged.">
        <Columns>
            <asp:BoundField HeaderText="Flag" DataField="ErrorFlagName" />
            <asp:BoundField HeaderText="Error Code" DataField="ErrorCode" />
            <asp:BoundField HeaderText="Over Paid" DataField="OverPaidAmount" DataFormatString="{0:N2}" />
            <asp:BoundField HeaderText="Under Paid" DataField="UnderPaidAmount" DataFormatString="{0:N2}" />
            <asp:BoundField HeaderText="Team" DataField="OMDTeamName" />
            <asp:BoundField HeaderText="Status" DataField="ErrorStatusName" />
            <asp:BoundField HeaderText="Response" DataField="ResponseName" />
        </Columns>
    </asp:GridView>
</div>
<div id="div_Tab2" style="display:none">
    <asp:Label ID="lbl_IS2" runat="server" Text="IS2" Font-Bold="True" />
    <telririx:PhoenixSqlDataSource ID="sql_IS2" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.AE2000I_IS2" SelectCommandType="StoredProcedure">
        <SelectParameters>
            <asp:SessionParameter Name="UniqueClaimNo" SessionField="UniqueClaimNo" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:DetailsView ID="dv_IS2Info" runat="server" DataSourceID="sql_IS2" AutoGenerateRows="False">
        <Fields>
            <asp:BoundField HeaderText="Member" DataField="MemberName" />
            <asp:BoundField HeaderText="Group" DataField="GroupNo" />
        </Fields>
    </asp:DetailsView>
    <asp:DetailsView ID="dv_IS2Info2" runat="server" DataSourceID="sql_IS2" AutoGenerateRows="False">
        <Fields>
            <asp:BoundField HeaderText="Date of Service" DataField="ServiceDate" DataFormatString="{0:MM/dd/yyyy}" />
            <asp:BoundField HeaderText="Billed Amount" DataField="BilledAmount" DataFormatString="{0:N2}" />
        </Fields>
    </asp:DetailsView>
    <asp:Label ID="lbl_disp" runat="server" Text="Disposition" />
    <asp:FormView ID="fv_IS2" runat="server" DataSourceID="sql_IS2">
        <ItemTemplate><asp:Label ID="lbl_Disposition" runat="server" Text='<%# Eval("Disposition") %>' /></ItemTemplate>
    </asp:FormView>
</div>
<div id="div_Tab3" style="display:none">
    <telririx:PhoenixSqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.AE2000I_ClaimDetail" SelectCommandType="StoredProcedure">
        <SelectParameters>
            <asp:SessionParameter Name="UniqueClaimNo" SessionField="UniqueClaimNo" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:Label ID="lbl_BenefitInfo" runat="server" Text="Benefit" Font-Bold="True" />
    <asp:DetailsView ID="dv_BenefitInfo" runat="server" DataSourceID="SqlDataSource1" AutoGenerateRows="False">
        <Fields><asp:BoundField HeaderText="Benefit Plan" DataField="BenefitPlan" /></Fields>
    </asp:DetailsView>
    <asp:Label ID="lbl_ProviderInfo" runat="server" Text="Provider" Font-Bold="True" />
    <asp:DetailsView ID="dv_ProviderInfo" runat="server" DataSourceID="SqlDataSource1" AutoGenerateRows="False">
        <Fields><asp:BoundField HeaderText="Provider" DataField="ProviderName" /></Fields>
    </asp:DetailsView>
    <asp:DetailsView ID="dv_ProviderInfo2" runat="server" DataSourceID="SqlDataSource1" AutoGenerateRows="False">
        <Fields><asp:BoundField HeaderText="Provider ID" DataField="ProviderNo" /></Fields>
    </asp:DetailsView>
    <asp:Label ID="lbl_DocDetailInfo" runat="server" Text="Document" Font-Bold="True" />
    <asp:DetailsView ID="dv_DocDetailInfo" runat="server" DataSourceID="SqlDataSource1" AutoGenerateRows="False">
        <Fields><asp:BoundField HeaderText="Document Type" DataField="DocumentNo" /></Fields>
    </asp:DetailsView>
    <asp:DetailsView ID="dv_DocDetailInfo2" runat="server" DataSourceID="SqlDataSource1" AutoGenerateRows="False">
        <Fields><asp:BoundField HeaderText="Keyed in by" DataField="LastUpdatedByName" /></Fields>
    </asp:DetailsView>
</div>
</form>
</body>
</html>
