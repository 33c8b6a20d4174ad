<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p10__setupcodelist.aspx.cs" Inherits="p10_SetupCodeList" %>
<html><head runat="server"><title>p10_SetupCodeList</title></head><body>
<form id="form1" runat="server">
<asp:HiddenField ID="hf_LookupCategory" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_LookupCategoryNo" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_SystemCode" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_SamUserNo" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_InsertOption" runat="server"></asp:HiddenField>
<asp:Label ID="lbl_MenuTitle" runat="server"></asp:Label>
<asp:DropDownList ID="ddl_LookupCategory" runat="server" OnSelectedIndexChanged="ddl_LookupCategory_SelectedIndexChanged" AutoPostBack="true"></asp:DropDownList>
<asp:Button ID="btn_Add_Title" runat="server" OnClick="btn_Add_Title_Click" Text="Add_Title"></asp:Button>
<asp:Button ID="btn_Add_Category" runat="server" OnClick="btn_Add_Category_Click" Text="Add_Category"></asp:Button>
<asp:RadioButtonList ID="rbt_CurrentStatus" runat="server" OnSelectedIndexChanged="rbt_CurrentStatus_SelectedIndexChanged" AutoPostBack="true"></asp:RadioButtonList>
<asp:CheckBox ID="cbx_Deleted" runat="server" OnCheckedChanged="cbx_Deleted_CheckedChanged" AutoPostBack="true"></asp:CheckBox>
<asp:Label ID="lbl_DeletedCount" runat="server"></asp:Label>
<asp:CheckBox ID="cbx_SystemCode" runat="server" OnCheckedChanged="cbx_SystemCode_CheckedChanged" AutoPostBack="true"></asp:CheckBox>
<asp:Table ID="Table1" runat="server"></asp:Table>
<asp:GridView ID="dgv_Primary" runat="server" OnSelectedIndexChanged="dgv_Primary_SelectedIndexChanged" OnDataBound="dgv_Primary_DataBound" AutoGenerateColumns="false"></asp:GridView>
<asp:DetailsView ID="ddv_Primary" runat="server" OnItemCommand="ddv_Primary_ItemCommand" OnDataBound="ddv_Primary_DataBound" AutoGenerateRows="false"></asp:DetailsView>
<asp:Table ID="tbl_Selection" runat="server"></asp:Table>
<telririx:PhoenixSqlDataSource ID="sql_Primary" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure"></telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_PrimaryDV" runat="server" OnUpdated="sql_PrimaryDV_Updated" OnInserted="sql_PrimaryDV_Inserted" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure"></telririx:PhoenixSqlDataSource>
</form></body></html>
