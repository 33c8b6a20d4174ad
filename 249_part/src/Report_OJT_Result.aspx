<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Report_OJT_Result.aspx.cs" Inherits="Report_OJT_Result" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>OJT Result</title>
<script type="text/javascript">
function ShowAuditInfoOJT(reviewNo) { window.open('ojt_ClaimPage.aspx?ReviewNo=' + reviewNo, 'ojt_ClaimPage', 'width=900,height=700,scrollbars=yes,resizable=yes'); }
</script>
</head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="SM_Report" runat="server" />
<asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true"></asp:Label></asp:Panel>
<asp:UpdatePanel ID="Up_Report" runat="server"><ContentTemplate>
    <asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red"></asp:Label></asp:Panel>
</ContentTemplate></asp:UpdatePanel>
<telririx:PhoenixSqlDataSource ID="sql_ddl_Trainee" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="ojt_DropDownList" SelectCommandType="StoredProcedure"><SelectParameters><asp:Parameter Name="Option" DefaultValue="ojt_Trainee" /></SelectParameters></telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_ddl_QM" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="ojt_DropDownList" SelectCommandType="StoredProcedure"><SelectParameters><asp:Parameter Name="Option" DefaultValue="ojt_Manager" /></SelectParameters></telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_ddl_Platform" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="ojt_DropDownList" SelectCommandType="StoredProcedure"><SelectParameters><asp:Parameter Name="Option" DefaultValue="ojt_Platform" /></SelectParameters></telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_ddl_AuditStream" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="ojt_DropDownList" SelectCommandType="StoredProcedure"><SelectParameters><asp:Parameter Name="Option" DefaultValue="ojt_AuditStream" /></SelectParameters></telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_ddl_AuditScope" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="ojt_DropDownList" SelectCommandType="StoredProcedure"><SelectParameters><asp:Parameter Name="Option" DefaultValue="ojt_AuditScope" /></SelectParameters></telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_ddl_Title" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="ojt_DropDownList" SelectCommandType="StoredProcedure"><SelectParameters><asp:Parameter Name="Option" DefaultValue="ojt_Title" /></SelectParameters></telririx:PhoenixSqlDataSource>
Trainee: <asp:DropDownList ID="ddl_Trainee" runat="server" DataSourceID="sql_ddl_Trainee" DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="true" OnSelectedIndexChanged="ddl_OnSelectedIndexChanged"></asp:DropDownList>
QA Manager: <asp:DropDownList ID="ddl_QM" runat="server" DataSourceID="sql_ddl_QM" DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="true" OnSelectedIndexChanged="ddl_OnSelectedIndexChanged"></asp:DropDownList>
Platform: <asp:DropDownList ID="ddl_Platform" runat="server" DataSourceID="sql_ddl_Platform" DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="true" OnSelectedIndexChanged="ddl_OnSelectedIndexChanged"></asp:DropDownList>
Audit stream: <asp:DropDownList ID="ddl_AuditStream" runat="server" DataSourceID="sql_ddl_AuditStream" DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="true" OnSelectedIndexChanged="ddl_OnSelectedIndexChanged"></asp:DropDownList>
Audit scope: <asp:DropDownList ID="ddl_AuditScope" runat="server" DataSourceID="sql_ddl_AuditScope" DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="true" OnSelectedIndexChanged="ddl_OnSelectedIndexChanged"></asp:DropDownList>
Session: <asp:DropDownList ID="ddl_OJTTitle" runat="server" DataSourceID="sql_ddl_Title" DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="true" OnSelectedIndexChanged="ddl_OnSelectedIndexChanged"></asp:DropDownList>
<asp:Button ID="btn_Go" runat="server" Text="Go" OnClick="btn_Go_Click"></asp:Button>
<asp:ImageButton ID="ibt_Excel" runat="server" AlternateText="Excel" OnClick="ibt_Excel_Click"></asp:ImageButton> <asp:Label ID="lbl_ViewExcel" runat="server" Text="Excel"></asp:Label>
<asp:Panel ID="pnl_001" runat="server">
<telririx:PhoenixSqlDataSource ID="sql_Primary" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="ojt_OJTResult" SelectCommandType="StoredProcedure">
    <SelectParameters><asp:Parameter Name="Option" /><asp:ControlParameter Name="TraineeNo" ControlID="ddl_Trainee" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="ManagerNo" ControlID="ddl_QM" PropertyName="SelectedValue" /><asp:ControlParameter Name="PlatformNo" ControlID="ddl_Platform" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="AuditStreamNo" ControlID="ddl_AuditStream" PropertyName="SelectedValue" /><asp:ControlParameter Name="AuditScopeNo" ControlID="ddl_AuditScope" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="OJTNo" ControlID="ddl_OJTTitle" PropertyName="SelectedValue" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<%-- Count links are LinkButtons in templates: Mono's ButtonField keeps the first binding's column and fails when the grid binds twice. --%>
