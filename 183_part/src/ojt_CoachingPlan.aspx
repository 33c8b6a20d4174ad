<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CoachingPlan.aspx.cs" Inherits="ojt_CoachingPlan" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Coaching Plan</title>
<script type="text/javascript">
function ShowEtoEDetail2(reviewNo) { window.open('ojt_ClaimPage.aspx?ReviewNo=' + reviewNo, 'ojt_ClaimPage', 'width=900,height=700,scrollbars=yes,resizable=yes'); }
</script>
</head>
<body>
<form id="form1" runat="server">
<asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true"></asp:Label></asp:Panel>
<asp:Menu ID="MenuMain" runat="server" Orientation="Horizontal" OnMenuItemClick="MenuMain_MenuItemClick"><Items>
    <asp:MenuItem Text="Coaching Plans" Value="0"></asp:MenuItem>
    <asp:MenuItem Text="Detail" Value="1" Enabled="false"></asp:MenuItem>
</Items></asp:Menu>
<asp:MultiView ID="MultiViewMain" runat="server" ActiveViewIndex="0">
<asp:View ID="View0_Main" runat="server">
    <asp:Panel ID="One" runat="server">
        Session: <asp:DropDownList ID="ddl_OJT" runat="server"></asp:DropDownList>
        Manager: <asp:DropDownList ID="ddl_Manager" runat="server"></asp:DropDownList>
        Trainee: <asp:DropDownList ID="ddl_Trainee" runat="server"></asp:DropDownList>
        Platform: <asp:DropDownList ID="ddl_Platform" runat="server"></asp:DropDownList>
        Audit stream: <asp:DropDownList ID="ddl_AuditStream" runat="server"></asp:DropDownList>
        Recommendation: <asp:DropDownList ID="ddl_Recommendation" runat="server"></asp:DropDownList>
        <asp:Button ID="btn_Go" runat="server" Text="Go" OnClick="btn_Go_Click"></asp:Button>
        <asp:ImageButton ID="ibt_Excel" runat="server" AlternateText="Excel" OnClick="ibt_Excel_Click"></asp:ImageButton> <asp:Label ID="lbl_ViewExcel" runat="server" Text="Excel"></asp:Label>
    </asp:Panel>
    <asp:Panel ID="pnl_001" runat="server" Visible="false">
        <asp:GridView ID="dgv_Primary" runat="server" DataSourceID="sql_Primary" DataKeyNames="ReviewNo,Trainee,ClaimID,Manager,OjtTitle,SampleTitle" OnRowCommand="dgv_Primary_RowCommand" OnSelectedIndexChanged="dgv_Primary_SelectedIndexChanged" OnDataBound="dgv_Primary_DataBound" AutoGenerateColumns="false"><Columns>
            <asp:ButtonField CommandName="Select" Text="Detail" />
            <asp:TemplateField HeaderText="Claim ID"><ItemTemplate><asp:LinkButton ID="lbt_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>'></asp:LinkButton></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="Trainee" HeaderText="Trainee" /><asp:BoundField DataField="Manager" HeaderText="Manager" /><asp:BoundField DataField="OjtTitle" HeaderText="Session" />
            <asp:BoundField DataField="Platform" HeaderText="Platform" /><asp:BoundField DataField="Impact" HeaderText="Impact" /><asp:BoundField DataField="Recommendation" HeaderText="Recommendation" />
            <asp:BoundField DataField="FollowUp" HeaderText="Follow-up" /><asp:BoundField DataField="CommentAction" HeaderText="Action Plan" /><asp:BoundField DataField="CommentCompletion" HeaderText="Completion" /></Columns></asp:GridView>
    </asp:Panel>
    <asp:GridView ID="dgv_Excel" runat="server" DataSourceID="sql_Primary" AutoGenerateColumns="true" Style="display:none"></asp:GridView>
    <telririx:PhoenixSqlDataSource ID="sql_Primary" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="ojt_CoachingActionPlan" SelectCommandType="StoredProcedure">
        <SelectParameters><asp:Parameter Name="Option" DefaultValue="Primary" /><asp:ControlParameter Name="OJTNo" ControlID="ddl_OJT" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="ManagerNo" ControlID="ddl_Manager" PropertyName="SelectedValue" /><asp:ControlParameter Name="TraineeNo" ControlID="ddl_Trainee" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="Platform" ControlID="ddl_Platform" PropertyName="SelectedValue" /><asp:ControlParameter Name="AuditStream" ControlID="ddl_AuditStream" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="RecommendationNo" ControlID="ddl_Recommendation" PropertyName="SelectedValue" /></SelectParameters>
    </telririx:PhoenixSqlDataSource>
</asp:View>
<asp:View ID="View1_Detail" runat="server">
    <asp:Table ID="tbl_1" runat="server">
        <asp:TableRow><asp:TableCell><asp:Label ID="Label1" runat="server" Text="Session"></asp:Label></asp:TableCell><asp:TableCell><asp:Label ID="lbl_OjtTitle" runat="server"></asp:Label></asp:TableCell></asp:TableRow>
        <asp:TableRow><asp:TableCell><asp:Label ID="Label3" runat="server" Text="Trainee"></asp:Label></asp:TableCell><asp:TableCell><asp:Label ID="lbl_Trainee" runat="server"></asp:Label></asp:TableCell></asp:TableRow>
        <asp:TableRow><asp:TableCell><asp:Label ID="Label5" runat="server" Text="Manager"></asp:Label></asp:TableCell><asp:TableCell><asp:Label ID="lbl_Manager" runat="server"></asp:Label></asp:TableCell></asp:TableRow>
        <asp:TableRow><asp:TableCell><asp:Label ID="Label7" runat="server" Text="Claim ID"></asp:Label></asp:TableCell><asp:TableCell><asp:Label ID="lbl_ClaimID" runat="server"></asp:Label></asp:TableCell></asp:TableRow>
        <asp:TableRow><asp:TableCell><asp:Label ID="Label9" runat="server" Text="Sample"></asp:Label></asp:TableCell><asp:TableCell><asp:Label ID="lbl_Sample" runat="server"></asp:Label></asp:TableCell></asp:TableRow>
    </asp:Table>
    <asp:GridView ID="dgv_Detail" runat="server" AutoGenerateColumns="false"><Columns>
        <asp:BoundField DataField="ClaimID" HeaderText="Claim ID" /><asp:BoundField DataField="Trainee" HeaderText="Trainee" /><asp:BoundField DataField="Impact" HeaderText="Impact" />
        <asp:BoundField DataField="FollowUp" HeaderText="Follow-up" /><asp:BoundField DataField="CommentAction" HeaderText="Action Plan" /><asp:BoundField DataField="CommentCompletion" HeaderText="Completion" /></Columns></asp:GridView>
    <asp:Button ID="btn_Main" runat="server" Text="Back" OnClick="btn_Main_Click"></asp:Button>
</asp:View>
</asp:MultiView>
</form>
</body>
</html>
