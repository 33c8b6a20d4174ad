<%@ Page Language="C#" AutoEventWireup="true" EnableEventValidation="false" CodeBehind="CR3015.aspx.cs" Inherits="CR3015" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server"><title>Production Trending</title><script type="text/javascript">function ShowClaimAuditInfo(no) { }</script></head>
<body>
<form id="form1" runat="server">
<asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true"></asp:Label></asp:Panel>
<asp:ScriptManager ID="SM_Report" runat="server" />
<asp:HiddenField ID="hf_DateValidator" runat="server" />
<asp:UpdatePanel ID="Up_Report" runat="server"><ContentTemplate>
<asp:Panel ID="pn_SearchBox" runat="server">
<asp:HiddenField ID="hf_SampleTypeNo" runat="server" /><asp:HiddenField ID="hf_PlatformNo" runat="server" /><asp:HiddenField ID="hf_SampleNo" runat="server" />
<telririx:PhoenixSqlDataSource ID="sql_ddMonth" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3_ddMonth" />
<telririx:PhoenixSqlDataSource ID="sql_ddSampleTitle" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3015_ddSampleTitle"><SelectParameters><asp:ControlParameter Name="SampleTypeNo" ControlID="cldd_SampleType" PropertyName="SelectedValue" /><asp:ControlParameter Name="PlatformNo" ControlID="cldd_Platform" PropertyName="SelectedValue" /></SelectParameters></telririx:PhoenixSqlDataSource>
Sample type <samctrl:CodeListDropDown ID="cldd_SampleType" runat="server" HeaderText="" CategoryValue="I_SampleType" DataTextField="LookupTitle" DataValueField="LookupCode" ShowAllSelectionEnabled="true" AutoPostBack="true" />
Platform <samctrl:CodeListDropDown ID="cldd_Platform" runat="server" HeaderText="" CategoryValue="I_Platform" DataTextField="LookupTitle" DataValueField="LookupCode" ShowAllSelectionEnabled="true" AutoPostBack="true" />
Sample <asp:DropDownList ID="dd_SampleTitle" runat="server" DataSourceID="sql_ddSampleTitle" DataTextField="SampleTitle" DataValueField="SampleNo" />
<asp:Label ID="lbl_From" runat="server" Text="From" /> <asp:DropDownList ID="dd_FromMonth" runat="server" DataSourceID="sql_ddMonth" DataTextField="MonthTitle" DataValueField="ReportMonth" />
<asp:Label ID="lbl_To" runat="server" Text="To" /> <asp:DropDownList ID="dd_ToMonth" runat="server" DataSourceID="sql_ddMonth" DataTextField="MonthTitle" DataValueField="ReportMonth" />
<asp:CustomValidator ID="cv_Range" runat="server" ErrorMessage="The months must be in order and in one year." OnServerValidate="cv_CheckRange_OnServerValidate" EnableClientScript="false" Display="Dynamic" />
<asp:Button ID="bt_Search" runat="server" Text="Search" OnClick="bt_Search_OnClick" />
<asp:Label ID="lbl_ViewExcel" runat="server" Text="View Excel"></asp:Label> <asp:ImageButton ID="ibt_Excel" runat="server" AlternateText="View Excel" ImageUrl="Images/excel_icon.jpg" OnClick="ibtExcel_OnClick" />
<asp:UpdateProgress ID="Ups_Wait" runat="server"><ProgressTemplate>Loading...</ProgressTemplate></asp:UpdateProgress>
</asp:Panel>
<telririx:PhoenixSqlDataSource ID="sql_MnReportType" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3015_MenuTab" />
<asp:Panel ID="pn_Menu" runat="server"><asp:Menu ID="Mn_ReportType" runat="server" Orientation="Horizontal" OnMenuItemClick="MnReportType_OnMenuItemClick" /></asp:Panel>
<asp:Panel ID="pn_ErrorRemoval" runat="server">
<asp:PlaceHolder ID="ph_ExportToExcel" runat="server">
<table id="t_Title" runat="server"><tr><td><asp:Label ID="lbl_SampleTitle" runat="server" /></td><td><asp:Label ID="lbl_DateRange" runat="server" /></td></tr></table>
<asp:MultiView ID="mv_Report" runat="server" OnActiveViewChanged="mv_Report_OnActiveViewChanged">
<asp:View ID="mvv_ABSErrorAmount" runat="server"><telririx:PhoenixSqlDataSource ID="sql_gvABSErrorAmount" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3015_gvABSErrorAmount" CancelSelectOnNullParameter="true" OnSelecting="sql_gvClaimType_OnSelecting"><SelectParameters><asp:ControlParameter Name="SampleTypeNo" ControlID="hf_SampleTypeNo" PropertyName="Value" /><asp:ControlParameter Name="SampleNo" ControlID="hf_SampleNo" PropertyName="Value" /><asp:ControlParameter Name="PlatformNo" ControlID="hf_PlatformNo" PropertyName="Value" /><asp:ControlParameter Name="FromMonth" ControlID="dd_FromMonth" PropertyName="SelectedValue" /><asp:Parameter Name="ToMonth" /></SelectParameters></telririx:PhoenixSqlDataSource>
<asp:GridView ID="gv_ABSErrorAmount" runat="server" AutoGenerateColumns="false" DataSourceID="sql_gvABSErrorAmount" EmptyDataText="No data for the range."><Columns><asp:BoundField DataField="ReportMonth" HeaderText="ReportMonth" />
<asp:BoundField DataField="Claims" HeaderText="Claims" />
<asp:BoundField DataField="PaidAmount" HeaderText="PaidAmount" />
<asp:BoundField DataField="ABSErrorAmount" HeaderText="ABSErrorAmount" /></Columns></asp:GridView></asp:View>
<asp:View ID="mvv_Volume" runat="server"><telririx:PhoenixSqlDataSource ID="sql_gvVolume" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3015_gvVolume" CancelSelectOnNullParameter="true" OnSelecting="sql_gvClaimType_OnSelecting"><SelectParameters><asp:ControlParameter Name="SampleTypeNo" ControlID="hf_SampleTypeNo" PropertyName="Value" /><asp:ControlParameter Name="SampleNo" ControlID="hf_SampleNo" PropertyName="Value" /><asp:ControlParameter Name="PlatformNo" ControlID="hf_PlatformNo" PropertyName="Value" /><asp:ControlParameter Name="FromMonth" ControlID="dd_FromMonth" PropertyName="SelectedValue" /><asp:Parameter Name="ToMonth" /></SelectParameters></telririx:PhoenixSqlDataSource>
<asp:GridView ID="gv_Volume" runat="server" AutoGenerateColumns="false" DataSourceID="sql_gvVolume" EmptyDataText="No data for the range."><Columns><asp:BoundField DataField="ReportMonth" HeaderText="ReportMonth" />
<asp:BoundField DataField="Claims" HeaderText="Claims" />
<asp:BoundField DataField="Audited" HeaderText="Audited" />
<asp:BoundField DataField="FinalError" HeaderText="FinalError" /></Columns></asp:GridView></asp:View>
<asp:View ID="mvv_BusinessOwner" runat="server"><telririx:PhoenixSqlDataSource ID="sql_BusinessOwner" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3015_gvBusinessOwner" CancelSelectOnNullParameter="true" OnSelecting="sql_gvClaimType_OnSelecting"><SelectParameters><asp:ControlParameter Name="SampleTypeNo" ControlID="hf_SampleTypeNo" PropertyName="Value" /><asp:ControlParameter Name="SampleNo" ControlID="hf_SampleNo" PropertyName="Value" /><asp:ControlParameter Name="PlatformNo" ControlID="hf_PlatformNo" PropertyName="Value" /><asp:ControlParameter Name="FromMonth" ControlID="dd_FromMonth" PropertyName="SelectedValue" /><asp:Parameter Name="ToMonth" /></SelectParameters></telririx:PhoenixSqlDataSource>
<asp:GridView ID="gv_BusinessOwner" runat="server" AutoGenerateColumns="false" DataSourceID="sql_BusinessOwner" EmptyDataText="No data for the range."><Columns><asp:BoundField DataField="BusinessOwner" HeaderText="BusinessOwner" />
<asp:BoundField DataField="Errors" HeaderText="Errors" /></Columns></asp:GridView></asp:View>
<asp:View ID="sql_BOCategory" runat="server"><telririx:PhoenixSqlDataSource ID="sql_gvBoCat" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3015_gvBoCat" CancelSelectOnNullParameter="true" OnSelecting="sql_gvClaimType_OnSelecting"><SelectParameters><asp:ControlParameter Name="SampleTypeNo" ControlID="hf_SampleTypeNo" PropertyName="Value" /><asp:ControlParameter Name="SampleNo" ControlID="hf_SampleNo" PropertyName="Value" /><asp:ControlParameter Name="PlatformNo" ControlID="hf_PlatformNo" PropertyName="Value" /><asp:ControlParameter Name="FromMonth" ControlID="dd_FromMonth" PropertyName="SelectedValue" /><asp:Parameter Name="ToMonth" /></SelectParameters></telririx:PhoenixSqlDataSource>
<asp:GridView ID="gv_BoCat" runat="server" AutoGenerateColumns="false" DataSourceID="sql_gvBoCat" EmptyDataText="No data for the range."><Columns><asp:BoundField DataField="Category" HeaderText="Category" />
<asp:BoundField DataField="Errors" HeaderText="Errors" /></Columns></asp:GridView></asp:View>
<asp:View ID="mvv_Attribute" runat="server"><telririx:PhoenixSqlDataSource ID="sql_gvAttribute" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3015_gvAttribute" CancelSelectOnNullParameter="true" OnSelecting="sql_gvClaimType_OnSelecting"><SelectParameters><asp:ControlParameter Name="SampleTypeNo" ControlID="hf_SampleTypeNo" PropertyName="Value" /><asp:ControlParameter Name="SampleNo" ControlID="hf_SampleNo" PropertyName="Value" /><asp:ControlParameter Name="PlatformNo" ControlID="hf_PlatformNo" PropertyName="Value" /><asp:ControlParameter Name="FromMonth" ControlID="dd_FromMonth" PropertyName="SelectedValue" /><asp:Parameter Name="ToMonth" /></SelectParameters></telririx:PhoenixSqlDataSource>
<asp:GridView ID="gv_Attribute" runat="server" AutoGenerateColumns="false" DataSourceID="sql_gvAttribute" EmptyDataText="No data for the range."><Columns><asp:BoundField DataField="Attribute" HeaderText="Attribute" />
<asp:BoundField DataField="Claims" HeaderText="Claims" /></Columns></asp:GridView></asp:View>
</asp:MultiView>
</asp:PlaceHolder>
</asp:Panel>
</ContentTemplate></asp:UpdatePanel>
<asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red"></asp:Label></asp:Panel>
</form>
</body>
</html>
