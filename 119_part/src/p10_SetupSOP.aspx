<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p10_SetupSOP.aspx.cs" Inherits="p10_SetupSOP" %>
<html><head runat="server"><title>p10_SetupSOP</title></head><body>
<form id="form1" runat="server">
<asp:Button ID="btn_Add" runat="server" OnClick="btn_Add_Click" Text="Add"></asp:Button>
<asp:Button ID="btn_Search" runat="server" OnClick="btn_Search_Click" Text="Search"></asp:Button>
<asp:CheckBox ID="cbx_Deleted" runat="server" OnCheckedChanged="cbx_Deleted_CheckedChanged" AutoPostBack="true"></asp:CheckBox>
<asp:DetailsView ID="ddv_Primary" runat="server" OnItemCommand="ddv_Primary_ItemCommand" OnDataBound="ddv_Primary_DataBound" OnItemUpdated="ddv_Primary_ItemUpdated" AutoGenerateRows="false"></asp:DetailsView>
<asp:GridView ID="dgv_Primary" runat="server" OnSelectedIndexChanged="dgv_Primary_SelectedIndexChanged" OnDataBound="dgv_Primary_DataBound" AutoGenerateColumns="false"></asp:GridView>
<asp:HiddenField ID="hf_SOPNo" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_SamUserNo" runat="server"></asp:HiddenField>
<asp:Label ID="lbl_DeletedCount" runat="server"></asp:Label>
<asp:Label ID="lbl_MenuTitle" runat="server"></asp:Label>
<asp:Label ID="lbl_SOPName" runat="server"></asp:Label>
<asp:Panel ID="pnl_SOPName" runat="server"></asp:Panel>
<asp:Panel ID="pnl_Secondary" runat="server"></asp:Panel>
<asp:RadioButtonList ID="rbt_CurrentStatus" runat="server" OnSelectedIndexChanged="rbt_CurrentStatus_SelectedIndexChanged" AutoPostBack="true"></asp:RadioButtonList>
<asp:TextBox ID="txt_Search" runat="server"></asp:TextBox>
<telririx:PhoenixSqlDataSource ID="sql_PrimaryDV" runat="server" OnUpdated="sql_PrimaryDV_Updated" OnInserted="sql_PrimaryDV_Inserted" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure"></telririx:PhoenixSqlDataSource>
</form></body></html>
