<%@ Page Language="C#" AutoEventWireup="true" EnableEventValidation="false" CodeBehind="CR3021.aspx.cs" Inherits="CR3021" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server"><title>CA Readiness</title><script type="text/javascript">function ShowClaimAuditInfo(no) { }</script></head>
<body>
<form id="form1" runat="server">
<asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true"></asp:Label></asp:Panel>
<asp:Label ID="lbl_ViewExcel" runat="server" Text="View Excel"></asp:Label> <asp:ImageButton ID="ibt_Excel" runat="server" AlternateText="View Excel" ImageUrl="Images/excel_icon.jpg" OnClick="ibtExcel_OnClick" />
<telririx:PhoenixSqlDataSource ID="sql_gvReadiness" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3021_gvReadiness" />
<asp:GridView ID="gv_Readiness" runat="server" AutoGenerateColumns="false" DataSourceID="sql_gvReadiness">
  <Columns>
    <asp:BoundField DataField="ClientName" HeaderText="Client" />
    <asp:BoundField DataField="AuditYear" HeaderText="Year" />
    <asp:BoundField DataField="Ready" HeaderText="Readiness" />
  </Columns>
</asp:GridView>
</form></body></html>
