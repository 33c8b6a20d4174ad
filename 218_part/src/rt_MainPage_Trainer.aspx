<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="rt_MainPage_Trainer.aspx.cs" Inherits="rt_MainPage_Trainer" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="Sam3_Controls" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="sm_ServiceWorkOrder_Detail" runat="server" />
<asp:HiddenField ID="hf_UniqueReviewNo" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_AuditorNo" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_TrainerNo" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_ClaimID" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_Trainer" runat="server"></asp:HiddenField>
<asp:Label ID="lbl_AuditorName" runat="server"></asp:Label>
<asp:TextBox ID="txt_StartDate" runat="server"></asp:TextBox>
<asp:ImageButton ID="ibt_StartDate" runat="server"></asp:ImageButton>
<ajaxToolkit:CalendarExtender ID="cal_StartDate" runat="server" TargetControlID="txt_StartDate" />
<asp:TextBox ID="txt_StopDate" runat="server"></asp:TextBox>
<asp:ImageButton ID="ibt_StopDate" runat="server"></asp:ImageButton>
<ajaxToolkit:CalendarExtender ID="cal_StopDate" runat="server" TargetControlID="txt_StopDate" />
<asp:Button ID="btn_Search" runat="server" OnClick="btn_Search_Click"></asp:Button>
<asp:TextBox ID="txt_Name" runat="server"></asp:TextBox>
<asp:Button ID="btn_Name" runat="server" OnClick="btn_Name_Click"></asp:Button>
<asp:Panel ID="pln_top" runat="server"></asp:Panel>
<asp:Menu ID="MenuMain" runat="server" Orientation="Horizontal" OnMenuItemClick="MenuMain_MenuItemClick"><Items>
    <asp:MenuItem Text="0" Value="0"></asp:MenuItem>
</Items></asp:Menu>
<asp:Panel ID="pnl_Menu" runat="server"></asp:Panel>
<asp:GridView ID="dgv_Primary" runat="server" DataKeyNames="AuditorNo,Auditor" OnDataBound="dgv_Primary_DataBound" OnRowCommand="dgv_Primary_RowCommand" AutoGenerateColumns="false" ShowFooter="true"><Columns><asp:BoundField DataField="AuditorNo" HeaderText="No" /><asp:BoundField DataField="Auditor" HeaderText="Auditor" /><asp:ButtonField DataTextField="New" HeaderText="New" CommandName="1" /><asp:ButtonField DataTextField="InReview" HeaderText="In Review" CommandName="2" /><asp:ButtonField DataTextField="Rebuttal" HeaderText="Rebuttal" CommandName="3" /><asp:ButtonField DataTextField="TrainerReview" HeaderText="Trainer Review" CommandName="4" /><asp:ButtonField DataTextField="Returned" HeaderText="Returned" CommandName="5" /><asp:ButtonField DataTextField="Completed" HeaderText="Completed" CommandName="9" /><asp:ButtonField Text="Review" CommandName="Review" /></Columns></asp:GridView>
<asp:GridView ID="dgv_ClaimByAuditor" runat="server" OnRowCommand="dgv_ClaimByAuditor_RowCommand" OnDataBound="dgv_ClaimByAuditor_DataBound" AutoGenerateColumns="true"></asp:GridView>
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
<asp:TextBox ID="txt_AuditorComments" runat="server"></asp:TextBox>
<asp:Button ID="btn_Close1" runat="server"></asp:Button>
<asp:Label ID="lbl_Trainer" runat="server"></asp:Label>
<asp:RadioButtonList ID="rbt_TrainerAgree" runat="server"></asp:RadioButtonList>
<asp:DropDownList ID="ddl_TrainerRootCause" runat="server"></asp:DropDownList>
<asp:TextBox ID="txt_TrainerComments" runat="server"></asp:TextBox>
<asp:Button ID="btn_Save" runat="server" OnClick="btn_Save_Click"></asp:Button>
<asp:Button ID="btn_Submit" runat="server" OnClick="btn_Submit_Click"></asp:Button>
<asp:Button ID="btn_Close" runat="server" OnClick="btn_Close_Click"></asp:Button>
<asp:Table ID="tbl_Review" runat="server"></asp:Table>
<asp:MultiView ID="MultiViewMain" runat="server" ActiveViewIndex="0">
    <asp:View ID="View0_OJTList" runat="server"></asp:View>
    <asp:View ID="View1" runat="server"></asp:View>
    <asp:View ID="view2_Auditor" runat="server"></asp:View>
</asp:MultiView>
</form>
</body>
</html>
