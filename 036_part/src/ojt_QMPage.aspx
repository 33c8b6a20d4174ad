<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ojt_QMPage.aspx.cs" Inherits="ojt_QMPage" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="Sam3_Controls" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="sm_Page" runat="server" />
<asp:MultiView ID="MultiViewMain" runat="server" ActiveViewIndex="0">
    <asp:View ID="MultiViewMain_v0" runat="server"></asp:View>
    <asp:View ID="MultiViewMain_v1" runat="server"></asp:View>
    <asp:View ID="MultiViewMain_v2" runat="server"></asp:View>
    <asp:View ID="MultiViewMain_v3" runat="server"></asp:View>
</asp:MultiView>
<asp:Menu ID="MenuMain" runat="server" Orientation="Horizontal" OnMenuItemClick="MenuMain_MenuItemClick"><Items>
    <asp:MenuItem Text="0" Value="0"></asp:MenuItem>
    <asp:MenuItem Text="1" Value="1"></asp:MenuItem>
    <asp:MenuItem Text="2" Value="2"></asp:MenuItem>
    <asp:MenuItem Text="3" Value="3"></asp:MenuItem>
</Items></asp:Menu>
<asp:GridView ID="dgv_Trainee" runat="server" DataKeyNames="TraineeNo,Trainee" ShowFooter="true" OnRowCommand="dgv_Trainee_RowCommand" OnDataBound="dgv_Trainee_DataBound" AutoGenerateColumns="false"><Columns>
    <asp:ButtonField CommandName="Select" Text="Select" /><asp:BoundField DataField="Trainee" HeaderText="Trainee" /><asp:BoundField DataField="NTID" HeaderText="NTID" />
    <asp:BoundField DataField="Claims" HeaderText="Claims" /><asp:BoundField DataField="New" HeaderText="New" /><asp:BoundField DataField="TraineeReview" HeaderText="Trainee Review" />
    <asp:BoundField DataField="Submitted" HeaderText="Submitted" /><asp:BoundField DataField="Finalized" HeaderText="Finalized" /><asp:ButtonField CommandName="Claims" Text="Claims" /></Columns></asp:GridView>
<asp:HiddenField ID="hf_TraineeNo" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_OJTNo" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_TrainerNo" runat="server"></asp:HiddenField>
<asp:GridView ID="dgv_ClaimList" runat="server" DataKeyNames="ClaimNo,ClaimID,StageNo" OnRowCommand="dgv_ClaimList_RowCommand" OnRowDataBound="dgv_ClaimList_RowDataBound" OnDataBound="dgv_ClaimList_DataBound" AutoGenerateColumns="true" ShowFooter="true"><Columns><asp:ButtonField CommandName="ShowError" Text="Errors" /></Columns></asp:GridView>
<asp:DetailsView ID="ddv_Claim" runat="server"></asp:DetailsView>
<asp:Panel ID="pnl_Error" runat="server"></asp:Panel>
<asp:GridView ID="dgv_ClaimError" runat="server" OnSelectedIndexChanged="dgv_ClaimError_SelectedIndexChanged" AutoGenerateColumns="true"></asp:GridView>
<asp:Label ID="lbl_TraineeName" runat="server"></asp:Label>
<asp:HiddenField ID="hf_TraineeName" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_ClaimNo" runat="server"></asp:HiddenField>
<asp:Button ID="btn_CloseClaimError" runat="server" OnClick="btn_CloseClaimError_Click"></asp:Button>
<asp:Label ID="lbl_MenuTitle" runat="server"></asp:Label>
<asp:RadioButtonList ID="rbt_FollowUp" runat="server" OnSelectedIndexChanged="rbt_FollowUp_SelectedIndexChanged" AutoPostBack="true"></asp:RadioButtonList>
<asp:RadioButtonList ID="rbt_Responsibility" runat="server" OnSelectedIndexChanged="rbt_Responsibility_SelectedIndexChanged" AutoPostBack="true"></asp:RadioButtonList>
<asp:Label ID="lbl_OjtTitle2" runat="server"></asp:Label>
<asp:HiddenField ID="hf_OjtTitle" runat="server"></asp:HiddenField>
<asp:DropDownList ID="ddl_Trainee" runat="server" OnSelectedIndexChanged="ddl_Trainee_SelectedIndexChanged" AutoPostBack="true"></asp:DropDownList>
<asp:GridView ID="dgv_CombinedReview" runat="server" OnRowDataBound="dgv_CombinedReview_RowDataBound" AutoGenerateColumns="true"></asp:GridView>
<asp:GridView ID="dgv_CombinedError" runat="server" OnRowDataBound="dgv_CombinedError_RowDataBound" AutoGenerateColumns="true"></asp:GridView>
<asp:Panel ID="pnl_Login" runat="server"></asp:Panel>
<asp:Button ID="btn_AddNewError" runat="server" OnClick="btn_AddNewError_Click"></asp:Button>
<asp:GridView ID="dgv_OJTSession" runat="server" DataKeyNames="OJTNo,OjtTitle,Platform" OnRowCommand="dgv_OJTSession_RowCommand" OnDataBound="dgv_OJTSession_DataBound" AutoGenerateColumns="false" ShowFooter="true"><Columns>
    <asp:ButtonField CommandName="Claim" Text="Claims" /><asp:ButtonField CommandName="Trainee" DataTextField="OjtTitle" HeaderText="Session (trainees)" /><asp:BoundField DataField="Platform" HeaderText="Platform" />
    <asp:BoundField DataField="Trainees" HeaderText="Trainees" /><asp:BoundField DataField="Claims" HeaderText="Claims" /><asp:BoundField DataField="New" HeaderText="New" />
    <asp:BoundField DataField="QRReview" HeaderText="QR Review" /><asp:BoundField DataField="TraineeReview" HeaderText="Trainee Review" /><asp:BoundField DataField="Submitted" HeaderText="Submitted" />
    <asp:BoundField DataField="Finalized" HeaderText="Finalized" /></Columns></asp:GridView>
