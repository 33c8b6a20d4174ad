<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CR2009.aspx.cs" Inherits="CR2009" %>
<%@ Register Src="Search_GroupSample.ascx" TagPrefix="uc" TagName="Search_GroupSample" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Group Sample Accuracy</title></head>
<body>
<form id="form1" runat="server">
<h2><asp:Label ID="lbl_MenuTitle" runat="server" /></h2>
<asp:MultiView ID="mv_GroupSample_Accuracy" runat="server" ActiveViewIndex="0">
    <asp:View ID="mvv_GroupSampleSearch" runat="server">
        <uc:Search_GroupSample ID="uc_SearchGroupSample" runat="server" OngvSelectedIndexChanged="uc_SearchGroupSample_OngvSelectedIndexChanged" />
    </asp:View>
    <asp:View ID="mvv_GroupSampleAccuracy" runat="server">
        <asp:LinkButton ID="lbt_BackTotheList" runat="server" Text="Back to the list" Visible="false" OnClick="lbt_BackTotheList_OnClick" />
        Period <samctrl:CodeListRadioButtonList ID="clrbl_ReportPeriod" runat="server" CategoryValue="CR2_ReportPeriod" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" RepeatLayout="Flow" AutoPostBack="true" OnDataBound="clrbl_ReportPeriod_OnDataBound" />
        <asp:ImageButton ID="ibt_Excel" runat="server" AlternateText="Excel" OnCommand="ibtExcel_OnCommand" />
        <telririx:PhoenixSqlDataSource ID="sql_gvAccuracySummary" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
            SelectCommand="smart.CR2009_AccuracySummary" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
            <SelectParameters>
                <asp:ControlParameter Name="GroupSampleNo" ControlID="uc_SearchGroupSample" PropertyName="gvSelectedValue" />
                <asp:ControlParameter Name="ReportPeriod" ControlID="clrbl_ReportPeriod" PropertyName="SelectedValue" />
            </SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <telririx:PhoenixSqlDataSource ID="sql_gvAccuracyDetail" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
            SelectCommand="smart.CR2009_AccuracyDetail" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
            <SelectParameters>
                <asp:ControlParameter Name="GroupSampleNo" ControlID="uc_SearchGroupSample" PropertyName="gvSelectedValue" />
                <asp:ControlParameter Name="FromMonth" ControlID="gv_AccuracySummary" PropertyName="SelectedValue" />
                <asp:ControlParameter Name="ReportPeriod" ControlID="clrbl_ReportPeriod" PropertyName="SelectedValue" />
            </SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <asp:MultiView ID="mv_AccuracyList" runat="server" ActiveViewIndex="0">
            <asp:View ID="mvv_AccuracySummary" runat="server">
                <asp:GridView ID="gv_AccuracySummary" runat="server" DataSourceID="sql_gvAccuracySummary" DataKeyNames="FromMonth,ReportPeriod" AutoGenerateColumns="false"
                    OnSelectedIndexChanged="gv_AccuracySummary_OnSelectedIndexChanged" EmptyDataText="No audits.">
                    <Columns>
                        <asp:CommandField ShowSelectButton="true" SelectText="Detail" />
                        <asp:BoundField DataField="ReportPeriod" HeaderText="Period" />
                        <asp:BoundField DataField="PeriodType" HeaderText="Report period" />
                        <asp:BoundField DataField="FromMonth" HeaderText="From" DataFormatString="{0:yyyy-MM-dd}" />
                        <asp:BoundField DataField="ToMonth" HeaderText="To" DataFormatString="{0:yyyy-MM-dd}" />
                        <asp:BoundField DataField="ClaimsAudited" HeaderText="Claims audited" />
                        <asp:BoundField DataField="ClaimsInError" HeaderText="Claims in error" />
                        <asp:BoundField DataField="FinancialAccuracy" HeaderText="Financial accuracy" DataFormatString="{0:P2}" />
                        <asp:BoundField DataField="ProcessingAccuracy" HeaderText="Processing accuracy" DataFormatString="{0:P2}" />
                        <asp:BoundField DataField="PaymentAccuracy" HeaderText="Payment accuracy" DataFormatString="{0:P2}" />
                        <asp:BoundField DataField="CodingAccuracy" HeaderText="Coding accuracy" DataFormatString="{0:P2}" />
                    </Columns>
                </asp:GridView>
            </asp:View>
            <asp:View ID="mvv_AccuracyDetail" runat="server">
                <asp:LinkButton ID="lbt_BackToSummary" runat="server" Text="Back to the summary" OnClick="lbt_BackToSummary_OnClick" />
                <asp:GridView ID="gv_AccuracyDetail" runat="server" DataSourceID="sql_gvAccuracyDetail" AutoGenerateColumns="false" ShowFooter="true"
                    OnDataBound="gv_AccuracyDetail_OnDataBound" EmptyDataText="No audits.">
                    <Columns>
                        <asp:BoundField DataField="SampleNo" HeaderText="No" />
                        <asp:BoundField DataField="SampleTitle" HeaderText="Sample" />
                        <asp:BoundField DataField="SampleType" HeaderText="Sample type" />
                        <asp:BoundField DataField="Platform" HeaderText="Platform" />
                        <asp:BoundField DataField="Office" HeaderText="Office" />
                        <asp:BoundField DataField="SampleGroup" HeaderText="Sample group" />
                        <asp:BoundField DataField="ClaimsAudited" HeaderText="Claims audited" />
                        <asp:BoundField DataField="ClaimsInError" HeaderText="Claims in error" />
                        <asp:BoundField DataField="PaidAmount" HeaderText="Paid" DataFormatString="{0:N2}" />
                        <asp:BoundField DataField="ErrorAmount" HeaderText="Error amount" DataFormatString="{0:N2}" />
                        <asp:BoundField DataField="OverPaid" HeaderText="Over paid" DataFormatString="{0:N2}" />
                        <asp:BoundField DataField="UnderPaid" HeaderText="Under paid" DataFormatString="{0:N2}" />
                        <asp:BoundField DataField="FinancialAccuracy" HeaderText="Financial" DataFormatString="{0:P2}" />
                        <asp:BoundField DataField="ProcessingAccuracy" HeaderText="Processing" DataFormatString="{0:P2}" />
                        <asp:BoundField DataField="PaymentAccuracy" HeaderText="Payment" DataFormatString="{0:P2}" />
                        <asp:BoundField DataField="CodingAccuracy" HeaderText="Coding" DataFormatString="{0:P2}" />
                    </Columns>
                </asp:GridView>
            </asp:View>
        </asp:MultiView>
    </asp:View>
</asp:MultiView>
<asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" />
</form>
</body>
</html>
