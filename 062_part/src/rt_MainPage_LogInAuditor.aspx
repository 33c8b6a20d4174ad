<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="rt_MainPage_LogInAuditor.aspx.cs" Inherits="rt_MainPage_LogInAuditor" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>RT Auditor</title></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="sm_ServiceWorkOrder_Detail" runat="server" />
<asp:HiddenField ID="hf_UniqueReviewNo" runat="server" /><asp:HiddenField ID="hf_AuditorNo" runat="server" />
<asp:Panel ID="pln_top" runat="server"><asp:Label ID="lbl_AuditorName" runat="server" Font-Bold="true"></asp:Label>
    Name: <asp:TextBox ID="txt_Name" runat="server"></asp:TextBox> <asp:Button ID="btn_Name" runat="server" Text="Find" OnClick="btn_Name_Click"></asp:Button>
    <asp:Button ID="btn_Search" runat="server" Text="All Auditors" OnClick="btn_Search_Click"></asp:Button>
    <asp:DropDownList ID="ddl_AuditorList" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddl_AuditorList_SelectedIndexChanged" Visible="false"></asp:DropDownList></asp:Panel>
<asp:Panel ID="pnl_Menu" runat="server">
<asp:Menu ID="MenuMain" runat="server" Orientation="Horizontal" OnMenuItemClick="MenuMain_MenuItemClick"><Items>
    <asp:MenuItem Text="Auditors" Value="0" Selected="true"></asp:MenuItem>
    <asp:MenuItem Text="Claims" Value="1" Enabled="false"></asp:MenuItem>
    <asp:MenuItem Text="Review" Value="2" Enabled="false"></asp:MenuItem>
</Items></asp:Menu>
<asp:MultiView ID="MultiViewMain" runat="server" ActiveViewIndex="0">
<asp:View ID="View0_OJTList" runat="server">
    <asp:GridView ID="dgv_Primary" runat="server" DataKeyNames="AuditorNo,Auditor" OnDataBound="dgv_Primary_DataBound" OnRowCommand="dgv_Primary_RowCommand" AutoGenerateColumns="false" ShowFooter="true"><Columns>
    <asp:BoundField DataField="AuditorNo" HeaderText="No" /><asp:BoundField DataField="Auditor" HeaderText="Auditor" />
    <asp:ButtonField DataTextField="New" HeaderText="New" CommandName="1" /><asp:ButtonField DataTextField="InReview" HeaderText="In Review" CommandName="2" />
    <asp:ButtonField DataTextField="Returned" HeaderText="Returned" CommandName="5" /><asp:ButtonField DataTextField="Rebuttal" HeaderText="Rebuttal" CommandName="9" />
    <asp:ButtonField DataTextField="TrainerReview" HeaderText="Trainer Review" CommandName="10" /><asp:ButtonField DataTextField="Completed" HeaderText="Completed" CommandName="20" /></Columns></asp:GridView>
</asp:View>
<asp:View ID="View1" runat="server">
    <asp:GridView ID="dgv_ClaimByAuditor" runat="server" DataKeyNames="ClaimID,UniqueReviewNo" OnRowCommand="dgv_ClaimByAuditor_RowCommand" OnDataBound="dgv_ClaimByAuditor_DataBound" AutoGenerateColumns="false"><Columns>
        <asp:ButtonField CommandName="Select" Text="Select" /><asp:BoundField DataField="ClaimID" HeaderText="Claim ID" /><asp:BoundField DataField="Stage" HeaderText="Stage" />
        <asp:BoundField DataField="ReasonCode" HeaderText="Reason" /><asp:BoundField DataField="PaidAmount" HeaderText="Paid" DataFormatString="{0:C}" /></Columns></asp:GridView>
</asp:View>
<asp:View ID="view2_Auditor" runat="server">
    <asp:Table ID="tbl_Review" runat="server">
        <asp:TableRow><asp:TableCell>Claim</asp:TableCell><asp:TableCell><asp:Label ID="lbl_ClaimID" runat="server" Font-Bold="true"></asp:Label></asp:TableCell></asp:TableRow>
        <asp:TableRow><asp:TableCell><asp:Label ID="lbl_ReasonCode" runat="server"></asp:Label></asp:TableCell><asp:TableCell><asp:Label ID="lbl_ReasonCategory" runat="server"></asp:Label></asp:TableCell></asp:TableRow>
        <asp:TableRow><asp:TableCell>Reason</asp:TableCell><asp:TableCell><asp:TextBox ID="txt_ReasonDescription" runat="server" TextMode="MultiLine" ReadOnly="true"></asp:TextBox></asp:TableCell></asp:TableRow>
        <asp:TableRow><asp:TableCell><asp:Label ID="Label2" runat="server" Text="Paid"></asp:Label></asp:TableCell><asp:TableCell><asp:Label ID="lbl_PaidAmount" runat="server"></asp:Label></asp:TableCell></asp:TableRow>
        <asp:TableRow><asp:TableCell><asp:Label ID="Label1" runat="server" Text="Adjusted Paid"></asp:Label></asp:TableCell><asp:TableCell><asp:Label ID="lbl_AdjustedPaidAmount" runat="server"></asp:Label></asp:TableCell></asp:TableRow>
    </asp:Table>
    <asp:RadioButtonList ID="rbt_AuditorAgree" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="1">Agree</asp:ListItem><asp:ListItem Value="2">Disagree</asp:ListItem></asp:RadioButtonList>
    <asp:RequiredFieldValidator ID="rfv_AuditorAgree" runat="server" ControlToValidate="rbt_AuditorAgree" ErrorMessage="Agree or disagree?"></asp:RequiredFieldValidator>
    Root cause: <asp:DropDownList ID="ddl_AuditorRootCause" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddl_AuditorRootCause_SelectedIndexChanged"></asp:DropDownList>
    <asp:Label ID="lbl_Warning" runat="server" ForeColor="Red" Text="Please select a root cause." Visible="false"></asp:Label>
    Comments: <asp:TextBox ID="txt_AuditorComments" runat="server" TextMode="MultiLine"></asp:TextBox>
    <asp:RequiredFieldValidator ID="rfv_AuditorComments" runat="server" ControlToValidate="txt_AuditorComments" ErrorMessage="Please enter comments."></asp:RequiredFieldValidator>
    <asp:Button ID="btn_Save" runat="server" Text="Save" OnClick="btn_Save_Click"></asp:Button>
    <asp:Button ID="btn_Submit" runat="server" Text="Submit" OnClick="btn_Submit_Click"></asp:Button>
    <asp:Button ID="btn_Close" runat="server" Text="Close" CausesValidation="false" OnClick="btn_Close_Click"></asp:Button>
</asp:View>
</asp:MultiView>
</asp:Panel>
</form>
</body>
</html>