<asp:Panel ID="pnl_iframeView" runat="server"></asp:Panel>
<html:HtmlIframe ID="ifm_ErrorPage" runat="server"></html:HtmlIframe>
<asp:Button ID="mpe_iFramePage_Target" runat="server" Style="display:none" />
<ajaxToolkit:ModalPopupExtender ID="mpe_iFramePage" runat="server" TargetControlID="mpe_iFramePage_Target" PopupControlID="pnl_iframeView" />
<asp:Label ID="lbl_UserName" runat="server"></asp:Label>
<asp:Label ID="lbl_Warning" runat="server"></asp:Label>
<asp:RadioButtonList ID="rbt_Impact" runat="server"></asp:RadioButtonList>
<asp:TextBox ID="txt_CommentIssue" runat="server"></asp:TextBox>
<asp:TextBox ID="txt_CommentAction" runat="server"></asp:TextBox>
<asp:TextBox ID="txt_CommentCompletion" runat="server"></asp:TextBox>
<asp:Panel ID="pnl_Close" runat="server"></asp:Panel>
<asp:Label ID="lbl_ErrorLevel" runat="server"></asp:Label>
<asp:Label ID="lbl_ClaimLevel" runat="server"></asp:Label>
<asp:RadioButtonList ID="rbt_Recommendation" runat="server"></asp:RadioButtonList>
<asp:TextBox ID="txt_Recommendation" runat="server"></asp:TextBox>
<asp:DropDownList ID="ddl_TraineeList" runat="server" OnSelectedIndexChanged="ddl_TraineeList_SelectedIndexChanged" AutoPostBack="true"></asp:DropDownList>
<asp:DropDownList ID="ddl_Claim2" runat="server" OnSelectedIndexChanged="ddl_Claim2_SelectedIndexChanged" AutoPostBack="true"></asp:DropDownList>
<asp:Label ID="lbl_ClaimNo" runat="server"></asp:Label>
<asp:GridView ID="dgv_Claim2" runat="server" AutoGenerateColumns="true"></asp:GridView>
<asp:GridView ID="dgv_CompareAll2" runat="server" DataKeyNames="ClaimNo,UserNo,Trainee" OnRowDataBound="dgv_CompareAll2_RowDataBound" OnRowCommand="dgv_CompareAll2_RowCommand" AutoGenerateColumns="true"></asp:GridView>
<asp:Panel ID="pnl_Final" runat="server"></asp:Panel>
<asp:Panel ID="pnl_ErrorComparison" runat="server"></asp:Panel>
<asp:Label ID="lbl_TraineeNo" runat="server"></asp:Label>
<asp:GridView ID="dgv_FinalCompare" runat="server" OnRowDataBound="dgv_FinalCompare_RowDataBound" AutoGenerateColumns="true"></asp:GridView>
<asp:Label ID="lbl_Selected" runat="server"></asp:Label>
<asp:Label ID="lbl_Impact" runat="server"></asp:Label>
<asp:Label ID="lbl_FollowUp" runat="server"></asp:Label>
<asp:Label ID="lbl_Recommendation" runat="server"></asp:Label>
<asp:Label ID="lbl_Responsibility" runat="server"></asp:Label>
<asp:Label ID="lbl_Started" runat="server"></asp:Label>
<asp:Label ID="lbl_Submitted" runat="server"></asp:Label>
<asp:Label ID="lbl_Finalized" runat="server"></asp:Label>
<asp:Label ID="lbl_Trainer" runat="server"></asp:Label>
<asp:TextBox ID="txt_Issue" runat="server"></asp:TextBox>
<asp:TextBox ID="txt_Action" runat="server"></asp:TextBox>
<asp:TextBox ID="txt_Completion" runat="server"></asp:TextBox>
<asp:TextBox ID="txt_NTID" runat="server"></asp:TextBox>
<asp:Button ID="btn_CloseClaimAudit" runat="server" OnClick="btn_CloseClaimAudit_Click"></asp:Button>
<telririx:PhoenixSqlDataSource ID="sql_Audit" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" OnUpdated="sql_Audit_Updated"></telririx:PhoenixSqlDataSource>
<asp:Button ID="btn_Save" runat="server" OnClick="btn_Save_Click"></asp:Button>
<asp:Button ID="btn_CloseQuestion" runat="server" OnClick="btn_CloseQuestion_Click"></asp:Button>
<asp:Button ID="btn_Finalized" runat="server" OnClick="btn_Finalized_Click"></asp:Button>
<asp:Button ID="btn_UserNo" runat="server" OnClick="btn_UserNo_Click"></asp:Button>
</form>
</body>
</html>
