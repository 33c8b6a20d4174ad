<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p10_SetupEvaluation.aspx.cs" Inherits="p10_SetupEvaluation" %>
<%@ Register Src="p10_uc_History.ascx" TagPrefix="uc" TagName="p10_uc_History" %>
<html><head runat="server"><title>p10_SetupEvaluation</title></head><body>
<form id="form1" runat="server">
<asp:ScriptManager ID="sm_ServiceWorkOrder_Detail" runat="server" />
<asp:HiddenField ID="hf_SamUserNo" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_EvaluationFormNo" runat="server"></asp:HiddenField>
<asp:Label ID="lbl_MenuTitle" runat="server"></asp:Label>
<asp:Panel ID="pn_MenuTitle" runat="server"></asp:Panel>
<asp:Menu ID="MenuMain" runat="server" Orientation="Horizontal" OnMenuItemClick="MenuMain_MenuItemClick"><Items><asp:MenuItem Text="0" Value="0" /><asp:MenuItem Text="1" Value="1" /><asp:MenuItem Text="2" Value="2" /></Items></asp:Menu>
<asp:Panel ID="One" runat="server"></asp:Panel>
<asp:Button ID="btn_Add" runat="server" OnClick="btn_Add_Click" Text="Add"></asp:Button>
<asp:RadioButtonList ID="rbt_CurrentStatus" runat="server" OnSelectedIndexChanged="rbt_CurrentStatus_SelectedIndexChanged" AutoPostBack="true"></asp:RadioButtonList>
<asp:CheckBox ID="cbx_Deleted" runat="server"></asp:CheckBox>
<asp:Label ID="lbl_DeletedCount" runat="server"></asp:Label>
<asp:Table ID="tbl_Selection" runat="server"></asp:Table>
<asp:GridView ID="dgv_Primary" runat="server" OnRowCommand="dgv_Primary_RowCommand" OnDataBound="dgv_Primary_DataBound" AutoGenerateColumns="false"></asp:GridView>
<asp:Label ID="lbl_EvaluationName" runat="server"></asp:Label>
<asp:DetailsView ID="ddv_Primary" runat="server" OnItemCommand="ddv_Primary_ItemCommand" OnDataBound="ddv_Primary_DataBound" AutoGenerateRows="false"></asp:DetailsView>
<asp:Button ID="btn_History" runat="server" OnClick="btn_History_Click" Text="History"></asp:Button>
<asp:Panel ID="pnl_Sample" runat="server"></asp:Panel>
<asp:Table ID="tbl_top" runat="server"></asp:Table>
<asp:Label ID="lbl_Evaluation_Title" runat="server"></asp:Label>
<asp:Button ID="btn_Add_Question" runat="server" OnClick="btn_Add_Question_Click" Text="Add_Question"></asp:Button>
<asp:Label ID="lbl_Questions" runat="server"></asp:Label>
<asp:GridView ID="dgv_Secondary" runat="server" OnDataBound="dgv_Secondary_DataBound" OnSelectedIndexChanged="dgv_Secondary_SelectedIndexChanged" AutoGenerateColumns="false"></asp:GridView>
<asp:Panel ID="pnl_Secondary" runat="server"></asp:Panel>
<asp:TextBox ID="txt_Search" runat="server"></asp:TextBox>
<asp:Button ID="btn_Search" runat="server" OnClick="btn_Search_Click" Text="Search"></asp:Button>
<asp:Button ID="btn_Cancel_Add_Question" runat="server" OnClick="btn_Cancel_Add_Question_Click" Text="Cancel_Add_Question"></asp:Button>
<asp:GridView ID="dgv_Tertiary" runat="server" OnDataBound="dgv_Tertiary_DataBound" OnRowCommand="dgv_Tertiary_RowCommand" AutoGenerateColumns="false"></asp:GridView>
<asp:Panel ID="pnl_Search" runat="server"></asp:Panel>
<asp:Label ID="Label1" runat="server"></asp:Label>
<asp:Panel ID="pnl_StageChanges_Spacer" runat="server"></asp:Panel>
<asp:Label ID="lbl_StagedChanges" runat="server"></asp:Label>
<asp:GridView ID="dgv_StagedChanges" runat="server" OnDataBound="dgv_StagedChanges_DataBound" AutoGenerateColumns="false"></asp:GridView>
<asp:Panel ID="pnl_StagedChanges" runat="server"></asp:Panel>
<asp:Label ID="txt_QuestionTitle" runat="server"></asp:Label>
<asp:Button ID="btn_Remove" runat="server" Text="Remove"></asp:Button>
<asp:DropDownList ID="ddl_SortOrder" runat="server"></asp:DropDownList>
<asp:Button ID="btn_SortOrder" runat="server" OnClick="btn_SortOrder_Click" Text="SortOrder"></asp:Button>
<asp:Panel ID="pnl_SortOrder" runat="server"></asp:Panel>
<asp:Table ID="tbl_Update" runat="server"></asp:Table>
<asp:Panel ID="pnl_Remove" runat="server"></asp:Panel>
<asp:Table ID="tbl_Question" runat="server"></asp:Table>
<asp:Label ID="lbl_Evaluation" runat="server"></asp:Label>
<uc:p10_uc_History ID="uc_p10_History" runat="server" />
<asp:MultiView ID="MultiViewMain" runat="server" ActiveViewIndex="0"><asp:View ID="View0" runat="server"></asp:View><asp:View ID="View1" runat="server"></asp:View><asp:View ID="View2" runat="server"></asp:View></asp:MultiView>
<telririx:PhoenixSqlDataSource ID="sql_Primary" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure"></telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_PrimaryDV" runat="server" OnInserted="sql_PrimaryDV_Inserted" OnUpdated="sql_PrimaryDV_Updated" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure"></telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_Secondary" runat="server" OnSelected="sql_Secondary_Selected" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure"></telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_Tertiary" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure"></telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_StagedChanges" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure"></telririx:PhoenixSqlDataSource>
</form></body></html>
