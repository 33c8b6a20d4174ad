<%@ Page Language="C#" AutoEventWireup="true" EnableEventValidation="false" CodeBehind="cr5001.aspx.cs" Inherits="CR5001" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server"><title>Scheduled Job Status</title><script type="text/javascript">function ShowClaimAuditInfo(no) { }</script></head>
<body>
<form id="form1" runat="server">
<asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true"></asp:Label></asp:Panel>
<asp:Panel ID="pn_Search" runat="server">
Job group <samctrl:CodeListDropDown ID="cldd_ScheduleJobGroup" runat="server" HeaderText="" CategoryValue="I_ScheduleJobGroup" DataTextField="LookupTitle" DataValueField="LookupCode" ShowAllSelectionEnabled="true" AutoPostBack="true" OnSelectedIndexChanged="dd_OnSelectedIndexChanged" />
<telririx:PhoenixSqlDataSource ID="sql_dd_SSISNo" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR5001_ddSSISNo">
  <SelectParameters><asp:ControlParameter Name="JobGroupNo" ControlID="cldd_ScheduleJobGroup" PropertyName="SelectedValue" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
Job <asp:DropDownList ID="dd_SSISNo" runat="server" DataSourceID="sql_dd_SSISNo" DataTextField="JobName" DataValueField="SSISNo" AutoPostBack="true" OnSelectedIndexChanged="dd_OnSelectedIndexChanged" />
</asp:Panel>
<asp:Panel ID="pn_gvSSISJobStatus" runat="server">
<telririx:PhoenixSqlDataSource ID="sql_gvSSISJobStatus" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR5001_gvSSISJobStatus">
  <SelectParameters><asp:ControlParameter Name="JobGroupNo" ControlID="cldd_ScheduleJobGroup" PropertyName="SelectedValue" /><asp:ControlParameter Name="SSISNo" ControlID="dd_SSISNo" PropertyName="SelectedValue" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:GridView ID="gv_SSISJobStatus" runat="server" AutoGenerateColumns="false" DataSourceID="sql_gvSSISJobStatus" DataKeyNames="SSISNo" OnDataBound="gvSSISJobStatus_OnDataBound" OnSelectedIndexChanged="gvSSISJobStatus_OnSelectedIndexChanged" EmptyDataText="No jobs.">
  <Columns>
    <asp:BoundField DataField="JobName" HeaderText="Job" />
    <asp:BoundField DataField="LastRun" HeaderText="Last Run" DataFormatString="{0:MM/dd/yyyy HH:mm}" />
    <asp:BoundField DataField="JobStatus" HeaderText="Status" />
    <asp:TemplateField HeaderText="Files"><ItemTemplate><asp:LinkButton ID="lbt_FileImportStatus" runat="server" CommandName="Select" Text='<%# Eval("FileCount") %>'></asp:LinkButton></ItemTemplate></asp:TemplateField>
  </Columns>
</asp:GridView>
</asp:Panel>
<asp:Panel ID="pn_gvFileImportStatus" runat="server" Visible="false">
<asp:Label ID="lb_FileImportStatusTitle" runat="server" Text="File Import Status"></asp:Label>
<asp:Button ID="bt_CloseFileImportStatus" runat="server" Text="Close" CommandName="Close" OnCommand="bt_OnCommand" />
<telririx:PhoenixSqlDataSource ID="sql_gvFileImportStatus" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR5001_gvFileImportStatus">
  <SelectParameters><asp:ControlParameter Name="SSISNo" ControlID="gv_SSISJobStatus" PropertyName="SelectedValue" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:GridView ID="gv_FileImportStatus" runat="server" AutoGenerateColumns="false" DataSourceID="sql_gvFileImportStatus">
  <Columns>
    <asp:BoundField DataField="FileName" HeaderText="File" />
    <asp:BoundField DataField="RowsLoaded" HeaderText="Rows" />
    <asp:BoundField DataField="ImportStatus" HeaderText="Status" />
  </Columns>
</asp:GridView>
</asp:Panel>
<asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red"></asp:Label></asp:Panel>
</form>
</body>
</html>
