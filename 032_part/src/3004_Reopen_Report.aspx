<%@ Page Language="C#" AutoEventWireup="true" EnableEventValidation="false" CodeBehind="3004_Reopen_Report.aspx.cs" Inherits="_3004_Reopen_Report" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server"><title>Reopen Report</title><script type="text/javascript">function ShowClaimAuditInfo(no) { window.open('A1000a.aspx?UniqueClaimNo=' + no, 'A1000a', 'width=900,height=700,scrollbars=yes,resizable=yes'); }</script></head>
<body>
<form id="form1" runat="server">
<asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true"></asp:Label></asp:Panel>
<asp:ScriptManager ID="SM_Report" runat="server" />
<asp:UpdatePanel ID="Up_Report" runat="server"><ContentTemplate>
<asp:Panel ID="pn_SearchBox" runat="server">
<telririx:PhoenixSqlDataSource ID="sql_ddSampleType" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3_ddSampleType" />
<telririx:PhoenixSqlDataSource ID="sql_ddMonth" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3_ddMonth" />
Sample type <asp:DropDownList ID="dd_SampleType" runat="server" DataSourceID="sql_ddSampleType" DataTextField="SampleType" DataValueField="SampleTypeNo" AutoPostBack="true" OnSelectedIndexChanged="Cookies" />
Platform <samctrl:CodeListDropDown ID="cldd_Platform" runat="server" HeaderText="" CategoryValue="I_Platform" DataTextField="LookupTitle" DataValueField="LookupCode" ShowAllSelectionEnabled="true" AutoPostBack="true" />
Auditor <samctrl:DataDropDownList ID="ddl_Supervisor" runat="server" DataTable="smart.sam_Master_UserList" DataTextField="NTID" DataValueField="UserNo" ShowAllSelectionEnabled="true" AutoPostBack="true" />
Month <asp:DropDownList ID="dd_Month" runat="server" DataSourceID="sql_ddMonth" DataTextField="MonthTitle" DataValueField="ReportMonth" AutoPostBack="true" OnSelectedIndexChanged="Cookies" />
Reopen reason <samctrl:CodeListDropDown ID="cldd_ReopenField" runat="server" HeaderText="" CategoryValue="I_ReopenReason" DataTextField="LookupTitle" DataValueField="LookupCode" ShowAllSelectionEnabled="true" AutoPostBack="true" />
<asp:Label ID="lbl_ViewExcel" runat="server" Text="View Excel"></asp:Label> <asp:ImageButton ID="ibt_Excel" runat="server" AlternateText="View Excel" ImageUrl="Images/excel_icon.jpg" OnClick="ibtExcel_OnClick" />
<asp:UpdateProgress ID="Ups_Wait" runat="server"><ProgressTemplate>Loading...</ProgressTemplate></asp:UpdateProgress>
<telririx:PhoenixSqlDataSource ID="sql_gvReopenReport" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3004_gvReopenReport">
  <SelectParameters>
    <asp:ControlParameter Name="SampleTypeNo" ControlID="dd_SampleType" PropertyName="SelectedValue" />
    <asp:ControlParameter Name="PlatformNo" ControlID="cldd_Platform" PropertyName="SelectedValue" />
    <asp:ControlParameter Name="SupervisorNo" ControlID="ddl_Supervisor" PropertyName="SelectedValue" />
    <asp:ControlParameter Name="ReportMonth" ControlID="dd_Month" PropertyName="SelectedValue" />
    <asp:ControlParameter Name="ReopenField" ControlID="cldd_ReopenField" PropertyName="SelectedValue" />
  </SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:GridView ID="gv_ReopenReport" runat="server" AutoGenerateColumns="false" DataSourceID="sql_gvReopenReport" DataKeyNames="UniqueClaimNo" OnDataBound="gvReopenReport_OnDataBound" EmptyDataText="No reopened claims.">
  <Columns>
    <asp:TemplateField HeaderText="Claim ID"><ItemTemplate><asp:LinkButton ID="lbt_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>'></asp:LinkButton></ItemTemplate></asp:TemplateField>
    <asp:BoundField DataField="AuditorName" HeaderText="Auditor" />
    <asp:BoundField DataField="ReopenReason" HeaderText="Reopen Reason" />
    <asp:BoundField DataField="ReopenComments" HeaderText="Comments" />
  </Columns>
</asp:GridView>
</asp:Panel>
</ContentTemplate></asp:UpdatePanel>
<asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red"></asp:Label></asp:Panel>
</form>
</body>
</html>
