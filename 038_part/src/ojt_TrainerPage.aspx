<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ojt_TrainerPage.aspx.cs" Inherits="ojt_TrainerPage" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="Sam3_Controls" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="sm_Page" runat="server" />
<asp:HiddenField ID="hf_OJTNo" runat="server"></asp:HiddenField>
<asp:DropDownList ID="ddl_ClaimList3" runat="server" OnSelectedIndexChanged="ddl_ClaimList3_SelectedIndexChanged" AutoPostBack="true"></asp:DropDownList>
<asp:DropDownList ID="ddl_TraineeList3" runat="server" OnSelectedIndexChanged="ddl_TraineeList3_SelectedIndexChanged" AutoPostBack="true"></asp:DropDownList>
<asp:HiddenField ID="hf_ClaimNo" runat="server"></asp:HiddenField>
<asp:GridView ID="dgv_Compare3" runat="server" DataKeyNames="ClaimNo,UserNo,StageNo" OnRowCommand="dgv_Compare3_RowCommand" OnRowDataBound="dgv_Compare3_RowDataBound" OnDataBound="dgv_Compare3_DataBound" AutoGenerateColumns="true"></asp:GridView>
<asp:Panel ID="pnl_ErrorTable" runat="server"></asp:Panel>
<asp:HiddenField ID="hf_TraineeNo" runat="server"></asp:HiddenField>
<asp:GridView ID="dgv_OJTSession" runat="server" DataKeyNames="OJTNo,OjtTitle,Platform" OnRowCommand="dgv_OJTSession_RowCommand" OnDataBound="dgv_OJTSession_DataBound" AutoGenerateColumns="true" ShowFooter="true"><Columns><asp:ButtonField CommandName="Claim" Text="Claims" /></Columns></asp:GridView>
<asp:HiddenField ID="hf_OjtTitle" runat="server"></asp:HiddenField>
<asp:Label ID="lbl_OjtTitle2" runat="server"></asp:Label>
<asp:Panel ID="pnl_Login" runat="server"></asp:Panel>
<asp:Menu ID="MenuMain" runat="server" Orientation="Horizontal" OnMenuItemClick="MenuMain_MenuItemClick"><Items>
    <asp:MenuItem Text="0" Value="0"></asp:MenuItem>
    <asp:MenuItem Text="1" Value="1"></asp:MenuItem>
    <asp:MenuItem Text="2" Value="2"></asp:MenuItem>
    <asp:MenuItem Text="3" Value="3"></asp:MenuItem>
</Items></asp:Menu>
<asp:HiddenField ID="hf_WhoIs" runat="server"></asp:HiddenField>
<asp:GridView ID="dgv_Trainee" runat="server" OnRowCommand="dgv_Trainee_RowCommand" OnDataBound="dgv_Trainee_DataBound" AutoGenerateColumns="true" ShowFooter="true"></asp:GridView>
<asp:MultiView ID="MultiViewMain" runat="server" ActiveViewIndex="0">
    <asp:View ID="MultiViewMain_v0" runat="server"></asp:View>
    <asp:View ID="MultiViewMain_v1" runat="server"></asp:View>
    <asp:View ID="MultiViewMain_v2" runat="server"></asp:View>
    <asp:View ID="MultiViewMain_v3" runat="server"></asp:View>
</asp:MultiView>
<asp:GridView ID="dgv_ClaimList" runat="server" DataKeyNames="ClaimNo,ClaimID,StageNo" OnRowCommand="dgv_ClaimList_RowCommand" OnRowDataBound="dgv_ClaimList_RowDataBound" OnDataBound="dgv_ClaimList_DataBound" AutoGenerateColumns="true" ShowFooter="true"><Columns><asp:ButtonField CommandName="ShowError" Text="Errors" /></Columns></asp:GridView>
<asp:DetailsView ID="ddv_Claim" runat="server"></asp:DetailsView>
<asp:Panel ID="pnl_Error" runat="server"></asp:Panel>
<asp:GridView ID="dgv_ClaimError" runat="server" DataSourceID="sql_dgv_ClaimError" DataKeyNames="UniqueErrorNo,ClaimNo" AutoGenerateSelectButton="true" OnSelectedIndexChanged="dgv_ClaimError_SelectedIndexChanged" AutoGenerateColumns="true"></asp:GridView>
<telririx:PhoenixSqlDataSource ID="sql_dgv_ClaimError" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="ojt_ClaimErrors" SelectCommandType="StoredProcedure">
    <SelectParameters><asp:ControlParameter Name="ClaimNo" ControlID="hf_ClaimNo" PropertyName="Value" /><asp:Parameter Name="UserType" DefaultValue="Trainer" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:Label ID="lbl_TraineeName" runat="server"></asp:Label>
