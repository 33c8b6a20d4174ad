<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CR2015.aspx.cs" Inherits="CR2015" EnableEventValidation="false" %>
<%@ Register Src="AccuracyCalculationFormula.ascx" TagPrefix="uc" TagName="AccuracyCalculationFormula" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>Sample Accuracy</title></head>
<body>
<form id="form1" runat="server">
    <telririx:PhoenixSqlDataSource ID="sql_gvSearchedSample" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.spCR2_SearchedSample" SelectCommandType="StoredProcedure" OnSelected="SQL_ExceptionHandle" CancelSelectOnNullParameter="false">
        <SelectParameters>
            <asp:ControlParameter Name="SampleTypeNo" ControlID="cldd_SampleType" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="SampleLevelNo" ControlID="cldd_SampleLevel" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="SampleGroupNo" ControlID="cldd_SampleGroup" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="SearchText" ControlID="tb_SearchBox" PropertyName="Text" ConvertEmptyStringToNull="false" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_fvSampleHeader" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.spCR2_SampleHeader" SelectCommandType="StoredProcedure" OnSelected="SQL_ExceptionHandle" CancelSelectOnNullParameter="false">
        <SelectParameters><asp:ControlParameter Name="SampleNo" ControlID="gv_SearchedSample" PropertyName="SelectedValue" /></SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_gvSummary" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.spCR2015_AccuracySummary" SelectCommandType="StoredProcedure" OnSelected="SQL_ExceptionHandle" CancelSelectOnNullParameter="false">
        <SelectParameters>
            <asp:ControlParameter Name="SampleNo" ControlID="gv_SearchedSample" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="FrequencyID" ControlID="clrbl_FrequencyID" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="ErrorLevel" ControlID="rbl_ErrorLevel" PropertyName="SelectedValue" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_gvDetail" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.spCR2015_AccuracyDetail" SelectCommandType="StoredProcedure" OnSelected="SQL_ExceptionHandle" CancelSelectOnNullParameter="false">
        <SelectParameters>
            <asp:ControlParameter Name="SampleNo" ControlID="gv_SearchedSample" PropertyName="SelectedValue" />
            <asp:Parameter Name="ReportMonth" />
            <asp:Parameter Name="ReportPeriod" />
            <asp:Parameter Name="AdjudicationType" />
            <asp:ControlParameter Name="ErrorLevel" ControlID="rbl_ErrorLevel" PropertyName="SelectedValue" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_fvAuditProgress" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.spCR2_AuditProgress" SelectCommandType="StoredProcedure" OnSelected="SQL_ExceptionHandle" CancelSelectOnNullParameter="false">
        <SelectParameters>
            <asp:ControlParameter Name="SampleNo" ControlID="gv_SearchedSample" PropertyName="SelectedValue" />
            <asp:Parameter Name="ReportMonth" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true" />
    <div>
        Type <samctrl:CodeListDropDown ID="cldd_SampleType" runat="server" CategoryValue="SampleType" ShowAllSelectionEnabled="true" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" />
        Level <samctrl:CodeListDropDown ID="cldd_SampleLevel" runat="server" CategoryValue="SampleLevel" ShowAllSelectionEnabled="true" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" />
        Group <samctrl:CodeListDropDown ID="cldd_SampleGroup" runat="server" CategoryValue="SampleGroup" ShowAllSelectionEnabled="true" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" />
        <asp:TextBox ID="tb_SearchBox" runat="server" />
        <asp:Button ID="bt_Search" runat="server" Text="Search" OnClick="mvSample_SearchedSample" />
        <asp:LinkButton ID="lbt_BackTotheList" runat="server" Text="Back to the list" Visible="false" OnClick="mvSample_SearchedSample" />
    </div>
    <asp:MultiView ID="mv_Sample" runat="server" ActiveViewIndex="0">
        <asp:View ID="vw_SearchedSample" runat="server">
            <asp:GridView ID="gv_SearchedSample" runat="server" DataSourceID="sql_gvSearchedSample" DataKeyNames="SampleNo" AutoGenerateColumns="false"
                OnSelectedIndexChanged="gvSearchedSample_OnSelectedIndexChanged" EmptyDataText="No samples found.">
                <Columns>
                    <asp:CommandField ShowSelectButton="true" SelectText="Select" />
                    <asp:BoundField DataField="SampleNo" HeaderText="No" />
                    <asp:BoundField DataField="SampleTitle" HeaderText="Sample" />
                    <asp:BoundField DataField="SampleType" HeaderText="Type" />
                    <asp:BoundField DataField="SampleGroup" HeaderText="Group" />
                </Columns>
            </asp:GridView>
        </asp:View>
        <asp:View ID="vw_SelectedSample" runat="server">
            <asp:FormView ID="fv_SampleHeader" runat="server" DataSourceID="sql_fvSampleHeader" OnDataBound="fvSampleHeader_OnDataBound">
                <ItemTemplate><asp:Label ID="lbl_SampleTitle" runat="server" Text='<%# Eval("SampleTitle") %>' Font-Bold="true" /> (<asp:Label ID="lbl_SampleGroup" runat="server" Text='<%# Eval("SampleGroup") %>' />)</ItemTemplate>
            </asp:FormView>
            <asp:MultiView ID="mv_SelectedSample" runat="server" ActiveViewIndex="0">
                <asp:View ID="vw_Summary" runat="server">
                    <samctrl:CodeListRadioButtonList ID="clrbl_FrequencyID" runat="server" CategoryValue="CR2_Frequency" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="clrbl_FrequencyID_OnSelectedIndexChanged" />
                    <asp:RadioButtonList ID="rbl_ErrorLevel" runat="server" RepeatDirection="Horizontal" AutoPostBack="true">
                        <asp:ListItem Value="0" Text="All errors" Selected="True" />
                        <asp:ListItem Value="1" Text="Level 1" />
                        <asp:ListItem Value="2" Text="Level 2" />
                    </asp:RadioButtonList>
                    <asp:Label ID="lbl_MonthlyOrRolling" runat="server" Text="Monthly" Font-Bold="true" />
                    <asp:ImageButton ID="ibt_ExcelMonth" runat="server" AlternateText="Excel" OnClick="ibtExcel_Month_OnClick" />
                    <asp:GridView ID="gv_Summary" runat="server" DataSourceID="sql_gvSummary" DataKeyNames="FromMonth,ToMonth,FrequencyID,AdjudicationType" AutoGenerateColumns="false" ShowFooter="true"
                        OnSelectedIndexChanged="gvSummary_OnSelectedIndexChanged" OnDataBound="add_footer_notes_Summary" EmptyDataText="No audits for this sample.">
                        <Columns>
                            <asp:CommandField ShowSelectButton="true" SelectText="Detail" />
                            <asp:BoundField DataField="Period" HeaderText="Period" />
                            <asp:BoundField DataField="AdjudicationType" HeaderText="Adjudication" />
                            <asp:BoundField DataField="ClaimsAudited" HeaderText="Claims audited" />
                            <asp:BoundField DataField="ClaimsInError" HeaderText="Claims in error" />
                            <asp:BoundField DataField="FinancialAccuracy" HeaderText="Financial accuracy" DataFormatString="{0:P2}" />
                            <asp:BoundField DataField="PaymentAccuracy" HeaderText="Payment accuracy" DataFormatString="{0:P2}" />
                            <asp:BoundField DataField="ProcessingAccuracy" HeaderText="Processing accuracy" DataFormatString="{0:P2}" />
                            <asp:BoundField DataField="CodingAccuracy" HeaderText="Coding accuracy" DataFormatString="{0:P2}" />
                        </Columns>
                    </asp:GridView>
                </asp:View>
                <asp:View ID="vw_Detail" runat="server">
                    <asp:LinkButton ID="lbt_BackToAccuracySummary" runat="server" Text="Back to the summary" OnClick="lbt_BackToAccuracySummary_OnClick" />
                    <asp:ImageButton ID="ibt_ExcelDetail" runat="server" AlternateText="Excel" OnClick="ibtExcel_Detail_OnClick" />
                    <asp:Panel ID="pn_AuditProgress" runat="server">
                        <asp:FormView ID="fv_AuditProgress" runat="server" DataSourceID="sql_fvAuditProgress">
                            <ItemTemplate>Audits planned <%# Eval("Planned") %>, completed <%# Eval("Completed") %></ItemTemplate>
                        </asp:FormView>
                    </asp:Panel>
                    <asp:GridView ID="gv_Detail" runat="server" DataSourceID="sql_gvDetail" AutoGenerateColumns="false" ShowFooter="true" OnDataBound="add_footer_notes" EmptyDataText="No audits in this period.">
                        <Columns>
                <asp:BoundField DataField="Office" HeaderText="Office" />
                <asp:BoundField DataField="Platform" HeaderText="Platform" />
                <asp:BoundField DataField="AdjudicationType" HeaderText="Adjudication" />
                <asp:BoundField DataField="ClaimsAudited" HeaderText="Claims audited" />
                <asp:BoundField DataField="ClaimsInError" HeaderText="Claims in error" />
                <asp:BoundField DataField="PaidAmount" HeaderText="Paid" DataFormatString="{0:N2}" />
                <asp:BoundField DataField="ErrorAmount" HeaderText="Error amount" DataFormatString="{0:N2}" />
                <asp:BoundField DataField="OverPaid" HeaderText="Overpaid" DataFormatString="{0:N2}" />
                <asp:BoundField DataField="UnderPaid" HeaderText="Underpaid" DataFormatString="{0:N2}" />
                <asp:BoundField DataField="PaymentErrors" HeaderText="Payment errors" />
                <asp:BoundField DataField="ProcessingErrors" HeaderText="Processing errors" />
                <asp:BoundField DataField="CodingErrors" HeaderText="Coding errors" />
                <asp:BoundField DataField="FinancialAccuracy" HeaderText="Financial accuracy" DataFormatString="{0:P2}" />
                <asp:BoundField DataField="PaymentAccuracy" HeaderText="Payment accuracy" DataFormatString="{0:P2}" />
                <asp:BoundField DataField="ProcessingAccuracy" HeaderText="Processing accuracy" DataFormatString="{0:P2}" />
                <asp:BoundField DataField="CodingAccuracy" HeaderText="Coding accuracy" DataFormatString="{0:P2}" />
                        </Columns>
                    </asp:GridView>
                </asp:View>
            </asp:MultiView>
            <uc:AccuracyCalculationFormula ID="uc_AccuracyCalculationFormula" runat="server" />
        </asp:View>
    </asp:MultiView>
    <asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" />
</form>
</body>
</html>
