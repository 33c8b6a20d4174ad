<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ojt_TraineePage.aspx.cs" Inherits="ojt_TraineePage" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="Sam3_Controls" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="sm_Page" runat="server" />
<asp:HiddenField ID="hf_StageNote" runat="server"></asp:HiddenField>
<asp:GridView ID="dgv_ClaimError" runat="server" DataKeyNames="ErrorFlagNo" OnDataBound="dgv_ClaimError_DataBound" OnRowCommand="dgv_ClaimError_RowCommand" AutoGenerateColumns="true"></asp:GridView>
<asp:Button ID="btn_AddNewError" runat="server" OnClick="btn_AddNewError_Click"></asp:Button>
<asp:Button ID="btn_Submit" runat="server" OnClick="btn_Submit_Click"></asp:Button>
<asp:HiddenField ID="hf_ClaimNo" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_TraineeNo" runat="server"></asp:HiddenField>
<asp:DetailsView ID="ddv_Claim" runat="server" OnDataBound="ddv_Claim_DataBound"></asp:DetailsView>
<asp:Menu ID="MenuMain" runat="server" Orientation="Horizontal" OnMenuItemClick="MenuMain_MenuItemClick"><Items>
    <asp:MenuItem Text="0" Value="0"></asp:MenuItem>
    <asp:MenuItem Text="1" Value="1"></asp:MenuItem>
</Items></asp:Menu>
<asp:MultiView ID="MultiViewMain" runat="server" ActiveViewIndex="0">
    <asp:View ID="MultiViewMain_v0" runat="server"></asp:View>
    <asp:View ID="MultiViewMain_v1" runat="server"></asp:View>
</asp:MultiView>
<asp:Button ID="btn_CloseAudit" runat="server" OnClick="btn_CloseAudit_Click"></asp:Button>
<asp:Panel ID="pnl_iframeView" runat="server"></asp:Panel>
<html:HtmlIframe ID="ifm_ErrorPage" runat="server"></html:HtmlIframe>
<asp:GridView ID="dgv_ClaimList" runat="server" DataKeyNames="StageNo" OnRowCommand="dgv_ClaimList_RowCommand" OnDataBound="dgv_ClaimList_DataBound" AutoGenerateColumns="true"></asp:GridView>
<asp:Label ID="lbl_MenuTitle" runat="server"></asp:Label>
<asp:HiddenField ID="hf_MyIndex" runat="server"></asp:HiddenField>
<asp:Button ID="mpe_iFramePage_Target" runat="server" Style="display:none" />
<ajaxToolkit:ModalPopupExtender ID="mpe_iFramePage" runat="server" TargetControlID="mpe_iFramePage_Target" PopupControlID="pnl_iframeView" />
<asp:GridView ID="dgv_OJTList" runat="server" DataKeyNames="OJTNo,OjtTitle,Platform" OnRowCommand="dgv_OJTList_RowCommand" OnRowDataBound="dgv_OJTList_RowDataBound" AutoGenerateColumns="true"><Columns><asp:ButtonField CommandName="Claim" Text="Claims" /></Columns></asp:GridView>
<asp:Panel ID="pnl_Login" runat="server"></asp:Panel>
<asp:TextBox ID="txt_NTID" runat="server"></asp:TextBox>
<asp:Label ID="lbl_UserName" runat="server"></asp:Label>
<asp:HiddenField ID="hf_Primary" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_StageNo" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_OJTNo" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_OjtTitle" runat="server"></asp:HiddenField>
<asp:Label ID="lbl_OjtTitle2" runat="server"></asp:Label>
<asp:Button ID="btn_Close" runat="server" OnClick="btn_Close_Click"></asp:Button>
<asp:Button ID="btn_CloseQuestion" runat="server" OnClick="btn_CloseQuestion_Click"></asp:Button>
<telririx:PhoenixSqlDataSource ID="sql_ClaimError" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" OnDeleted="sql_ClaimError_Deleted"></telririx:PhoenixSqlDataSource>
<asp:DropDownList ID="ddl_OjtList" runat="server" OnSelectedIndexChanged="ddl_OjtList_SelectedIndexChanged" AutoPostBack="true"></asp:DropDownList>
<asp:Button ID="btn_UserNo" runat="server" OnClick="btn_UserNo_Click"></asp:Button>
<telririx:PhoenixSqlDataSource ID="sql_ClaimList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" OnDeleting="sql_ClaimList_Deleting"></telririx:PhoenixSqlDataSource>
</form>
</body>
</html>
