<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CR2003a.aspx.cs" Inherits="CR2003a" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server"><title>Weekly Population</title></head>
<body>
<form id="form1" runat="server">
    <telririx:PhoenixSqlDataSource ID="sql_dvWSummary" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.spCR2003a_WeeklySummary" SelectCommandType="StoredProcedure">
        <SelectParameters>
            <asp:QueryStringParameter Name="SampleNo" QueryStringField="SampleNo" />
            <asp:QueryStringParameter Name="Month" QueryStringField="Month" />
            <asp:QueryStringParameter Name="WeekNo" QueryStringField="WeekNo" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_gvWPopulation" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.spCR2003a_WeeklyPopulation" SelectCommandType="StoredProcedure">
        <SelectParameters>
            <asp:QueryStringParameter Name="SampleNo" QueryStringField="SampleNo" />
            <asp:QueryStringParameter Name="Month" QueryStringField="Month" />
            <asp:QueryStringParameter Name="WeekNo" QueryStringField="WeekNo" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" Text="Weekly Population" Font-Bold="true" /></asp:Panel>
    <asp:DetailsView ID="dv_Title" runat="server" DataSourceID="sql_dvWSummary" AutoGenerateRows="false">
        <Fields>
            <asp:BoundField DataField="SampleTitle" HeaderText="Sample" />
            <asp:BoundField DataField="MonthText" HeaderText="Month" />
            <asp:BoundField DataField="WeekNo" HeaderText="Week" />
            <asp:BoundField DataField="TotalClaim" HeaderText="Claims" />
            <asp:BoundField DataField="TotalPaid" HeaderText="Paid" />
        </Fields>
    </asp:DetailsView>
    <asp:Panel ID="pn_MSummary" runat="server">
        <asp:GridView ID="gv_WPopulation" runat="server" DataSourceID="sql_gvWPopulation" AutoGenerateColumns="false" OnDataBound="gvWPopulation_OnDataBound" EmptyDataText="No population this week.">
            <Columns>
                <asp:BoundField DataField="Platform" HeaderText="Platform" />
                <asp:BoundField DataField="StrataNo" HeaderText="Strata" />
                <asp:BoundField DataField="TotalClaim" HeaderText="Claims" />
                <asp:BoundField DataField="TotalPaid" HeaderText="Paid" />
            </Columns>
        </asp:GridView>
    </asp:Panel>
    <asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" /></asp:Panel>
</form>
</body>
</html>
