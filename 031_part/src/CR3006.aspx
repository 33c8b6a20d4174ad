<%@ Page Language="C#" AutoEventWireup="true" EnableEventValidation="false" CodeBehind="CR3006.aspx.cs" Inherits="CR3006" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server"><title>Over 48 Hours Report</title><script type="text/javascript">function ShowClaimAuditInfo(no) { window.open('A1000a.aspx?UniqueClaimNo=' + no, 'A1000a', 'width=900,height=700,scrollbars=yes,resizable=yes'); }</script></head>
<body>
<form id="form1" runat="server">
<asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true"></asp:Label></asp:Panel>
<asp:ScriptManager ID="SM_Report" runat="server" />
<telririx:PhoenixSqlDataSource ID="sql_ddMonth" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3_ddMonth" />
<telririx:PhoenixSqlDataSource ID="sql_ddSampleType" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3_ddSampleType" />
<telririx:PhoenixSqlDataSource ID="sql_ddTeamName" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3_ddTeam">
  <SelectParameters><asp:ControlParameter Name="BusinessOrg" ControlID="cldd_BusinessOrg" PropertyName="SelectedValue" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
Month <asp:DropDownList ID="ddd_Month" runat="server" DataSourceID="sql_ddMonth" DataTextField="MonthTitle" DataValueField="ReportMonth" OnSelectedIndexChanged="Cookies" />
Sample type <asp:DropDownList ID="dd_SampleType" runat="server" DataSourceID="sql_ddSampleType" DataTextField="SampleType" DataValueField="SampleTypeNo" OnSelectedIndexChanged="Cookies" />
Class <samctrl:CodeListDropDown ID="cldd_SampleClass" runat="server" HeaderText="" CategoryValue="SampleClass" DataTextField="LookupTitle" DataValueField="LookupCode" ShowAllSelectionEnabled="true" />
Stage <samctrl:CodeListDropDown ID="cldd_AuditStage" runat="server" HeaderText="" CategoryValue="I_AuditStage" DataTextField="LookupTitle" DataValueField="LookupCode" ShowAllSelectionEnabled="true" />
Business org <samctrl:CodeListDropDown ID="cldd_BusinessOrg" runat="server" HeaderText="" CategoryValue="BusinessOrg" DataTextField="LookupTitle" DataValueField="LookupCode" ShowAllSelectionEnabled="true" AutoPostBack="true" OnSelectedIndexChanged="cldd_BusinessOrg_OnSelectedIndexChanged" />
Team <asp:DropDownList ID="dd_TeamName" runat="server" DataSourceID="sql_ddTeamName" DataTextField="TeamName" DataValueField="OMDTeamNo" />
Platform <samctrl:CodeListDropDown ID="cldd_Platform" runat="server" HeaderText="" CategoryValue="I_Platform" DataTextField="LookupTitle" DataValueField="LookupCode" ShowAllSelectionEnabled="true" />
Quality manager <samctrl:CodeListDropDown ID="cldd_QualityManager" runat="server" HeaderText="" CategoryValue="I_QualityManager" DataTextField="LookupTitle" DataValueField="LookupCode" ShowAllSelectionEnabled="true" />
<asp:Button ID="btn_Search" runat="server" Text="Search" OnClick="btn_Search_Click" />
<asp:Label ID="lbl_ViewExcel" runat="server" Text="View Excel"></asp:Label> <asp:ImageButton ID="ibt_Excel" runat="server" AlternateText="View Excel" ImageUrl="Images/excel_icon.jpg" OnClick="ibtExcel_OnClick" />
<asp:HiddenField ID="hf_Month" runat="server" /><asp:HiddenField ID="hf_SampleClass" runat="server" /><asp:HiddenField ID="hf_SampleType" runat="server" /><asp:HiddenField ID="hf_AuditStage" runat="server" />
<asp:HiddenField ID="hf_BusinessOrg" runat="server" /><asp:HiddenField ID="hf_TeamName" runat="server" /><asp:HiddenField ID="hf_Platform" runat="server" /><asp:HiddenField ID="hf_QualityManager" runat="server" />
<telririx:PhoenixSqlDataSource ID="sql_gvOver48HourOverdue" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3006_gvOver48" CancelSelectOnNullParameter="true">
  <SelectParameters><asp:ControlParameter Name="Month" ControlID="hf_Month" PropertyName="Value" /><asp:ControlParameter Name="SampleClass" ControlID="hf_SampleClass" PropertyName="Value" /><asp:ControlParameter Name="SampleType" ControlID="hf_SampleType" PropertyName="Value" /><asp:ControlParameter Name="AuditStage" ControlID="hf_AuditStage" PropertyName="Value" /><asp:ControlParameter Name="BusinessOrg" ControlID="hf_BusinessOrg" PropertyName="Value" /><asp:ControlParameter Name="TeamName" ControlID="hf_TeamName" PropertyName="Value" /><asp:ControlParameter Name="Platform" ControlID="hf_Platform" PropertyName="Value" /><asp:ControlParameter Name="QualityManager" ControlID="hf_QualityManager" PropertyName="Value" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_SendEmail" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3006_SendEmail">
  <SelectParameters><asp:Parameter Name="UniqueErrorNo" Type="Int32" /><asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" Type="Int32" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:GridView ID="gv_Over48HourOverdue" runat="server" AutoGenerateColumns="false" DataSourceID="sql_gvOver48HourOverdue" DataKeyNames="UniqueClaimNo,UniqueErrorNo" OnDataBound="gvOver48HourOverdue_OnDataBound" EmptyDataText="No errors open over 48 hours.">
  <Columns>
    <asp:TemplateField>
      <HeaderTemplate><asp:CheckBox ID="cb_SelectAll" runat="server" AutoPostBack="true" OnCheckedChanged="cb_SelectAll_OnCheckedChanged" /></HeaderTemplate>
      <ItemTemplate><asp:CheckBox ID="cb_EmailSelection" runat="server" /></ItemTemplate>
    </asp:TemplateField>
    <asp:TemplateField HeaderText="Claim ID"><ItemTemplate><asp:LinkButton ID="lbt_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>'></asp:LinkButton></ItemTemplate></asp:TemplateField>
    <asp:BoundField DataField="AuditorName" HeaderText="Auditor" />
    <asp:BoundField DataField="HoursOpen" HeaderText="Hours Open" />
    <asp:BoundField DataField="Comments" HeaderText="Error" />
    <asp:BoundField DataField="EmailsSent" HeaderText="Emails Sent" />
  </Columns>
</asp:GridView>
<asp:Button ID="bt_SendEmail" runat="server" Text="Send Email" OnClick="bt_SendEmail_OnClick" />
<asp:GridView ID="gv_Over48HourOverdue_Excel" runat="server" AutoGenerateColumns="false" DataSourceID="sql_gvOver48HourOverdue" Visible="false">
  <Columns>
    <asp:BoundField DataField="ClaimID" HeaderText="Claim ID" />
    <asp:BoundField DataField="AuditorName" HeaderText="Auditor" />
    <asp:BoundField DataField="HoursOpen" HeaderText="Hours Open" />
    <asp:BoundField DataField="Comments" HeaderText="Error" />
  </Columns>
</asp:GridView>
<asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red"></asp:Label></asp:Panel>
</form>
</body>
</html>
