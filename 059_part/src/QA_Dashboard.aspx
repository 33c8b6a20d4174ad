<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="QA_Dashboard.aspx.cs" Inherits="Report_QADashboard" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="Sam3_Controls" %>
<!DOCTYPE html>
<html>
<head runat="server" id="Head1"><title>Report_QADashboard</title></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="SM_Report" runat="server" />
<asp:Label ID="lbl_MenuTitle" runat="server" />
<asp:Panel ID="pn_MenuTitle" runat="server" />
<telririx:PhoenixSqlDataSource ID="sql_ddMonth" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" />
<telririx:PhoenixSqlDataSource ID="sql_ddAuditorList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" />
<telririx:PhoenixSqlDataSource ID="sql_ddManagerList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" />
<asp:DropDownList ID="dd_ManagerList" runat="server" />
<samctrl:CodeListDropDown ID="cldd_SampleType" runat="server" CategoryValue="SampleType" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" />
<samctrl:CodeListDropDown ID="cldd_Platform" runat="server" CategoryValue="Platform" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" />
<asp:DropDownList ID="dd_UserList" runat="server" />
<asp:CustomValidator ID="cv_Range" runat="server" />
<asp:DropDownList ID="dd_FromMonth" runat="server" />
<asp:Label ID="lbl_Between" runat="server" />
<asp:DropDownList ID="dd_ToMonth" runat="server" />
<asp:Label ID="lbl_ShowStrata" runat="server" />
<asp:CheckBox ID="cb_ShowStrata" runat="server" />
<asp:Button ID="btn_Go" runat="server" />
<asp:ImageButton ID="ibt_Excel" runat="server" />
<asp:Label ID="lbl_ViewExcel" runat="server" />
<asp:UpdateProgress ID="Ups_Wait" runat="server"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
<telririx:PhoenixSqlDataSource ID="sql_gvAuditDashboard" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" />
<asp:Label ID="test" runat="server" />
<asp:GridView ID="gv_AuditDashboard" runat="server" />
<telririx:PhoenixSqlDataSource ID="sql_gvAuditDashboard_ByQM" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" />
<asp:GridView ID="gv_AuditDashboard_ByQM" runat="server" />
<asp:Label ID="lbl_Error" runat="server" />
<asp:Label ID="lbl_ClaimList" runat="server" />
<asp:ImageButton ID="ibt_Excel2" runat="server" />
<asp:Label ID="Label1" runat="server" />
<telririx:PhoenixSqlDataSource ID="sql_gvClaimList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" />
<asp:GridView ID="gv_ClaimList" runat="server" />
<asp:GridView ID="gv_ClaimList_rt" runat="server" />
<asp:GridView ID="gv_ClaimList_SME" runat="server" />
<asp:Panel ID="pn_ClaimList" runat="server" />
<asp:Label ID="lbl_Detail" runat="server" />
<telririx:PhoenixSqlDataSource ID="sql_dvDetail" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" />
<asp:DetailsView ID="dv_Detail" runat="server" />
<asp:Label ID="lbl_Comments" runat="server" />
<telririx:PhoenixSqlDataSource ID="sql_gvComments" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" />
<asp:GridView ID="gv_Comments" runat="server" />
<asp:Panel ID="pn_QADetail" runat="server" />
<asp:Label ID="lbl_Answer" runat="server" />
<asp:TextBox ID="tb_Comments" runat="server" />
<asp:RequiredFieldValidator ID="rfv_tbComments" runat="server" ControlToValidate="tb_Comments" ErrorMessage="Comments is required." EnableClientScript="false" Display="Dynamic" />
<asp:Panel ID="pn_Answer" runat="server" />
<asp:Label ID="lbl_attachedfilelist" runat="server" />
<telririx:PhoenixSqlDataSource ID="sql_FileUpload" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" />
<telririx:PhoenixSqlDataSource ID="sql_gvFilelist" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" />
<asp:GridView ID="gv_Filelist" runat="server" />
<asp:Panel ID="pn_AttachFile" runat="server" />
<asp:Button ID="bt_Close" runat="server" />
<asp:Panel ID="pn_DetailPop" runat="server" />
<asp:Button ID="bt_ClosePanel" runat="server" />
<asp:UpdatePanel ID="Up_Report" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Label ID="lbl_ErrorMessage" runat="server" />
<asp:Panel ID="pn_ErrorMessage" runat="server" />
</form>
</body>
</html>
