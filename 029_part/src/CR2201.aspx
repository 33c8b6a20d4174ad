<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CR2201.aspx.cs" Inherits="CR2201" %>
<%@ Register Src="Search_GroupSample.ascx" TagPrefix="uc" TagName="Search_GroupSample" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>PA Group Sample Accuracy</title></head>
<body>
<form id="form1" runat="server">
<asp:Panel ID="pn_MenuTitle" runat="server"><h2><asp:Label ID="lbl_MenuTitle" runat="server" /></h2></asp:Panel>
<asp:MultiView ID="mv_GroupSample_Accuracy" runat="server" ActiveViewIndex="0">
    <asp:View ID="mvv_GroupSampleSearch" runat="server">
        <uc:Search_GroupSample ID="uc_SearchGroupSample" runat="server" OngvSelectedIndexChanged="uc_SearchGroupSample_OngvSelectedIndexChanged" />
    </asp:View>
    <asp:View ID="mvv_GroupSampleAccuracy" runat="server">
        <asp:LinkButton ID="lbt_BackTotheList" runat="server" Text="Back to the list" Visible="false" OnClick="lbt_BackTotheList_OnClick" />
        <telririx:PhoenixSqlDataSource ID="sql_dvGroupDetail" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
            SelectCommand="smart.CR2201_GroupDetail" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
            <SelectParameters><asp:ControlParameter Name="GroupSampleNo" ControlID="uc_SearchGroupSample" PropertyName="gvSelectedValue" /></SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <telririx:PhoenixSqlDataSource ID="sql_dvSampleList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
            SelectCommand="smart.CR2201_SampleList" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
            <SelectParameters><asp:ControlParameter Name="GroupSampleNo" ControlID="uc_SearchGroupSample" PropertyName="gvSelectedValue" /></SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <asp:FormView ID="fv_SelectedSample" runat="server" DataSourceID="sql_dvGroupDetail" DataKeyNames="GroupSampleNo">
            <ItemTemplate>
                Group sample <b><%# Eval("GroupSampleTitle") %></b> &middot; <%# Eval("QualityArea") %> &middot; <%# Eval("SampleType") %> &middot; <%# Eval("SampleGroup") %>
            </ItemTemplate>
        </asp:FormView>
        <asp:GridView ID="gv_SampleList" runat="server" DataSourceID="sql_dvSampleList" AutoGenerateColumns="false" EmptyDataText="No samples in the group.">
            <Columns>
                <asp:BoundField DataField="SampleNo" HeaderText="No" />
                <asp:BoundField DataField="SampleTitle" HeaderText="Sample" />
                <asp:BoundField DataField="SampleSize" HeaderText="Sample size" />
            </Columns>
        </asp:GridView>
        <div>
            Report type <samctrl:CodeListRadioButtonList ID="clrbl_PAReportType" runat="server" CategoryValue="CR2201_PAReportType" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" RepeatLayout="Flow" AutoPostBack="true" />
            Year <samctrl:DataDropDownList ID="ddd_Year" runat="server" DataTable="smart.vwCR2_ReportYear" DataTextField="ReportYear" DataValueField="ReportYear" ExtraCondition="ORDER BY ReportYear DESC" AutoPostBack="true" />
            Period <samctrl:CodeListRadioButtonList ID="clrbl_ReportPeriod" runat="server" CategoryValue="CR2_ReportPeriod" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" RepeatLayout="Flow" AutoPostBack="true" OnDataBound="clrbl_ReportPeriod_OnDataBound" />
            <asp:ImageButton ID="ibt_Excel1" runat="server" AlternateText="Excel" OnCommand="ibtExcel_OnCommand" /> <asp:Label ID="lbl_ViewExcel1" runat="server" Text="View in Excel" />
        </div>
        <telririx:PhoenixSqlDataSource ID="sql_gvAccuracySummary" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
            SelectCommand="smart.CR2201_AccuracySummary" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
            <SelectParameters>
                <asp:ControlParameter Name="GroupSampleNo" ControlID="uc_SearchGroupSample" PropertyName="gvSelectedValue" />
                <asp:ControlParameter Name="Year" ControlID="ddd_Year" PropertyName="SelectedValue" />
                <asp:ControlParameter Name="ReportPeriod" ControlID="clrbl_ReportPeriod" PropertyName="SelectedValue" />
                <asp:ControlParameter Name="PAReportType" ControlID="clrbl_PAReportType" PropertyName="SelectedValue" />
            </SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <asp:GridView ID="gv_AccuracySummary" runat="server" DataSourceID="sql_gvAccuracySummary" AutoGenerateColumns="false" EmptyDataText="No audits.">
            <Columns>
                <asp:BoundField DataField="Period" HeaderText="Period" />
                <asp:BoundField DataField="SampleTitle" HeaderText="Sample" />
                <asp:BoundField DataField="ClaimsAudited" HeaderText="Claims audited" />
                <asp:BoundField DataField="ClaimsInError" HeaderText="Claims in error" />
                <asp:BoundField DataField="FinancialAccuracy" HeaderText="Financial accuracy" DataFormatString="{0:P2}" />
                <asp:BoundField DataField="PaymentAccuracy" HeaderText="Payment accuracy" DataFormatString="{0:P2}" />
                <asp:BoundField DataField="ProcessingAccuracy" HeaderText="Processing accuracy" DataFormatString="{0:P2}" />
                <asp:BoundField DataField="CodingAccuracy" HeaderText="Coding accuracy" DataFormatString="{0:P2}" />
            </Columns>
        </asp:GridView>
    </asp:View>
</asp:MultiView>
<asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" /></asp:Panel>
</form>
</body>
</html>
