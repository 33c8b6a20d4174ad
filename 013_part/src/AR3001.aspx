<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AR3001.aspx.cs" Inherits="AR3001" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>Analytics inventory report</title></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="SM_Anal_Inventory_Report" runat="server" />
<asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" Text="Inventory Report" Font-Bold="true"></asp:Label></asp:Panel>
<asp:UpdatePanel ID="Up_pn_Search" runat="server">
<Triggers><asp:PostBackTrigger ControlID="ibt_Excel" /></Triggers>
<ContentTemplate>
<asp:Panel ID="pn_Search" runat="server">
    <table>
        <tr><td>Unit</td><td><samctrl:DataDropDownList ID="ddd_Unit" runat="server" DataTable="smart.sam_E_AnalyticsUnit" DataTextField="UnitName" DataValueField="UnitNo" ShowAllSelectionEnabled="True" ExtraCondition="order by 1" AutoPostBack="True" /></td>
            <td>Analyst</td><td>
                <telririx:PhoenixSqlDataSource ID="sql_dd_UnitMember" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="smart.sam3_E_AR_UnitMemberList" SelectCommandType="StoredProcedure">
                    <SelectParameters><asp:ControlParameter Name="UnitNo" ControlID="ddd_Unit" PropertyName="SelectedValue" Type="Int32" /></SelectParameters>
                </telririx:PhoenixSqlDataSource>
                <asp:DropDownList ID="dd_UnitMember" runat="server" DataSourceID="sql_dd_UnitMember" DataTextField="UserName" DataValueField="UserNo" /></td></tr>
        <tr><td>From</td><td><samctrl:DataDropDownList ID="ddd_FromMonth" runat="server" DataTable="smart.sam3_E_AR_ReportMonth" DataTextField="MonthText" DataValueField="ReportMonth" ExtraCondition="ORDER BY ReportMonth" /></td>
            <td><asp:Label ID="lbl_Between" runat="server" Text="To"></asp:Label></td><td><samctrl:DataDropDownList ID="ddd_ToMonth" runat="server" DataTable="smart.sam3_E_AR_ReportMonth" DataTextField="MonthText" DataValueField="ReportMonth" ExtraCondition="ORDER BY ReportMonth DESC" /></td></tr>
        <tr><td>Sample Type</td><td><samctrl:CodeListDropDown ID="cldd_SampleType" runat="server" CategoryValue="E_SampleType" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="" ShowAllSelectionEnabled="True" ExtraCondition="order by 1" /></td>
            <td>Platform</td><td><samctrl:CodeListDropDown ID="cldd_Platform" runat="server" CategoryValue="E_Platform" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="" ShowAllSelectionEnabled="True" ExtraCondition="order by 1" /></td></tr>
        <tr><td>Sample</td><td colspan="3">
                <telririx:PhoenixSqlDataSource ID="sql_dd_SampleTitle" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="smart.sam3_E_AR_SampleTitleList" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
                    <SelectParameters><asp:ControlParameter Name="SampleTypeNo" ControlID="cldd_SampleType" PropertyName="SelectedValue" Type="Int32" /></SelectParameters>
                </telririx:PhoenixSqlDataSource>
                <asp:DropDownList ID="dd_SampleTitle" runat="server" DataSourceID="sql_dd_SampleTitle" DataTextField="SampleTitle" DataValueField="SampleTitle" /></td></tr>
    </table>
    <asp:Button ID="bt_Refresh" runat="server" Text="Refresh" CommandName="Refresh" OnCommand="bt_OnCommand" />
    <asp:Label ID="lbl_ViewExcel" runat="server" Text="Excel"></asp:Label>
    <asp:ImageButton ID="ibt_Excel" runat="server" AlternateText="Excel" OnClick="ibtExcel_OnClick" />
    <asp:UpdateProgress ID="Ups_Wait" runat="server"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
