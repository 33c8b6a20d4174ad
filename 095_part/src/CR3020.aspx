<%@ Page Language="C#" AutoEventWireup="true" EnableEventValidation="false" CodeBehind="CR3020.aspx.cs" Inherits="CR3020" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server"><title>Auditor Transfer Report</title><script type="text/javascript">function ShowClaimAuditInfo(no) { window.open('A1000a.aspx?UniqueClaimNo=' + no, 'A1000a', 'width=900,height=700,scrollbars=yes,resizable=yes'); }</script></head>
<body>
<form id="form1" runat="server">
<asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true"></asp:Label></asp:Panel>
<telririx:PhoenixSqlDataSource ID="sql_ddMonth" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3_ddMonth" />
Auditor <samctrl:DataDropDownList ID="ddl_Supervisor" runat="server" DataTable="smart.sam_Master_UserList" DataTextField="NTID" DataValueField="UserNo" ShowAllSelectionEnabled="true" AutoPostBack="true" OnSelectedIndexChanged="gvCookies" />
Month <asp:DropDownList ID="dd_Month" runat="server" DataSourceID="sql_ddMonth" DataTextField="MonthTitle" DataValueField="ReportMonth" AutoPostBack="true" OnSelectedIndexChanged="gvCookies" />
<asp:Label ID="lbl_ViewExcel" runat="server" Text="View Excel"></asp:Label> <asp:ImageButton ID="ibt_Excel" runat="server" AlternateText="View Excel" ImageUrl="Images/excel_icon.jpg" OnClick="ibtExcel_OnClick" />
<telririx:PhoenixSqlDataSource ID="sql_gvCancelLog" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3020_gvCancelLog">
  <SelectParameters><asp:ControlParameter Name="SupervisorNo" ControlID="ddl_Supervisor" PropertyName="SelectedValue" /><asp:ControlParameter Name="ReportMonth" ControlID="dd_Month" PropertyName="SelectedValue" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:GridView ID="gv_CancelLog" runat="server" AutoGenerateColumns="false" DataSourceID="sql_gvCancelLog" DataKeyNames="UniqueClaimNo" OnDataBound="gvCancelLog_OnDataBound" EmptyDataText="No transfers.">
  <Columns>
    <asp:TemplateField HeaderText="Claim ID"><ItemTemplate><asp:LinkButton ID="lbt_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>'></asp:LinkButton></ItemTemplate></asp:TemplateField>
    <asp:BoundField DataField="FromAuditor" HeaderText="From" />
    <asp:BoundField DataField="ToAuditor" HeaderText="To" />
    <asp:BoundField DataField="DateEntered" HeaderText="Date" DataFormatString="{0:MM/dd/yyyy}" />
    <asp:BoundField DataField="Comments" HeaderText="Comments" />
  </Columns>
</asp:GridView>
<asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red"></asp:Label></asp:Panel>
</form>
</body>
</html>
