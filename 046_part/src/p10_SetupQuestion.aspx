<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p10_SetupQuestion.aspx.cs" Inherits="p10_SetupQuestion" %>
<%@ Register Src="p10_uc_History.ascx" TagPrefix="uc" TagName="p10_uc_History" %>
<html><head runat="server"><title>p10_SetupQuestion</title></head><body>
<form id="form1" runat="server">
<asp:Menu ID="MenuMain" runat="server" Orientation="Horizontal" OnMenuItemClick="MenuMain_MenuItemClick"><Items><asp:MenuItem Text="0" Value="0" /><asp:MenuItem Text="1" Value="1" /></Items></asp:Menu>
<asp:MultiView ID="MultiViewMain" runat="server" ActiveViewIndex="0"><asp:View ID="View0" runat="server"></asp:View><asp:View ID="View1" runat="server"></asp:View></asp:MultiView>
<asp:Button ID="btn_Add" runat="server" OnClick="btn_Add_Click" Text="Add"></asp:Button>
<asp:Button ID="btn_History" runat="server" OnClick="btn_History_Click" Text="History"></asp:Button>
<asp:Button ID="btn_Search" runat="server" OnClick="btn_Search_Click" Text="Search"></asp:Button>
<asp:CheckBox ID="cbx_Deleted" runat="server" OnCheckedChanged="cbx_Deleted_CheckedChanged" AutoPostBack="true"></asp:CheckBox>
<asp:DetailsView ID="ddv_Primary" runat="server" OnItemCommand="ddv_Primary_ItemCommand" OnDataBound="ddv_Primary_DataBound" AutoGenerateRows="false"></asp:DetailsView>
<asp:GridView ID="dgv_Primary" runat="server" OnDataBound="dgv_Primary_DataBound" OnSelectedIndexChanged="dgv_Primary_SelectedIndexChanged" OnSorted="dgv_Primary_Sorted" AutoGenerateColumns="false"></asp:GridView>
<asp:GridView ID="dgv_Secondary" runat="server" OnDataBound="dgv_Secondary_DataBound" AutoGenerateColumns="false"></asp:GridView>
<asp:GridView ID="dgv_StagedChanges" runat="server" OnDataBound="dgv_StagedChanges_DataBound" AutoGenerateColumns="false"></asp:GridView>
<asp:HiddenField ID="hf_QuestionNo" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_SamUserNo" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_Search" runat="server"></asp:HiddenField>
<asp:Label ID="lbl_DeletedCount" runat="server"></asp:Label>
<asp:Label ID="lbl_MenuTitle" runat="server"></asp:Label>
<asp:Label ID="lbl_Question" runat="server"></asp:Label>
<asp:Label ID="lbl_Secondary" runat="server"></asp:Label>
<asp:Label ID="lbl_StagedChanges" runat="server"></asp:Label>
<asp:Label ID="lbl_UpdateMessage" runat="server"></asp:Label>
<asp:Panel ID="pnl_Secondary" runat="server"></asp:Panel>
<asp:Panel ID="pnl_StageChanges_Spacer" runat="server"></asp:Panel>
<asp:RadioButtonList ID="rbt_CurrentStatus" runat="server" OnSelectedIndexChanged="rbt_CurrentStatus_SelectedIndexChanged" AutoPostBack="true"></asp:RadioButtonList>
<telririx:PhoenixSqlDataSource ID="sql_PrimaryDV" runat="server" OnUpdated="sql_PrimaryDV_Updated" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure"></telririx:PhoenixSqlDataSource>
<asp:TextBox ID="txt_Search" runat="server"></asp:TextBox>
<uc:p10_uc_History ID="uc_p10_History" runat="server" />
</form></body></html>
