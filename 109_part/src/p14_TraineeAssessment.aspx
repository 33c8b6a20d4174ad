<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p14_traineeassessment.aspx.cs" Inherits="p14_TraineeAssessment" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="Sam3_Controls" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<asp:HiddenField ID="hf_UserNo" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_UniqueAssessmentNo" runat="server"></asp:HiddenField>
<asp:Label ID="lbl_MenuTitle" runat="server"></asp:Label>
<asp:Label ID="lbl_UserName" runat="server"></asp:Label>
<asp:Panel ID="pn_MenuTitle" runat="server"></asp:Panel>
<telririx:PhoenixSqlDataSource ID="sql_mn_AuditScreen" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="p14_MenuTab" SelectCommandType="StoredProcedure"><SelectParameters><asp:Parameter Name="Screen" DefaultValue="TraineeAssessment" /></SelectParameters></telririx:PhoenixSqlDataSource>
<asp:Menu ID="mn_TraineeAssessment" runat="server" Orientation="Horizontal" OnMenuItemClick="mn_TraineeAssessment_MenuItemClick"><Items>
    <asp:MenuItem Text="0" Value="0"></asp:MenuItem>
</Items></asp:Menu>
<asp:Panel ID="pn_Menu" runat="server"></asp:Panel>
<asp:Panel ID="pn_Screen" runat="server"></asp:Panel>
<asp:DropDownList ID="ddl_UncompletedAssessmentClass" runat="server"></asp:DropDownList>
<asp:DropDownList ID="ddl_UncompletedAssessmentForm" runat="server"></asp:DropDownList>
<asp:TextBox ID="cv_ddl_UncompletedAssessmentForm_Target" runat="server"></asp:TextBox>
<asp:CompareValidator ID="cv_ddl_UncompletedAssessmentForm" runat="server" ControlToValidate="cv_ddl_UncompletedAssessmentForm_Target" EnableClientScript="false"></asp:CompareValidator>
<telririx:PhoenixSqlDataSource ID="sql_ddl_UncompletedAssessmentForm" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"></telririx:PhoenixSqlDataSource>
<asp:Button ID="btn_UncompletedGo" runat="server" OnClick="btn_UncompletedGo_Click"></asp:Button>
<asp:Panel ID="pn_SelectUncompletedAssessment" runat="server"></asp:Panel>
<asp:Label ID="Label1" runat="server"></asp:Label>
<asp:GridView ID="gv_UncompletedAssessment" runat="server" OnDataBound="gv_UncompletedAssessment_DataBound" AutoGenerateColumns="true"></asp:GridView>
<telririx:PhoenixButton ID="btn_Save" runat="server"></telririx:PhoenixButton>
<telririx:PhoenixButton ID="btn_Submit" runat="server"></telririx:PhoenixButton>
<asp:Panel ID="pn_Action" runat="server"></asp:Panel>
<telririx:PhoenixSqlDataSource ID="sql_GetUncompletedQuestions" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"></telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_GetUncompletedResponses" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"><UpdateParameters><asp:Parameter Name="UniqueAssessmentNo" /><asp:Parameter Name="QuestionNo" /><asp:Parameter Name="AnswerNo" /><asp:Parameter Name="Transaction" /></UpdateParameters></telririx:PhoenixSqlDataSource>
<asp:DropDownList ID="ddl_CompletedAssessmentClass" runat="server"></asp:DropDownList>
<asp:DropDownList ID="ddl_CompletedAssessmentForm" runat="server"></asp:DropDownList>
<asp:TextBox ID="cv_ddl_CompletedAssessmentForm_Target" runat="server"></asp:TextBox>
<asp:CompareValidator ID="cv_ddl_CompletedAssessmentForm" runat="server" ControlToValidate="cv_ddl_CompletedAssessmentForm_Target" EnableClientScript="false"></asp:CompareValidator>
<telririx:PhoenixSqlDataSource ID="sql_ddl_CompletedAssessmentForm" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"></telririx:PhoenixSqlDataSource>
<asp:Button ID="btn_CompletedGo" runat="server" OnClick="btn_CompletedGo_Click"></asp:Button>
<asp:Panel ID="pn_SelectCompletedAssessment" runat="server"></asp:Panel>
<asp:GridView ID="gv_CompletedAssessment" runat="server" OnDataBound="gv_CompletedAssessment_DataBound" OnRowDataBound="gv_CompletedAssessment_RowDataBound" AutoGenerateColumns="true"></asp:GridView>
<telririx:PhoenixSqlDataSource ID="sql_GetCompletedQuestions" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"></telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_GetCompletedResponses" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"></telririx:PhoenixSqlDataSource>
<asp:MultiView ID="mv_Assessment" runat="server" ActiveViewIndex="0">
    <asp:View ID="mvv_InProgress" runat="server"></asp:View>
    <asp:View ID="mvv_Completed" runat="server"></asp:View>
</asp:MultiView>
</form>
</body>
</html>
