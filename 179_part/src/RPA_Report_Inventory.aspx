<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="_File_Name_and_route_.aspx.cs" Inherits="RPA_Report_Inventory" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="Sam3_Controls" %>
<!DOCTYPE html>
<html>
<head runat="server" id="Head1"><title>RPA_Report_Inventory</title></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="sm_RPA_Report_Inventory" runat="server" />
<asp:Label ID="lbl_MenuTitle" runat="server" />
<asp:Panel ID="pn_MenuTitle" runat="server" />
<telririx:PhoenixSqlDataSource ID="sql_ddSampleType" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" />
<telririx:PhoenixSqlDataSource ID="sql_ddMonth" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" />
<telririx:PhoenixSqlDataSource ID="sql_gvSampleList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" />
<telririx:PhoenixSqlDataSource ID="sql_gvClaimList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" />
<asp:DropDownList ID="dd_SampleType" runat="server" />
<asp:DropDownList ID="ddd_Month" runat="server" />
<samctrl:CodeListDropDown ID="cldd_Platform" runat="server" CategoryValue="Platform" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" />
<asp:Button ID="bt_Refresh" runat="server" />
<asp:Label ID="lbl_ViewExcel" runat="server" />
<asp:ImageButton ID="ibt_Excel" runat="server" />
<asp:Button ID="btn_ReleaseAll" runat="server" />
<asp:Panel ID="pn_Search" runat="server" />
<asp:GridView ID="gv_SampleList" runat="server" />
<asp:PlaceHolder ID="ph_ExportToExcel" runat="server" />
<asp:Label ID="lbl_ErrorMessage" runat="server" />
<asp:Panel ID="pn_ErrorMessage" runat="server" />
<asp:Button ID="bt_mpe_ReleaseAll" runat="server" style="display:none" />
<ajaxToolkit:ModalPopupExtender ID="mpe_ReleaseAll" runat="server" TargetControlID="bt_mpe_ReleaseAll" PopupControlID="pn_ReleaseAll" />
<asp:Label ID="lbl_ReleaseAll" runat="server" />
<asp:TextBox ID="tb_ReleaseAll" runat="server" />
<asp:RequiredFieldValidator ID="rfv_tb_ReleaseAll" runat="server" ControlToValidate="tb_ReleaseAll" ErrorMessage="ReleaseAll is required." EnableClientScript="false" Display="Dynamic" />
<asp:CompareValidator ID="cv_tb_ReleaseAll" runat="server" ControlToValidate="tb_ReleaseAll" ErrorMessage="ReleaseAll is required." EnableClientScript="false" Display="Dynamic" ValueToCompare="0" Operator="GreaterThan" Type="Double" />
<asp:Button ID="bt_SaveHoldReason" runat="server" />
<asp:Button ID="bt_CancelReleaseAll" runat="server" />
<asp:Panel ID="pn_ReleaseAll" runat="server" />
</form>
</body>
</html>
