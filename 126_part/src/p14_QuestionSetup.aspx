<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p14_questionsetup.aspx.cs" Inherits="p14_QuestionSetup" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="Sam3_Controls" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<asp:DetailsView ID="dv_QuestionDetail" runat="server" OnDataBound="dv_QuestionDetail_DataBound"></asp:DetailsView>
<asp:MultiView ID="MultiViewMain" runat="server" ActiveViewIndex="0">
    <asp:View ID="MultiViewMain_v0" runat="server"></asp:View>
    <asp:View ID="MultiViewMain_v1" runat="server"></asp:View>
</asp:MultiView>
<asp:Menu ID="MenuMain" runat="server" Orientation="Horizontal" OnMenuItemClick="MenuMain_MenuItemClick"><Items>
    <asp:MenuItem Text="0" Value="0"></asp:MenuItem>
    <asp:MenuItem Text="1" Value="1"></asp:MenuItem>
</Items></asp:Menu>
<asp:Panel ID="pnl_Secondary" runat="server"></asp:Panel>
<asp:GridView ID="dgv_QuestionList" runat="server" OnSelectedIndexChanged="dgv_QuestionList_SelectedIndexChanged" AutoGenerateColumns="true"></asp:GridView>
<asp:LinkButton ID="lb_AddNewQuestion" runat="server" OnClick="lb_AddNewQuestion_Click"></asp:LinkButton>
<asp:Button ID="btn_History" runat="server" OnClick="btn_History_Click"></asp:Button>
<asp:GridView ID="dgv_AssessmentFormList" runat="server" OnDataBound="dgv_AssessmentFormList_DataBound" AutoGenerateColumns="true"></asp:GridView>
<asp:Label ID="lbl_Secondary" runat="server"></asp:Label>
<asp:Label ID="lbl_MenuTitle" runat="server"></asp:Label>
<telririx:PhoenixSqlDataSource ID="sql_CheckQuestionName" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"><SelectParameters><asp:Parameter Name="QuestionName" /></SelectParameters></telririx:PhoenixSqlDataSource>
<asp:Label ID="lbl_UserName" runat="server"></asp:Label>
<asp:HiddenField ID="hf_UserNo" runat="server"></asp:HiddenField>
<asp:Button ID="btn_Search" runat="server" OnClick="btn_Search_Click"></asp:Button>
<telririx:PhoenixSqlDataSource ID="sql_dvQuestion" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" OnInserted="sql_dvQuestion_Inserted"></telririx:PhoenixSqlDataSource>
<asp:GridView ID="dgv_History" runat="server" OnDataBound="dgv_History_DataBound" AutoGenerateColumns="true"></asp:GridView>
<asp:RadioButtonList ID="rbt_SelectStatus" runat="server" OnSelectedIndexChanged="rbt_SelectStatus_SelectedIndexChanged" AutoPostBack="true"></asp:RadioButtonList>
</form>
</body>
</html>
