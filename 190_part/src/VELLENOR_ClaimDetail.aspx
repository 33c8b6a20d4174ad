<%@ Page Language="C#" Inherits="System.Web.UI.Page" %>
<%-- VELLENOR_ClaimDetail: one VELLENOR claim (VELLENOR_Audit_Open) read-only, as the claim detail of
     131_part's A1000a shows a VELLENOR claim: its header, its details and its errors. The claim links
     of the VELLENOR pages and reports open it with UniqueClaimNo. --%>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>Claim Detail</title></head>
<body>
<form id="form1" runat="server">
<telririx:PhoenixSqlDataSource ID="sql_Header" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.VELLENOR_Audit_Open_Transaction" SelectCommandType="StoredProcedure">
    <SelectParameters>
        <asp:Parameter Name="Transaction" DefaultValue="A1" />
        <asp:QueryStringParameter Name="UniqueClaimNo" QueryStringField="UniqueClaimNo" />
    </SelectParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_ClaimDetails" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.VELLENOR_ClaimDetails_Select" SelectCommandType="StoredProcedure">
    <SelectParameters>
        <asp:QueryStringParameter Name="UniqueClaimNo" QueryStringField="UniqueClaimNo" />
    </SelectParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_ErrorList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.VELLENOR_Audit_ErrorList" SelectCommandType="StoredProcedure">
    <SelectParameters>
        <asp:QueryStringParameter Name="UniqueClaimNo" QueryStringField="UniqueClaimNo" />
    </SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:DetailsView ID="dv_Header" runat="server" DataSourceID="sql_Header" AutoGenerateRows="false" DataKeyNames="UniqueClaimNo" EmptyDataText="No claim.">
    <Fields>
        <asp:BoundField HeaderText="Claim ID" DataField="ClaimID" />
        <asp:BoundField HeaderText="Sample" DataField="SampleTypeName" />
        <asp:BoundField HeaderText="Platform" DataField="PlatformName" />
        <asp:BoundField HeaderText="Received" DataField="ReceivedDate" DataFormatString="{0:MM/dd/yyyy}" />
        <asp:BoundField HeaderText="Processor" DataField="ProcessorName" />
        <asp:BoundField HeaderText="Billed" DataField="BilledAmount" DataFormatString="{0:N2}" />
        <asp:BoundField HeaderText="Paid" DataField="PaidAmount" DataFormatString="{0:N2}" />
        <asp:BoundField HeaderText="On Hold" DataField="OnHold" />
    </Fields>
</asp:DetailsView>
<asp:DetailsView ID="dv_ClaimDetails" runat="server" DataSourceID="sql_ClaimDetails" AutoGenerateRows="false" DataKeyNames="UniqueClaimNo">
    <Fields>
        <asp:BoundField HeaderText="Audit Result" DataField="AuditResultName" />
        <asp:BoundField HeaderText="Account Name" DataField="AccountName" />
        <asp:BoundField HeaderText="Account No" DataField="AccountNo" />
        <asp:BoundField HeaderText="Total Billed Amount" DataField="TotalBilledAmount" DataFormatString="{0:N2}" />
        <asp:BoundField HeaderText="Total Paid Amount" DataField="TotalPaidAmount" DataFormatString="{0:N2}" />
        <asp:BoundField HeaderText="Amount Paid by Panel" DataField="AmtPaidByPanel" DataFormatString="{0:N2}" />
        <asp:BoundField HeaderText="Facility Name" DataField="FacilityName" />
        <asp:BoundField HeaderText="Comments" DataField="Comments" />
    </Fields>
</asp:DetailsView>
<asp:GridView ID="gv_ErrorList" runat="server" DataSourceID="sql_ErrorList" AutoGenerateColumns="false" DataKeyNames="UniqueErrorNo" EmptyDataText="No errors.">
    <Columns>
        <asp:BoundField HeaderText="Error Type" DataField="ErrorTypeName" />
        <asp:BoundField HeaderText="Team" DataField="TeamName" />
        <asp:BoundField HeaderText="SOP" DataField="SOPName" />
        <asp:BoundField HeaderText="Root Cause" DataField="RootCause1" />
        <asp:BoundField HeaderText="Comments" DataField="Comments" />
        <asp:BoundField HeaderText="Response" DataField="ResponseName" />
    </Columns>
</asp:GridView>
</form>
</body>
</html>
