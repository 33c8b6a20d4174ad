<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ErrorScreen.aspx.cs" Inherits="p14_Audit_ErrorScreen" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="Sam3_Controls" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<asp:Label ID="lbl_MenuTitle" runat="server"></asp:Label>
<asp:Panel ID="pn_MenuTitle" runat="server"></asp:Panel>
<telririx:PhoenixSqlDataSource ID="sql_Submit" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"></telririx:PhoenixSqlDataSource>
<asp:Label ID="lbl_ErrorType" runat="server"></asp:Label>
<asp:RequiredFieldValidator ID="rfv_ErrorType" runat="server" ControlToValidate="clrbt_ErrorType" EnableClientScript="false"></asp:RequiredFieldValidator>
<samctrl:CodeListRadioButtonList ID="clrbt_ErrorType" runat="server" CategoryValue="ErrorType" DataTextField="LookupTitle" DataValueField="LookupCode"></samctrl:CodeListRadioButtonList>
<asp:Label ID="lbl_ErrorFlag" runat="server"></asp:Label>
<asp:TextBox ID="rfv_clrbtErrorFlag_Target" runat="server"></asp:TextBox>
<asp:RequiredFieldValidator ID="rfv_clrbtErrorFlag" runat="server" ControlToValidate="rfv_clrbtErrorFlag_Target" EnableClientScript="false"></asp:RequiredFieldValidator>
<samctrl:CodeListRadioButtonList ID="clrbt_ErrorFlag" runat="server" CategoryValue="ErrorFlag" DataTextField="LookupTitle" DataValueField="LookupCode"></samctrl:CodeListRadioButtonList>
<asp:Label ID="lbl_ErrorLevel" runat="server"></asp:Label>
<asp:TextBox ID="rfv_clrbt_ErrorLevel_Target" runat="server"></asp:TextBox>
<asp:RequiredFieldValidator ID="rfv_clrbt_ErrorLevel" runat="server" ControlToValidate="rfv_clrbt_ErrorLevel_Target" EnableClientScript="false"></asp:RequiredFieldValidator>
<samctrl:CodeListRadioButtonList ID="clrbt_ErrorLevel" runat="server" CategoryValue="ErrorLevel" DataTextField="LookupTitle" DataValueField="LookupCode"></samctrl:CodeListRadioButtonList>
<asp:Panel ID="pn_Search" runat="server"></asp:Panel>
<asp:TextBox ID="tb_SearchSOP" runat="server"></asp:TextBox>
<asp:Button ID="bt_SearchSOP" runat="server" OnClick="bt_SearchSOP_Click"></asp:Button>
<asp:GridView ID="dgv_SOPList" runat="server" OnSelectedIndexChanged="dgv_SOPList_SelectedIndexChanged" AutoGenerateColumns="true"></asp:GridView>
<asp:HiddenField ID="hf_SOPUniqueNo" runat="server"></asp:HiddenField>
<telririx:PhoenixSqlDataSource ID="sql_SOPList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"></telririx:PhoenixSqlDataSource>
<asp:Panel ID="pn_SOPList" runat="server"></asp:Panel>
<asp:Panel ID="pn_SOPSearch" runat="server"></asp:Panel>
<asp:Label ID="lbl_SOPName" runat="server"></asp:Label>
<asp:RequiredFieldValidator ID="rfv_SOPName" runat="server" ControlToValidate="tb_SOPName" EnableClientScript="false"></asp:RequiredFieldValidator>
<asp:TextBox ID="tb_SOPName" runat="server"></asp:TextBox>
<asp:Label ID="lbl_SOPStep" runat="server"></asp:Label>
<asp:RequiredFieldValidator ID="rfv_SOPStep" runat="server" ControlToValidate="tb_SOPStep" EnableClientScript="false"></asp:RequiredFieldValidator>
<asp:TextBox ID="tb_SOPStep" runat="server"></asp:TextBox>
<asp:Panel ID="pn_SOP" runat="server"></asp:Panel>
<telririx:PhoenixSqlDataSource ID="sql_ddDriver" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"></telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_ddRootCause1" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"></telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_ddRootCause2" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"></telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_ddRootCause3" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"></telririx:PhoenixSqlDataSource>
<asp:Label ID="lbl_Driver" runat="server"></asp:Label>
<asp:TextBox ID="cv_cldd_Driver_Target" runat="server"></asp:TextBox>
<asp:CompareValidator ID="cv_cldd_Driver" runat="server" ControlToValidate="cv_cldd_Driver_Target" EnableClientScript="false"></asp:CompareValidator>
<asp:DropDownList ID="dd_Driver" runat="server"></asp:DropDownList>
<asp:Label ID="lbl_RootCause1" runat="server"></asp:Label>
<asp:TextBox ID="cv_cldd_RootCause1_Target" runat="server"></asp:TextBox>
<asp:CompareValidator ID="cv_cldd_RootCause1" runat="server" ControlToValidate="cv_cldd_RootCause1_Target" EnableClientScript="false"></asp:CompareValidator>
<asp:DropDownList ID="dd_RootCause1" runat="server"></asp:DropDownList>
<asp:Label ID="lbl_RootCause2" runat="server"></asp:Label>
<asp:CustomValidator ID="cv_dd_RootCause2" runat="server" OnServerValidate="cv_dd_RootCause2_ServerValidate"></asp:CustomValidator>
<asp:DropDownList ID="dd_RootCause2" runat="server"></asp:DropDownList>
<asp:Label ID="lbl_RootCause3" runat="server"></asp:Label>
<asp:DropDownList ID="dd_RootCause3" runat="server"></asp:DropDownList>
<asp:Panel ID="pn_RootCauseInput" runat="server"></asp:Panel>
<asp:Label ID="lbl_Comments" runat="server"></asp:Label>
<asp:TextBox ID="rfv_Comments_Target" runat="server"></asp:TextBox>
<asp:RequiredFieldValidator ID="rfv_Comments" runat="server" ControlToValidate="rfv_Comments_Target" EnableClientScript="false"></asp:RequiredFieldValidator>
<asp:TextBox ID="tb_ErrorComments" runat="server"></asp:TextBox>
<asp:Button ID="bt_Save" runat="server"></asp:Button>
<asp:Button ID="bt_Update" runat="server"></asp:Button>
<asp:Button ID="bt_Close" runat="server"></asp:Button>
<asp:Label ID="lbl_ErrorMessage" runat="server"></asp:Label>
<asp:Panel ID="pn_ErrorMessage" runat="server"></asp:Panel>
</form>
</body>
</html>
