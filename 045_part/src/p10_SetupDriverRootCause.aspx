<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p10_setupdriverrootcause.aspx.cs" Inherits="p10_SetupDriverRootCause" %>
<html><head runat="server"><title>p10_SetupDriverRootCause</title></head><body>
<form id="form1" runat="server">
<asp:Button ID="btn_Add" runat="server" Text="Add"></asp:Button>
<asp:Button ID="btn_Search" runat="server" OnClick="btn_Search_Click" Text="Search"></asp:Button>
<asp:DropDownList ID="ddl_Indicator" runat="server" OnSelectedIndexChanged="ddl_Indicator_SelectedIndexChanged" AutoPostBack="true"></asp:DropDownList>
<asp:DetailsView ID="ddv_Primary" runat="server" OnDataBound="ddv_Primary_DataBound" AutoGenerateRows="false"></asp:DetailsView>
<asp:GridView ID="dgv_Primary" runat="server" OnDataBound="dgv_Primary_DataBound" AutoGenerateColumns="false"></asp:GridView>
<asp:HiddenField ID="hf_SamUserNo" runat="server"></asp:HiddenField>
<asp:Label ID="lbl_MenuTitle" runat="server"></asp:Label>
<asp:RadioButtonList ID="rbt_CurrentStatus" runat="server"></asp:RadioButtonList>
<telririx:PhoenixSqlDataSource ID="sql_Primary" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure"></telririx:PhoenixSqlDataSource>
<asp:TextBox ID="txt_Search" runat="server"></asp:TextBox>
</form></body></html>
