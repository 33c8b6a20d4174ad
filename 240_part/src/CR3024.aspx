<%@ Page Language="C#" AutoEventWireup="true" EnableEventValidation="false" CodeBehind="CR3024.aspx.cs" Inherits="CR3024" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server"><title>CA Client Result</title><script type="text/javascript">function ShowClaimAuditInfo(no) { }</script></head>
<body>
<form id="form1" runat="server">
<asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true"></asp:Label></asp:Panel>
<asp:Label ID="lbl_ViewExcel" runat="server" Text="View Excel"></asp:Label> <asp:ImageButton ID="ibt_Excel" runat="server" AlternateText="View Excel" ImageUrl="Images/excel_icon.jpg" OnClick="ibtExcel_OnClick" />
<telririx:PhoenixSqlDataSource ID="sql_gvCAClientResult" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3024_gvCAClientResult" />
<asp:GridView ID="gv_CA_Client_Result" runat="server" AutoGenerateColumns="false" DataSourceID="sql_gvCAClientResult">
  <Columns>
    <asp:BoundField DataField="ClientName" HeaderText="Client" />
    <asp:BoundField DataField="Passed" HeaderText="Passed" />
    <asp:BoundField DataField="Audited" HeaderText="Audited" />
  </Columns>
</asp:GridView>
</form></body></html>
