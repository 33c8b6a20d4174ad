<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ojt_TrainerPage.aspx.cs" Inherits="ojt_TrainerPage" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="Sam3_Controls" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>OJT Trainer</title></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="sm_Page" runat="server" />
<asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true"></asp:Label> &nbsp; <asp:Label ID="lbl_UserName" runat="server"></asp:Label>
<asp:Panel ID="pnl_Login" runat="server">NTID: <asp:TextBox ID="txt_NTID" runat="server"></asp:TextBox> <asp:Button ID="btn_UserNo" runat="server" Text="Log In" OnClick="btn_UserNo_Click"></asp:Button></asp:Panel>
<asp:HiddenField ID="hf_OJTNo" runat="server" /><asp:HiddenField ID="hf_OjtTitle" runat="server" /><asp:HiddenField ID="hf_ClaimNo" runat="server" />
<asp:HiddenField ID="hf_TraineeNo" runat="server" /><asp:HiddenField ID="hf_TraineeName" runat="server" /><asp:HiddenField ID="hf_TrainerNo" runat="server" />
<asp:HiddenField ID="hf_WhoIs" runat="server" /><asp:HiddenField ID="hf_StageNo" runat="server" /><asp:HiddenField ID="hf_Option" runat="server" />
<asp:Menu ID="MenuMain" runat="server" Orientation="Horizontal" OnMenuItemClick="MenuMain_MenuItemClick"><Items>
    <asp:MenuItem Text="Sessions" Value="0" Selected="true"></asp:MenuItem>
    <asp:MenuItem Text="Trainees" Value="1" Enabled="false"></asp:MenuItem>
    <asp:MenuItem Text="Claims" Value="2" Enabled="false"></asp:MenuItem>
    <asp:MenuItem Text="Trainer Review" Value="3" Enabled="false"></asp:MenuItem>
</Items></asp:Menu>
<asp:MultiView ID="MultiViewMain" runat="server" ActiveViewIndex="0">
<asp:View ID="MultiViewMain_v0" runat="server">
    <asp:GridView ID="dgv_OJTSession" runat="server" DataKeyNames="OJTNo,OjtTitle,Platform" OnRowCommand="dgv_OJTSession_RowCommand" OnDataBound="dgv_OJTSession_DataBound" AutoGenerateColumns="false" ShowFooter="true"><Columns>
        <asp:ButtonField CommandName="Claim" Text="Claims" /><asp:ButtonField CommandName="Trainee" DataTextField="OjtTitle" HeaderText="Session (trainees)" /><asp:BoundField DataField="Platform" HeaderText="Platform" />
        <asp:BoundField DataField="Trainees" HeaderText="Trainees" /><asp:BoundField DataField="Claims" HeaderText="Claims" /><asp:BoundField DataField="New" HeaderText="New" />
        <asp:BoundField DataField="Submitted" HeaderText="Submitted" /><asp:BoundField DataField="Reviewed" HeaderText="Reviewed" /><asp:BoundField DataField="Closed" HeaderText="Closed" />
        <asp:BoundField DataField="Errors" HeaderText="Errors" /></Columns></asp:GridView>
</asp:View>
<asp:View ID="MultiViewMain_v1" runat="server">
    <asp:GridView ID="dgv_Trainee" runat="server" DataKeyNames="TraineeNo,Trainee" OnRowCommand="dgv_Trainee_RowCommand" OnDataBound="dgv_Trainee_DataBound" AutoGenerateColumns="false" ShowFooter="true"><Columns>
        <asp:ButtonField CommandName="Select" Text="Select" /><asp:BoundField DataField="Trainee" HeaderText="Trainee" /><asp:BoundField DataField="NTID" HeaderText="NTID" />
        <asp:BoundField DataField="Claims" HeaderText="Claims" /><asp:BoundField DataField="New" HeaderText="New" /><asp:BoundField DataField="Submitted" HeaderText="Submitted" />
        <asp:BoundField DataField="Reviewed" HeaderText="Reviewed" /><asp:BoundField DataField="Closed" HeaderText="Closed" /><asp:ButtonField CommandName="Claims" Text="Claims" /></Columns></asp:GridView>
