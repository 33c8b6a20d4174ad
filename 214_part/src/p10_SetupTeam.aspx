<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="App_Web_p10_setupteam.aspx.cdcab7d2.cs" Inherits="p10_SetupTeam" %>
<html><head runat="server"><title>p10_SetupTeam</title></head><body>
<form id="form1" runat="server">
<asp:ScriptManager ID="sm_ServiceWorkOrder_Detail" runat="server" />
<asp:HiddenField ID="hf_SamUserNo" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_TeamNo" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_UserNo" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_UniqueNo" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_TeamClassificationNo" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_Deleted" runat="server"></asp:HiddenField>
<asp:Label ID="lbl_MenuTitle" runat="server"></asp:Label>
<asp:Panel ID="pn_MenuTitle" runat="server"></asp:Panel>
<asp:Menu ID="MenuMain" runat="server" Orientation="Horizontal" OnMenuItemClick="MenuMain_MenuItemClick"><Items><asp:MenuItem Text="0" Value="0" /><asp:MenuItem Text="1" Value="1" /><asp:MenuItem Text="2" Value="2" /></Items></asp:Menu>
<asp:Panel ID="One" runat="server"></asp:Panel>
<asp:DropDownList ID="ddl_TeamClassification" runat="server" OnSelectedIndexChanged="ddl_TeamClassification_SelectedIndexChanged" AutoPostBack="true"></asp:DropDownList>
<asp:DropDownList ID="ddl_BusinessOwner" runat="server" OnSelectedIndexChanged="ddl_BusinessOwner_SelectedIndexChanged" AutoPostBack="true"></asp:DropDownList>
<asp:Panel ID="pnl_BusinessOwner" runat="server"></asp:Panel>
<asp:Button ID="btn_AddNew" runat="server" OnClick="btn_AddNew_Click" Text="AddNew"></asp:Button>
<asp:RadioButtonList ID="rbt_CurrentStatus" runat="server" OnSelectedIndexChanged="rbt_CurrentStatus_SelectedIndexChanged" AutoPostBack="true"></asp:RadioButtonList>
<asp:CheckBox ID="cbx_Deleted" runat="server" OnCheckedChanged="cbx_Deleted_CheckedChanged" AutoPostBack="true"></asp:CheckBox>
<asp:Label ID="lbl_DeletedCount" runat="server"></asp:Label>
<asp:Table ID="tbl_Selection" runat="server"></asp:Table>
<asp:GridView ID="dgv_Primary" runat="server" OnRowCommand="dgv_Primary_RowCommand" OnDataBound="dgv_Primary_DataBound" AutoGenerateColumns="false"></asp:GridView>
<asp:DetailsView ID="ddv_Primary" runat="server" OnItemCommand="ddv_Primary_ItemCommand" OnDataBound="ddv_Primary_DataBound" AutoGenerateRows="false"></asp:DetailsView>
<asp:Panel ID="pnl_ddv_Primary" runat="server"></asp:Panel>
<asp:Table ID="tbl_Top" runat="server"></asp:Table>
<asp:Label ID="lbl_Team" runat="server"></asp:Label>
<asp:CheckBox ID="cbx_MemberDeleted" runat="server" OnCheckedChanged="cbx_MemberDeleted_CheckedChanged" AutoPostBack="true"></asp:CheckBox>
<asp:Label ID="lbl_MemberDeleted" runat="server"></asp:Label>
<asp:GridView ID="dgv_Secondary" runat="server" OnDataBound="dgv_Secondary_DataBound" OnRowDataBound="dgv_Secondary_RowDataBound" OnRowCommand="dgv_Secondary_RowCommand" AutoGenerateColumns="false"></asp:GridView>
<asp:DetailsView ID="ddv_Member" runat="server" OnItemCommand="ddv_Member_ItemCommand" OnDataBound="ddv_Member_DataBound" AutoGenerateRows="false"></asp:DetailsView>
<asp:Panel ID="pnl_Member" runat="server"></asp:Panel>
<asp:Panel ID="pnl_dgv_Secondary" runat="server"></asp:Panel>
<asp:DropDownList ID="ddl_RoleType" runat="server"></asp:DropDownList>
<asp:TextBox ID="txt_Member" runat="server"></asp:TextBox>
<asp:Button ID="btn_Member" runat="server" OnClick="btn_Member_Click" Text="Member"></asp:Button>
<asp:Label ID="lbl_MemberList" runat="server"></asp:Label>
<asp:Panel ID="pnl_btn_SearchMember" runat="server"></asp:Panel>
<asp:Label ID="lbl_Member" runat="server"></asp:Label>
<asp:GridView ID="dgv_Tertiary" runat="server" OnRowCommand="dgv_Tertiary_RowCommand" OnDataBound="dgv_Tertiary_DataBound" AutoGenerateColumns="false"></asp:GridView>
<asp:Label ID="lbl_DateEffective" runat="server"></asp:Label>
<asp:TextBox ID="txt_DateEffective" runat="server"></asp:TextBox>
<asp:ImageButton ID="ibt_DateEffective" runat="server"></asp:ImageButton>
<ajaxToolkit:CalendarExtender ID="cal_DateEffective" runat="server"></ajaxToolkit:CalendarExtender>
<asp:Button ID="btn_AddMember" runat="server" OnClick="btn_AddMember_Click" Text="AddMember"></asp:Button>
<asp:Panel ID="pnl_DateEffective" runat="server"></asp:Panel>
<asp:Table ID="tbl_DateEffective" runat="server"></asp:Table>
<asp:Table ID="tbl_Member" runat="server"></asp:Table>
<asp:Label ID="lbl_Team2" runat="server"></asp:Label>
<asp:GridView ID="dgv_Sample" runat="server" OnDataBound="dgv_Sample_DataBound" AutoGenerateColumns="false"></asp:GridView>
<asp:MultiView ID="MultiViewMain" runat="server" ActiveViewIndex="0"><asp:View ID="View0" runat="server"></asp:View><asp:View ID="view1" runat="server"></asp:View><asp:View ID="view2" runat="server"></asp:View></asp:MultiView>
<telririx:PhoenixSqlDataSource ID="sql_Primary" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure"></telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_PrimaryDV" runat="server" OnInserted="sql_PrimaryDV_Inserted" OnUpdated="sql_PrimaryDV_Updated" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure"></telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_Secondary" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure"></telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_Member" runat="server" OnUpdated="sql_Member_Updated" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure"></telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_Tertiary" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure"></telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_Sample" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure"></telririx:PhoenixSqlDataSource>
</form></body></html>
