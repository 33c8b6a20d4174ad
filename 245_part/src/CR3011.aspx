<%@ Page Language="C#" AutoEventWireup="true" EnableEventValidation="false" CodeBehind="CR3011.aspx.cs" Inherits="CR3011" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server"><title>Daily Production</title><script type="text/javascript">function ShowClaimAuditInfo(no) { window.open('A1000a.aspx?UniqueClaimNo=' + no, 'A1000a', 'width=900,height=700,scrollbars=yes,resizable=yes'); }</script></head>
<body>
<form id="form1" runat="server">
<asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true"></asp:Label></asp:Panel>
<telririx:PhoenixSqlDataSource ID="sql_ddMonth" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3_ddMonth" />
<telririx:PhoenixSqlDataSource ID="sql_MnReportType" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3011_MenuTab" />
Auditor <samctrl:DataDropDownList ID="ddl_Supervisor" runat="server" DataTable="smart.sam_Master_UserList" DataTextField="NTID" DataValueField="UserNo" ShowAllSelectionEnabled="true" AutoPostBack="true" OnSelectedIndexChanged="Cookies" />
Month <asp:DropDownList ID="dd_Month" runat="server" DataSourceID="sql_ddMonth" DataTextField="MonthTitle" DataValueField="ReportMonth" AutoPostBack="true" OnSelectedIndexChanged="Cookies" />
<asp:Label ID="lbl_ViewExcel" runat="server" Text="View Excel"></asp:Label> <asp:ImageButton ID="ibt_Excel" runat="server" AlternateText="View Excel" ImageUrl="Images/excel_icon.jpg" OnClick="ibtExcel_OnClick" />
<asp:Menu ID="Mn_ReportType" runat="server" Orientation="Horizontal" OnMenuItemClick="MnReportType_OnMenuItemClick" />
<asp:Panel ID="pn_ForExcel" runat="server">
<asp:MultiView ID="mv_Report" runat="server" OnActiveViewChanged="mv_Report_OnActiveViewChanged">
  <asp:View ID="mvv_Production" runat="server">
    <telririx:PhoenixSqlDataSource ID="sql_gvProductionList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3011_gvProduction" OnSelected="sqlgvProductionReport_OnSelected"><SelectParameters><asp:ControlParameter Name="SupervisorNo" ControlID="ddl_Supervisor" PropertyName="SelectedValue" /><asp:ControlParameter Name="ReportMonth" ControlID="dd_Month" PropertyName="SelectedValue" /></SelectParameters></telririx:PhoenixSqlDataSource>
    <asp:GridView ID="gv_ProductionList" runat="server" AutoGenerateColumns="false" DataSourceID="sql_gvProductionList" ShowFooter="true" OnDataBound="gvProductionList_OnDataBound" EmptyDataText="No production.">
      <Columns>
        <asp:BoundField DataField="AuditorName" HeaderText="Auditor" />
        <asp:BoundField DataField="AuditDay" HeaderText="Day" />
        <asp:BoundField DataField="Platforms" HeaderText="Platforms" />
        <asp:BoundField DataField="Claims" HeaderText="Claims" />
        <asp:BoundField DataField="Audited" HeaderText="Audited" />
        <asp:BoundField DataField="Final" HeaderText="Final" />
        <asp:BoundField DataField="OnHold" HeaderText="On Hold" />
        <asp:BoundField DataField="Errors" HeaderText="With Errors" />
        <asp:BoundField DataField="AuditorNo" HeaderText="Auditor No" />
        <asp:BoundField DataField="PaidAmount" HeaderText="Paid Amount" />
        <asp:BoundField DataField="FinalErrors" HeaderText="Final Errors" />
      </Columns>
    </asp:GridView>
  </asp:View>
  <asp:View ID="mvv_ErrorClaims" runat="server">
    <telririx:PhoenixSqlDataSource ID="sql_gvErrorClaims" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3011_gvErrorClaims" OnSelected="sqlgvErrorClaims_OnSelected"><SelectParameters><asp:ControlParameter Name="SupervisorNo" ControlID="ddl_Supervisor" PropertyName="SelectedValue" /><asp:ControlParameter Name="ReportMonth" ControlID="dd_Month" PropertyName="SelectedValue" /></SelectParameters></telririx:PhoenixSqlDataSource>
    <asp:GridView ID="gv_ErrorClaims" runat="server" AutoGenerateColumns="false" DataSourceID="sql_gvErrorClaims" DataKeyNames="SampleClassNo,SampleClass" ShowFooter="true" OnDataBound="gv_ErrorClaims_OnDataBound" OnRowCommand="gvErrorClaims_OnRowCommand" EmptyDataText="No error claims.">
      <Columns>
        <asp:BoundField DataField="SampleClass" HeaderText="Sample Class" />
        <asp:TemplateField HeaderText="Final Error"><ItemTemplate><asp:LinkButton ID="lbt_FinalError" runat="server" CommandName="2" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("FinalError") %>' /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Internal Error"><ItemTemplate><asp:LinkButton ID="lbt_InternalError" runat="server" CommandName="3" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("InternalError") %>' /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Financial Error"><ItemTemplate><asp:LinkButton ID="lbt_FinancialError" runat="server" CommandName="4" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("FinancialError") %>' /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Processing Error"><ItemTemplate><asp:LinkButton ID="lbt_ProcessingError" runat="server" CommandName="5" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("ProcessingError") %>' /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Error Removed"><ItemTemplate><asp:LinkButton ID="lbt_ErrorRemoved" runat="server" CommandName="6" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("ErrorRemoved") %>' /></ItemTemplate></asp:TemplateField>
      </Columns>
    </asp:GridView>
  </asp:View>
</asp:MultiView>
</asp:Panel>
<asp:Panel ID="pn_ClaimList" runat="server" Visible="false">
  <asp:Label ID="lbl_ClaimList" runat="server"></asp:Label><asp:Label ID="lbl_ClaimCount" runat="server"></asp:Label>
  <asp:Button ID="bt_CloseClaimList" runat="server" Text="Close" CommandName="Close_ClaimList" OnCommand="bt_OnCommand" />
  <telririx:PhoenixSqlDataSource ID="sql_gvClaimList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3011_gvClaimList" OnSelected="gv_ClaimList_OnSelected">
    <SelectParameters><asp:ControlParameter Name="SupervisorNo" ControlID="ddl_Supervisor" PropertyName="SelectedValue" /><asp:ControlParameter Name="ReportMonth" ControlID="dd_Month" PropertyName="SelectedValue" /><asp:Parameter Name="SampleClassNo" Type="Int32" /><asp:Parameter Name="ClaimError" Type="Int32" />
      <asp:Parameter Name="ReturnClaimCount" Type="Int32" Direction="Output" Size="4" /></SelectParameters>
  </telririx:PhoenixSqlDataSource>
  <asp:GridView ID="gv_ClaimList" runat="server" AutoGenerateColumns="false" DataSourceID="sql_gvClaimList" DataKeyNames="UniqueClaimNo" OnDataBound="gvClaimList_OnDataBound">
    <Columns>
      <asp:TemplateField HeaderText="Claim ID"><ItemTemplate><asp:LinkButton ID="ib_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>'></asp:LinkButton></ItemTemplate></asp:TemplateField>
      <asp:BoundField DataField="AuditorName" HeaderText="Auditor" />
    </Columns>
  </asp:GridView>
</asp:Panel>
<asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red"></asp:Label></asp:Panel>
</form>
</body>
</html>
