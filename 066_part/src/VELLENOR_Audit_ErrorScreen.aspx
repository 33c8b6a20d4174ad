<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="VELLENOR_Audit_ErrorScreen.aspx.cs" Inherits="VELLENOR_Audit_ErrorScreen" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="Sam3_Controls" %>
<!DOCTYPE html>
<html>
<head runat="server" id="Head1"><title>VELLENOR_Audit_ErrorScreen</title></head>
<body>
<form id="form1" runat="server">
<asp:Button ID="bt_Save" runat="server" />
<asp:Button ID="bt_Update" runat="server" />
<samctrl:CodeListDropDown ID="cldd_BusinessOrg" runat="server" CategoryValue="M1_BusinessOrg" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" />
<asp:ListBox ID="lb_TeamName" runat="server" />
<samctrl:CodeListRadioButtonList ID="clrbt_ErrorType" runat="server" CategoryValue="M1_ErrorType" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" />
<samctrl:CodeListRadioButtonList ID="clrbt_ErrorFlag" runat="server" CategoryValue="ErrorFlag" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" />
<samctrl:CodeListRadioButtonList ID="clrbt_ErrorLevel" runat="server" CategoryValue="M1_ErrorLevel" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" />
<asp:CustomValidator ID="cv_dd_RootCause2" runat="server" />
<asp:DropDownList ID="dd_Driver" runat="server" />
<asp:DropDownList ID="dd_RootCause1" runat="server" />
<asp:DropDownList ID="dd_RootCause2" runat="server" />
<asp:DropDownList ID="dd_RootCause3" runat="server" />
<asp:GridView ID="dgv_SOPList" runat="server" />
<asp:HiddenField ID="hf_SOPUniqueNo" runat="server" />
<asp:Panel ID="pn_SOPList" runat="server" />
<asp:SqlDataSource ID="sql_SOPList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" />
<asp:SqlDataSource ID="sql_Submit" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" />
<asp:SqlDataSource ID="sql_TeamSearch" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" />
<asp:TextBox ID="tb_ErrorComments" runat="server" />
<asp:TextBox ID="tb_SOPName" runat="server" />
<asp:TextBox ID="tb_SOPStep" runat="server" />
<asp:TextBox ID="tb_SearchSOP" runat="server" />
</form>
</body>
</html>