</asp:View>
<asp:View ID="MultiViewMain_v2" runat="server">
    <asp:Label ID="lbl_OjtTitle2" runat="server" Font-Bold="true"></asp:Label> <asp:Label ID="lbl_TraineeName" runat="server"></asp:Label>
    <asp:GridView ID="dgv_ClaimList" runat="server" DataKeyNames="ClaimNo,ClaimID,StageNo" OnRowCommand="dgv_ClaimList_RowCommand" OnRowDataBound="dgv_ClaimList_RowDataBound" OnDataBound="dgv_ClaimList_DataBound" AutoGenerateColumns="false" ShowFooter="true"><Columns>
        <asp:ButtonField CommandName="ShowClaim" Text="Claim" /><asp:BoundField DataField="ClaimID" HeaderText="Claim ID" /><asp:BoundField DataField="Trainee" HeaderText="Trainee" />
        <asp:BoundField DataField="OverPaidAmount" HeaderText="Over Paid" DataFormatString="{0:C}" /><asp:BoundField DataField="UnderPaidAmount" HeaderText="Under Paid" DataFormatString="{0:C}" />
        <asp:BoundField DataField="Stage" HeaderText="Stage" /><asp:BoundField DataField="TrainerErrors" HeaderText="Trainer" /><asp:BoundField DataField="TraineeErrors" HeaderText="Trainee" />
        <asp:BoundField DataField="QMErrors" HeaderText="QM" /><asp:BoundField DataField="Reviewed" HeaderText="Reviewed" /><asp:BoundField DataField="Primary" HeaderText="Primary" />
        <asp:ButtonField CommandName="ShowError" Text="Errors" /><asp:ButtonField CommandName="Review" Text="Review" /></Columns></asp:GridView>
    <asp:DetailsView ID="ddv_Claim" runat="server" DataSourceID="sql_Audit" DataKeyNames="ClaimNo" AutoGenerateRows="false" Visible="false" AutoGenerateEditButton="true"><Fields>
        <asp:BoundField DataField="ClaimID" ReadOnly="true" HeaderText="Claim ID" /><asp:BoundField DataField="Trainee" ReadOnly="true" HeaderText="Trainee" /><asp:BoundField DataField="Stage" ReadOnly="true" HeaderText="Stage" />
        <asp:BoundField DataField="Platform" ReadOnly="true" HeaderText="Platform" /><asp:BoundField DataField="MemberID" HeaderText="Member" /><asp:BoundField DataField="ProviderName" HeaderText="Provider" />
        <asp:BoundField DataField="PaidAmount" HeaderText="Paid" DataFormatString="{0:C}" /><asp:BoundField DataField="SubmitDate" ReadOnly="true" HeaderText="Submitted" DataFormatString="{0:d}" /></Fields></asp:DetailsView>
    <telririx:PhoenixSqlDataSource ID="sql_Audit" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="ojt_Get_ClaimDetail" SelectCommandType="StoredProcedure" UpdateCommand="ojt_Update_Claim" UpdateCommandType="StoredProcedure" OnUpdated="sql_Audit_Updated">
        <SelectParameters><asp:Parameter Name="Option" DefaultValue="Claim" /><asp:ControlParameter Name="ClaimNo" ControlID="hf_ClaimNo" PropertyName="Value" /></SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:Button ID="btn_CloseClaimAudit" runat="server" Text="Close Claim" OnClick="btn_CloseClaimAudit_Click"></asp:Button>
    <asp:Panel ID="pnl_Error" runat="server" Visible="false">
        <asp:Button ID="btn_AddNewError" runat="server" Text="Add Error" OnClick="btn_AddNewError_Click"></asp:Button>
        <asp:Button ID="btn_CloseClaimError" runat="server" Text="Close Errors" OnClick="btn_CloseClaimError_Click"></asp:Button>
        <asp:GridView ID="dgv_ClaimError" runat="server" DataSourceID="sql_dgv_ClaimError" DataKeyNames="UniqueErrorNo,ClaimNo" AutoGenerateSelectButton="true" OnSelectedIndexChanged="dgv_ClaimError_SelectedIndexChanged" AutoGenerateColumns="false"><Columns>
            <asp:BoundField DataField="ErrorFlag" HeaderText="Error" /><asp:BoundField DataField="OverPaidAmount" HeaderText="Over Paid" DataFormatString="{0:C}" />
            <asp:BoundField DataField="UnderPaidAmount" HeaderText="Under Paid" DataFormatString="{0:C}" /><asp:BoundField DataField="SOPStep" HeaderText="SOP Step" />
            <asp:BoundField DataField="Comments" HeaderText="Comments" /></Columns></asp:GridView>
    </asp:Panel>
    <telririx:PhoenixSqlDataSource ID="sql_dgv_ClaimError" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="ojt_ClaimErrors" SelectCommandType="StoredProcedure">
        <SelectParameters><asp:ControlParameter Name="ClaimNo" ControlID="hf_ClaimNo" PropertyName="Value" /><asp:Parameter Name="UserType" DefaultValue="Trainer" /></SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_ojt_claims" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" OnDeleted="sql_ojt_claims_Deleted"></telririx:PhoenixSqlDataSource>
