<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CR2010.aspx.cs" Inherits="CR2010" EnableEventValidation="false" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server"><title>PG Overall</title></head>
<body>
<form id="form1" runat="server">
    <telririx:PhoenixSqlDataSource ID="sql_ddMonth" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
        SelectCommand="smart.spCR2010_ddYear" SelectCommandType="StoredProcedure" OnSelected="SQL_ExceptionHandle" />
    <telririx:PhoenixSqlDataSource ID="sql_ddReportMonth" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
        SelectCommand="smart.spCR2_ddMonth" SelectCommandType="StoredProcedure" OnSelected="SQL_ExceptionHandle" />
    <telririx:PhoenixSqlDataSource ID="sql_cldd_Platform" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
        SelectCommand="smart.spCR2010_Platform" SelectCommandType="StoredProcedure" OnSelected="SQL_ExceptionHandle" />
    <telririx:PhoenixSqlDataSource ID="sql_gvOverallAccuracy" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
        SelectCommand="smart.spCR2010_OverallAccuracy" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false" OnSelected="SQL_ExceptionHandle">
        <SelectParameters>
            <asp:ControlParameter Name="Year" ControlID="dd_Year" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="SampleGroupNo" ControlID="cldd_SampleGroup" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="PlatformNo" ControlID="cldd_Platform1" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="ReportPeriod" ControlID="cldd_ReportPeriod" PropertyName="SelectedValue" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_gvAccuracyDetail" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
        SelectCommand="smart.spCR2010_AccuracyDetail" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false" OnSelected="SQL_ExceptionHandle">
        <SelectParameters>
            <asp:ControlParameter Name="FromMonth" ControlID="gv_OverallAccuracy" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="ReportPeriod" ControlID="cldd_ReportPeriod" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="SampleGroupNo" ControlID="cldd_SampleGroup" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="PlatformNo" ControlID="cldd_Platform1" PropertyName="SelectedValue" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_gvErrorCategory" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
        SelectCommand="smart.spCR2010_ErrorCategory" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false" OnSelected="SQL_ExceptionHandle">
        <SelectParameters>
            <asp:ControlParameter Name="ReportMonth" ControlID="dd_ReportMonth" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="SampleGroupNo" ControlID="cldd_SampleGroup2" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="PlatformNo" ControlID="cldd_Platform2" PropertyName="SelectedValue" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_gvErrorCode" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
        SelectCommand="smart.spCR2010_ErrorCode" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false" OnSelected="SQL_ExceptionHandle">
        <SelectParameters>
            <asp:ControlParameter Name="ReportMonth" ControlID="dd_ReportMonth2" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="SampleGroupNo" ControlID="cldd_SampleGroup3" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="PlatformNo" ControlID="cldd_Platform3" PropertyName="SelectedValue" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_gvRootCause" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
        SelectCommand="smart.spCR2010_RootCause" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false" OnSelected="SQL_ExceptionHandle">
        <SelectParameters>
            <asp:ControlParameter Name="ReportMonth" ControlID="dd_ReportMonth4" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="SampleGroupNo" ControlID="cldd_SampleGroup4" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="PlatformNo" ControlID="cldd_Platform4" PropertyName="SelectedValue" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true" /></asp:Panel>
    <asp:Panel ID="pn_Menu" runat="server">
        <asp:Menu ID="Mn_ReportType" runat="server" Orientation="Horizontal" OnMenuItemClick="MnReportType_OnMenuItemClick">
            <Items>
                <asp:MenuItem Text="Overall Accuracy" Value="0" Selected="true" />
                <asp:MenuItem Text="Error Category" Value="1" />
                <asp:MenuItem Text="Error Code" Value="2" />
                <asp:MenuItem Text="Root Cause" Value="3" />
            </Items>
        </asp:Menu>
    </asp:Panel>
    <asp:Panel ID="pn_Report" runat="server">
        <asp:MultiView ID="mv_Report" runat="server" ActiveViewIndex="0">
            <asp:View ID="mvv_AccuracyReport" runat="server">
                Year <asp:DropDownList ID="dd_Year" runat="server" DataSourceID="sql_ddMonth" DataTextField="ReportYear" DataValueField="ReportYear" AutoPostBack="true" />
                Group <samctrl:CodeListDropDown ID="cldd_SampleGroup" runat="server" CategoryValue="SampleGroup" ShowAllSelectionEnabled="true" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="true" />
                Platform <asp:DropDownList ID="cldd_Platform1" runat="server" DataSourceID="sql_cldd_Platform" DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="true" />
                Period <samctrl:CodeListDropDown ID="cldd_ReportPeriod" runat="server" CategoryValue="CR2_ReportPeriod" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="true" />
                <asp:ImageButton ID="ibt_Excel1" runat="server" AlternateText="Excel" OnCommand="ibtExcel_OnCommand" CommandArgument="gv_OverallAccuracy" /><asp:Label ID="lbl_ViewExcel1" runat="server" Text="Excel" />
                <asp:GridView ID="gv_OverallAccuracy" runat="server" DataSourceID="sql_gvOverallAccuracy" DataKeyNames="FromMonth" AutoGenerateColumns="false" OnSelectedIndexChanged="gvOverallAccuracy_OnSelectedIndexChanged" EmptyDataText="No audits this year.">
                    <Columns>
                        <asp:CommandField ShowSelectButton="true" SelectText="Detail" />
                        <asp:BoundField DataField="Period" HeaderText="Period" />
                        <asp:BoundField DataField="ClaimsAudited" HeaderText="Claims audited" />
                        <asp:BoundField DataField="ClaimsInError" HeaderText="Claims in error" />
                        <asp:BoundField DataField="FinancialAccuracy" HeaderText="Financial accuracy" DataFormatString="{0:P2}" />
                        <asp:BoundField DataField="ProcessingAccuracy" HeaderText="Processing accuracy" DataFormatString="{0:P2}" />
                    </Columns>
                </asp:GridView>
                <asp:Panel ID="pn_AccuracyDetail" runat="server" Visible="false">
                    <asp:Label ID="lbl_Detail" runat="server" Text="Accuracy by office" Font-Bold="true" />
                    <asp:Button ID="bt_SubmitResponse" runat="server" Text="Close" OnCommand="bt_OnCommand" CommandName="Close" />
                    <asp:GridView ID="gv_AccuracyDetail" runat="server" DataSourceID="sql_gvAccuracyDetail" AutoGenerateColumns="false">
                        <Columns>
                            <asp:BoundField DataField="Office" HeaderText="Office" />
                            <asp:BoundField DataField="ClaimsAudited" HeaderText="Claims audited" />
                            <asp:BoundField DataField="ClaimsInError" HeaderText="Claims in error" />
                            <asp:BoundField DataField="FinancialAccuracy" HeaderText="Financial accuracy" DataFormatString="{0:P2}" />
                            <asp:BoundField DataField="ProcessingAccuracy" HeaderText="Processing accuracy" DataFormatString="{0:P2}" />
                        </Columns>
                    </asp:GridView>
                </asp:Panel>
            </asp:View>
            <asp:View ID="mvv_ErrorCategory" runat="server">
                Month <asp:DropDownList ID="dd_ReportMonth" runat="server" DataSourceID="sql_ddReportMonth" DataTextField="MonthText" DataValueField="MonthValue" AutoPostBack="true" />
                Group <samctrl:CodeListDropDown ID="cldd_SampleGroup2" runat="server" CategoryValue="SampleGroup" ShowAllSelectionEnabled="true" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="true" />
                Platform <asp:DropDownList ID="cldd_Platform2" runat="server" DataSourceID="sql_cldd_Platform" DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="true" />
                <asp:ImageButton ID="ibt_Excel2" runat="server" AlternateText="Excel" OnCommand="ibtExcel_OnCommand" CommandArgument="gv_ErrorCategory" /><asp:Label ID="lbl_Excel2" runat="server" Text="Excel" />
                <asp:GridView ID="gv_ErrorCategory" runat="server" DataSourceID="sql_gvErrorCategory" AutoGenerateColumns="false" EmptyDataText="No errors.">
                    <Columns>
                        <asp:BoundField DataField="GroupTitle" HeaderText="Error category" />
                        <asp:BoundField DataField="ClaimsInError" HeaderText="Claims in error" />
                        <asp:BoundField DataField="ErrorAmount" HeaderText="Error amount" DataFormatString="{0:N2}" />
                        <asp:BoundField DataField="ShareOfErrors" HeaderText="Share" DataFormatString="{0:P1}" />
                    </Columns>
                </asp:GridView>
            </asp:View>
            <asp:View ID="mvv_ErrorCode" runat="server">
                Month <asp:DropDownList ID="dd_ReportMonth2" runat="server" DataSourceID="sql_ddReportMonth" DataTextField="MonthText" DataValueField="MonthValue" AutoPostBack="true" />
                Group <samctrl:CodeListDropDown ID="cldd_SampleGroup3" runat="server" CategoryValue="SampleGroup" ShowAllSelectionEnabled="true" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="true" />
                Platform <asp:DropDownList ID="cldd_Platform3" runat="server" DataSourceID="sql_cldd_Platform" DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="true" />
                <asp:ImageButton ID="ibt_Excel3" runat="server" AlternateText="Excel" OnCommand="ibtExcel_OnCommand" CommandArgument="gv_ErrorCode" /><asp:Label ID="lbl_Excel3" runat="server" Text="Excel" />
                <asp:GridView ID="gv_ErrorCode" runat="server" DataSourceID="sql_gvErrorCode" AutoGenerateColumns="false" EmptyDataText="No errors.">
                    <Columns>
                        <asp:BoundField DataField="GroupTitle" HeaderText="Error code" />
                        <asp:BoundField DataField="ClaimsInError" HeaderText="Claims in error" />
                        <asp:BoundField DataField="ErrorAmount" HeaderText="Error amount" DataFormatString="{0:N2}" />
                        <asp:BoundField DataField="ShareOfErrors" HeaderText="Share" DataFormatString="{0:P1}" />
                    </Columns>
                </asp:GridView>
            </asp:View>
            <asp:View ID="mvv_RootCause" runat="server">
                Month <asp:DropDownList ID="dd_ReportMonth4" runat="server" DataSourceID="sql_ddReportMonth" DataTextField="MonthText" DataValueField="MonthValue" AutoPostBack="true" />
                Group <samctrl:CodeListDropDown ID="cldd_SampleGroup4" runat="server" CategoryValue="SampleGroup" ShowAllSelectionEnabled="true" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="true" />
                Platform <asp:DropDownList ID="cldd_Platform4" runat="server" DataSourceID="sql_cldd_Platform" DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="true" />
                <asp:ImageButton ID="ibt_Excel4" runat="server" AlternateText="Excel" OnCommand="ibtExcel_OnCommand" CommandArgument="gv_RootCause" /><asp:Label ID="lbl_Excel4" runat="server" Text="Excel" />
                <asp:GridView ID="gv_RootCause" runat="server" DataSourceID="sql_gvRootCause" AutoGenerateColumns="false" EmptyDataText="No errors.">
                    <Columns>
                        <asp:BoundField DataField="GroupTitle" HeaderText="Root cause" />
                        <asp:BoundField DataField="ClaimsInError" HeaderText="Claims in error" />
                        <asp:BoundField DataField="ErrorAmount" HeaderText="Error amount" DataFormatString="{0:N2}" />
                        <asp:BoundField DataField="ShareOfErrors" HeaderText="Share" DataFormatString="{0:P1}" />
                    </Columns>
                </asp:GridView>
            </asp:View>
        </asp:MultiView>
    </asp:Panel>
    <asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" /></asp:Panel>
</form>
</body>
</html>
