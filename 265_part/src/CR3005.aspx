<%@ Page Language="C#" AutoEventWireup="true" EnableEventValidation="false" CodeBehind="CR3005.aspx.cs" Inherits="CR3005" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server"><title>Hold Report</title><script type="text/javascript">function ShowClaimAuditInfo(no) { window.open('A1000a.aspx?UniqueClaimNo=' + no, 'A1000a', 'width=900,height=700,scrollbars=yes,resizable=yes'); }</script></head>
<body>
<form id="form1" runat="server">
<asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true"></asp:Label></asp:Panel>
<asp:ScriptManager ID="SM_Report" runat="server" />
<asp:UpdatePanel ID="Up_Report" runat="server"><ContentTemplate>
<asp:Panel ID="pn_SearchBox" runat="server">
<telririx:PhoenixSqlDataSource ID="sql_ddAuditorList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3_ddAuditor">
  <SelectParameters><asp:ControlParameter Name="SampleTypeNo" ControlID="cldd_SampleType" PropertyName="SelectedValue" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
Sample type <samctrl:CodeListDropDown ID="cldd_SampleType" runat="server" HeaderText="" CategoryValue="I_SampleType" DataTextField="LookupTitle" DataValueField="LookupCode" ShowAllSelectionEnabled="true" AutoPostBack="true" />
Platform <samctrl:CodeListDropDown ID="cldd_Platform" runat="server" HeaderText="" CategoryValue="I_Platform" DataTextField="LookupTitle" DataValueField="LookupCode" ShowAllSelectionEnabled="true" AutoPostBack="true" />
Supervisor <samctrl:DataDropDownList ID="ddl_Supervisor" runat="server" DataTable="smart.sam_Master_UserList" DataTextField="NTID" DataValueField="UserNo" ShowAllSelectionEnabled="true" AutoPostBack="true" />
Auditor <asp:DropDownList ID="dd_AuditorList" runat="server" DataSourceID="sql_ddAuditorList" DataTextField="AuditorName" DataValueField="UserNo" AutoPostBack="true" />
Stage <samctrl:CodeListDropDown ID="cldd_AuditStage" runat="server" HeaderText="" CategoryValue="I_AuditStage" DataTextField="LookupTitle" DataValueField="LookupCode" ShowAllSelectionEnabled="true" AutoPostBack="true" />
<asp:Label ID="lbl_ViewExcel" runat="server" Text="View Excel"></asp:Label> <asp:ImageButton ID="ibt_Excel" runat="server" AlternateText="View Excel" ImageUrl="Images/excel_icon.jpg" OnClick="ibtExcel_OnClick" />
<asp:UpdateProgress ID="Ups_Wait" runat="server"><ProgressTemplate>Loading...</ProgressTemplate></asp:UpdateProgress>
</asp:Panel>
<telririx:PhoenixSqlDataSource ID="sql_gvHoldList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3005_gvHoldList">
  <SelectParameters><asp:ControlParameter Name="SampleTypeNo" ControlID="cldd_SampleType" PropertyName="SelectedValue" /><asp:ControlParameter Name="PlatformNo" ControlID="cldd_Platform" PropertyName="SelectedValue" /><asp:ControlParameter Name="SupervisorNo" ControlID="ddl_Supervisor" PropertyName="SelectedValue" /><asp:ControlParameter Name="AuditorNo" ControlID="dd_AuditorList" PropertyName="SelectedValue" /><asp:ControlParameter Name="AuditStageNo" ControlID="cldd_AuditStage" PropertyName="SelectedValue" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:GridView ID="gv_HoldList" runat="server" AutoGenerateColumns="false" DataSourceID="sql_gvHoldList" DataKeyNames="UniqueClaimNo" OnDataBound="gvErrorRemovalReport_OnDataBound" EmptyDataText="No claims on hold.">
  <Columns>
    <asp:TemplateField HeaderText="Claim ID"><ItemTemplate><asp:LinkButton ID="lbt_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>'></asp:LinkButton></ItemTemplate></asp:TemplateField>
    <asp:BoundField DataField="AuditorName" HeaderText="Auditor" />
    <asp:BoundField DataField="ReportMonth" HeaderText="Month" />
    <asp:BoundField DataField="OnHoldComments" HeaderText="Hold Comments" />
  </Columns>
</asp:GridView>
</ContentTemplate></asp:UpdatePanel>
<asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red"></asp:Label></asp:Panel>
</form>
</body>
</html>
