<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p14_Report_NotAudited.aspx.cs" Inherits="p14_Report_NotAudited" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="Sam3_Controls" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<asp:Label ID="lbl_MenuTitle" runat="server"></asp:Label>
<asp:Panel ID="pn_MenuTitle" runat="server"></asp:Panel>
<asp:ScriptManager ID="SM_Report" runat="server" />
<telririx:PhoenixSqlDataSource ID="sql_ddMonth" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"></telririx:PhoenixSqlDataSource>
<asp:CheckBox ID="cb_Active" runat="server" OnCheckedChanged="cb_Active_CheckedChanged" AutoPostBack="true"></asp:CheckBox>
<asp:ListBox ID="lb_SampleType" runat="server"></asp:ListBox>
<asp:Label ID="lbl_SampleTypeList" runat="server"></asp:Label>
<asp:DropDownList ID="dd_Month" runat="server"></asp:DropDownList>
<asp:ImageButton ID="ibt_Excel" runat="server" OnClick="ibtExcel_OnClick"></asp:ImageButton>
<asp:Label ID="lbl_ViewExcel" runat="server"></asp:Label>
<asp:Button ID="bt_Search" runat="server" OnClick="bt_Search_OnClick"></asp:Button>
<asp:UpdateProgress ID="Ups_Wait" runat="server"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<asp:Panel ID="pnl_NotAudited" runat="server"></asp:Panel>
<telririx:PhoenixSqlDataSource ID="sql_gv_Report_NotAudited" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"><SelectParameters><asp:Parameter Name="SampleList" /></SelectParameters></telririx:PhoenixSqlDataSource>
<asp:Label ID="test" runat="server"></asp:Label>
<asp:GridView ID="gv_Report_NotAudited" runat="server" AutoGenerateColumns="true"></asp:GridView>
<asp:UpdatePanel ID="Up_Report" runat="server"></asp:UpdatePanel>
<asp:Label ID="lbl_ErrorMessage" runat="server"></asp:Label>
<asp:Panel ID="pn_ErrorMessage" runat="server"></asp:Panel>
<asp:Button ID="btn_RefreshSamples" runat="server" OnClick="btn_RefreshSamples_Click"></asp:Button>
<asp:HiddenField ID="hf_SampleList" runat="server"></asp:HiddenField>
</form>
</body>
</html>
