<%@ Page Language="C#" AutoEventWireup="true" EnableEventValidation="false" CodeBehind="CR3023.aspx.cs" Inherits="CR3023" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server"><title>CA Overall</title><script type="text/javascript">function ShowClaimAuditInfo(no) { }</script></head>
<body>
<form id="form1" runat="server">
<asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true"></asp:Label></asp:Panel>
<telririx:PhoenixSqlDataSource ID="sql_dd_FromYear" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3_ddCAYear" />
<telririx:PhoenixSqlDataSource ID="sql_dd_ToYear" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3_ddCAYear" />
Client <samctrl:CodeListDropDown ID="cldd_Client" runat="server" HeaderText="" CategoryValue="I_Client" DataTextField="LookupTitle" DataValueField="LookupCode" ShowAllSelectionEnabled="true" AutoPostBack="true" />
From <asp:DropDownList ID="dd_FromYear" runat="server" DataSourceID="sql_dd_FromYear" DataTextField="AuditYear" DataValueField="AuditYear" AutoPostBack="true" />
To <asp:DropDownList ID="dd_ToYear" runat="server" DataSourceID="sql_dd_ToYear" DataTextField="AuditYear" DataValueField="AuditYear" AutoPostBack="true" />
VP service <samctrl:CodeListDropDown ID="cldd_VPService" runat="server" HeaderText="" CategoryValue="I_VPService" DataTextField="LookupTitle" DataValueField="LookupCode" ShowAllSelectionEnabled="true" AutoPostBack="true" />
<asp:Label ID="lbl_ViewExcel" runat="server" Text="View Excel"></asp:Label> <asp:ImageButton ID="ibt_Excel" runat="server" AlternateText="View Excel" ImageUrl="Images/excel_icon.jpg" OnClick="ibtExcel_OnClick" />
<telririx:PhoenixSqlDataSource ID="sql_gv_CA_Overall" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3023_gvCAOverall">
  <SelectParameters><asp:ControlParameter Name="ClientNo" ControlID="cldd_Client" PropertyName="SelectedValue" /><asp:ControlParameter Name="FromYear" ControlID="dd_FromYear" PropertyName="SelectedValue" /><asp:ControlParameter Name="ToYear" ControlID="dd_ToYear" PropertyName="SelectedValue" /><asp:ControlParameter Name="VPService" ControlID="cldd_VPService" PropertyName="SelectedValue" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:GridView ID="gv_CA_Overall" runat="server" AutoGenerateColumns="false" DataSourceID="sql_gv_CA_Overall" EmptyDataText="No CA audits in the years.">
  <Columns>
    <asp:BoundField DataField="ClientName" HeaderText="Client" />
    <asp:BoundField DataField="AuditYear" HeaderText="Year" />
    <asp:BoundField DataField="Passed" HeaderText="Passed" />
    <asp:BoundField DataField="Audited" HeaderText="Audited" />
    <asp:BoundField DataField="PassRate" HeaderText="Pass Rate" />
  </Columns>
</asp:GridView>
</form></body></html>
