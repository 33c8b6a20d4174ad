<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p10_SetupSample.aspx.cs" Inherits="p10_SetupSample" %>
<%@ Register Src="p10_uc_History.ascx" TagPrefix="uc" TagName="p10_uc_History" %>
<html><head runat="server"><title>p10_SetupSample</title></head><body>
<form id="form1" runat="server">
<asp:ScriptManager ID="sm_ServiceWorkOrder_Detail" runat="server" />
<asp:HiddenField ID="hf_SamUserNo" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_SampleNo" runat="server"></asp:HiddenField>
<asp:Label ID="lbl_MenuTitle" runat="server"></asp:Label>
<asp:Panel ID="pn_MenuTitle" runat="server"></asp:Panel>
<asp:Menu ID="MenuMain" runat="server" Orientation="Horizontal" OnMenuItemClick="MenuMain_MenuItemClick"><Items><asp:MenuItem Text="0" Value="0" /><asp:MenuItem Text="1" Value="1" /></Items></asp:Menu>
<asp:Panel ID="One" runat="server"></asp:Panel>
<asp:DropDownList ID="ddl_BusinessArea" runat="server"></asp:DropDownList>
<asp:DropDownList ID="ddl_AuditType" runat="server"></asp:DropDownList>
<asp:Button ID="btn_Add" runat="server" OnClick="btn_Add_Click" Text="Add"></asp:Button>
<asp:RadioButtonList ID="rbt_CurrentStatus" runat="server" OnSelectedIndexChanged="rbt_CurrentStatus_SelectedIndexChanged" AutoPostBack="true"></asp:RadioButtonList>
<asp:CheckBox ID="cbx_Deleted" runat="server"></asp:CheckBox>
<asp:Label ID="lbl_DeletedCount" runat="server"></asp:Label>
<asp:Table ID="tbl_Selection" runat="server"></asp:Table>
<asp:GridView ID="dgv_Primary" runat="server" OnRowCommand="dgv_Primary_RowCommand" OnDataBound="dgv_Primary_DataBound" OnSorted="dgv_Primary_Sorted" AutoGenerateColumns="false"></asp:GridView>
<asp:Label ID="lbl_SampleName" runat="server"></asp:Label>
<asp:DetailsView ID="ddv_Primary" runat="server" OnItemCommand="ddv_Primary_ItemCommand" OnDataBound="ddv_Primary_DataBound" AutoGenerateRows="false"></asp:DetailsView>
<asp:Panel ID="pnl_StageChanges_Spacer" runat="server"></asp:Panel>
<asp:Label ID="lbl_StagedChanges" runat="server"></asp:Label>
<asp:GridView ID="dgv_StagedChanges" runat="server" OnDataBound="dgv_StagedChanges_DataBound" AutoGenerateColumns="false"></asp:GridView>
<asp:Button ID="btn_History" runat="server" OnClick="btn_History_Click" Text="History"></asp:Button>
<asp:Panel ID="pnl_Sample" runat="server"></asp:Panel>
<asp:Table ID="tbl_top" runat="server"></asp:Table>
<asp:Label ID="lbl_Sample" runat="server"></asp:Label>
<uc:p10_uc_History ID="uc_p10_History" runat="server" />
<asp:MultiView ID="MultiViewMain" runat="server" ActiveViewIndex="0"><asp:View ID="View0" runat="server"></asp:View><asp:View ID="View1" runat="server"></asp:View></asp:MultiView>
<telririx:PhoenixSqlDataSource ID="sql_Primary" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure"></telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_PrimaryDV" runat="server" OnInserted="sql_PrimaryDV_Inserted" OnUpdated="sql_PrimaryDV_Updated" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure"></telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_Secondary" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure"></telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_StagedChanges" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure"></telririx:PhoenixSqlDataSource>
</form></body></html>
