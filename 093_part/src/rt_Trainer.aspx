<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="rt_Trainer.aspx.cs" Inherits="rt_Trainer" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>RT Trainer</title></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="sm_ServiceWorkOrder_Detail" runat="server" />
<asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true"></asp:Label></asp:Panel>
<asp:HiddenField ID="hf_UniqueReviewNo" runat="server" /><asp:HiddenField ID="hf_AuditorNo" runat="server" /><asp:HiddenField ID="hf_TrainerNo" runat="server" />
<asp:HiddenField ID="hf_ClaimID" runat="server" /><asp:HiddenField ID="hf_Trainer" runat="server" />
<asp:Label ID="lbl_AuditorName" runat="server" Font-Bold="true"></asp:Label>
Platform: <asp:DropDownList ID="ddl_Platform" runat="server" AutoPostBack="true"></asp:DropDownList>
<asp:Panel ID="pnl_Menu" runat="server">
<asp:Menu ID="MenuMain" runat="server" Orientation="Horizontal" OnMenuItemClick="MenuMain_MenuItemClick"><Items>
    <asp:MenuItem Text="Auditors" Value="0" Selected="true"></asp:MenuItem>
    <asp:MenuItem Text="Claims" Value="1" Enabled="false"></asp:MenuItem>
    <asp:MenuItem Text="Review" Value="2" Enabled="false"></asp:MenuItem>
</Items></asp:Menu>
<asp:MultiView ID="MultiViewMain" runat="server" ActiveViewIndex="0">
<asp:View ID="View0_OJTList" runat="server">
    <asp:GridView ID="dgv_Primary" runat="server" DataSourceID="sql_rt_Main" DataKeyNames="AuditorNo,Auditor" OnDataBound="dgv_Primary_DataBound" OnRowCommand="dgv_Primary_RowCommand" AutoGenerateColumns="false" ShowFooter="true"><Columns>
    <asp:BoundField DataField="AuditorNo" HeaderText="No" /><asp:BoundField DataField="Auditor" HeaderText="Auditor" />
    <asp:ButtonField DataTextField="New" HeaderText="New" CommandName="1" /><asp:ButtonField DataTextField="InReview" HeaderText="In Review" CommandName="2" />
    <asp:ButtonField DataTextField="Returned" HeaderText="Returned" CommandName="5" /><asp:ButtonField DataTextField="Rebuttal" HeaderText="Rebuttal" CommandName="9" />
    <asp:ButtonField DataTextField="TrainerReview" HeaderText="Trainer Review" CommandName="10" /><asp:ButtonField DataTextField="Completed" HeaderText="Completed" CommandName="20" /></Columns></asp:GridView>
    <telririx:PhoenixSqlDataSource ID="sql_rt_Main" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="rt_ClaimListForTrainer" SelectCommandType="StoredProcedure">
        <SelectParameters><asp:ControlParameter Name="TrainerNo" ControlID="hf_TrainerNo" PropertyName="Value" /><asp:ControlParameter Name="PlatformNo" ControlID="ddl_Platform" PropertyName="SelectedValue" /></SelectParameters>
    </telririx:PhoenixSqlDataSource>
</asp:View>
<asp:View ID="View1" runat="server">
    <asp:GridView ID="dgv_ClaimByAuditor" runat="server" DataKeyNames="ClaimID,UniqueReviewNo,StageNo,Stage" OnRowCommand="dgv_ClaimByAuditor_RowCommand" OnDataBound="dgv_ClaimByAuditor_DataBound" AutoGenerateColumns="false"><Columns>
        <asp:ButtonField CommandName="Select" Text="Select" /><asp:BoundField DataField="ClaimID" HeaderText="Claim ID" /><asp:BoundField DataField="Stage" HeaderText="Stage" />
        <asp:BoundField DataField="ReasonCode" HeaderText="Reason" /><asp:BoundField DataField="PaidAmount" HeaderText="Paid" DataFormatString="{0:C}" /></Columns></asp:GridView>
