<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UN1000I.aspx.cs" Inherits="UN1000I" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>Claim Information</title>
</head>
<body>
    <form id="form1" runat="server">
        <telririx:PhoenixSqlDataSource ID="sql_dvSampleInfo" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="sam3_UN1000I_ClaimInfo" SelectCommandType="StoredProcedure">
            <SelectParameters>
                <asp:SessionParameter Name="UniqueClaimNo" SessionField="UniqueClaimNo" DefaultValue="0" />
                <asp:Parameter Name="SampleTypeNo" DefaultValue="0" />
            </SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <telririx:PhoenixSqlDataSource ID="sql_gvErrorList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="sam3_Audit_Error_UN_List" SelectCommandType="StoredProcedure">
            <SelectParameters>
                <asp:SessionParameter Name="UniqueClaimNo" SessionField="UniqueClaimNo" DefaultValue="0" />
            </SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <asp:MultiView ID="mv_ClaimDetail" runat="server">
            <asp:View ID="mvv_Claim" runat="server">
                <h3>Claim</h3>
                <asp:DetailsView ID="dv_SampleInfo0" runat="server" DataSourceID="sql_dvSampleInfo" AutoGenerateRows="False">
                    <Fields>
                        <asp:BoundField DataField="ClaimID" HeaderText="ClaimID" />
                        <asp:BoundField DataField="SampleName" HeaderText="SampleName" />
                        <asp:BoundField DataField="MemberName" HeaderText="MemberName" />
                        <asp:BoundField DataField="ProviderName" HeaderText="ProviderName" />
                        <asp:BoundField DataField="PaidAmount" HeaderText="PaidAmount" />
                        <asp:BoundField DataField="ProcessorID" HeaderText="ProcessorID" />
                        <asp:BoundField DataField="AuditStage" HeaderText="AuditStage" />
                    </Fields>
                </asp:DetailsView>
            </asp:View>
            <asp:View ID="mvv_PAReprocess" runat="server">
                <h3>Post-Adjudication Reprocess</h3>
                <asp:DetailsView ID="dv_SampleInfo1" runat="server" DataSourceID="sql_dvSampleInfo" AutoGenerateRows="False">
                    <Fields>
                        <asp:BoundField DataField="ClaimID" HeaderText="ClaimID" />
                        <asp:BoundField DataField="SampleName" HeaderText="SampleName" />
                        <asp:BoundField DataField="MemberName" HeaderText="MemberName" />
                        <asp:BoundField DataField="PaidAmount" HeaderText="PaidAmount" />
                        <asp:BoundField DataField="ProjectID" HeaderText="ProjectID" />
                        <asp:BoundField DataField="AuditStage" HeaderText="AuditStage" />
                    </Fields>
                </asp:DetailsView>
            </asp:View>
            <asp:View ID="mvv_Pricing" runat="server">
                <h3>Pricing</h3>
                <asp:DetailsView ID="dv_SampleInfo2" runat="server" DataSourceID="sql_dvSampleInfo" AutoGenerateRows="False">
                    <Fields>
                        <asp:BoundField DataField="ClaimID" HeaderText="ClaimID" />
                        <asp:BoundField DataField="SampleName" HeaderText="SampleName" />
                        <asp:BoundField DataField="ProviderName" HeaderText="ProviderName" />
                        <asp:BoundField DataField="PaidAmount" HeaderText="PaidAmount" />
                        <asp:BoundField DataField="AdjudicationType" HeaderText="AdjudicationType" />
                        <asp:BoundField DataField="AuditStage" HeaderText="AuditStage" />
                    </Fields>
                </asp:DetailsView>
            </asp:View>
            <asp:View ID="mvv_FPG" runat="server">
                <h3>FPG</h3>
                <asp:DetailsView ID="dv_SampleInfo3" runat="server" DataSourceID="sql_dvSampleInfo" AutoGenerateRows="False">
                    <Fields>
                        <asp:BoundField DataField="ClaimID" HeaderText="ClaimID" />
                        <asp:BoundField DataField="SampleName" HeaderText="SampleName" />
                        <asp:BoundField DataField="MemberName" HeaderText="MemberName" />
                        <asp:BoundField DataField="ProviderName" HeaderText="ProviderName" />
                        <asp:BoundField DataField="PaidAmount" HeaderText="PaidAmount" />
                        <asp:BoundField DataField="NetworkTypeNo" HeaderText="NetworkTypeNo" />
                        <asp:BoundField DataField="AuditStage" HeaderText="AuditStage" />
                    </Fields>
                </asp:DetailsView>
            </asp:View>
        </asp:MultiView>
        <samctrl:KeyedGridView ID="gv_ErrorList" runat="server" DataSourceID="sql_gvErrorList" AutoGenerateColumns="False">
            <EmptyDataTemplate>No errors.</EmptyDataTemplate>
            <Columns>
                <asp:BoundField DataField="ErrorCode" HeaderText="Error Code" />
                <asp:BoundField DataField="ErrorDescription" HeaderText="Description" />
                <asp:BoundField DataField="ErrorLevel" HeaderText="Level" />
                <asp:BoundField DataField="ErrorFlag" HeaderText="Flag" />
                <asp:BoundField DataField="OverPaidAmount" HeaderText="Over Paid" DataFormatString="{0:N2}" />
                <asp:BoundField DataField="UnderPaidAmount" HeaderText="Under Paid" DataFormatString="{0:N2}" />
                <asp:BoundField DataField="Comments" HeaderText="Comments" />
            </Columns>
        </samctrl:KeyedGridView>
    </form>
</body>
</html>
