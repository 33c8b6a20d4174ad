<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CR2103.aspx.cs" Inherits="SmartSample.FD_Reporting.CR2103" EnableEventValidation="false" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>Sample Accuracy (FD)</title></head>
<body>
<form id="form1" runat="server">
    <telririx:PhoenixSqlDataSource ID="sql_gvSearchedSample" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
        SelectCommand="smart.spCR2_SearchedSample" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
        <SelectParameters><asp:ControlParameter Name="SampleTypeNo" ControlID="cldd_SampleType" PropertyName="SelectedValue" /></SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_ddYear" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
        SelectCommand="smart.spCR2103_ddYear" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
        <SelectParameters><asp:ControlParameter Name="SampleNo" ControlID="gv_SearchedSample" PropertyName="SelectedValue" /></SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_mnMenuTab" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
        SelectCommand="smart.spCR2103_MenuTab" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
        <SelectParameters><asp:ControlParameter Name="SampleNo" ControlID="gv_SearchedSample" PropertyName="SelectedValue" /></SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_gvAccuracySummary" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
        SelectCommand="smart.spCR2103_AccuracySummary" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
        <SelectParameters>
            <asp:ControlParameter Name="SampleNo" ControlID="gv_SearchedSample" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="ReportPeriod" ControlID="clrbl_ReportPeriod" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="Year" ControlID="dd_Year" PropertyName="SelectedValue" />
            <asp:Parameter Name="ConfidenceLevel" DefaultValue="0.95" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_gvAccuracyDetail" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
        SelectCommand="smart.spCR2103_AccuracyByStrata" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
        <SelectParameters>
            <asp:ControlParameter Name="SampleNo" ControlID="gv_SearchedSample" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="ReportPeriod" ControlID="clrbl_ReportPeriod" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="Year" ControlID="dd_Year" PropertyName="SelectedValue" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_gv_AccuracyDetail2" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
        SelectCommand="smart.spCR2103_AccuracySummaryDetail" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
        <SelectParameters>
            <asp:ControlParameter Name="SampleNo" ControlID="gv_SearchedSample" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="FromMonth" ControlID="gv_AccuracySummary" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="ReportPeriod" ControlID="clrbl_ReportPeriod" PropertyName="SelectedValue" />
            <asp:Parameter Name="ConfidenceLevel" DefaultValue="0.95" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_gvClaimSummary" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
        SelectCommand="smart.spCR2103_ClaimSummary" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
        <SelectParameters>
            <asp:ControlParameter Name="SampleNo" ControlID="gv_SearchedSample" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="Year" ControlID="dd_Year" PropertyName="SelectedValue" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_gvClaimSummaryDetail" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
        SelectCommand="smart.spCR2_ErrorDetail" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
        <SelectParameters>
            <asp:ControlParameter Name="SampleNo" ControlID="gv_SearchedSample" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="ReportMonth" ControlID="gv_ClaimSummary" PropertyName="SelectedValue" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_ddToMonth" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
        SelectCommand="smart.spCR2_ddMonth" SelectCommandType="StoredProcedure" />
    <telririx:PhoenixSqlDataSource ID="sql_gvErroDetails" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
        SelectCommand="smart.spCR2103_ErrorDetails" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
        <SelectParameters>
            <asp:ControlParameter Name="SampleNo" ControlID="gv_SearchedSample" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="ToMonth" ControlID="dd_ToMonth" PropertyName="SelectedValue" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true" />
    <asp:MultiView ID="mv_Sample_Accuracy" runat="server" ActiveViewIndex="0">
        <asp:View ID="mvv_SampleList" runat="server">
            Sample type <samctrl:CodeListDropDown ID="cldd_SampleType" runat="server" CategoryValue="SampleType" ShowAllSelectionEnabled="true" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="true" OnSelectedIndexChanged="gv_Reset" />
            <asp:GridView ID="gv_SearchedSample" runat="server" DataSourceID="sql_gvSearchedSample" DataKeyNames="SampleNo" AutoGenerateColumns="false"
                OnSelectedIndexChanged="gv_SearchedSample_OngvSelectedIndexChanged" EmptyDataText="No samples found.">
                <Columns>
                    <asp:CommandField ShowSelectButton="true" SelectText="Select" />
                    <asp:BoundField DataField="SampleNo" HeaderText="No" />
                    <asp:BoundField DataField="SampleTitle" HeaderText="Sample" />
                    <asp:BoundField DataField="SampleGroup" HeaderText="Group" />
                </Columns>
            </asp:GridView>
        </asp:View>
        <asp:View ID="mvv_Accuracy" runat="server">
            <asp:LinkButton ID="lbt_BackTotheList" runat="server" Text="Back to the list" Visible="false" OnCommand="bt_OnCommand" CommandName="BackToSampleList" />
            <div>
                Year <asp:DropDownList ID="dd_Year" runat="server" DataSourceID="sql_ddYear" DataTextField="ReportYear" DataValueField="ReportYear" AutoPostBack="true" OnSelectedIndexChanged="clrblReportPeriod_OnSelectedIndexChanged" />
                <samctrl:CodeListRadioButtonList ID="clrbl_ReportPeriod" runat="server" CategoryValue="CR2_ReportPeriod" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" AutoPostBack="true"
                    OnDataBound="clrbl_ReportPeriod_OnDataBound" OnSelectedIndexChanged="clrblReportPeriod_OnSelectedIndexChanged" />
                Confidence level <asp:TextBox ID="tb_ConfidenceLevel" runat="server" Text="0.95" Width="50" />
                <asp:Button ID="bt_Recalculate" runat="server" Text="Recalculate" OnCommand="bt_OnCommand" CommandName="Recalculate" />
                <asp:Label ID="lbl_CheckConfidenceLevel" runat="server" ForeColor="Red" />
                <asp:ImageButton ID="ibt_ExcelAbstract" runat="server" AlternateText="Excel" OnCommand="ibtExcel_OnCommand" CommandName="Abstract" />
            </div>
            <asp:Menu ID="Mn_ReportView" runat="server" Orientation="Horizontal" OnMenuItemClick="MnReportView_OnMenuItemClick" />
            <asp:Panel ID="pn_ForExcel" runat="server">
            <asp:MultiView ID="mv_Reportview" runat="server" OnActiveViewChanged="mv_Reportview_OnActiveViewChanged">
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
                                    <asp:BoundField DataField="StrataNo" HeaderText="Strata" />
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
                                OnSelectedIndexChanged="gv_ClaimSummary_OnSelectedIndexChanged" OnDataBound="gv_LastRowColor_OnDataBound">
                                <Columns>
                                    <asp:CommandField ShowSelectButton="true" SelectText="Claims" />
                                    <asp:BoundField DataField="MonthText" HeaderText="Month" />
                                    <asp:BoundField DataField="ClaimsAudited" HeaderText="Claims audited" />
                                    <asp:BoundField DataField="ClaimsInError" HeaderText="Claims in error" />
                                </Columns>
                            </asp:GridView>
                        </asp:View>
                        <asp:View ID="mvv_ClaimDetail" runat="server">
                            <asp:LinkButton ID="lbt_BackToClaimSummary" runat="server" Text="Back to the claim summary" OnCommand="bt_OnCommand" CommandName="BackToClaimSummary" />
                            <asp:GridView ID="gv_ClaimSummaryDetail" runat="server" DataSourceID="sql_gvClaimSummaryDetail" AutoGenerateColumns="false">
                                <Columns>
                                    <asp:BoundField DataField="ClaimID" HeaderText="Claim" />
                                    <asp:BoundField DataField="ErrorCode" HeaderText="Error code" />
                                    <asp:BoundField DataField="ErrorDescription" HeaderText="Error" />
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
                            <asp:BoundField DataField="ClaimID" HeaderText="Claim" />
                            <asp:BoundField DataField="ErrorDescription" HeaderText="Error" />
                            <asp:BoundField DataField="PaidAmount" HeaderText="Paid" DataFormatString="{0:N2}" />
                            <asp:BoundField DataField="ErrorAmount" HeaderText="Error amount" DataFormatString="{0:N2}" />
                            <asp:BoundField DataField="OldErrorCode" HeaderText="Error code (old)" />
                            <asp:BoundField DataField="NewErrorCode" HeaderText="Error code (new)" />
                        </Columns>
                    </asp:GridView>
                    <asp:GridView ID="gv_DetailExcelView" runat="server" DataSourceID="sql_gvErroDetails" AutoGenerateColumns="false" style="display:none">
                        <Columns>
                <asp:BoundField DataField="OldErrorCode" HeaderText="OldErrorCode" />
                <asp:BoundField DataField="NewErrorCode" HeaderText="NewErrorCode" />
                <asp:BoundField DataField="ClaimID" HeaderText="ClaimID" />
                <asp:BoundField DataField="ErrorDescription" HeaderText="ErrorDescription" />
                <asp:BoundField DataField="ErrorCategory" HeaderText="ErrorCategory" />
                <asp:BoundField DataField="PaidAmount" HeaderText="PaidAmount" />
                <asp:BoundField DataField="OldRootCause" HeaderText="OldRootCause" />
                <asp:BoundField DataField="OldBusinessOwner" HeaderText="OldBusinessOwner" />
                <asp:BoundField DataField="NewRootCause" HeaderText="NewRootCause" />
                <asp:BoundField DataField="NewBusinessOwner" HeaderText="NewBusinessOwner" />
                <asp:BoundField DataField="ErrorAmount" HeaderText="ErrorAmount" />
                <asp:BoundField DataField="StrataNo" HeaderText="StrataNo" />
                <asp:BoundField DataField="Platform" HeaderText="Platform" />
                <asp:BoundField DataField="Office" HeaderText="Office" />
                <asp:BoundField DataField="AdjudicationType" HeaderText="AdjudicationType" />
                <asp:BoundField DataField="ClaimType" HeaderText="ClaimType" />
                <asp:BoundField DataField="ReportMonth" HeaderText="ReportMonth" />
                <asp:BoundField DataField="OldComments" HeaderText="OldComments" />
                <asp:BoundField DataField="OldSOP" HeaderText="OldSOP" />
                <asp:BoundField DataField="NewComments" HeaderText="NewComments" />
                <asp:BoundField DataField="NewSOP" HeaderText="NewSOP" />
                        </Columns>
                    </asp:GridView>
                </asp:View>
            </asp:MultiView>
            </asp:Panel>
        </asp:View>
    </asp:MultiView>
    <asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" />
</form>
</body>
</html>
