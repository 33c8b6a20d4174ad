<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ojt_TraineePage.aspx.cs" Inherits="ojt_TraineePage" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="Sam3_Controls" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="sm_Page" runat="server" />
<asp:HiddenField ID="hf_StageNote" runat="server"></asp:HiddenField>
<asp:GridView ID="dgv_ClaimError" runat="server" DataSourceID="sql_dgv_ClaimError" DataKeyNames="UniqueErrorNo,ClaimNo,ErrorFlagNo" OnDataBound="dgv_ClaimError_DataBound" OnRowCommand="dgv_ClaimError_RowCommand" OnRowDataBound="addDelete" AutoGenerateColumns="false"><Columns>
    <asp:ButtonField CommandName="Select" Text="Open" /><asp:BoundField DataField="ErrorFlag" HeaderText="Error" /><asp:BoundField DataField="OverPaidAmount" HeaderText="Over Paid" />
    <asp:BoundField DataField="UnderPaidAmount" HeaderText="Under Paid" /><asp:BoundField DataField="SOPStep" HeaderText="SOP Step" /><asp:BoundField DataField="Comments" HeaderText="Comments" />
    <asp:BoundField DataField="UniqueErrorNo" HeaderText="No" /><asp:ButtonField CommandName="Delete" Text="Delete" ButtonType="Button" /></Columns></asp:GridView>
<telririx:PhoenixSqlDataSource ID="sql_dgv_ClaimError" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="ojt_ClaimErrors" SelectCommandType="StoredProcedure">
    <SelectParameters><asp:ControlParameter Name="ClaimNo" ControlID="hf_ClaimNo" PropertyName="Value" /><asp:Parameter Name="UserType" DefaultValue="Trainee" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:Button ID="btn_AddNewError" runat="server" Text="Add Error" OnClick="btn_AddNewError_Click"></asp:Button>
<asp:Button ID="btn_Submit" runat="server" Text="Submit" OnClick="btn_Submit_Click"></asp:Button>
<asp:HiddenField ID="hf_ClaimNo" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_TraineeNo" runat="server"></asp:HiddenField>
<asp:DetailsView ID="ddv_Claim" runat="server" OnDataBound="ddv_Claim_DataBound"></asp:DetailsView>
<asp:Menu ID="MenuMain" runat="server" Orientation="Horizontal" OnMenuItemClick="MenuMain_MenuItemClick"><Items>
    <asp:MenuItem Text="0" Value="0"></asp:MenuItem>
    <asp:MenuItem Text="1" Value="1"></asp:MenuItem>
</Items></asp:Menu>
<asp:MultiView ID="MultiViewMain" runat="server" ActiveViewIndex="0">
    <asp:View ID="MultiViewMain_v0" runat="server"></asp:View>
    <asp:View ID="MultiViewMain_v1" runat="server">
    <asp:GridView ID="dgv_ClaimList" runat="server" DataSourceID="sql_dgv_ClaimList" DataKeyNames="ClaimNo,StageNote,StageNo" OnRowCommand="dgv_ClaimList_RowCommand" OnDataBound="dgv_ClaimList_DataBound" AutoGenerateColumns="false" ShowFooter="true"><Columns>
        <asp:ButtonField CommandName="ShowClaim" Text="Claim" /><asp:BoundField DataField="ClaimID" HeaderText="Claim ID" /><asp:BoundField DataField="Platform" HeaderText="Platform" />
        <asp:BoundField DataField="StageNote" HeaderText="Stage" /><asp:BoundField DataField="Trainer" HeaderText="Trainer" /><asp:BoundField DataField="DateEntered" HeaderText="Entered" DataFormatString="{0:d}" />
        <asp:BoundField DataField="PrimaryErrors" HeaderText="Primary" /><asp:BoundField DataField="OverPaidAmount" HeaderText="Over Paid" DataFormatString="${0:0.00}" />
        <asp:BoundField DataField="UnderPaidAmount" HeaderText="Under Paid" DataFormatString="${0:0.00}" /><asp:BoundField DataField="Errors" HeaderText="Errors" />
        <asp:BoundField DataField="StageNo" HeaderText="Stage No" /><asp:BoundField DataField="ClaimNo" HeaderText="Claim No" />
        <asp:ButtonField CommandName="ShowError" Text="Errors" /><asp:ButtonField CommandName="ShowError" Text="Add Errors" /></Columns></asp:GridView>
    <telririx:PhoenixSqlDataSource ID="sql_dgv_ClaimList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="ojt_TraineeClaims" SelectCommandType="StoredProcedure">
        <SelectParameters><asp:ControlParameter Name="OJTNo" ControlID="hf_OJTNo" PropertyName="Value" /><asp:ControlParameter Name="TraineeNo" ControlID="hf_TraineeNo" PropertyName="Value" /></SelectParameters>
    </telririx:PhoenixSqlDataSource>
    </asp:View>
</asp:MultiView>
<asp:Button ID="btn_CloseAudit" runat="server" Text="Close" OnClick="btn_CloseAudit_Click"></asp:Button>
<asp:Panel ID="pnl_iframeView" runat="server"></asp:Panel>
<html:HtmlIframe ID="ifm_ErrorPage" runat="server"></html:HtmlIframe>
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