</asp:View>
<asp:View ID="view2_Auditor" runat="server">
    <asp:Label ID="lbl_Auditor" runat="server" Text="Auditor" Font-Bold="true"></asp:Label>
    <asp:Table ID="tbl_Review" runat="server">
        <asp:TableRow><asp:TableCell>Claim</asp:TableCell><asp:TableCell><asp:Label ID="lbl_ClaimID" runat="server" Font-Bold="true"></asp:Label></asp:TableCell></asp:TableRow>
        <asp:TableRow><asp:TableCell><asp:Label ID="lbl_ReasonCode" runat="server"></asp:Label></asp:TableCell><asp:TableCell><asp:Label ID="lbl_ReasonCategory" runat="server"></asp:Label></asp:TableCell></asp:TableRow>
        <asp:TableRow><asp:TableCell>Reason</asp:TableCell><asp:TableCell><asp:TextBox ID="txt_ReasonDescription" runat="server" TextMode="MultiLine" ReadOnly="true"></asp:TextBox></asp:TableCell></asp:TableRow>
        <asp:TableRow><asp:TableCell><asp:Label ID="Label2" runat="server" Text="Paid"></asp:Label></asp:TableCell><asp:TableCell><asp:Label ID="lbl_PaidAmount" runat="server"></asp:Label></asp:TableCell></asp:TableRow>
        <asp:TableRow><asp:TableCell><asp:Label ID="Label1" runat="server" Text="Adjusted Paid"></asp:Label></asp:TableCell><asp:TableCell><asp:Label ID="lbl_AdjustedPaidAmount" runat="server"></asp:Label></asp:TableCell></asp:TableRow>
    </asp:Table>
    <asp:RadioButtonList ID="rbt_AuditorAgree" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="1">Agree</asp:ListItem><asp:ListItem Value="2">Disagree</asp:ListItem></asp:RadioButtonList>
    Root cause: <asp:DropDownList ID="ddl_AuditorRootCause" runat="server"></asp:DropDownList>
    <asp:Label ID="lbl_Warning" runat="server" ForeColor="Red" Text="Please select a root cause." Visible="false"></asp:Label>
    <asp:RequiredFieldValidator ID="rfv_AuditorRootCause" runat="server" ControlToValidate="ddl_AuditorRootCause" InitialValue="0" ErrorMessage="The auditor gave no root cause." EnableClientScript="false"></asp:RequiredFieldValidator>
    Comments: <asp:TextBox ID="txt_AuditorComments" runat="server" TextMode="MultiLine"></asp:TextBox>
    <asp:Label ID="Label3" runat="server" Text="Returned before:"></asp:Label>
    <asp:GridView ID="dgv_ReasonComment" runat="server" AutoGenerateColumns="true"></asp:GridView>
    <asp:Button ID="btn_Close1" runat="server" Text="Close" CausesValidation="false" OnClick="btn_Close_Click"></asp:Button>
    <asp:Label ID="lbl_Trainer" runat="server" Text="Trainer" Font-Bold="true"></asp:Label>
    <asp:RadioButtonList ID="rbt_TrainerAgree" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="1">Error stands</asp:ListItem><asp:ListItem Value="2">Error removed</asp:ListItem></asp:RadioButtonList>
    <asp:RequiredFieldValidator ID="rfv_TrainerAgree" runat="server" ControlToValidate="rbt_TrainerAgree" ErrorMessage="Does the error stand?" EnableClientScript="false"></asp:RequiredFieldValidator>
    <asp:Label ID="Label4" runat="server" Text="Root cause:"></asp:Label> <asp:DropDownList ID="ddl_TrainerRootCause" runat="server"></asp:DropDownList>
    Comments: <asp:TextBox ID="txt_TrainerComments" runat="server" TextMode="MultiLine"></asp:TextBox>
    <asp:RequiredFieldValidator ID="rfv_TrainerComments" runat="server" ControlToValidate="txt_TrainerComments" ErrorMessage="Please enter comments." EnableClientScript="false"></asp:RequiredFieldValidator>
    <asp:Button ID="btn_Save" runat="server" Text="Save" OnClick="btn_Save_Click"></asp:Button>
    <asp:Button ID="btn_Submit" runat="server" Text="Submit" OnClick="btn_Submit_Click"></asp:Button>
    <asp:Button ID="btn_Close" runat="server" Text="Close" CausesValidation="false" OnClick="btn_Close_Click"></asp:Button>
    <asp:Panel ID="pnl_Return" runat="server">
        <asp:Label ID="lbl_Reason" runat="server" Text="Return to the auditor, because:"></asp:Label>
        <asp:TextBox ID="txt_ReasonComments" runat="server" TextMode="MultiLine"></asp:TextBox>
        <asp:Button ID="btn_Return" runat="server" Text="Return" CausesValidation="false" OnClick="btn_Return_Click"></asp:Button>
    </asp:Panel>
</asp:View>
</asp:MultiView>
</asp:Panel>
</form>
</body>
</html>
