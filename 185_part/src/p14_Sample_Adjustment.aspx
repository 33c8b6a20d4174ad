<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p14_sample_adjustment.aspx.cs" Inherits="p14_Sample_Adjustment" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="Sam3_Controls" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<asp:HiddenField ID="hf_SampleList" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_UserNo" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_TabIndex" runat="server"></asp:HiddenField>
<asp:Label ID="lbl_MenuTitle" runat="server"></asp:Label>
<asp:Panel ID="pn_MenuTitle" runat="server"></asp:Panel>
<asp:ScriptManager ID="sm_SampleAdjustment" runat="server" />
<asp:Menu ID="mn_SampleAdjustment" runat="server" Orientation="Horizontal" OnMenuItemClick="mn_SampleAdjustment_OnMenuItemClick"><Items>
    <asp:MenuItem Text="0" Value="0"></asp:MenuItem>
</Items></asp:Menu>
<asp:CheckBox ID="cb_Active" runat="server" OnCheckedChanged="cb_Active_CheckedChanged" AutoPostBack="true"></asp:CheckBox>
<asp:Label ID="lbl_SampleType" runat="server"></asp:Label>
<asp:ListBox ID="lb_SampleType" runat="server"></asp:ListBox>
<asp:Label ID="lbl_SampleTypeList" runat="server"></asp:Label>
<asp:Label ID="lbl_StartDate" runat="server"></asp:Label>
<asp:ImageButton ID="ibt_StartDate" runat="server"></asp:ImageButton>
<ajaxToolkit:CalendarExtender ID="cal_StartDate" runat="server" TargetControlID="txt_StartDate" />
<asp:TextBox ID="txt_StartDate" runat="server"></asp:TextBox>
<asp:Label ID="lbl_EndDate" runat="server"></asp:Label>
<asp:ImageButton ID="ibt_EndDate" runat="server"></asp:ImageButton>
<ajaxToolkit:CalendarExtender ID="cal_EndDate" runat="server" TargetControlID="txt_EndDate" />
<asp:TextBox ID="txt_EndDate" runat="server"></asp:TextBox>
<asp:Button ID="btn_Search" runat="server" OnClick="btn_Search_Click"></asp:Button>
<asp:UpdateProgress ID="Ups_Wait" runat="server"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<asp:Panel ID="pn_subSearch" runat="server"></asp:Panel>
<telririx:PhoenixSqlDataSource ID="sql_gv_Report_Inventory" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"></telririx:PhoenixSqlDataSource>
<asp:Label ID="Label1" runat="server"></asp:Label>
<asp:GridView ID="gv_Report_Inventory" runat="server" DataKeyNames="ProcessedDate" OnRowCommand="gv_Report_Inventory_RowCommand" AutoGenerateColumns="true"></asp:GridView>
<telririx:PhoenixSqlDataSource ID="sql_History" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"></telririx:PhoenixSqlDataSource>
<asp:GridView ID="gv_History" runat="server" AutoGenerateColumns="true"></asp:GridView>
<asp:MultiView ID="mv_SampleAdjustment" runat="server" ActiveViewIndex="0">
    <asp:View ID="mvv_Inventory" runat="server"></asp:View>
    <asp:View ID="mvv_History" runat="server"></asp:View>
</asp:MultiView>
<asp:Button ID="btn_RefreshSamples" runat="server" OnClick="btn_RefreshSamples_Click"></asp:Button>
<asp:Label ID="lbl_ErrorMessage" runat="server"></asp:Label>
<asp:Panel ID="pn_ErrorMessage" runat="server"></asp:Panel>
</form>
</body>
</html>
