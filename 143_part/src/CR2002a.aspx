<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CR2002a.aspx.cs" Inherits="CR2002a" %>
<%@ Register TagPrefix="mono" Namespace="MonoFix" Assembly="Sam3_Controls" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>Weekly Population Detail</title></head>
<body>
<form id="form1" runat="server">
    <telririx:PhoenixSqlDataSource ID="sql_GetPlatformInfo" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.spCR2002a_GetPlatformInfo" SelectCommandType="StoredProcedure">
        <SelectParameters><asp:QueryStringParameter Name="SampleNo" QueryStringField="SampleNo" /></SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_GetWeekNo" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.spCR2002a_GetWeekNo" SelectCommandType="StoredProcedure">
        <SelectParameters>
            <asp:QueryStringParameter Name="SampleNo" QueryStringField="SampleNo" />
            <asp:QueryStringParameter Name="Month" QueryStringField="Month" />
            <asp:QueryStringParameter Name="WeekNo" QueryStringField="UniqueWeekNo" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_gvWeekly" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.spCR2002a_Weekly" SelectCommandType="StoredProcedure">
        <SelectParameters>
            <asp:QueryStringParameter Name="SampleNo" QueryStringField="SampleNo" />
            <asp:QueryStringParameter Name="Month" QueryStringField="Month" />
            <asp:QueryStringParameter Name="WeekNo" QueryStringField="UniqueWeekNo" />
            <asp:Parameter Name="PlatformOrder" DefaultValue="1" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_gvWeekly2" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.spCR2002a_Weekly" SelectCommandType="StoredProcedure">
        <SelectParameters>
            <asp:QueryStringParameter Name="SampleNo" QueryStringField="SampleNo" />
            <asp:QueryStringParameter Name="Month" QueryStringField="Month" />
            <asp:QueryStringParameter Name="WeekNo" QueryStringField="UniqueWeekNo" />
            <asp:Parameter Name="PlatformOrder" DefaultValue="2" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:Panel ID="pn_Summary" runat="server">
        <mono:BindOnceDetailsView ID="dv_Title" runat="server" DataSourceID="sql_GetWeekNo" AutoGenerateRows="false">
            <Fields>
                <asp:BoundField DataField="SampleTitle" HeaderText="Sample" />
                <asp:BoundField DataField="MonthText" HeaderText="Month" />
                <asp:TemplateField HeaderText="Week"><ItemTemplate><asp:Label ID="lbl_Week" runat="server" /></ItemTemplate></asp:TemplateField>
                <asp:BoundField DataField="WeekRange" HeaderText="Dates" />
            </Fields>
        </mono:BindOnceDetailsView>
    </asp:Panel>
    <asp:Panel ID="pn_Platform1Weekly" runat="server">
        <asp:Label ID="lbl_WeeklyPlatform1" runat="server" Text="Platform 1" Font-Bold="true" />
        <asp:GridView ID="gv_Platform1Week" runat="server" DataSourceID="sql_gvWeekly" AutoGenerateColumns="false" ShowFooter="true" OnDataBound="gv_Footer">
            <Columns>
                <asp:BoundField DataField="Strata" HeaderText="Strata" FooterText="Total" />
                <asp:BoundField DataField="TotalClaim" HeaderText="Claims" />
                <asp:BoundField DataField="TotalPaid" HeaderText="Paid" />
            </Columns>
        </asp:GridView>
    </asp:Panel>
    <asp:Panel ID="pn_Platform2Weekly" runat="server">
        <asp:Label ID="lbl_WeeklyPlatform2" runat="server" Text="Platform 2" Font-Bold="true" />
        <asp:GridView ID="gv_Platform2Week" runat="server" DataSourceID="sql_gvWeekly2" AutoGenerateColumns="false" ShowFooter="true" OnDataBound="gv_Footer">
            <Columns>
                <asp:BoundField DataField="Strata" HeaderText="Strata" FooterText="Total" />
                <asp:BoundField DataField="TotalClaim" HeaderText="Claims" />
                <asp:BoundField DataField="TotalPaid" HeaderText="Paid" />
            </Columns>
        </asp:GridView>
    </asp:Panel>
</form>
</body>
</html>