<asp:GridView ID="dgv_Primary" runat="server" DataSourceID="sql_Primary" Visible="false" DataKeyNames="QAManagerNo,PlatformNo,AuditStreamNo,SampleTypeNo,OJTNo" OnRowCommand="dgv_Primary_RowCommand" AutoGenerateColumns="false"><Columns>
    <asp:BoundField DataField="Manager" HeaderText="QA Manager" /><asp:BoundField DataField="Platform" HeaderText="Platform" /><asp:BoundField DataField="AuditStream" HeaderText="Audit Stream" />
    <asp:BoundField DataField="AuditScope" HeaderText="Audit Scope" /><asp:BoundField DataField="OjtTitle" HeaderText="Session" />
    <asp:TemplateField HeaderText="Audits Completed"><ItemTemplate><asp:LinkButton ID="lbt_AuditsCompleted" runat="server" CommandName="AuditsCompleted" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("AuditsCompleted") %>'></asp:LinkButton></ItemTemplate></asp:TemplateField><asp:TemplateField HeaderText="No Impact"><ItemTemplate><asp:LinkButton ID="lbt_NoImpacts" runat="server" CommandName="NoImpacts" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("NoImpacts") %>'></asp:LinkButton></ItemTemplate></asp:TemplateField>
    <asp:TemplateField HeaderText="Financial"><ItemTemplate><asp:LinkButton ID="lbt_FImpacts" runat="server" CommandName="FImpacts" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("FImpacts") %>'></asp:LinkButton></ItemTemplate></asp:TemplateField><asp:TemplateField HeaderText="Processing"><ItemTemplate><asp:LinkButton ID="lbt_PImpacts" runat="server" CommandName="PImpacts" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("PImpacts") %>'></asp:LinkButton></ItemTemplate></asp:TemplateField>
    <asp:TemplateField HeaderText="Other"><ItemTemplate><asp:LinkButton ID="lbt_OImpacts" runat="server" CommandName="OImpacts" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("OImpacts") %>'></asp:LinkButton></ItemTemplate></asp:TemplateField><asp:TemplateField HeaderText="No Comments"><ItemTemplate><asp:LinkButton ID="lbt_NoComments" runat="server" CommandName="NoComments" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("NoComments") %>'></asp:LinkButton></ItemTemplate></asp:TemplateField>
    <asp:TemplateField HeaderText="Exceptional"><ItemTemplate><asp:LinkButton ID="lbt_Exceptional" runat="server" CommandName="Exceptional" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("Exceptional") %>'></asp:LinkButton></ItemTemplate></asp:TemplateField><asp:TemplateField HeaderText="Satisfactory"><ItemTemplate><asp:LinkButton ID="lbt_Satisfactory" runat="server" CommandName="Satisfactory" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("Satisfactory") %>'></asp:LinkButton></ItemTemplate></asp:TemplateField>
    <asp:TemplateField HeaderText="Opportunity"><ItemTemplate><asp:LinkButton ID="lbt_Opportunity" runat="server" CommandName="Opportunity" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("Opportunity") %>'></asp:LinkButton></ItemTemplate></asp:TemplateField></Columns></asp:GridView>
</asp:Panel>
<asp:Panel ID="pn_AuditList" runat="server" Visible="false">
    <asp:Label ID="lbl_AuditList" runat="server" Font-Bold="true"></asp:Label>
    <asp:ImageButton ID="ImageButton2" runat="server" AlternateText="Excel" OnClick="ImageButton2_Click"></asp:ImageButton> <asp:Label ID="Label2" runat="server" Text="Excel"></asp:Label>
    <telririx:PhoenixSqlDataSource ID="sql_Secondary" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="ojt_OJTResult_AuditList" SelectCommandType="StoredProcedure">
        <SelectParameters><asp:Parameter Name="Command" /><asp:Parameter Name="ManagerNo" /><asp:Parameter Name="PlatformNo" /><asp:Parameter Name="AuditStreamNo" /><asp:Parameter Name="AuditScopeNo" /><asp:Parameter Name="OJTNo" /></SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:GridView ID="gv_AuditList" runat="server" DataSourceID="sql_Secondary" DataKeyNames="ReviewNo" OnDataBound="gv_AuditList_DataBound" AutoGenerateColumns="false"><Columns>
        <asp:TemplateField HeaderText="Claim ID"><ItemTemplate><asp:LinkButton ID="lbt_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>'></asp:LinkButton></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="Trainee" HeaderText="Trainee" /><asp:BoundField DataField="Impact" HeaderText="Impact" /><asp:BoundField DataField="Recommendation" HeaderText="Recommendation" />
        <asp:BoundField DataField="Finalized" HeaderText="Finalized" DataFormatString="{0:d}" /></Columns></asp:GridView>
</asp:Panel>
</form>
</body>
</html>
