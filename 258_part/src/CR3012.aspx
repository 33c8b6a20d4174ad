<%@ Page Language="C#" AutoEventWireup="true" EnableEventValidation="false" CodeBehind="CR3012.aspx.cs" Inherits="CR3012" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server"><title>Population Updated</title><script type="text/javascript">function ShowClaimAuditInfo(no) { }</script></head>
<body>
<form id="form1" runat="server">
<asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true"></asp:Label></asp:Panel>
<asp:ScriptManager ID="SM_Report" runat="server" />
<asp:UpdatePanel ID="Up_Report" runat="server"><ContentTemplate>
<asp:Panel ID="pn_SearchBox" runat="server">
<telririx:PhoenixSqlDataSource ID="sql_ddMonth" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3_ddMonth" />
Sample type <samctrl:CodeListDropDown ID="cldd_SampleType" runat="server" HeaderText="" CategoryValue="I_SampleType" DataTextField="LookupTitle" DataValueField="LookupCode" ShowAllSelectionEnabled="true" AutoPostBack="true" />
Month <asp:DropDownList ID="dd_Month" runat="server" DataSourceID="sql_ddMonth" DataTextField="MonthTitle" DataValueField="ReportMonth" AutoPostBack="true" />
<asp:Label ID="lbl_ViewExcel" runat="server" Text="View Excel"></asp:Label> <asp:ImageButton ID="ibt_Excel" runat="server" AlternateText="View Excel" ImageUrl="Images/excel_icon.jpg" OnClick="ibtExcel_OnClick" />
<asp:UpdateProgress ID="Ups_Wait" runat="server"><ProgressTemplate>Loading...</ProgressTemplate></asp:UpdateProgress>
</asp:Panel>
<telririx:PhoenixSqlDataSource ID="sql_gvPopulationUpdated" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3012_gvPopulationUpdated">
  <SelectParameters><asp:ControlParameter Name="SampleTypeNo" ControlID="cldd_SampleType" PropertyName="SelectedValue" /><asp:ControlParameter Name="ReportMonth" ControlID="dd_Month" PropertyName="SelectedValue" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:GridView ID="gv_PopulationUpdated" runat="server" AutoGenerateColumns="false" DataSourceID="sql_gvPopulationUpdated" DataKeyNames="UpdatePeriod" OnDataBound="gvPopulationUpdated_OnDataBound" EmptyDataText="No population loads.">
  <Columns>
    <asp:BoundField DataField="SampleTitle" HeaderText="Sample" />
    <asp:BoundField DataField="Population" HeaderText="Population" />
    <asp:BoundField DataField="DateUpdated" HeaderText="Updated" />
  </Columns>
</asp:GridView>
</ContentTemplate></asp:UpdatePanel>
<asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red"></asp:Label></asp:Panel>
</form>
</body>
</html>
