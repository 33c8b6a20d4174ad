<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="rt_supervisor.aspx.cs" Inherits="rt_Supervisor" %>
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
<asp:HiddenField ID="hf_StageNo" runat="server"></asp:HiddenField>
<asp:Label ID="lbl_AuditorName" runat="server"></asp:Label>
<asp:Menu ID="MenuMain" runat="server" Orientation="Horizontal" OnMenuItemClick="MenuMain_MenuItemClick"><Items>
    <asp:MenuItem Text="0" Value="0"></asp:MenuItem>
    <asp:MenuItem Text="1" Value="1"></asp:MenuItem>
    <asp:MenuItem Text="2" Value="2"></asp:MenuItem>
</Items></asp:Menu>
<asp:Panel ID="One" runat="server"></asp:Panel>
<asp:GridView ID="dgv_Primary" runat="server" DataKeyNames="AuditorNo,Auditor" OnDataBound="dgv_Primary_DataBound" OnRowCommand="dgv_Primary_RowCommand" AutoGenerateColumns="false" ShowFooter="true"><Columns><asp:BoundField DataField="AuditorNo" HeaderText="No" /><asp:BoundField DataField="Auditor" HeaderText="Auditor" /><asp:ButtonField DataTextField="New" HeaderText="New" CommandName="1" /><asp:ButtonField DataTextField="InReview" HeaderText="In Review" CommandName="2" /><asp:ButtonField DataTextField="Rebuttal" HeaderText="Rebuttal" CommandName="3" /><asp:ButtonField DataTextField="TrainerReview" HeaderText="Trainer Review" CommandName="4" /><asp:ButtonField DataTextField="Returned" HeaderText="Returned" CommandName="5" /><asp:ButtonField DataTextField="Completed" HeaderText="Completed" CommandName="9" /></Columns></asp:GridView>
<asp:GridView ID="dgv_ClaimByAuditor" runat="server" DataKeyNames="UniqueReviewNo,StageNo,ClaimID,Stage" OnRowCommand="dgv_ClaimByAuditor_RowCommand" OnDataBound="dgv_ClaimByAuditor_DataBound" AutoGenerateColumns="true"></asp:GridView>
<asp:RadioButtonList ID="rbt_AuditorAgree" runat="server"></asp:RadioButtonList>
<asp:RequiredFieldValidator ID="rfv_AuditorAgree" runat="server" ControlToValidate="rbt_AuditorAgree" EnableClientScript="false"></asp:RequiredFieldValidator>
<asp:DropDownList ID="ddl_AuditorRootCause" runat="server" OnSelectedIndexChanged="ddl_AuditorRootCause_SelectedIndexChanged" AutoPostBack="true"></asp:DropDownList>
<asp:Label ID="lbl_Warning" runat="server"></asp:Label>
<asp:Label ID="lbl_ClaimID" runat="server"></asp:Label>
<asp:Label ID="lbl_ReasonCode" runat="server"></asp:Label>
<asp:Label ID="lbl_ReasonCategory" runat="server"></asp:Label>
<asp:TextBox ID="txt_ReasonDescription" runat="server"></asp:TextBox>
<asp:Label ID="Label2" runat="server"></asp:Label>
<asp:Label ID="lbl_PaidAmount" runat="server"></asp:Label>
<asp:Label ID="Label1" runat="server"></asp:Label>
<asp:Label ID="lbl_AdjustedPaidAmount" runat="server"></asp:Label>
<asp:Label ID="Label3" runat="server"></asp:Label>
<asp:TextBox ID="txt_AuditorComments" runat="server"></asp:TextBox>
<asp:RequiredFieldValidator ID="rfv_AuditorComments" runat="server" ControlToValidate="txt_AuditorComments" EnableClientScript="false"></asp:RequiredFieldValidator>
<asp:GridView ID="dgv_ReasonComment" runat="server" AutoGenerateColumns="true"></asp:GridView>
<asp:Button ID="btn_Save" runat="server" OnClick="btn_Save_Click"></asp:Button>
<asp:Button ID="btn_Submit" runat="server" OnClick="btn_Submit_Click"></asp:Button>
<asp:Button ID="btn_Close" runat="server" OnClick="btn_Close_Click"></asp:Button>
<asp:Label ID="lbl_Trainer" runat="server"></asp:Label>
<asp:RadioButtonList ID="rbt_TrainerAgree" runat="server"></asp:RadioButtonList>
<asp:DropDownList ID="ddl_TrainerRootCause" runat="server"></asp:DropDownList>
<asp:Label ID="Label4" runat="server"></asp:Label>
<asp:TextBox ID="txt_TrainerComments" runat="server"></asp:TextBox>
<asp:Panel ID="pnl_Trainer" runat="server"></asp:Panel>
<asp:Table ID="tbl_Review" runat="server"></asp:Table>
<asp:MultiView ID="MultiViewMain" runat="server" ActiveViewIndex="0">
    <asp:View ID="View0_OJTList" runat="server"></asp:View>
    <asp:View ID="View1" runat="server"></asp:View>
    <asp:View ID="view2_Auditor" runat="server"></asp:View>
</asp:MultiView>
<asp:Button ID="btn_Search" runat="server" OnClick="btn_Search_Click"></asp:Button>
</form>
</body>
</html>
