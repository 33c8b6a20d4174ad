<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CR2006e.aspx.cs" Inherits="CR2006e" EnableEventValidation="false" %>
<%@ Register Src="AccuracyCalculationFormula.ascx" TagPrefix="uc" TagName="AccuracyCalculationFormula" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server"><title>Enterprise Accuracy</title></head>
<body>
<form id="form1" runat="server">
    <telririx:PhoenixSqlDataSource ID="sql_gvSummary" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.spCR2006e_AccuracySummary" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
        <SelectParameters>
            <asp:SessionParameter Name="SampleNo" SessionField="SampleNo" />
            <asp:ControlParameter Name="FrequencyID" ControlID="clrbl_FrequencyID" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="Year" ControlID="ddd_Year" PropertyName="SelectedValue" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_gvDetail" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.spCR2006e_AccuracyDetail" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
        <SelectParameters>
            <asp:SessionParameter Name="SampleNo" SessionField="SampleNo" />
            <asp:Parameter Name="FromMonth" />
            <asp:Parameter Name="ToMonth" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:Panel ID="pn_MenuTitle" runat="server">
        Year <samctrl:DataDropDownList ID="ddd_Year" runat="server" DataTable="smart.vwCR2_ReportYear" DataTextField="ReportYear" DataValueField="ReportYear" ExtraCondition="ORDER BY ReportYear DESC" AutoPostBack="true" />
        <samctrl:CodeListRadioButtonList ID="clrbl_FrequencyID" runat="server" CategoryValue="CR2_Frequency" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="clrbl_FrequencyID_OnSelectedIndexChanged" />
        <asp:Label ID="lbl_Notes" runat="server" />
    </asp:Panel>
    <asp:MultiView ID="mv_Accuracy" runat="server" ActiveViewIndex="0">
        <asp:View ID="vw_Summary" runat="server">
            <asp:Panel ID="pn_Summary" runat="server">
            <asp:Label ID="lbl_MonthlyOrRolling" runat="server" Text="Monthly" Font-Bold="true" />
            <asp:ImageButton ID="img_ExcelSummary" runat="server" AlternateText="Excel" OnCommand="ibt_OnCommand" CommandName="SAM3_SOBI_M_" /><asp:Label ID="lbl_ExcelSummary" runat="server" Text="Excel" />
            <asp:GridView ID="gv_Summary" runat="server" DataSourceID="sql_gvSummary" DataKeyNames="FromMonth,ToMonth" AutoGenerateColumns="false" ShowFooter="true"
                OnSelectedIndexChanged="gv_OnSelectedIndexChanged" OnDataBound="add_footer_notes_Summary" EmptyDataText="No audits for this sample.">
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
            </asp:Panel>
        </asp:View>
        <asp:View ID="vw_Detail" runat="server">
            <asp:Panel ID="pn_Detail" runat="server">
            <asp:Label ID="lbl_DetailSubTitle" runat="server" Text="Detail: " /><asp:Label ID="lbl_Month" runat="server" />
            <asp:LinkButton ID="lbt_BackToAccuracySummary" runat="server" Text="Back to the summary" OnClick="lbt_BackToAccuracySummary_OnClick" />
            <asp:ImageButton ID="ibt_ExcelDetail" runat="server" AlternateText="Excel" OnCommand="ibt_OnCommand" CommandName="SAM3_SOBI_D_" /><asp:Label ID="lbl_ExcelDetail" runat="server" Text="Excel" />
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
            </asp:Panel>
        </asp:View>
    </asp:MultiView>
    <uc:AccuracyCalculationFormula ID="uc_AccuracyCalculationFormula" runat="server" />
    <asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" /></asp:Panel>
</form>
</body>
</html>
