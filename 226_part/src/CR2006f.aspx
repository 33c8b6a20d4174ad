<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CR2006f.aspx.cs" Inherits="CR2006f" EnableEventValidation="false" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server"><title>Top Error Trend</title></head>
<body>
<form id="form1" runat="server">
    <telririx:PhoenixSqlDataSource ID="sql_ddMonth" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
        SelectCommand="smart.spCR2_ddMonth" SelectCommandType="StoredProcedure" />
    <telririx:PhoenixSqlDataSource ID="sql_gvTop8ErrorTrend_ProClaim" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
        SelectCommand="smart.SOBI_PG_Top_ErrorReasons_List" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
        <SelectParameters>
            <asp:ControlParameter Name="ReportMonth" ControlID="dd_Month" PropertyName="SelectedValue" />
            <asp:SessionParameter Name="SampleNo" SessionField="SampleNo" />
            <asp:Parameter Name="PlatformNo" DefaultValue="1" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_gvTop8ErrorTrend_Power" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
        SelectCommand="smart.SOBI_PG_Top_ErrorReasons_List" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
        <SelectParameters>
            <asp:ControlParameter Name="ReportMonth" ControlID="dd_Month" PropertyName="SelectedValue" />
            <asp:SessionParameter Name="SampleNo" SessionField="SampleNo" />
            <asp:Parameter Name="PlatformNo" DefaultValue="2" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:Panel ID="pn_MenuTitle" runat="server"><b>Top 8 error reasons</b></asp:Panel>
    <asp:Panel ID="pn_SearchMonth" runat="server">
        Month <asp:DropDownList ID="dd_Month" runat="server" DataSourceID="sql_ddMonth" DataTextField="MonthText" DataValueField="MonthValue" AutoPostBack="true" />
        <asp:ImageButton ID="ibt_Recalculate" runat="server" AlternateText="Recalculate" OnClick="ibt_ReCalculation" />
    </asp:Panel>
    <asp:Label ID="lbl_ProClaim" runat="server" Text="ProClaim" Font-Bold="true" />
    <asp:ImageButton ID="ImageButton1" runat="server" AlternateText="Excel" OnCommand="ibt_OnCommand" CommandName="SAM3_SOBI_ProClaim" /><asp:Label ID="Label1" runat="server" Text="Excel" />
        <asp:GridView ID="gv_Top8ErrorTrend_ProClaim" runat="server" DataSourceID="sql_gvTop8ErrorTrend_ProClaim" AutoGenerateColumns="false" ShowFooter="true" OnDataBound="add_footer_notes_ProClaim" EmptyDataText="No error reasons figured for this month.">
            <Columns>
                <asp:BoundField DataField="ErrorRank" HeaderText="Rank" />
                <asp:BoundField DataField="ErrorCode" HeaderText="Error code" />
                <asp:BoundField DataField="ErrorDescription" HeaderText="Error reason" />
                <asp:BoundField DataField="Month0" HeaderText="This month" />
                <asp:BoundField DataField="Month1" HeaderText="Month before" />
                <asp:BoundField DataField="Month2" HeaderText="Two months before" />
            </Columns>
        </asp:GridView>
    <asp:Label ID="lbl_Power" runat="server" Text="Power MHS" Font-Bold="true" />
    <asp:ImageButton ID="img_ExcelPower" runat="server" AlternateText="Excel" OnCommand="ibt_OnCommand" CommandName="SAM3_SOBI_Power" /><asp:Label ID="lbl_ExcelSPower" runat="server" Text="Excel" />
        <asp:GridView ID="gv_Top8ErrorTrend_Power" runat="server" DataSourceID="sql_gvTop8ErrorTrend_Power" AutoGenerateColumns="false" ShowFooter="true" OnDataBound="add_footer_notes_Power" EmptyDataText="No error reasons figured for this month.">
            <Columns>
                <asp:BoundField DataField="ErrorRank" HeaderText="Rank" />
                <asp:BoundField DataField="ErrorCode" HeaderText="Error code" />
                <asp:BoundField DataField="ErrorDescription" HeaderText="Error reason" />
                <asp:BoundField DataField="Month0" HeaderText="This month" />
                <asp:BoundField DataField="Month1" HeaderText="Month before" />
                <asp:BoundField DataField="Month2" HeaderText="Two months before" />
            </Columns>
        </asp:GridView>
    <asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" /></asp:Panel>
</form>
</body>
</html>
