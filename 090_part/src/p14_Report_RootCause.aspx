<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p14_report_rootcause.aspx.cs" Inherits="p14_Report_RootCause" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="Sam3_Controls" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<asp:MultiView ID="mv_Report" runat="server" ActiveViewIndex="0">
    <asp:View ID="mv_Report_v0" runat="server"></asp:View>
</asp:MultiView>
<asp:Label ID="lbl_ErrorMessage" runat="server"></asp:Label>
<asp:GridView ID="gv_ErrorTrending" runat="server" OnDataBound="gvErrorTrending_OnDataBound" AutoGenerateColumns="true"></asp:GridView>
<asp:GridView ID="gv_ErrorTrendingComments" runat="server" OnDataBound="gvErrorTrendingComments_OnDataBound" AutoGenerateColumns="true"></asp:GridView>
<asp:GridView ID="gv_ErrorTrendingSOP" runat="server" OnDataBound="gv_ErrorTrendingSOP_OnDataBound" AutoGenerateColumns="true"></asp:GridView>
<asp:Label ID="lbl_ClaimCount_ErrorTrending" runat="server"></asp:Label>
<asp:Label ID="lbl_ClaimCount_ErrorTrendingComments" runat="server"></asp:Label>
<asp:Label ID="lbl_ClaimCount_ErrorSOP" runat="server"></asp:Label>
<asp:Label ID="lbl_MenuTitle" runat="server"></asp:Label>
<asp:Panel ID="pn_ErrorTrendingE2E" runat="server"></asp:Panel>
<asp:GridView ID="gv_ErrorTrendingDetail" runat="server" AutoGenerateColumns="true"></asp:GridView>
<samctrl:CodeListDropDown ID="cldd_SampleType" runat="server" HeaderText="" CategoryValue="SampleType" DataTextField="LookupTitle" DataValueField="LookupCode"></samctrl:CodeListDropDown>
<telririx:PhoenixSqlDataSource ID="sql_ddSampleTitle" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"><SelectParameters><asp:Parameter Name="SampleTypeNo" /><asp:Parameter Name="PlatformNo" /></SelectParameters></telririx:PhoenixSqlDataSource>
<samctrl:CodeListDropDown ID="cldd_Platform" runat="server" HeaderText="" CategoryValue="Platform" DataTextField="LookupTitle" DataValueField="LookupCode"></samctrl:CodeListDropDown>
<asp:DropDownList ID="dd_SampleTitle" runat="server" OnSelectedIndexChanged="dd_SampleTitle_OnSelectedIndexChanged" AutoPostBack="true"></asp:DropDownList>
<telririx:PhoenixSqlDataSource ID="sql_gvErrorTrending" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" OnSelected="sqlgvErrorTrending_OnSelected"><SelectParameters><asp:Parameter Name="SampleTypeNo" /><asp:Parameter Name="PlatformNo" /><asp:Parameter Name="BusinessOrgNo" /></SelectParameters></telririx:PhoenixSqlDataSource>
<samctrl:CodeListDropDown ID="cldd_BusinessOrg" runat="server" HeaderText="" CategoryValue="BusinessOrg" DataTextField="LookupTitle" DataValueField="LookupCode" OnDataBound="cldd_BusinessOrg_OnDataBound"></samctrl:CodeListDropDown>
<telririx:PhoenixSqlDataSource ID="sql_gvErrorTrending_Comments" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" OnSelected="sql_gvErrorTrending_Comments_OnSelected"><SelectParameters><asp:Parameter Name="SampleTypeNo" /><asp:Parameter Name="PlatformNo" /><asp:Parameter Name="BusinessOrgNo" /></SelectParameters></telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_gvErrorTrending_SOP" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" OnSelected="sql_gvErrorTrending_SOP_OnSelected"><SelectParameters><asp:Parameter Name="SampleTypeNo" /><asp:Parameter Name="PlatformNo" /><asp:Parameter Name="BusinessOrgNo" /></SelectParameters></telririx:PhoenixSqlDataSource>
<asp:Menu ID="Mn_ReportType" runat="server" Orientation="Horizontal" OnMenuItemClick="MnReportType_OnMenuItemClick"><Items>
    <asp:MenuItem Text="0" Value="0"></asp:MenuItem>
</Items></asp:Menu>
<asp:DropDownList ID="dd_TeamName" runat="server"></asp:DropDownList>
</form>
</body>
</html>
