<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p10_setuprouting.aspx.cs" Inherits="p10_SetupRouting" %>
<html><head runat="server"><title>p10_SetupRouting</title></head><body>
<form id="form1" runat="server">
<asp:Menu ID="MenuMain" runat="server" Orientation="Horizontal" OnMenuItemClick="MenuMain_MenuItemClick"><Items><asp:MenuItem Text="0" Value="0" /><asp:MenuItem Text="1" Value="1" /></Items></asp:Menu>
<asp:MultiView ID="MultiViewMain" runat="server" ActiveViewIndex="0"><asp:View ID="View0" runat="server"></asp:View><asp:View ID="View1" runat="server"></asp:View></asp:MultiView>
<asp:Button ID="btn_Add" runat="server" OnClick="btn_Add_Click" Text="Add"></asp:Button>
<asp:CheckBox ID="cbx_Deleted" runat="server" OnCheckedChanged="cbx_Deleted_CheckedChanged" AutoPostBack="true"></asp:CheckBox>
<asp:CheckBox ID="cbx_Deleted_RoutingGuide" runat="server" OnCheckedChanged="cbx_Deleted_RoutingGuide_CheckedChanged" AutoPostBack="true"></asp:CheckBox>
<asp:DropDownList ID="ddl_AuditType" runat="server" OnSelectedIndexChanged="ddl_AuditType_SelectedIndexChanged" AutoPostBack="true"></asp:DropDownList>
<asp:DropDownList ID="ddl_BusinessArea" runat="server" OnSelectedIndexChanged="ddl_BusinessArea_SelectedIndexChanged" AutoPostBack="true"></asp:DropDownList>
<asp:DropDownList ID="ddl_Routing" runat="server" OnSelectedIndexChanged="ddl_Routing_SelectedIndexChanged" AutoPostBack="true"></asp:DropDownList>
<asp:DetailsView ID="ddv_Primary" runat="server" OnItemCommand="ddv_Primary_ItemCommand" OnDataBound="ddv_Primary_DataBound" AutoGenerateRows="false"></asp:DetailsView>
<asp:DetailsView ID="ddv_Secondary" runat="server" OnItemCommand="ddv_Secondary_ItemCommand" OnDataBound="ddv_Secondary_DataBound" AutoGenerateRows="false"></asp:DetailsView>
<asp:GridView ID="dgv_Primary" runat="server" OnSelectedIndexChanged="dgv_Primary_SelectedIndexChanged" OnDataBound="dgv_Primary_DataBound" OnSorted="dgv_Primary_Sorted" AutoGenerateColumns="false"></asp:GridView>
<asp:GridView ID="dgv_Routing" runat="server" OnSelectedIndexChanged="dgv_Routing_SelectedIndexChanged" AutoGenerateColumns="false"></asp:GridView>
<asp:GridView ID="dgv_Secondary" runat="server" OnSelectedIndexChanged="dgv_Secondary_SelectedIndexChanged" OnDataBound="dgv_Secondary_DataBound" AutoGenerateColumns="false"></asp:GridView>
<asp:HiddenField ID="hf_AuditTypeNo" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_BusinessAreaNo" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_RoutingNo" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_SamUserNo" runat="server"></asp:HiddenField>
<asp:Label ID="lbl_DeletedCount" runat="server"></asp:Label>
<asp:Label ID="lbl_Deleted_RoutingGuide" runat="server"></asp:Label>
<asp:Label ID="lbl_MenuTitle" runat="server"></asp:Label>
<asp:Label ID="lbl_RoutingGuide" runat="server"></asp:Label>
<asp:Label ID="lbl_RoutingName" runat="server"></asp:Label>
<asp:Panel ID="pnl_ddv_Primary" runat="server"></asp:Panel>
<asp:Panel ID="pnl_ddv_Secondary" runat="server"></asp:Panel>
<asp:RadioButtonList ID="rbt_CurrentStatus" runat="server" OnSelectedIndexChanged="rbt_CurrentStatus_SelectedIndexChanged" AutoPostBack="true"></asp:RadioButtonList>
<asp:RadioButtonList ID="rbt_CurrentStatus_RoutingGuide" runat="server" OnSelectedIndexChanged="rbt_CurrentStatus_RoutingGuide_SelectedIndexChanged" AutoPostBack="true"></asp:RadioButtonList>
<telririx:PhoenixSqlDataSource ID="sql_PrimaryDV" runat="server" OnUpdated="sql_PrimaryDV_Updated" OnInserted="sql_PrimaryDV_Inserted" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure"></telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_SecondaryDV" runat="server" OnUpdated="sql_SecondaryDV_Updated" OnInserted="sql_SecondaryDV_Inserted" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure"></telririx:PhoenixSqlDataSource>
<asp:Button ID="btn_AddRoutingGuide" runat="server" OnClick="btn_AddRoutingGuide_Click" Text="AddRoutingGuide"></asp:Button>
</form></body></html>
