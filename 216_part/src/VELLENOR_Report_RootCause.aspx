<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="VELLENOR_Report_RootCause.aspx.cs" Inherits="VELLENOR_Report_RootCause" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="Sam3_Controls" %>
<!DOCTYPE html>
<html>
<head runat="server" id="Head1"><title>VELLENOR_Report_RootCause</title></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="SM_Report" runat="server" />
<asp:Label ID="lbl_MenuTitle" runat="server" />
<asp:Panel ID="pn_MenuTitle" runat="server" />
<samctrl:CodeListDropDown ID="cldd_SampleType" runat="server" CategoryValue="SampleType" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" />
<samctrl:CodeListDropDown ID="cldd_Platform" runat="server" CategoryValue="Platform" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" />
<asp:DropDownList ID="dd_SampleTitle" runat="server" />
<samctrl:CodeListDropDown ID="cldd_ErrorFlag" runat="server" CategoryValue="M1_ErrorFlag" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" />
<asp:CheckBox ID="cb_Internal" runat="server" />
<asp:Label ID="lbl_Internal" runat="server" />
<asp:UpdateProgress ID="Ups_Wait" runat="server"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<samctrl:CodeListDropDown ID="cldd_BusinessOrg" runat="server" CategoryValue="M1_BusinessOrg" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" />
<telririx:PhoenixSqlDataSource ID="sql_TeamSearch" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" />
<asp:DropDownList ID="dd_TeamName" runat="server" />
<samctrl:CodeListDropDown ID="cldd_ErrorType" runat="server" CategoryValue="M1_ErrorType" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" />
<samctrl:CodeListDropDown ID="cldd_ClaimType" runat="server" CategoryValue="M1_ClaimType" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" />
<asp:Label ID="lbl_StartDate" runat="server" />
<asp:ImageButton ID="ibt_StartDate" runat="server" />
<ajaxToolkit:CalendarExtender ID="cal_StartDate" runat="server" TargetControlID="txt_StartDate" />
<asp:TextBox ID="txt_StartDate" runat="server" />
<asp:Label ID="Label2" runat="server" />
<asp:ImageButton ID="ibt_EndDate" runat="server" />
<ajaxToolkit:CalendarExtender ID="cal_EndDate" runat="server" TargetControlID="txt_EndDate" />
<asp:TextBox ID="txt_EndDate" runat="server" />
<asp:CheckBox ID="cb_Outlier" runat="server" />
<asp:Label ID="lbl_Outlier" runat="server" />
<asp:CheckBox ID="cb_NonOutlier" runat="server" />
<asp:Label ID="lbl_NonOutlier" runat="server" />
<asp:Button ID="bt_Search" runat="server" />
<asp:ImageButton ID="ibt_Excel" runat="server" />
<asp:Label ID="lbl_ViewInExcel" runat="server" />
<asp:ImageButton ID="ibt_ExcelDetails" runat="server" />
<asp:Label ID="lbl_ViewInExcelDetails" runat="server" />
<asp:Label ID="lbl_Title" runat="server" />
<asp:Panel ID="pn_Search" runat="server" />
<asp:Menu ID="Mn_ReportType" runat="server" />
<asp:Panel ID="pn_Menu" runat="server" />
<asp:Label ID="lbl_ClaimCount_ErrorTrending" runat="server" />
<asp:GridView ID="gv_ErrorTrending" runat="server" />
<asp:Label ID="lbl_ClaimCount_ErrorTrendingComments" runat="server" />
<asp:GridView ID="gv_ErrorTrendingComments" runat="server" />
<asp:Label ID="lbl_ClaimCount_ErrorSOP" runat="server" />
<asp:GridView ID="gv_ErrorTrendingSOP" runat="server" />
<asp:GridView ID="gv_ErrorTrendingDetail" runat="server" />
<asp:MultiView ID="mv_Report" runat="server" ActiveViewIndex="0">
<asp:View ID="mvv_250KTrending" runat="server">
</asp:View>
<asp:View ID="mvv_250KComments" runat="server">
</asp:View>
<asp:View ID="mvv_250KSOP" runat="server">
</asp:View>
<asp:View ID="mvv_250KTrendExtract" runat="server">
</asp:View>
</asp:MultiView>
<asp:Panel ID="pn_ErrorTrending250K" runat="server" />
<asp:Label ID="lbl_ErrorMessage" runat="server" />
<asp:Panel ID="pn_ErrorMessage" runat="server" />
<telririx:PhoenixSqlDataSource ID="sql_ddMonth" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" />
<telririx:PhoenixSqlDataSource ID="sql_ddSampleTitle" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" />
<telririx:PhoenixSqlDataSource ID="sql_gvErrorTrending" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" />
<telririx:PhoenixSqlDataSource ID="sql_gvErrorTrending_Comments" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" />
<telririx:PhoenixSqlDataSource ID="sql_gvErrorTrending_SOP" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" />
</form>
</body>
</html>
