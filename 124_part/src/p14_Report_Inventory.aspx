<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p14_Report_Inventory.aspx.cs" Inherits="p14_Report_Inventory" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="Sam3_Controls" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<asp:GridView ID="gv_Report_Inventory" runat="server" DataKeyNames="GroupNo" OnRowCommand="gv_Report_Inventory_RowCommand" OnDataBound="gv_Report_Inventory_DataBound" AutoGenerateColumns="true"></asp:GridView>
<asp:HiddenField ID="hf_ClassNo" runat="server"></asp:HiddenField>
<asp:MultiView ID="mvv_Report_Inventory" runat="server" ActiveViewIndex="0">
    <asp:View ID="mvv_Report_Inventory_v0" runat="server"></asp:View>
    <asp:View ID="mvv_Report_Inventory_v1" runat="server"></asp:View>
    <asp:View ID="mvv_Report_Inventory_v2" runat="server"></asp:View>
</asp:MultiView>
<asp:GridView ID="gv_Trainee" runat="server" OnSelectedIndexChanged="gv_Trainee_SelectedIndexChanged" OnDataBound="gv_Trainee_DataBound" AutoGenerateColumns="true"></asp:GridView>
<asp:GridView ID="gv_Trainee_Question" runat="server" AutoGenerateColumns="true"></asp:GridView>
<asp:GridView ID="gv_Question" runat="server" OnSelectedIndexChanged="gv_Question_SelectedIndexChanged" AutoGenerateColumns="true"></asp:GridView>
<asp:GridView ID="gv_Question_Trainee" runat="server" AutoGenerateColumns="true"></asp:GridView>
<asp:HiddenField ID="hf_ExcelName" runat="server"></asp:HiddenField>
<asp:ListBox ID="lb_Assessment" runat="server" SelectionMode="Multiple"></asp:ListBox>
<asp:HiddenField ID="hf_AssessmentList" runat="server"></asp:HiddenField>
<asp:Label ID="lbl_AssessmenteList" runat="server"></asp:Label>
<asp:ListBox ID="lb_Class" runat="server"></asp:ListBox>
<asp:HiddenField ID="hf_ClassList" runat="server"></asp:HiddenField>
<asp:Label ID="lbl_ClassList" runat="server"></asp:Label>
<asp:Label ID="lbl_MenuTitle" runat="server"></asp:Label>
<asp:Label ID="lbl_ErrorMessage" runat="server"></asp:Label>
<asp:CheckBox ID="cb_Active" runat="server" Text="Active" Checked="true" OnCheckedChanged="cb_Active_CheckedChanged" AutoPostBack="true"></asp:CheckBox>
<asp:Panel ID="pn_Main" runat="server"></asp:Panel>
<asp:Panel ID="pn_Trainee" runat="server"></asp:Panel>
<asp:Panel ID="pn_Question" runat="server"></asp:Panel>
<asp:Button ID="btn_RefreshAssessments" runat="server" Text="Refresh" OnClick="btn_RefreshAssessments_Click"></asp:Button>
<asp:Button ID="btn_RefreshClasses" runat="server" OnClick="btn_RefreshClasses_Click"></asp:Button>
</form>
</body>
</html>
