<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AE1000I.aspx.cs" Inherits="AE1000I" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>Sample Info</title></head>
<body>
<form id="form1" runat="server">
<telririx:PhoenixSqlDataSource ID="sql_dvSampleInfo" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.AE1000_dvSampleInfo" SelectCommandType="StoredProcedure">
    <SelectParameters>
        <asp:SessionParameter Name="UniqueClaimNo" SessionField="UniqueClaimNo" />
    </SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:DetailsView ID="dv_SampleInfo" runat="server" DataSourceID="sql_dvSampleInfo" AutoGenerateRows="False" Width="500px"
    EmptyDataText="No claim is selected.">
    <Fields>
        <asp:BoundField HeaderText="Claim No" DataField="ClaimNo" />
        <asp:BoundField HeaderText="Sample" DataField="SampleName" />
        <asp:BoundField HeaderText="Sample Type" DataField="SampleTypeName" />
        <asp:BoundField HeaderText="Report Month" DataField="ReportMonth" DataFormatString="{0:MMM yyyy}" />
        <asp:BoundField HeaderText="Platform" DataField="PlatformName" />
        <asp:BoundField HeaderText="Paid Amount" DataField="PaidAmount" DataFormatString="{0:N2}" />
        <asp:BoundField HeaderText="Auditor" DataField="AuditorName" />
        <asp:BoundField HeaderText="Stage" DataField="AuditStageName" />
    </Fields>
</asp:DetailsView>
</form>
</body>
</html>