<asp:HiddenField ID="hf_TraineeName" runat="server"></asp:HiddenField>
<asp:Label ID="lbl_MenuTitle" runat="server"></asp:Label>
<asp:HiddenField ID="hf_TrainerNo" runat="server"></asp:HiddenField>
<asp:Button ID="btn_AddNewError" runat="server" Text="Add Error" OnClick="btn_AddNewError_Click"></asp:Button>
<asp:Button ID="btn_CloseClaimError" runat="server" OnClick="btn_CloseClaimError_Click"></asp:Button>
<asp:Panel ID="pnl_iframeView" runat="server"><html:HtmlIframe ID="ifm_ErrorPage" runat="server"></html:HtmlIframe></asp:Panel>
<asp:Button ID="mpe_iFramePage_Target" runat="server" Style="display:none" />
<ajaxToolkit:ModalPopupExtender ID="mpe_iFramePage" runat="server" TargetControlID="mpe_iFramePage_Target" PopupControlID="pnl_iframeView" />
<asp:Label ID="lbl_UserName" runat="server"></asp:Label>
<asp:Label ID="lbl_Saved" runat="server"></asp:Label>
<asp:RadioButtonList ID="rbt_Recommendation" runat="server" OnSelectedIndexChanged="rbt_Recommendation_SelectedIndexChanged" AutoPostBack="true"></asp:RadioButtonList>
<asp:TextBox ID="txt_Recommendation" runat="server"></asp:TextBox>
<asp:RadioButtonList ID="rbt_Impact" runat="server" OnSelectedIndexChanged="rbt_Impact_SelectedIndexChanged" AutoPostBack="true"></asp:RadioButtonList>
<asp:TextBox ID="txt_CommentIssue" runat="server"></asp:TextBox>
<asp:HiddenField ID="hf_StageNo" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_Option" runat="server"></asp:HiddenField>
<asp:Button ID="btn_Submit" runat="server" OnClick="btn_Submit_Click"></asp:Button>
<asp:Panel ID="pnl_Mismatch" runat="server"></asp:Panel>
<asp:Panel ID="pnl_TrainerReview" runat="server"></asp:Panel>
<asp:TextBox ID="txt_NTID" runat="server"></asp:TextBox>
<asp:GridView ID="dgv_CompareDetail5" runat="server" AutoGenerateColumns="true"></asp:GridView>
<asp:Button ID="btn_Finalize" runat="server"></asp:Button>
<asp:Button ID="btn_CloseClaimAudit" runat="server" OnClick="btn_CloseClaimAudit_Click"></asp:Button>
<telririx:PhoenixSqlDataSource ID="sql_Audit" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" OnUpdated="sql_Audit_Updated"></telririx:PhoenixSqlDataSource>
<asp:Button ID="btn_Save" runat="server" OnClick="btn_Save_Click"></asp:Button>
<asp:Button ID="btn_CloseQuestion" runat="server" OnClick="btn_CloseQuestion_Click"></asp:Button>
<asp:Button ID="btn_Finalized" runat="server" OnClick="btn_Finalized_Click"></asp:Button>
<asp:Button ID="btn_UserNo" runat="server" OnClick="btn_UserNo_Click"></asp:Button>
<telririx:PhoenixSqlDataSource ID="sql_ojt_claims" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" OnDeleted="sql_ojt_claims_Deleted"></telririx:PhoenixSqlDataSource>
</form>
</body>
</html>
