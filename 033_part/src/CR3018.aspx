<%@ Page Language="C#" AutoEventWireup="true" EnableEventValidation="false" CodeBehind="CR3018.aspx.cs" Inherits="CR3018" EnableViewState="true" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server"><title>Auditor Error Detail</title><script type="text/javascript">function ShowClaimAuditInfo(no) { window.open('A1000a.aspx?UniqueClaimNo=' + no, 'A1000a', 'width=900,height=700,scrollbars=yes,resizable=yes'); }</script></head>
<body>
<form id="form1" runat="server">
<asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true"></asp:Label></asp:Panel>
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<telririx:PhoenixSqlDataSource ID="sql_cldd_Client" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3018_ddSample" />
<telririx:PhoenixSqlDataSource ID="sql_dd_Year" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3018_ddYear" />
<telririx:PhoenixSqlDataSource ID="sql_cldd_AuditType" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3018_ddCode"><SelectParameters><asp:Parameter Name="Category" DefaultValue="I_AuditType" /></SelectParameters></telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_cldd_SampleGroup" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3018_ddCode"><SelectParameters><asp:Parameter Name="Category" DefaultValue="I_SampleGroup" /></SelectParameters></telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_fvSampleHeader" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3018_fvSampleHeader" OnSelected="SQL_ExceptionHandle"><SelectParameters><asp:ControlParameter Name="SampleNo" ControlID="cldd_Client" PropertyName="SelectedValue" /></SelectParameters></telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_mnMenuTab" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3018_MenuTab" />
<asp:Panel ID="pn_SearchSampleType" runat="server">
Sample <asp:DropDownList ID="cldd_Client" runat="server" DataSourceID="sql_cldd_Client" DataTextField="SampleTitle" DataValueField="SampleNo" AutoPostBack="true" OnSelectedIndexChanged="cldd_Client_OnSelectedIndexChanged" />
Group <asp:DropDownList ID="dd_SampleGroup" runat="server" DataSourceID="sql_cldd_SampleGroup" DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="true" />
Audit type <asp:DropDownList ID="dd_AuditType" runat="server" DataSourceID="sql_cldd_AuditType" DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="true" />
Year <asp:DropDownList ID="dd_Year" runat="server" DataSourceID="sql_dd_Year" DataTextField="AuditYear" DataValueField="AuditYear" AutoPostBack="true" OnDataBound="dd_Year_OnDataBound" />
<asp:FormView ID="fv_SampleHeader" runat="server" DataSourceID="sql_fvSampleHeader" DataKeyNames="SampleNo" OnDataBound="fvSampleHeader_OnDataBound"><ItemTemplate>Sample: <asp:Label ID="lbl_SampleTitle" runat="server" Text='<%# Eval("SampleTitle") %>' /> Group: <asp:Label ID="lbl_SampleGroup" runat="server" Text='<%# Eval("SampleGroup") %>' /></ItemTemplate></asp:FormView>
</asp:Panel>
<asp:Panel ID="pn_SearchMonth" runat="server">
<asp:CheckBox ID="cb_Internal" runat="server" Text="Include internal errors" />
<asp:Button ID="bt_Run" runat="server" Text="Run" OnClick="bt_Run_OnClick" />
<asp:Label ID="lbl_ViewExcel" runat="server" Text="View Excel"></asp:Label> <asp:ImageButton ID="ibt_Excel" runat="server" AlternateText="View Excel" ImageUrl="Images/excel_icon.jpg" OnClick="ibtExcel_OnClick" />
<asp:Label ID="lbl_ViewWord" runat="server" Text="View Word"></asp:Label> <asp:ImageButton ID="ibt_Word" runat="server" AlternateText="View Word" ImageUrl="Images/word_icon.jpg" OnClick="ibtWord_OnClick" />
</asp:Panel>
<asp:Menu ID="mn_MenuTab" runat="server" Orientation="Horizontal" OnMenuItemClick="mn_MenuTab_OnMenuItemClick" />
<asp:Panel ID="pn_SelectedReport" runat="server">
<asp:MultiView ID="mv_SelectedReport" runat="server" OnActiveViewChanged="mv_SelectedReport_OnActiveViewChanged">
  <asp:View ID="mvv_ErrorDetail" runat="server"><asp:PlaceHolder ID="ph_ErrorDetail" runat="server">
    <asp:FormView ID="fv_SampleHeader2" runat="server" DataSourceID="sql_fvSampleHeader" DataKeyNames="SampleNo" ><ItemTemplate>Sample: <asp:Label ID="lbl_SampleTitle" runat="server" Text='<%# Eval("SampleTitle") %>' /> Group: <asp:Label ID="lbl_SampleGroup" runat="server" Text='<%# Eval("SampleGroup") %>' /></ItemTemplate></asp:FormView>
    <asp:Panel ID="pn_ErrorDetail" runat="server">
    <telririx:PhoenixSqlDataSource ID="sql_gvErrorDetail" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3018_gvErrorDetail" OnSelected="SQL_ExceptionHandle">
      <SelectParameters><asp:ControlParameter Name="SampleNo" ControlID="cldd_Client" PropertyName="SelectedValue" /><asp:ControlParameter Name="AuditYear" ControlID="dd_Year" PropertyName="SelectedValue" /><asp:ControlParameter Name="SampleGroupNo" ControlID="dd_SampleGroup" PropertyName="SelectedValue" /><asp:ControlParameter Name="AuditTypeNo" ControlID="dd_AuditType" PropertyName="SelectedValue" /><asp:ControlParameter Name="Internal" ControlID="cb_Internal" PropertyName="Checked" /></SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:GridView ID="gv_ErrorDetail" runat="server" AutoGenerateColumns="false" DataSourceID="sql_gvErrorDetail" DataKeyNames="UniqueClaimNo,ErrorFlagNo" OnDataBound="gvErrorDetail_OnDataBound" EmptyDataText="No errors.">
      <Columns>
        <asp:BoundField DataField="ErrorFlagNo" HeaderText="Flag" />
        <asp:TemplateField HeaderText="Claim ID"><ItemTemplate><asp:LinkButton ID="lbt_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>'></asp:LinkButton></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="AuditorName" HeaderText="Auditor" />
        <asp:BoundField DataField="ReportMonth" HeaderText="Month" />
        <asp:BoundField DataField="OverPaid" HeaderText="Over Paid" DataFormatString="{0:N2}" />
        <asp:BoundField DataField="UnderPaid" HeaderText="Under Paid" DataFormatString="{0:N2}" />
      </Columns>
    </asp:GridView>
    </asp:Panel>
  </asp:PlaceHolder></asp:View>
  <asp:View ID="mvv_Comments" runat="server"><asp:PlaceHolder ID="ph_Comments" runat="server">
    <asp:FormView ID="fv_SampleHeader3" runat="server" DataSourceID="sql_fvSampleHeader" DataKeyNames="SampleNo" ><ItemTemplate>Sample: <asp:Label ID="lbl_SampleTitle" runat="server" Text='<%# Eval("SampleTitle") %>' /> Group: <asp:Label ID="lbl_SampleGroup" runat="server" Text='<%# Eval("SampleGroup") %>' /></ItemTemplate></asp:FormView>
    <asp:Panel ID="pn_Comments" runat="server">
    <telririx:PhoenixSqlDataSource ID="sql_gv_CommentsBySample" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3018_gvComments" OnSelected="SQL_ExceptionHandle"><SelectParameters><asp:ControlParameter Name="SampleNo" ControlID="cldd_Client" PropertyName="SelectedValue" /><asp:ControlParameter Name="AuditYear" ControlID="dd_Year" PropertyName="SelectedValue" /></SelectParameters></telririx:PhoenixSqlDataSource>
    <asp:GridView ID="gv_CommentsBySample" runat="server" AutoGenerateColumns="false" DataSourceID="sql_gv_CommentsBySample" DataKeyNames="UniqueClaimNo" OnDataBound="gv_CommentsBySample_OnDataBound" EmptyDataText="No comments.">
      <Columns><asp:TemplateField HeaderText="Claim ID"><ItemTemplate><asp:LinkButton ID="lbt_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>'></asp:LinkButton></ItemTemplate></asp:TemplateField><asp:BoundField DataField="Comments" HeaderText="Comments" /></Columns>
    </asp:GridView>
    </asp:Panel>
  </asp:PlaceHolder></asp:View>
  <asp:View ID="mvv_SOP" runat="server"><asp:PlaceHolder ID="ph_SOP" runat="server">
    <asp:FormView ID="fv_SampleHeader4" runat="server" DataSourceID="sql_fvSampleHeader" DataKeyNames="SampleNo" ><ItemTemplate>Sample: <asp:Label ID="lbl_SampleTitle" runat="server" Text='<%# Eval("SampleTitle") %>' /> Group: <asp:Label ID="lbl_SampleGroup" runat="server" Text='<%# Eval("SampleGroup") %>' /></ItemTemplate></asp:FormView>
    <telririx:PhoenixSqlDataSource ID="sql_gvSOP" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3018_gvSOP" OnSelected="SQL_ExceptionHandle"><SelectParameters><asp:ControlParameter Name="SampleNo" ControlID="cldd_Client" PropertyName="SelectedValue" /><asp:ControlParameter Name="AuditYear" ControlID="dd_Year" PropertyName="SelectedValue" /></SelectParameters></telririx:PhoenixSqlDataSource>
    <asp:GridView ID="gv_SOP" runat="server" AutoGenerateColumns="false" DataSourceID="sql_gvSOP" DataKeyNames="UniqueClaimNo" OnDataBound="gv_SOP_OnDataBound" EmptyDataText="No errors.">
      <Columns><asp:TemplateField HeaderText="Claim ID"><ItemTemplate><asp:LinkButton ID="lbt_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>'></asp:LinkButton></ItemTemplate></asp:TemplateField><asp:BoundField DataField="Errors" HeaderText="Errors" /></Columns>
    </asp:GridView>
  </asp:PlaceHolder></asp:View>
</asp:MultiView>
</asp:Panel>
<asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red"></asp:Label></asp:Panel>
</form>
</body>
</html>
