<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CoachingPlan.aspx.cs" Inherits="ojt_CoachingPlan" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="Sam3_Controls" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<asp:Label ID="lbl_MenuTitle" runat="server"></asp:Label>
<asp:Panel ID="pn_MenuTitle" runat="server"></asp:Panel>
<asp:Menu ID="MenuMain" runat="server" Orientation="Horizontal" OnMenuItemClick="MenuMain_MenuItemClick"><Items>
    <asp:MenuItem Text="0" Value="0"></asp:MenuItem>
</Items></asp:Menu>
<asp:Panel ID="One" runat="server"></asp:Panel>
<asp:DropDownList ID="ddl_OJT" runat="server"></asp:DropDownList>
<asp:DropDownList ID="ddl_Manager" runat="server"></asp:DropDownList>
<asp:DropDownList ID="ddl_Trainee" runat="server"></asp:DropDownList>
<asp:DropDownList ID="ddl_Platform" runat="server"></asp:DropDownList>
<asp:DropDownList ID="ddl_AuditStream" runat="server"></asp:DropDownList>
<asp:DropDownList ID="ddl_Recommendation" runat="server"></asp:DropDownList>
<asp:Button ID="btn_Go" runat="server" OnClick="btn_Go_Click"></asp:Button>
<asp:ImageButton ID="ibt_Excel" runat="server" OnClick="ibt_Excel_Click"></asp:ImageButton>
<asp:Label ID="lbl_ViewExcel" runat="server"></asp:Label>
<asp:Panel ID="pnl_001" runat="server"></asp:Panel>
<asp:GridView ID="dgv_Excel" runat="server" AutoGenerateColumns="true"></asp:GridView>
<asp:GridView ID="dgv_Primary" runat="server" DataKeyNames="Trainee,ClaimID,Manager,OjtTitle,SampleTitle" OnRowCommand="dgv_Primary_RowCommand" OnSelectedIndexChanged="dgv_Primary_SelectedIndexChanged" OnDataBound="dgv_Primary_DataBound" AutoGenerateColumns="true"></asp:GridView>
<telririx:PhoenixSqlDataSource ID="sql_Primary" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"></telririx:PhoenixSqlDataSource>
<asp:Label ID="Label1" runat="server"></asp:Label>
<asp:Label ID="lbl_OjtTitle" runat="server"></asp:Label>
<asp:Label ID="Label3" runat="server"></asp:Label>
<asp:Label ID="lbl_Trainee" runat="server"></asp:Label>
<asp:Label ID="Label5" runat="server"></asp:Label>
<asp:Label ID="lbl_Manager" runat="server"></asp:Label>
<asp:Label ID="Label7" runat="server"></asp:Label>
<asp:Label ID="lbl_ClaimID" runat="server"></asp:Label>
<asp:Label ID="Label9" runat="server"></asp:Label>
<asp:Label ID="lbl_Sample" runat="server"></asp:Label>
<asp:Table ID="tbl_1" runat="server"></asp:Table>
<asp:GridView ID="dgv_Detail" runat="server" AutoGenerateColumns="true"></asp:GridView>
<asp:Button ID="btn_Main" runat="server" OnClick="btn_Main_Click"></asp:Button>
<asp:MultiView ID="MultiViewMain" runat="server" ActiveViewIndex="0">
    <asp:View ID="View0_Main" runat="server"></asp:View>
    <asp:View ID="View1_Detail" runat="server"></asp:View>
</asp:MultiView>
</form>
</body>
</html>
