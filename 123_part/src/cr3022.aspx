<%@ Page Language="C#" AutoEventWireup="true" EnableEventValidation="false" CodeBehind="cr3022.aspx.cs" Inherits="CR3022" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server"><title>CA CAM Inventory</title><script type="text/javascript">function ShowClaimAuditInfo(no) { }</script></head>
<body>
<form id="form1" runat="server">
<asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true"></asp:Label></asp:Panel>
<telririx:PhoenixSqlDataSource ID="sql_dd_Year" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3_ddCAYear" />
<telririx:PhoenixSqlDataSource ID="sql_cldd_Platform" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3022_ddPlatform" />
Year <asp:DropDownList ID="dd_Year" runat="server" DataSourceID="sql_dd_Year" DataTextField="AuditYear" DataValueField="AuditYear" AutoPostBack="true" />
Inventory <samctrl:CodeListDropDown ID="cldd_CAMInventoryType" runat="server" HeaderText="" CategoryValue="I_CAMInventoryType" DataTextField="LookupTitle" DataValueField="LookupCode" ShowAllSelectionEnabled="true" AutoPostBack="true" />
Platform <asp:DropDownList ID="cldd_Platform" runat="server" DataSourceID="sql_cldd_Platform" DataTextField="Platform" DataValueField="PlatformNo" AutoPostBack="true" />
Audit type <samctrl:CodeListDropDown ID="cldd_AuditType" runat="server" HeaderText="" CategoryValue="I_AuditType" DataTextField="LookupTitle" DataValueField="LookupCode" ShowAllSelectionEnabled="true" AutoPostBack="true" />
<asp:Label ID="lbl_ViewExcel" runat="server" Text="View Excel"></asp:Label> <asp:ImageButton ID="ibt_Excel" runat="server" AlternateText="View Excel" ImageUrl="Images/excel_icon.jpg" OnClick="ibtExcel_OnClick" />
<telririx:PhoenixSqlDataSource ID="sql_gvCAMInventory" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3022_gvCAMInventory">
  <SelectParameters><asp:ControlParameter Name="AuditYear" ControlID="dd_Year" PropertyName="SelectedValue" /><asp:ControlParameter Name="InventoryTypeNo" ControlID="cldd_CAMInventoryType" PropertyName="SelectedValue" /><asp:ControlParameter Name="PlatformNo" ControlID="cldd_Platform" PropertyName="SelectedValue" /><asp:ControlParameter Name="AuditTypeNo" ControlID="cldd_AuditType" PropertyName="SelectedValue" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:GridView ID="gv_CAMInventory" runat="server" AutoGenerateColumns="false" DataSourceID="sql_gvCAMInventory" EmptyDataText="No CA audits.">
  <Columns>
    <asp:BoundField DataField="ClientName" HeaderText="Client" />
    <asp:BoundField DataField="Vendor" HeaderText="Vendor" />
    <asp:BoundField DataField="Platform" HeaderText="Platform" />
    <asp:BoundField DataField="AuditType" HeaderText="Audit Type" />
    <asp:BoundField DataField="Audited" HeaderText="Audited" />
  </Columns>
</asp:GridView>
</form></body></html>
