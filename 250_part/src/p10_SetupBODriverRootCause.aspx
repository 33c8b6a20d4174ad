<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="P10_SetupBODriverRootCause.aspx.cs" Inherits="p10_SetupBODriverRootCause" %>
<html><head runat="server"><title>p10_SetupBODriverRootCause</title></head><body>
<form id="form1" runat="server">
<asp:Button ID="btn_Add" runat="server" Text="Add"></asp:Button>
<asp:Button ID="btn_Search" runat="server" OnClick="btn_Search_Click" Text="Search"></asp:Button>
<asp:CheckBox ID="cbx_Deleted" runat="server"></asp:CheckBox>
<asp:DropDownList ID="ddl_BusinessOwner" runat="server"></asp:DropDownList>
<asp:DropDownList ID="ddl_CauseLevel" runat="server" OnSelectedIndexChanged="ddl_CauseLevel_SelectedIndexChanged" AutoPostBack="true"></asp:DropDownList>
<asp:DetailsView ID="ddv_Primary" runat="server" OnDataBound="ddv_Primary_DataBound" AutoGenerateRows="false"></asp:DetailsView>
<asp:GridView ID="dgv_Primary" runat="server" OnDataBound="dgv_Primary_DataBound" AutoGenerateColumns="false"></asp:GridView>
<asp:HiddenField ID="hf_SamUserNo" runat="server"></asp:HiddenField>
<asp:Label ID="lbl_MenuTitle" runat="server"></asp:Label>
<telririx:PhoenixSqlDataSource ID="sql_Primary" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure"></telririx:PhoenixSqlDataSource>
<asp:TextBox ID="txt_Search" runat="server"></asp:TextBox>
</form></body></html>
