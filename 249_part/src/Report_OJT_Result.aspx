<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Report_OJT_Result.aspx.cs" Inherits="Report_OJT_Result" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="Sam3_Controls" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<asp:Label ID="lbl_MenuTitle" runat="server"></asp:Label>
<asp:Panel ID="pn_MenuTitle" runat="server"></asp:Panel>
<asp:ScriptManager ID="SM_Report" runat="server" />
<telririx:PhoenixSqlDataSource ID="sql_ddl_Trainee" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"></telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_ddl_QM" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"></telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_ddl_Platform" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"></telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_ddl_AuditStream" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"></telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_ddl_AuditScope" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"></telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_ddl_Title" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"></telririx:PhoenixSqlDataSource>
<asp:DropDownList ID="ddl_Trainee" runat="server"></asp:DropDownList>
<asp:DropDownList ID="ddl_QM" runat="server"></asp:DropDownList>
<asp:DropDownList ID="ddl_Platform" runat="server"></asp:DropDownList>
<asp:DropDownList ID="ddl_AuditStream" runat="server"></asp:DropDownList>
<asp:DropDownList ID="ddl_AuditScope" runat="server"></asp:DropDownList>
<asp:DropDownList ID="ddl_OJTTitle" runat="server"></asp:DropDownList>
<asp:Button ID="btn_Go" runat="server" OnClick="btn_Go_Click"></asp:Button>
<asp:ImageButton ID="ibt_Excel" runat="server" OnClick="ibt_Excel_Click"></asp:ImageButton>
<asp:Label ID="lbl_ViewExcel" runat="server"></asp:Label>
<asp:Panel ID="pnl_001" runat="server"></asp:Panel>
<telririx:PhoenixSqlDataSource ID="sql_Primary" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"><SelectParameters><asp:Parameter Name="Option" /></SelectParameters></telririx:PhoenixSqlDataSource>
<asp:GridView ID="dgv_Primary" runat="server" DataKeyNames="QAManagerNo,PlatformNo,AuditStreamNo,SampleTypeNo,OJTNo" OnRowCommand="dgv_Primary_RowCommand" AutoGenerateColumns="true"></asp:GridView>
<asp:Label ID="lbl_AuditList" runat="server"></asp:Label>
<asp:ImageButton ID="ImageButton2" runat="server" OnClick="ImageButton2_Click"></asp:ImageButton>
<asp:Label ID="Label2" runat="server"></asp:Label>
<telririx:PhoenixSqlDataSource ID="sql_Secondary" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"><SelectParameters><asp:Parameter Name="Command" /><asp:Parameter Name="ManagerNo" /><asp:Parameter Name="PlatformNo" /><asp:Parameter Name="AuditStreamNo" /><asp:Parameter Name="AuditScopeNo" /><asp:Parameter Name="OJTNo" /></SelectParameters></telririx:PhoenixSqlDataSource>
<asp:GridView ID="gv_AuditList" runat="server" OnDataBound="gv_AuditList_DataBound" AutoGenerateColumns="true"></asp:GridView>
<asp:Panel ID="pn_AuditList" runat="server"></asp:Panel>
<asp:UpdatePanel ID="Up_Report" runat="server"></asp:UpdatePanel>
<asp:Label ID="lbl_ErrorMessage" runat="server"></asp:Label>
<asp:Panel ID="pn_ErrorMessage" runat="server"></asp:Panel>
</form>
</body>
</html>