</asp:Panel>
<asp:Panel ID="pn_InventoryReport" runat="server">
    <asp:Menu ID="Mn_InvReportType" runat="server" Orientation="Horizontal" OnMenuItemClick="Mn_InvReportType_OnMenuItemClick">
        <Items><asp:MenuItem Text="By Group" Value="0" Selected="True" /><asp:MenuItem Text="By Analyst" Value="1" /></Items>
    </asp:Menu>
    <asp:MultiView ID="Mv_InvReportType" runat="server" ActiveViewIndex="0">
        <asp:View ID="mvv_ByUnit" runat="server">
            <telririx:PhoenixSqlDataSource ID="sql_gv_ByGroup" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="smart.sam3_E_AR_ByGroup" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
                <SelectParameters>
                    <asp:ControlParameter Name="UnitNo" ControlID="ddd_Unit" PropertyName="SelectedValue" Type="Int32" />
                    <asp:ControlParameter Name="FromMonth" ControlID="ddd_FromMonth" PropertyName="SelectedValue" Type="DateTime" />
                    <asp:ControlParameter Name="ToMonth" ControlID="ddd_ToMonth" PropertyName="SelectedValue" Type="DateTime" />
                    <asp:ControlParameter Name="SampleTypeNo" ControlID="cldd_SampleType" PropertyName="SelectedValue" Type="Int32" />
                    <asp:ControlParameter Name="PlatformNo" ControlID="cldd_Platform" PropertyName="SelectedValue" Type="Int32" />
                    <asp:ControlParameter Name="SampleTitle" ControlID="dd_SampleTitle" PropertyName="SelectedValue" Type="String" />
                </SelectParameters>
            </telririx:PhoenixSqlDataSource>
            <asp:GridView ID="gv_ByGroup" runat="server" DataSourceID="sql_gv_ByGroup" AutoGenerateColumns="False">
                <EmptyDataTemplate>No claim in this range.</EmptyDataTemplate>
                <Columns>
                    <asp:BoundField DataField="UnitName" HeaderText="Unit" />
                    <asp:BoundField DataField="New" HeaderText="New" />
                    <asp:BoundField DataField="Working" HeaderText="New Working" />
                    <asp:BoundField DataField="Closed" HeaderText="Closed" />
                    <asp:BoundField DataField="Total" HeaderText="Total" />
                </Columns>
            </asp:GridView>
        </asp:View>
        <asp:View ID="mvv_ByAnalyst" runat="server">
            <telririx:PhoenixSqlDataSource ID="sql_gv_ByAnalyst" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="smart.sam3_E_AR_ByAnalyst" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
                <SelectParameters>
                    <asp:ControlParameter Name="UnitNo" ControlID="ddd_Unit" PropertyName="SelectedValue" Type="Int32" />
                    <asp:ControlParameter Name="UserNo" ControlID="dd_UnitMember" PropertyName="SelectedValue" Type="Int32" />
                    <asp:ControlParameter Name="FromMonth" ControlID="ddd_FromMonth" PropertyName="SelectedValue" Type="DateTime" />
                    <asp:ControlParameter Name="ToMonth" ControlID="ddd_ToMonth" PropertyName="SelectedValue" Type="DateTime" />
                    <asp:ControlParameter Name="SampleTypeNo" ControlID="cldd_SampleType" PropertyName="SelectedValue" Type="Int32" />
                    <asp:ControlParameter Name="PlatformNo" ControlID="cldd_Platform" PropertyName="SelectedValue" Type="Int32" />
                    <asp:ControlParameter Name="SampleTitle" ControlID="dd_SampleTitle" PropertyName="SelectedValue" Type="String" />
                </SelectParameters>
            </telririx:PhoenixSqlDataSource>
            <asp:GridView ID="gv_ByAnalyst" runat="server" DataSourceID="sql_gv_ByAnalyst" AutoGenerateColumns="False">
                <EmptyDataTemplate>No claim in this range.</EmptyDataTemplate>
                <Columns>
                    <asp:BoundField DataField="AnalystName" HeaderText="Analyst" />
                    <asp:BoundField DataField="New" HeaderText="New" />
                    <asp:BoundField DataField="Working" HeaderText="New Working" />
                    <asp:BoundField DataField="Closed" HeaderText="Closed" />
                    <asp:BoundField DataField="Total" HeaderText="Total" />
                </Columns>
            </asp:GridView>
        </asp:View>
    </asp:MultiView>
    <asp:PlaceHolder ID="ph_ExcelPart" runat="server"></asp:PlaceHolder>
</asp:Panel>
</ContentTemplate>
</asp:UpdatePanel>
<asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red"></asp:Label></asp:Panel>
</form>
</body>
</html>
