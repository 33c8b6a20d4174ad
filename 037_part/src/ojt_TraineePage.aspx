<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ojt_TraineePage.aspx.cs" Inherits="ojt_TraineePage" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="Sam3_Controls" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>OJT Trainee</title></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="sm_Page" runat="server" />
<asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true"></asp:Label> &nbsp; <asp:Label ID="lbl_UserName" runat="server"></asp:Label>
<asp:Panel ID="pnl_Login" runat="server">NTID: <asp:TextBox ID="txt_NTID" runat="server"></asp:TextBox> <asp:Button ID="btn_UserNo" runat="server" Text="Log In" OnClick="btn_UserNo_Click"></asp:Button></asp:Panel>
<asp:HiddenField ID="hf_StageNote" runat="server" /><asp:HiddenField ID="hf_ClaimNo" runat="server" /><asp:HiddenField ID="hf_TraineeNo" runat="server" />
<asp:HiddenField ID="hf_MyIndex" runat="server" /><asp:HiddenField ID="hf_Primary" runat="server" /><asp:HiddenField ID="hf_StageNo" runat="server" />
<asp:HiddenField ID="hf_OJTNo" runat="server" /><asp:HiddenField ID="hf_OjtTitle" runat="server" />
<asp:Menu ID="MenuMain" runat="server" Orientation="Horizontal" OnMenuItemClick="MenuMain_MenuItemClick"><Items>
    <asp:MenuItem Text="Sessions" Value="0" Selected="true"></asp:MenuItem>
    <asp:MenuItem Text="Claims" Value="1" Enabled="false"></asp:MenuItem>
</Items></asp:Menu>
<asp:MultiView ID="MultiViewMain" runat="server" ActiveViewIndex="0">
<asp:View ID="MultiViewMain_v0" runat="server">
    Session: <asp:DropDownList ID="ddl_OjtList" runat="server" OnSelectedIndexChanged="ddl_OjtList_SelectedIndexChanged" AutoPostBack="true"><asp:ListItem Value="0">My sessions</asp:ListItem></asp:DropDownList>
    <asp:GridView ID="dgv_OJTList" runat="server" DataKeyNames="OJTNo,OjtTitle,Platform" OnRowCommand="dgv_OJTList_RowCommand" OnRowDataBound="dgv_OJTList_RowDataBound" AutoGenerateColumns="false"><Columns>
        <asp:ButtonField CommandName="Claim" Text="Claims" /><asp:BoundField DataField="OjtTitle" HeaderText="Session" /><asp:BoundField DataField="Platform" HeaderText="Platform" />
        <asp:BoundField DataField="Trainer" HeaderText="Trainer" /><asp:BoundField DataField="Claims" HeaderText="Claims" /><asp:BoundField DataField="New" HeaderText="New" />
        <asp:BoundField DataField="Submitted" HeaderText="Submitted" /><asp:BoundField DataField="Reviewed" HeaderText="Reviewed" /><asp:BoundField DataField="Closed" HeaderText="Closed" />
        <asp:BoundField DataField="Errors" HeaderText="Errors" /></Columns></asp:GridView>