</asp:View>
<asp:View ID="MultiViewMain_v3" runat="server">
    <asp:Panel ID="pnl_Mismatch" runat="server">
        Claim: <asp:DropDownList ID="ddl_ClaimList3" runat="server" OnSelectedIndexChanged="ddl_ClaimList3_SelectedIndexChanged" AutoPostBack="true"></asp:DropDownList>
        Trainee: <asp:DropDownList ID="ddl_TraineeList3" runat="server" OnSelectedIndexChanged="ddl_TraineeList3_SelectedIndexChanged" AutoPostBack="true"></asp:DropDownList>
        <asp:Panel ID="pnl_ErrorTable" runat="server" Visible="false">
            <asp:GridView ID="dgv_Compare3" runat="server" DataKeyNames="ClaimNo,UserNo,StageNo" OnRowCommand="dgv_Compare3_RowCommand" OnRowDataBound="dgv_Compare3_RowDataBound" OnDataBound="dgv_Compare3_DataBound" AutoGenerateColumns="false" ShowFooter="true"><Columns>
                <asp:BoundField DataField="Name" HeaderText="Trainee / Claim" /><asp:BoundField DataField="Errors" HeaderText="Errors" /><asp:BoundField DataField="PrimarySOP" HeaderText="Primary SOP" />
                <asp:BoundField DataField="OverPaid" HeaderText="Over Paid" /><asp:BoundField DataField="UnderPaid" HeaderText="Under Paid" /><asp:ButtonField CommandName="Review" Text="Review" /></Columns></asp:GridView>
        </asp:Panel>
    </asp:Panel>
    <asp:Panel ID="pnl_TrainerReview" runat="server" Visible="false">
        <asp:GridView ID="dgv_CompareDetail5" runat="server" AutoGenerateColumns="false"><Columns>
            <asp:BoundField DataField="UserType" HeaderText="By" /><asp:BoundField DataField="ErrorFlag" HeaderText="Error" /><asp:BoundField DataField="ErrorLevel" HeaderText="Level" />
            <asp:BoundField DataField="SOPNo" HeaderText="SOP" /><asp:BoundField DataField="OverPaidAmount" HeaderText="Over Paid" DataFormatString="{0:C}" />
            <asp:BoundField DataField="UnderPaidAmount" HeaderText="Under Paid" DataFormatString="{0:C}" /><asp:BoundField DataField="SOPStep" HeaderText="SOP Step" /><asp:BoundField DataField="Comments" HeaderText="Comments" /></Columns></asp:GridView>
        Impact: <asp:RadioButtonList ID="rbt_Impact" runat="server" RepeatDirection="Horizontal" OnSelectedIndexChanged="rbt_Impact_SelectedIndexChanged" AutoPostBack="true">
            <asp:ListItem Value="1">Financial</asp:ListItem><asp:ListItem Value="2">Processing</asp:ListItem><asp:ListItem Value="3">Other</asp:ListItem><asp:ListItem Value="4">No Impact</asp:ListItem></asp:RadioButtonList>
        <asp:TextBox ID="txt_CommentIssue" runat="server" TextMode="MultiLine"></asp:TextBox>
        Error comment: <asp:RadioButtonList ID="rbt_Recommendation" runat="server" RepeatDirection="Horizontal" OnSelectedIndexChanged="rbt_Recommendation_SelectedIndexChanged" AutoPostBack="true">
            <asp:ListItem Value="0">No Comments</asp:ListItem><asp:ListItem Value="1">Exceptional</asp:ListItem><asp:ListItem Value="2">Satisfactory</asp:ListItem><asp:ListItem Value="3">Opportunity</asp:ListItem></asp:RadioButtonList>
        <asp:TextBox ID="txt_Recommendation" runat="server" TextMode="MultiLine"></asp:TextBox>
        <asp:Button ID="btn_Save" runat="server" Text="Save" OnClick="btn_Save_Click"></asp:Button>
        <asp:Button ID="btn_Submit" runat="server" Text="Submit" OnClick="btn_Submit_Click"></asp:Button>
        <asp:Button ID="btn_Finalize" runat="server" Text="Close Review" Visible="false" OnClick="btn_Finalized_Click"></asp:Button>
    </asp:Panel>
    <asp:Label ID="lbl_Saved" runat="server" ForeColor="Red"></asp:Label>
</asp:View>
</asp:MultiView>
<asp:Panel ID="pnl_iframeView" runat="server" Visible="false"><html:HtmlIframe ID="ifm_ErrorPage" runat="server" width="800" height="500"></html:HtmlIframe></asp:Panel>
<asp:Button ID="btn_CloseQuestion" runat="server" Text="Close" Style="display:none" OnClick="btn_CloseQuestion_Click"></asp:Button>
<asp:Button ID="mpe_iFramePage_Target" runat="server" Style="display:none" />
<ajaxToolkit:ModalPopupExtender ID="mpe_iFramePage" runat="server" TargetControlID="mpe_iFramePage_Target" PopupControlID="pnl_iframeView" />
</form>
</body>
</html>
