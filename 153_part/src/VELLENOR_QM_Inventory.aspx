<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="vellenor_qm_inventory.aspx.cs" Inherits="VELLENOR_QM_Inventory" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="Sam3_Controls" %>
<!DOCTYPE html>
<html>
<head runat="server" id="Head1"><title>VELLENOR_QM_Inventory</title></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="SM_Report" runat="server" />
<asp:Label ID="lbl_MenuTitle" runat="server" />
<asp:Panel ID="pn_MenuTitle" runat="server" />
<asp:HiddenField ID="hf_AuditStageNo" runat="server" />
<asp:HiddenField ID="hf_ExcelName" runat="server" />
<asp:HiddenField ID="hf_SampleList" runat="server" />
<asp:CheckBox ID="cb_Active" runat="server" />
<asp:Label ID="lbl_SampleType" runat="server" />
<asp:ListBox ID="lb_SampleType" runat="server" />
<asp:Label ID="lbl_SampleTypeList" runat="server" />
<samctrl:CodeListDropDown ID="cldd_Platform" runat="server" CategoryValue="Platform" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" />
<asp:RadioButtonList ID="rbt_DateOption" runat="server" />
<asp:Label ID="lbl_StartDate" runat="server" />
<asp:ImageButton ID="ibt_StartDate" runat="server" />
<ajaxToolkit:CalendarExtender ID="cal_StartDate" runat="server" TargetControlID="txt_StartDate" />
<asp:TextBox ID="txt_StartDate" runat="server" />
<asp:Label ID="lbl_EndDate" runat="server" />
<asp:ImageButton ID="ibt_EndDate" runat="server" />
<ajaxToolkit:CalendarExtender ID="cal_EndDate" runat="server" TargetControlID="txt_EndDate" />
<asp:TextBox ID="txt_EndDate" runat="server" />
<asp:Button ID="btn_Search" runat="server" />
<asp:ImageButton ID="ibt_Excel" runat="server" />
<asp:Label ID="lbl_ViewExcel" runat="server" />
<asp:UpdateProgress ID="Ups_Wait" runat="server"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<asp:Panel ID="pn_subSearch" runat="server" />
<asp:GridView ID="gv_ReportInventory" runat="server" />
<asp:LinkButton ID="lbt_BackToSearch" runat="server" />
<asp:Label ID="lbl_ClaimListTitle" runat="server" />
<asp:GridView ID="gv_ClaimList" runat="server" />
<asp:MultiView ID="mvv_Report_Inventory" runat="server" ActiveViewIndex="0">
<asp:View ID="mvv_Report_Inventory_Main" runat="server">
</asp:View>
<asp:View ID="mvv_ClaimList" runat="server">
</asp:View>
</asp:MultiView>
<asp:Button ID="btn_RefreshSamples" runat="server" />
<asp:Label ID="lbl_ErrorMessage" runat="server" />
<asp:Panel ID="pn_ErrorMessage" runat="server" />
<telririx:PhoenixSqlDataSource ID="sql_gv_ReportInventory" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" />
<telririx:PhoenixSqlDataSource ID="sql_gv_ClaimList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" />
<telririx:PhoenixSqlDataSource ID="sql_GetAuditorNames" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" />
</form>
</body>
</html>
