<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TrendsByCM.aspx.cs" Inherits="Report_TrendsByCM" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="Sam3_Controls" %>
<!DOCTYPE html>
<html>
<head runat="server" id="Head1"><title>Report_TrendsByCM</title></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="SM_Report" runat="server" />
<asp:Label ID="lbl_MenuTitle" runat="server" />
<asp:Panel ID="pn_MenuTitle" runat="server" />
<telririx:PhoenixSqlDataSource ID="sql_ddMonth" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" />
<telririx:PhoenixSqlDataSource ID="sql_dd_Processor" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" />
<telririx:PhoenixSqlDataSource ID="sql_gvErrorTrending" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" />
<telririx:PhoenixSqlDataSource ID="sql_gvErrorTrending_Comments" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" />
<telririx:PhoenixSqlDataSource ID="sql_gvErrorTrending_SOP" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" />
<samctrl:CodeListDropDown ID="cldd_SampleType" runat="server" CategoryValue="SampleType" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" />
<samctrl:CodeListDropDown ID="cldd_Platform" runat="server" CategoryValue="Platform" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" />
<asp:DropDownList ID="dd_Processor" runat="server" />
<asp:CustomValidator ID="cv_Range" runat="server" />
<asp:DropDownList ID="dd_FromMonth" runat="server" />
<asp:Label ID="lbl_Between" runat="server" />
<asp:DropDownList ID="dd_ToMonth" runat="server" />
<asp:CheckBox ID="cb_Internal" runat="server" />
<asp:Label ID="lbl_Internal" runat="server" />
<asp:CheckBox ID="cb_Outlier" runat="server" />
<asp:Label ID="lbl_Outlier" runat="server" />
<asp:CheckBox ID="cb_NonOutlier" runat="server" />
<asp:Label ID="lbl_NonOutlier" runat="server" />
<asp:Button ID="bt_Search" runat="server" />
<asp:UpdateProgress ID="Ups_Wait" runat="server"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<asp:Label ID="lbl_Title" runat="server" />
<asp:Panel ID="pn_Search" runat="server" />
<asp:Menu ID="Mn_ReportType" runat="server" />
<asp:Panel ID="pn_Menu" runat="server" />
<asp:Label ID="lbl_ClaimCount_ErrorTrending" runat="server" />
<asp:ImageButton ID="ibt_Excel" runat="server" />
<asp:HyperLink ID="hl_ViewExcel" runat="server" />
<asp:GridView ID="gv_ErrorTrending" runat="server" />
<asp:Label ID="lbl_ClaimCount_ErrorTrendingComments" runat="server" />
<asp:ImageButton ID="ibt_Excel2" runat="server" />
<asp:Label ID="hl_ViewExcelDetail" runat="server" />
<asp:ImageButton ID="ibt_Excel3" runat="server" />
<asp:Label ID="hl_ViewExcelDetail_Long" runat="server" />
<asp:GridView ID="gv_ErrorTrendingComments" runat="server" />
<asp:Label ID="lbl_ClaimCount_ErrorSOP" runat="server" />
<asp:ImageButton ID="ibt_Excel4" runat="server" />
<asp:Label ID="lbl_ibt_Excel4" runat="server" />
<asp:GridView ID="gv_ErrorTrendingSOP" runat="server" />
<asp:GridView ID="gv_ErrorTrendingDetail" runat="server" />
<asp:MultiView ID="mv_Report" runat="server" ActiveViewIndex="0">
<asp:View ID="mvv_E2ETrend" runat="server">
</asp:View>
<asp:View ID="mvv_ErrorTrendingE2E_Comments" runat="server">
</asp:View>
<asp:View ID="mvv_E2ESOP" runat="server">
</asp:View>
<asp:View ID="mvv_E2ETrendExtract" runat="server">
</asp:View>
</asp:MultiView>
<asp:Panel ID="pn_ErrorTrendingE2E" runat="server" />
<asp:UpdatePanel ID="Up_Report" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Label ID="lbl_ErrorMessage" runat="server" />
<asp:Panel ID="pn_ErrorMessage" runat="server" />
</form>
</body>
</html>
