<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CR2102.aspx.cs" Inherits="CR2102" EnableEventValidation="false" %>
<%@ Register Src="Search_GroupSample.ascx" TagPrefix="uc" TagName="Search_GroupSample" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>E2E Group Sample Accuracy</title></head>
<body>
<form id="form1" runat="server">
<h2><asp:Label ID="lbl_MenuTitle" runat="server" /></h2>
<asp:MultiView ID="mv_GroupSample_Accuracy" runat="server" ActiveViewIndex="0">
    <asp:View ID="mvv_GroupSampleSearch" runat="server">
        <uc:Search_GroupSample ID="uc_SearchGroupSample" runat="server" OngvSelectedIndexChanged="uc_SearchGroupSample_OngvSelectedIndexChanged" />
    </asp:View>
    <asp:View ID="mvv_GroupSampleAccuracy" runat="server">
        <telririx:PhoenixSqlDataSource ID="sql_gvAccuracySummary" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
            SelectCommand="smart.CR2102_AccuracySummary" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
            <SelectParameters>
                <asp:ControlParameter Name="GroupSampleNo" ControlID="uc_SearchGroupSample" PropertyName="gvSelectedValue" />
                <asp:ControlParameter Name="ReportPeriod" ControlID="dd_ReportPeriod" PropertyName="SelectedValue" />
                <asp:Parameter Name="ConfidenceLevel" DefaultValue="0.95" />
            </SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <telririx:PhoenixSqlDataSource ID="sql_gvAccuracyDetail" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
            SelectCommand="smart.CR2102_AccuracyBySample" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
            <SelectParameters><asp:ControlParameter Name="GroupSampleNo" ControlID="uc_SearchGroupSample" PropertyName="gvSelectedValue" /></SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <telririx:PhoenixSqlDataSource ID="sql_gv_AccuracyDetail2" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
            SelectCommand="smart.CR2102_AccuracySummaryDetail" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
            <SelectParameters>
                <asp:ControlParameter Name="GroupSampleNo" ControlID="uc_SearchGroupSample" PropertyName="gvSelectedValue" />
                <asp:ControlParameter Name="FromMonth" ControlID="gv_AccuracySummary" PropertyName="SelectedValue" />
                <asp:ControlParameter Name="ReportPeriod" ControlID="dd_ReportPeriod" PropertyName="SelectedValue" />
                <asp:Parameter Name="ConfidenceLevel" DefaultValue="0.95" />
            </SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <telririx:PhoenixSqlDataSource ID="sql_gvClaimSummary" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
            SelectCommand="smart.CR2102_ClaimSummary" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
            <SelectParameters><asp:ControlParameter Name="GroupSampleNo" ControlID="uc_SearchGroupSample" PropertyName="gvSelectedValue" /></SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <telririx:PhoenixSqlDataSource ID="sql_gvClaimSummaryDetail" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
            SelectCommand="smart.CR2102_ClaimSummaryDetail" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
            <SelectParameters>
                <asp:ControlParameter Name="GroupSampleNo" ControlID="uc_SearchGroupSample" PropertyName="gvSelectedValue" />
                <asp:ControlParameter Name="ReportMonth" ControlID="gv_ClaimSummary" PropertyName="SelectedValue" />
            </SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <telririx:PhoenixSqlDataSource ID="sql_ddToMonth" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
            SelectCommand="smart.CR2102_ddToMonth" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
            <SelectParameters><asp:ControlParameter Name="GroupSampleNo" ControlID="uc_SearchGroupSample" PropertyName="gvSelectedValue" /></SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <telririx:PhoenixSqlDataSource ID="sql_gvErroDetails" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
            SelectCommand="smart.CR2102_ErrorDetails" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
            <SelectParameters>
                <asp:ControlParameter Name="GroupSampleNo" ControlID="uc_SearchGroupSample" PropertyName="gvSelectedValue" />
                <asp:ControlParameter Name="ToMonth" ControlID="dd_ToMonth" PropertyName="SelectedValue" />
            </SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <asp:LinkButton ID="lbt_BackTotheList" runat="server" Text="Back to the list" Visible="false" OnCommand="bt_OnCommand" CommandName="BackToSampleList" />
        <div>
            Period <samctrl:CodeListDropDown ID="dd_ReportPeriod" runat="server" CategoryValue="CR2_ReportPeriod" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="true"
                OnDataBound="dd_ReportPeriod_OnDataBound" OnSelectedIndexChanged="clrblReportPeriod_OnSelectedIndexChanged" />
            Confidence level <asp:TextBox ID="tb_ConfidenceLevel" runat="server" Text="0.95" Width="50" />
            <asp:Button ID="bt_Recalculate" runat="server" Text="Recalculate" OnCommand="bt_OnCommand" CommandName="Recalculate" />
            <asp:Label ID="lbl_CheckConfidenceLevel" runat="server" ForeColor="Red" />
            <asp:ImageButton ID="ibt_ExcelAbstract" runat="server" AlternateText="Excel" OnCommand="ibtExcel_OnCommand" CommandName="Abstract" />
        </div>
        <asp:Menu ID="Mn_ReportView" runat="server" Orientation="Horizontal" OnMenuItemClick="MnReportView_OnMenuItemClick" />
        <asp:Panel ID="pn_ForExcel" runat="server">
        <asp:MultiView ID="mv_Reportview" runat="server" ActiveViewIndex="0">
            <asp:View ID="mvv_AccuracySummary" runat="server">
                <asp:MultiView ID="mv_AccuracyReport" runat="server" ActiveViewIndex="0">
                    <asp:View ID="mvv_AccSummary" runat="server">
                        <asp:GridView ID="gv_AccuracySummary" runat="server" DataSourceID="sql_gvAccuracySummary" DataKeyNames="FromMonth" AutoGenerateColumns="false"
                            OnSelectedIndexChanged="gv_AccuracySummary_OnSelectedIndexChanged" OnDataBound="gv_LastRowColor_OnDataBound" EmptyDataText="No audits.">
                            <Columns>
                                <asp:CommandField ShowSelectButton="true" SelectText="Detail" />
                                <asp:BoundField DataField="Period" HeaderText="Period" />
                                <asp:BoundField DataField="ClaimsAudited" HeaderText="Claims audited" />
                                <asp:BoundField DataField="ClaimsInError" HeaderText="Claims in error" />
                                <asp:BoundField DataField="Accuracy" HeaderText="Accuracy" DataFormatString="{0:P2}" />
                                <asp:BoundField DataField="LowerBound" HeaderText="Lower bound" DataFormatString="{0:P2}" />
                                <asp:BoundField DataField="UpperBound" HeaderText="Upper bound" DataFormatString="{0:P2}" />
                            </Columns>
                        </asp:GridView>
                        <asp:GridView ID="gv_AccuracyDetail" runat="server" DataSourceID="sql_gvAccuracyDetail" AutoGenerateColumns="false" OnDataBound="gv_LastRowColor_OnDataBound">
                            <Columns>
                                <asp:BoundField DataField="SampleTitle" HeaderText="Sample" />
                                <asp:BoundField DataField="ClaimsAudited" HeaderText="Claims audited" />
                                <asp:BoundField DataField="ClaimsInError" HeaderText="Claims in error" />
                                <asp:BoundField DataField="ErrorAmount" HeaderText="Error amount" DataFormatString="{0:N2}" />
                            </Columns>
                        </asp:GridView>
                    </asp:View>
                    <asp:View ID="mvv_AccSummaryDetail" runat="server">
                        <asp:LinkButton ID="lbt_BackToAccSummary" runat="server" Text="Back to the summary" OnCommand="bt_OnCommand" CommandName="BackToAccSummary" />
                        <asp:GridView ID="gv_AccuracySummaryDetail" runat="server" DataSourceID="sql_gv_AccuracyDetail2" AutoGenerateColumns="false" OnDataBound="gv_LastRowColor_OnDataBound">
                            <Columns>
                                <asp:BoundField DataField="Platform" HeaderText="Platform" />
                                <asp:BoundField DataField="ClaimsAudited" HeaderText="Claims audited" />
                                <asp:BoundField DataField="ClaimsInError" HeaderText="Claims in error" />
                                <asp:BoundField DataField="Accuracy" HeaderText="Accuracy" DataFormatString="{0:P2}" />
                                <asp:BoundField DataField="LowerBound" HeaderText="Lower bound" DataFormatString="{0:P2}" />
                                <asp:BoundField DataField="UpperBound" HeaderText="Upper bound" DataFormatString="{0:P2}" />
                            </Columns>
                        </asp:GridView>
                    </asp:View>
                </asp:MultiView>
            </asp:View>
            <asp:View ID="mvv_ClaimSummary" runat="server">
                <asp:MultiView ID="mv_ClaimSummary" runat="server" ActiveViewIndex="0">
                    <asp:View ID="mvv_ClaimList" runat="server">
                        <asp:GridView ID="gv_ClaimSummary" runat="server" DataSourceID="sql_gvClaimSummary" DataKeyNames="ReportMonth" AutoGenerateColumns="false"
                            OnSelectedIndexChanged="gv_ClaimSummary_OnSelectedIndexChanged" OnDataBound="gv_LastRowColor_OnDataBound" EmptyDataText="No audits.">
                            <Columns>
                                <asp:CommandField ShowSelectButton="true" SelectText="Claims" />
                                <asp:BoundField DataField="MonthText" HeaderText="Month" />
                                <asp:BoundField DataField="ClaimsAudited" HeaderText="Claims audited" />
                                <asp:BoundField DataField="ClaimsInError" HeaderText="Claims in error" />
                                <asp:BoundField DataField="PaidAmount" HeaderText="Paid" DataFormatString="{0:N2}" />
                                <asp:BoundField DataField="ErrorAmount" HeaderText="Error amount" DataFormatString="{0:N2}" />
                            </Columns>
                        </asp:GridView>
                    </asp:View>
                    <asp:View ID="mvv_ClaimDetail" runat="server">
                        <asp:LinkButton ID="lbt_BackToClaimSummary" runat="server" Text="Back to the claim summary" OnCommand="bt_OnCommand" CommandName="BackToClaimSummary" />
                        <asp:GridView ID="gv_ClaimSummaryDetail" runat="server" DataSourceID="sql_gvClaimSummaryDetail" AutoGenerateColumns="false" EmptyDataText="No claims.">
                            <Columns>
                                <asp:BoundField DataField="ClaimID" HeaderText="Claim" />
                                <asp:BoundField DataField="SampleTitle" HeaderText="Sample" />
                                <asp:BoundField DataField="ErrorFlag" HeaderText="Result" />
                                <asp:BoundField DataField="ErrorCode" HeaderText="Error code" />
                                <asp:BoundField DataField="ErrorDescription" HeaderText="Error" />
                                <asp:BoundField DataField="PaidAmount" HeaderText="Paid" DataFormatString="{0:N2}" />
                                <asp:BoundField DataField="ErrorAmount" HeaderText="Error amount" DataFormatString="{0:N2}" />
                            </Columns>
                        </asp:GridView>
                    </asp:View>
                </asp:MultiView>
            </asp:View>
            <asp:View ID="mvv_ErrorDetails" runat="server">
                To month <asp:DropDownList ID="dd_ToMonth" runat="server" DataSourceID="sql_ddToMonth" DataTextField="MonthText" DataValueField="MonthValue" AutoPostBack="true" OnDataBound="dd_ToMonth_OnDataBound" />
                <asp:ImageButton ID="ibt_ExcelDetail" runat="server" AlternateText="Excel" OnCommand="ibtExcel_OnCommand" CommandName="Detail" />
                <asp:GridView ID="gv_ErroDetails" runat="server" DataSourceID="sql_gvErroDetails" AutoGenerateColumns="false" OnDataBound="gv_ErroDetails_OnDataBound" EmptyDataText="No errors.">
                    <Columns>
                        <asp:BoundField DataField="OldErrorCode" HeaderText="Error code (old)" />
                        <asp:BoundField DataField="NewErrorCode" HeaderText="Error code (new)" />
                        <asp:BoundField DataField="ErrorCategory" HeaderText="Error category (new)" />
                        <asp:BoundField DataField="ClaimID" HeaderText="Claim" />
                        <asp:BoundField DataField="ErrorDescription" HeaderText="Error" />
                        <asp:BoundField DataField="ErrorAmount" HeaderText="Error amount" DataFormatString="{0:N2}" />
                        <asp:BoundField DataField="OldRootCause" HeaderText="Root cause (old)" />
                        <asp:BoundField DataField="NewRootCause" HeaderText="Root cause (new)" />
                    </Columns>
                </asp:GridView>
                <div style="display:none">
                <asp:GridView ID="gv_DetailExcelView" runat="server" DataSourceID="sql_gvErroDetails" AutoGenerateColumns="false">
                    <Columns>
                        <asp:BoundField DataField="OldErrorCode" HeaderText="OldErrorCode" />
                        <asp:BoundField DataField="NewErrorCode" HeaderText="NewErrorCode" />
                        <asp:BoundField DataField="ClaimID" HeaderText="ClaimID" />
                        <asp:BoundField DataField="ErrorDescription" HeaderText="ErrorDescription" />
                        <asp:BoundField DataField="PaidAmount" HeaderText="PaidAmount" />
                        <asp:BoundField DataField="ErrorAmount" HeaderText="ErrorAmount" />
                        <asp:BoundField DataField="ErrorCategory" HeaderText="ErrorCategory" />
                        <asp:BoundField DataField="NewRootCause" HeaderText="NewRootCause" />
                        <asp:BoundField DataField="NewBusinessOwner" HeaderText="NewBusinessOwner" />
                        <asp:BoundField DataField="NewComments" HeaderText="NewComments" />
                        <asp:BoundField DataField="NewSOP" HeaderText="NewSOP" />
                        <asp:BoundField DataField="OldRootCause" HeaderText="OldRootCause" />
                        <asp:BoundField DataField="OldBusinessOwner" HeaderText="OldBusinessOwner" />
                        <asp:BoundField DataField="SampleTitle" HeaderText="SampleTitle" />
                        <asp:BoundField DataField="Platform" HeaderText="Platform" />
                        <asp:BoundField DataField="ReportMonth" HeaderText="ReportMonth" />
                        <asp:BoundField DataField="OldComments" HeaderText="OldComments" />
                        <asp:BoundField DataField="OldSOP" HeaderText="OldSOP" />
                    </Columns>
                </asp:GridView>
                </div>
            </asp:View>
        </asp:MultiView>
        </asp:Panel>
    </asp:View>
</asp:MultiView>
<asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" />
</form>
</body>
</html>