</asp:View>
<asp:View ID="MultiViewMain_v1" runat="server">
    <asp:Label ID="lbl_OjtTitle2" runat="server" Font-Bold="true"></asp:Label>
    <asp:GridView ID="dgv_ClaimList" runat="server" DataSourceID="sql_ClaimList" DataKeyNames="ClaimNo,StageNote,StageNo" OnRowCommand="dgv_ClaimList_RowCommand" OnDataBound="dgv_ClaimList_DataBound" AutoGenerateColumns="false" ShowFooter="true"><Columns>
        <asp:ButtonField CommandName="ShowClaim" Text="Claim" /><asp:BoundField DataField="ClaimID" HeaderText="Claim ID" /><asp:BoundField DataField="Platform" HeaderText="Platform" />
        <asp:BoundField DataField="StageNote" HeaderText="Stage" /><asp:BoundField DataField="Trainer" HeaderText="Trainer" /><asp:BoundField DataField="DateEntered" HeaderText="Entered" DataFormatString="{0:d}" />
        <asp:BoundField DataField="PrimaryErrors" HeaderText="Primary" /><asp:BoundField DataField="OverPaidAmount" HeaderText="Over Paid" DataFormatString="{0:C}" />
        <asp:BoundField DataField="UnderPaidAmount" HeaderText="Under Paid" DataFormatString="{0:C}" /><asp:BoundField DataField="Errors" HeaderText="Errors" />
        <asp:BoundField DataField="StageNo" HeaderText="Stage No" /><asp:BoundField DataField="ClaimNo" HeaderText="Claim No" />
        <asp:ButtonField CommandName="ShowError" Text="Errors" /><asp:ButtonField CommandName="ShowError" Text="Add Errors" /></Columns></asp:GridView>
    <telririx:PhoenixSqlDataSource ID="sql_ClaimList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="ojt_TraineeClaims" SelectCommandType="StoredProcedure" OnDeleting="sql_ClaimList_Deleting">
        <SelectParameters><asp:ControlParameter Name="OJTNo" ControlID="hf_OJTNo" PropertyName="Value" /><asp:ControlParameter Name="TraineeNo" ControlID="hf_TraineeNo" PropertyName="Value" /></SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <%-- SteadyModeDetailsView: Mono binds again on a switch to the mode the view is in, and the DataBound handler switches every time. --%>
    <samctrl:SteadyModeDetailsView ID="ddv_Claim" runat="server" DataSourceID="sql_ddv_Claim" DataKeyNames="ClaimNo" AutoGenerateRows="false" Visible="false" DefaultMode="Edit" AutoGenerateEditButton="true" OnDataBound="ddv_Claim_DataBound"><Fields>
        <asp:BoundField DataField="ClaimID" ReadOnly="true" HeaderText="Claim ID" /><asp:BoundField DataField="Stage" ReadOnly="true" HeaderText="Stage" /><asp:BoundField DataField="Platform" ReadOnly="true" HeaderText="Platform" />
        <asp:BoundField DataField="MemberID" HeaderText="Member" /><asp:BoundField DataField="ProviderName" HeaderText="Provider" />
        <asp:BoundField DataField="PaidAmount" HeaderText="Paid" DataFormatString="{0:C}" /></Fields></samctrl:SteadyModeDetailsView>
    <telririx:PhoenixSqlDataSource ID="sql_ddv_Claim" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="ojt_Get_ClaimDetail" SelectCommandType="StoredProcedure" UpdateCommand="ojt_Update_Claim" UpdateCommandType="StoredProcedure">
        <SelectParameters><asp:Parameter Name="Option" DefaultValue="Claim" /><asp:ControlParameter Name="ClaimNo" ControlID="hf_ClaimNo" PropertyName="Value" /></SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:GridView ID="dgv_ClaimError" runat="server" DataSourceID="sql_ClaimError" DataKeyNames="UniqueErrorNo,ClaimNo,ErrorFlagNo" Visible="false" OnDataBound="dgv_ClaimError_DataBound" OnRowCommand="dgv_ClaimError_RowCommand" OnRowDataBound="addDelete" AutoGenerateColumns="false"><Columns>
        <asp:ButtonField CommandName="Select" Text="Open" /><asp:BoundField DataField="ErrorFlag" HeaderText="Error" /><asp:BoundField DataField="OverPaidAmount" HeaderText="Over Paid" DataFormatString="{0:C}" />
        <asp:BoundField DataField="UnderPaidAmount" HeaderText="Under Paid" DataFormatString="{0:C}" /><asp:BoundField DataField="SOPStep" HeaderText="SOP Step" /><asp:BoundField DataField="Comments" HeaderText="Comments" />
        <asp:BoundField DataField="UniqueErrorNo" HeaderText="No" /><asp:ButtonField CommandName="Delete" Text="Delete" ButtonType="Button" /></Columns></asp:GridView>
    <telririx:PhoenixSqlDataSource ID="sql_ClaimError" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="ojt_ClaimErrors" SelectCommandType="StoredProcedure"
        DeleteCommand="ojt_Update_Errors" DeleteCommandType="StoredProcedure" OnDeleted="sql_ClaimError_Deleted">
        <SelectParameters><asp:ControlParameter Name="ClaimNo" ControlID="hf_ClaimNo" PropertyName="Value" /><asp:Parameter Name="UserType" DefaultValue="Trainee" /></SelectParameters>
        <DeleteParameters><asp:Parameter Name="Option" DefaultValue="D" /></DeleteParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:Button ID="btn_AddNewError" runat="server" Text="Add Error" Visible="false" OnClick="btn_AddNewError_Click"></asp:Button>
    <asp:Button ID="btn_Submit" runat="server" Text="Submit" Visible="false" OnClick="btn_Submit_Click"></asp:Button>
    <asp:Button ID="btn_CloseAudit" runat="server" Text="Close" Visible="false" OnClick="btn_CloseAudit_Click"></asp:Button>
    <asp:Button ID="btn_Close" runat="server" Text="Back to Claims" OnClick="btn_Close_Click"></asp:Button>
</asp:View>
</asp:MultiView>
<asp:Panel ID="pnl_iframeView" runat="server" Visible="false"><html:HtmlIframe ID="ifm_ErrorPage" runat="server" width="800" height="500"></html:HtmlIframe></asp:Panel>
<asp:Button ID="btn_CloseQuestion" runat="server" Text="Close" Style="display:none" OnClick="btn_CloseQuestion_Click"></asp:Button>
<asp:Button ID="mpe_iFramePage_Target" runat="server" Style="display:none" />
<ajaxToolkit:ModalPopupExtender ID="mpe_iFramePage" runat="server" TargetControlID="mpe_iFramePage_Target" PopupControlID="pnl_iframeView" />
</form>
</body>
</html>
