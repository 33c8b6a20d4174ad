<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p14_AssessmentSetup.aspx.cs" Inherits="p14_AssessmentSetup" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="Sam3_Controls" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<asp:HiddenField ID="hf_UserNo" runat="server"></asp:HiddenField>
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<asp:Label ID="lbl_MenuTitle" runat="server"></asp:Label>
<asp:Label ID="lbl_UserName" runat="server"></asp:Label>
<asp:Panel ID="pn_MenuTitle" runat="server"></asp:Panel>
<telririx:PhoenixSqlDataSource ID="sql_dvAssessmentForm1" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"><InsertParameters><asp:Parameter Name="PlatformNo" /></InsertParameters><UpdateParameters><asp:Parameter Name="Transaction" /><asp:Parameter Name="PlatformNo" /></UpdateParameters></telririx:PhoenixSqlDataSource>
<asp:RadioButtonList ID="rbt_SelectStatus" runat="server" OnSelectedIndexChanged="rbt_SelectStatus_SelectedIndexChanged" AutoPostBack="true"></asp:RadioButtonList>
<asp:ListBox ID="lb_Platform" runat="server"></asp:ListBox>
<asp:Label ID="lbl_PlatformList" runat="server"></asp:Label>
<asp:LinkButton ID="lb_AddNewAssessmentForm" runat="server" OnClick="lb_AddNewAssessmentForm_Click"></asp:LinkButton>
<telririx:PhoenixSqlDataSource ID="sql_dgv_AssessmentFormList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"><SelectParameters><asp:Parameter Name="PlatformNo" /></SelectParameters></telririx:PhoenixSqlDataSource>
<asp:GridView ID="dgv_AssessmentFormList" runat="server" OnSelectedIndexChanged="dgv_AssessmentFormList_SelectedIndexChanged" AutoGenerateColumns="true"></asp:GridView>
<telririx:PhoenixSqlDataSource ID="sql_dvAssessmentForm" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" OnInserted="sql_dvAssessmentForm_Inserted" OnUpdated="sql_dvAssessmentForm_Updated"></telririx:PhoenixSqlDataSource>
<asp:Label ID="lbl_AssessmentFormDetail" runat="server"></asp:Label>
<asp:DetailsView ID="dv_AssessmentFormDetail" runat="server"></asp:DetailsView>
<asp:Label ID="lbl_Questions" runat="server"></asp:Label>
<telririx:PhoenixSqlDataSource ID="sql_dgv_QuestionAssignment" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"></telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_gv_NotassignedQuestions" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" OnUpdated="sql_gv_NotassignedQuestions_Updated"></telririx:PhoenixSqlDataSource>
<asp:GridView ID="gv_Questions" runat="server" AutoGenerateColumns="true"></asp:GridView>
<asp:GridView ID="gv_NotassignedQuestions" runat="server" OnSelectedIndexChanged="gv_NotassignedQuestions_SelectedIndexChanged" AutoGenerateColumns="true"></asp:GridView>
<asp:Panel ID="pn_Questions" runat="server"></asp:Panel>
<asp:Panel ID="pn_AssessmentFormRight" runat="server"></asp:Panel>
<asp:Table ID="tbl_Category" runat="server"></asp:Table>
<asp:Button ID="btn_RefreshSamples" runat="server" OnClick="btn_RefreshSamples_Click"></asp:Button>
<asp:HiddenField ID="hf_PlatformList" runat="server"></asp:HiddenField>
<telririx:PhoenixSqlDataSource ID="sql_CheckAssessmentFormName" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"><SelectParameters><asp:Parameter Name="AssessmentFormName" /></SelectParameters></telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_clcbl_Platform" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"></telririx:PhoenixSqlDataSource>
<asp:Button ID="btn_Search" runat="server" OnClick="btn_Search_Click"></asp:Button>
<asp:DetailsView ID="dv_AssessmentForm" runat="server" OnDataBound="dv_AssessmentForm_DataBound"></asp:DetailsView>
</form>
</body>
</html>
