<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="App_Web_rt_trainer.aspx.cdcab7d2._rt_trainer.cs" Inherits="rt_Trainer" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="Sam3_Controls" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<asp:Label ID="lbl_MenuTitle" runat="server"></asp:Label>
<asp:Panel ID="pn_MenuTitle" runat="server"></asp:Panel>
<asp:ScriptManager ID="sm_ServiceWorkOrder_Detail" runat="server" />
<asp:HiddenField ID="hf_UniqueReviewNo" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_AuditorNo" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_TrainerNo" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_ClaimID" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_Trainer" runat="server"></asp:HiddenField>
<asp:Label ID="lbl_AuditorName" runat="server"></asp:Label>
<asp:Menu ID="MenuMain" runat="server" Orientation="Horizontal"><Items>
    <asp:MenuItem Text="0" Value="0"></asp:MenuItem>
    <asp:MenuItem Text="1" Value="1"></asp:MenuItem>
    <asp:MenuItem Text="2" Value="2"></asp:MenuItem>
</Items></asp:Menu>
<asp:Panel ID="pnl_Menu" runat="server"></asp:Panel>
<asp:DropDownList ID="ddl_Platform" runat="server"></asp:DropDownList>
<asp:GridView ID="dgv_Primary" runat="server" DataKeyNames="AuditorNo" AutoGenerateColumns="true"></asp:GridView>
<telririx:PhoenixSqlDataSource ID="sql_rt_Main" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"></telririx:PhoenixSqlDataSource>
<asp:GridView ID="dgv_ClaimByAuditor" runat="server" DataKeyNames="ClaimID,UniqueReviewNo,StageNo,Stage" AutoGenerateColumns="true"></asp:GridView>
<asp:Label ID="lbl_Auditor" runat="server"></asp:Label>
<asp:RadioButtonList ID="rbt_AuditorAgree" runat="server"></asp:RadioButtonList>
<asp:DropDownList ID="ddl_AuditorRootCause" runat="server"></asp:DropDownList>
<asp:Label ID="lbl_Warning" runat="server"></asp:Label>
<asp:Label ID="lbl_ClaimID" runat="server"></asp:Label>
<asp:Label ID="lbl_ReasonCode" runat="server"></asp:Label>
<asp:Label ID="lbl_ReasonCategory" runat="server"></asp:Label>
<asp:TextBox ID="txt_ReasonDescription" runat="server"></asp:TextBox>
<asp:Label ID="Label2" runat="server"></asp:Label>
<asp:Label ID="lbl_PaidAmount" runat="server"></asp:Label>
<asp:Label ID="Label3" runat="server"></asp:Label>
<asp:Label ID="lbl_AdjustedPaidAmount" runat="server"></asp:Label>
<asp:Label ID="Label1" runat="server"></asp:Label>
<asp:TextBox ID="txt_AuditorComments" runat="server"></asp:TextBox>
<asp:GridView ID="dgv_ReasonComment" runat="server" AutoGenerateColumns="true"></asp:GridView>
<asp:Button ID="btn_Close1" runat="server"></asp:Button>
<asp:Label ID="lbl_Trainer" runat="server"></asp:Label>
<asp:RadioButtonList ID="rbt_TrainerAgree" runat="server"></asp:RadioButtonList>
<asp:RequiredFieldValidator ID="rfv_TrainerAgree" runat="server" ControlToValidate="rbt_TrainerAgree" EnableClientScript="false"></asp:RequiredFieldValidator>
<asp:DropDownList ID="ddl_TrainerRootCause" runat="server"></asp:DropDownList>
<asp:RequiredFieldValidator ID="rfv_AuditorRootCause" runat="server" ControlToValidate="ddl_AuditorRootCause" EnableClientScript="false"></asp:RequiredFieldValidator>
<asp:Label ID="Label4" runat="server"></asp:Label>
<asp:TextBox ID="txt_TrainerComments" runat="server"></asp:TextBox>
<asp:RequiredFieldValidator ID="rfv_TrainerComments" runat="server" ControlToValidate="txt_TrainerComments" EnableClientScript="false"></asp:RequiredFieldValidator>
<asp:Button ID="btn_Save" runat="server"></asp:Button>
<asp:Button ID="btn_Submit" runat="server"></asp:Button>
<asp:Button ID="btn_Close" runat="server"></asp:Button>
<asp:Label ID="lbl_Reason" runat="server"></asp:Label>
<asp:TextBox ID="txt_ReasonComments" runat="server"></asp:TextBox>
<asp:Button ID="btn_Return" runat="server"></asp:Button>
<asp:Panel ID="pnl_Return" runat="server"></asp:Panel>
<asp:Table ID="tbl_Review" runat="server"></asp:Table>
<asp:MultiView ID="MultiViewMain" runat="server" ActiveViewIndex="0">
    <asp:View ID="View0_OJTList" runat="server"></asp:View>
    <asp:View ID="View1" runat="server"></asp:View>
    <asp:View ID="view2_Auditor" runat="server"></asp:View>
</asp:MultiView>
</form>
</body>
</html>
