<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Report_CAAgingWriteUp.aspx.cs" Inherits="Report_CAAgingWriteUp" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server"><title>CA Daily Production Log</title></head>
<body>
<form id="form1" runat="server">
    <asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true" Text="CA Daily Production Log" /></asp:Panel>
    Month <asp:DropDownList ID="dd_Month" runat="server" DataSourceID="sql_ddMonth" DataTextField="MonthText" DataValueField="ReportMonth" AutoPostBack="true" />
    <telririx:PhoenixSqlDataSource ID="sql_ddMonth" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommand="report_CA_DailyProduction_Month" SelectCommandType="StoredProcedure" />
    Platform <asp:DropDownList ID="cldd_Platform" runat="server" DataSourceID="sql_cldd_Platform" DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="true" />
    <telririx:PhoenixSqlDataSource ID="sql_cldd_Platform" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommand="report_CA_DailyProduction_Platform" SelectCommandType="StoredProcedure" />
    Auditor <asp:DropDownList ID="dd_Auditor" runat="server" DataSourceID="sql_ddAuditor" DataTextField="UserName" DataValueField="UserNo" AutoPostBack="true" />
    <telririx:PhoenixSqlDataSource ID="sql_ddAuditor" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommand="report_TimeStamp_AuditorList" SelectCommandType="StoredProcedure" />
    <asp:ImageButton ID="ibt_Excel" runat="server" AlternateText="Excel" OnClick="ibtExcel_OnClick" /><asp:Label ID="lbl_ViewExcel" runat="server" Text="Excel" />
    <asp:GridView ID="gv_DailyProduction" runat="server" DataSourceID="sql_gvDailyProduction" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="WorkDate" HeaderText="Date" DataFormatString="{0:MM/dd/yyyy}" />
            <asp:BoundField DataField="AuditorName" HeaderText="Auditor" />
            <asp:BoundField DataField="Platform" HeaderText="Platform" />
            <asp:BoundField DataField="ClaimsAudited" HeaderText="Claims Audited" />
            <asp:BoundField DataField="ErrorsFound" HeaderText="Errors Found" />
        </Columns>
    </asp:GridView>
    <telririx:PhoenixSqlDataSource ID="sql_gvDailyProduction" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommand="report_CA_DailyProduction" SelectCommandType="StoredProcedure">
        <SelectParameters>
            <asp:ControlParameter Name="ReportMonth" ControlID="dd_Month" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="PlatformNo" ControlID="cldd_Platform" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="AuditorNo" ControlID="dd_Auditor" PropertyName="SelectedValue" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
</form>
</body>
</html>
