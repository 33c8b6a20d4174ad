<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="cr2006b.aspx.cs" Inherits="CR2006b" EnableEventValidation="false" %>
<%@ Register Src="AccuracyCalculationFormula.ascx" TagPrefix="uc" TagName="AccuracyCalculationFormula" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>Dental Accuracy</title></head>
<body>
<form id="form1" runat="server">
    <telririx:PhoenixSqlDataSource ID="sql_gvSummary" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.spCR2006b_AccuracySummary" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
        <SelectParameters>
            <asp:SessionParameter Name="SampleNo" SessionField="SampleNo" />
            <asp:ControlParameter Name="FrequencyID" ControlID="clrbl_FrequencyID" PropertyName="SelectedValue" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_gvDetail" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.spCR2006b_AccuracyDetail" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
        <SelectParameters>
            <asp:SessionParameter Name="SampleNo" SessionField="SampleNo" />
            <asp:Parameter Name="FromMonth" />
            <asp:Parameter Name="ToMonth" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_fvAuditProgress" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.spCR2_AuditProgress" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
        <SelectParameters>
            <asp:SessionParameter Name="SampleNo" SessionField="SampleNo" />
            <asp:Parameter Name="ReportMonth" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:MultiView ID="mv_Accuracy" runat="server" ActiveViewIndex="0">
        <asp:View ID="vw_Summary" runat="server">
            <samctrl:CodeListRadioButtonList ID="clrbl_FrequencyID" runat="server" CategoryValue="CR2_Frequency" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="clrbl_FrequencyID_OnSelectedIndexChanged" />
            <asp:Label ID="lbl_MonthlyOrRolling" runat="server" Text="Monthly" Font-Bold="true" />
            <asp:ImageButton ID="ibt_ExcelMonth" runat="server" AlternateText="Excel" OnClick="ibtExcel_Month_OnClick" />
            <asp:GridView ID="gv_Summary" runat="server" DataSourceID="sql_gvSummary" DataKeyNames="FromMonth,ToMonth" AutoGenerateColumns="false" ShowFooter="true"
                OnSelectedIndexChanged="gv_OnSelectedIndexChanged" OnDataBound="add_footer_notes_top" EmptyDataText="No audits for this sample.">
                <Columns>
                <asp:CommandField ShowSelectButton="true" SelectText="Detail" />
                <asp:BoundField DataField="Period" HeaderText="Period" />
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
    <asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" />
</form>
</body>
</html>
