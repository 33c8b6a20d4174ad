<%@ Page Language="C#" AutoEventWireup="true" EnableEventValidation="false" CodeBehind="CR3002.aspx.cs" Inherits="CR3002" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server"><title>Inventory Report</title><script type="text/javascript">function ShowClaimAuditInfo(no) { window.open('A1000a.aspx?UniqueClaimNo=' + no, 'A1000a', 'width=900,height=700,scrollbars=yes,resizable=yes'); }</script></head>
<body>
<form id="form1" runat="server">
<asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true"></asp:Label></asp:Panel>
<telririx:PhoenixSqlDataSource ID="sql_ddMonth" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3_ddMonth" />
<telririx:PhoenixSqlDataSource ID="sql_ddSampleType" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3_ddSampleType" />
Sample type <asp:DropDownList ID="dd_SampleType" runat="server" DataSourceID="sql_ddSampleType" DataTextField="SampleType" DataValueField="SampleTypeNo" AutoPostBack="true" OnSelectedIndexChanged="dd_OnSelectedIndexChanged" />
Month <asp:DropDownList ID="ddd_Month" runat="server" DataSourceID="sql_ddMonth" DataTextField="MonthTitle" DataValueField="ReportMonth" AutoPostBack="true" OnSelectedIndexChanged="dd_OnSelectedIndexChanged" />
<asp:Button ID="bt_Refresh" runat="server" Text="Refresh" CommandName="Refresh" OnCommand="bt_OnCommand" />
<asp:Label ID="lbl_ViewExcel" runat="server" Text="View Excel"></asp:Label> <asp:ImageButton ID="ibt_Excel" runat="server" AlternateText="View Excel" ImageUrl="Images/excel_icon.jpg" OnClick="ibtExcel_OnClick" />
<asp:Menu ID="MnReportType" runat="server" Orientation="Horizontal" OnMenuItemClick="MnReportType_OnMenuItemClick">
  <Items><asp:MenuItem Text="Inventory" Value="0" /><asp:MenuItem Text="Error Inventory" Value="1" /></Items>
</asp:Menu>
<asp:PlaceHolder ID="ph_ExportToExcel" runat="server">
<asp:MultiView ID="mv_Report" runat="server" ActiveViewIndex="0">
  <asp:View ID="mvv_Inventory" runat="server">
    <asp:Panel ID="pn_Navigate" runat="server">
      <asp:LinkButton ID="lbt_View0" runat="server" Text="Summary" CommandName="0" OnCommand="lbt_OnCommand" Visible="false" /><asp:Label ID="lbl_View0" runat="server" Visible="false" />
      <asp:LinkButton ID="lbt_View1" runat="server" Text="Samples" CommandName="1" OnCommand="lbt_OnCommand" Visible="false" /><asp:Label ID="lbl_View1" runat="server" Visible="false" />
      <asp:LinkButton ID="lbt_View2" runat="server" Text="Stratas" CommandName="2" OnCommand="lbt_OnCommand" Visible="false" /><asp:Label ID="lbl_View2" runat="server" Visible="false" />
      <asp:LinkButton ID="lbt_View3" runat="server" Text="" CommandName="3" OnCommand="lbt_OnCommand" Visible="false" /><asp:Label ID="lbl_View3" runat="server" Visible="false" />
    </asp:Panel>
    <asp:MultiView ID="mv_Sample" runat="server">
      <asp:View ID="mvv_Summary" runat="server">
        <telririx:PhoenixSqlDataSource ID="sql_gvSummaryReport" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3002_gvSummary"><SelectParameters><asp:ControlParameter Name="SampleTypeNo" ControlID="dd_SampleType" PropertyName="SelectedValue" /><asp:ControlParameter Name="ReportMonth" ControlID="ddd_Month" PropertyName="SelectedValue" /></SelectParameters></telririx:PhoenixSqlDataSource>
        <asp:GridView ID="gv_SummaryReport" runat="server" AutoGenerateColumns="false" DataSourceID="sql_gvSummaryReport" DataKeyNames="SampleGroupNo" ShowFooter="true" OnDataBound="gvfooter_OnDataBound" OnSelectedIndexChanged="gvSummaryReport_OnSelectedIndexChanged" EmptyDataText="No claims.">
  <Columns>
    <asp:TemplateField HeaderText="Sample Group"><ItemTemplate><asp:LinkButton ID="lbt_SampleGroupLevel" runat="server" CommandName="Select" Text='<%# Eval("SampleGroupLevel") %>' /></ItemTemplate></asp:TemplateField>
    <asp:BoundField DataField="Claims" HeaderText="Claims" />
<asp:BoundField DataField="Audited" HeaderText="Audited" />
<asp:BoundField DataField="Final" HeaderText="Final" />
<asp:BoundField DataField="OnHold" HeaderText="OnHold" />
<asp:BoundField DataField="FinalError" HeaderText="FinalError" />
<asp:BoundField DataField="SampleGroupNo" HeaderText="SampleGroupNo" />
<asp:BoundField DataField="Vendor" HeaderText="Vendor" />
  </Columns>
</asp:GridView>
      </asp:View>
      <asp:View ID="mvv_SampleList" runat="server">
        <telririx:PhoenixSqlDataSource ID="sql_gvSampleList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3002_gvSampleList"><SelectParameters><asp:ControlParameter Name="SampleTypeNo" ControlID="dd_SampleType" PropertyName="SelectedValue" /><asp:ControlParameter Name="ReportMonth" ControlID="ddd_Month" PropertyName="SelectedValue" /><asp:ControlParameter Name="SampleGroupNo" ControlID="gv_SummaryReport" PropertyName="SelectedValue" /></SelectParameters></telririx:PhoenixSqlDataSource>
<asp:GridView ID="gv_SampleList" runat="server" AutoGenerateColumns="false" DataSourceID="sql_gvSampleList" DataKeyNames="SampleNo" ShowFooter="true" OnDataBound="gvfooter_OnDataBound" OnSelectedIndexChanged="gvSampleList_OnSelectedIndexChanged">
  <Columns>
    <asp:TemplateField HeaderText="Sample"><ItemTemplate><asp:LinkButton ID="lbt_SampleTitle" runat="server" CommandName="Select" Text='<%# Eval("SampleTitle") %>' /></ItemTemplate></asp:TemplateField>
    <asp:BoundField DataField="Claims" HeaderText="Claims" />
<asp:BoundField DataField="Audited" HeaderText="Audited" />
<asp:BoundField DataField="Final" HeaderText="Final" />
<asp:BoundField DataField="OnHold" HeaderText="OnHold" />
<asp:BoundField DataField="FinalError" HeaderText="FinalError" />
<asp:BoundField DataField="SampleNo" HeaderText="SampleNo" />
<asp:BoundField DataField="Vendor" HeaderText="Vendor" />
  </Columns>
</asp:GridView>
      </asp:View>
      <asp:View ID="mvv_StrataList" runat="server">
        <telririx:PhoenixSqlDataSource ID="sql_gvStrataList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3002_gvStrataList"><SelectParameters><asp:ControlParameter Name="SampleNo" ControlID="gv_SampleList" PropertyName="SelectedValue" /><asp:ControlParameter Name="ReportMonth" ControlID="ddd_Month" PropertyName="SelectedValue" /></SelectParameters></telririx:PhoenixSqlDataSource>
        <asp:GridView ID="gv_StrataList" runat="server" AutoGenerateColumns="false" DataSourceID="sql_gvStrataList" DataKeyNames="AuditStageNo" OnRowCommand="gvStrataList_OnRowCommand">
          <Columns>
            <asp:TemplateField HeaderText="Stage">
              <HeaderTemplate><asp:LinkButton ID="lbt_AllStrata" runat="server" CommandName="0" Text="All stratas" /></HeaderTemplate>
              <ItemTemplate><asp:LinkButton ID="lbt_Strata" runat="server" CommandName='<%# Eval("AuditStageNo") %>' CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("AuditStage") %>' /></ItemTemplate>
            </asp:TemplateField>
            <asp:BoundField DataField="Claims" HeaderText="Claims" />
          </Columns>
        </asp:GridView>
      </asp:View>
      <asp:View ID="mvv_ClaimList" runat="server">
        <asp:CheckBox ID="cb_FinalError" runat="server" Text="Final errors only" AutoPostBack="true" Visible="false" />
        <telririx:PhoenixSqlDataSource ID="sql_gvClaimList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3002_gvClaimList">
          <SelectParameters><asp:ControlParameter Name="SampleNo" ControlID="gv_SampleList" PropertyName="SelectedValue" /><asp:ControlParameter Name="ReportMonth" ControlID="ddd_Month" PropertyName="SelectedValue" /><asp:SessionParameter Name="AuditStageNo" SessionField="AuditStageNo" Type="Int32" DefaultValue="0" /><asp:ControlParameter Name="FinalError" ControlID="cb_FinalError" PropertyName="Checked" /></SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <asp:GridView ID="gv_ClaimList" runat="server" AutoGenerateColumns="false" DataSourceID="sql_gvClaimList" DataKeyNames="UniqueClaimNo" OnDataBound="gvClaimList_OnDataBound" OnRowCommand="gvClaimList_OnRowCommand">
          <Columns>
            <asp:TemplateField HeaderText="Claim ID"><ItemTemplate><asp:LinkButton ID="lbt_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>'></asp:LinkButton></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="AuditorName" HeaderText="Auditor" />
            <asp:BoundField DataField="AuditStage" HeaderText="Stage" />
            <asp:TemplateField HeaderText="SME"><ItemTemplate>
              <asp:Label ID="lbl_SMEOpen" runat="server" Text='<%# Eval("SMEOpen") %>' Visible="false" /><asp:Label ID="lbl_SMEClose" runat="server" Text='<%# Eval("SMEClose") %>' Visible="false" />
              <asp:LinkButton ID="ibt_Open" runat="server" Text="Open SME" CommandName="OpenSME" CommandArgument='<%# Container.DataItemIndex %>' Visible="false" />
              <asp:LinkButton ID="ibt_Close" runat="server" Text="Closed SME" CommandName="OpenSME" CommandArgument='<%# Container.DataItemIndex %>' Visible="false" />
            </ItemTemplate></asp:TemplateField>
          </Columns>
        </asp:GridView>
        <asp:Panel ID="pn_SMEBox" runat="server" Visible="false">
          <telririx:PhoenixSqlDataSource ID="sql_gvSME" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3002_SMEQuestion"><SelectParameters><asp:SessionParameter Name="UniqueClaimNo" SessionField="UniqueClaimNo" Type="Int32" /></SelectParameters></telririx:PhoenixSqlDataSource>
          <asp:GridView ID="gv_SME" runat="server" AutoGenerateColumns="false" DataSourceID="sql_gvSME"><Columns><asp:BoundField DataField="Question" HeaderText="Question" /><asp:BoundField DataField="Answer" HeaderText="Answer" /></Columns></asp:GridView>
          <asp:Button ID="bt_CloseSME" runat="server" Text="Close" CommandName="CloseSME" OnCommand="bt_OnCommand" />
        </asp:Panel>
      </asp:View>
    </asp:MultiView>
  </asp:View>
  <asp:View ID="mvv_ErrorInventory" runat="server">
    <telririx:PhoenixSqlDataSource ID="sql_ddUserTeam" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3_ddTeam" />
    <telririx:PhoenixSqlDataSource ID="sql_ddAuditorList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3_ddAuditor"><SelectParameters><asp:ControlParameter Name="SampleTypeNo" ControlID="dd_SampleType" PropertyName="SelectedValue" /><asp:ControlParameter Name="ReportMonth" ControlID="ddd_Month" PropertyName="SelectedValue" /></SelectParameters></telririx:PhoenixSqlDataSource>
    Team <asp:DropDownList ID="dd_UserTeam" runat="server" DataSourceID="sql_ddUserTeam" DataTextField="TeamName" DataValueField="OMDTeamNo" AutoPostBack="true" />
    Auditor <asp:DropDownList ID="dd_AuditorList" runat="server" DataSourceID="sql_ddAuditorList" DataTextField="AuditorName" DataValueField="UserNo" AutoPostBack="true" />
    <telririx:PhoenixSqlDataSource ID="sql_gvErrorInventory" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3002_gvErrorInventory"><SelectParameters><asp:ControlParameter Name="SampleTypeNo" ControlID="dd_SampleType" PropertyName="SelectedValue" /><asp:ControlParameter Name="ReportMonth" ControlID="ddd_Month" PropertyName="SelectedValue" /><asp:ControlParameter Name="OMDTeamNo" ControlID="dd_UserTeam" PropertyName="SelectedValue" /><asp:ControlParameter Name="AuditorNo" ControlID="dd_AuditorList" PropertyName="SelectedValue" /></SelectParameters></telririx:PhoenixSqlDataSource>
    <asp:GridView ID="gv_ErrorInventory" runat="server" AutoGenerateColumns="false" DataSourceID="sql_gvErrorInventory" DataKeyNames="AuditorNo" OnRowCommand="gv_ErrorInventory_OnRowCommand" EmptyDataText="No audited claims.">
  <Columns>
    <asp:BoundField DataField="AuditorName" HeaderText="Auditor" />
    <asp:BoundField DataField="Claims" HeaderText="Claims" />
    <asp:TemplateField HeaderText="FinalError"><ItemTemplate><asp:LinkButton ID="lbt_FinalError" runat="server" CommandName="FinalError" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("FinalError") %>' /></ItemTemplate></asp:TemplateField>
    <asp:TemplateField HeaderText="InternalError"><ItemTemplate><asp:LinkButton ID="lbt_InternalError" runat="server" CommandName="InternalError" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("InternalError") %>' /></ItemTemplate></asp:TemplateField>
    <asp:TemplateField HeaderText="FinancialError"><ItemTemplate><asp:LinkButton ID="lbt_FinancialError" runat="server" CommandName="FinancialError" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("FinancialError") %>' /></ItemTemplate></asp:TemplateField>
    <asp:TemplateField HeaderText="ProcessingError"><ItemTemplate><asp:LinkButton ID="lbt_ProcessingError" runat="server" CommandName="ProcessingError" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("ProcessingError") %>' /></ItemTemplate></asp:TemplateField>
    <asp:TemplateField HeaderText="ErrorRemoved"><ItemTemplate><asp:LinkButton ID="lbt_ErrorRemoved" runat="server" CommandName="ClaimErrorRemoved" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("ErrorRemoved") %>' /></ItemTemplate></asp:TemplateField>
  </Columns>
</asp:GridView>
    <asp:Panel ID="pn_ErrorClaimList" runat="server" Visible="false">
      <asp:Label ID="lbl_ErrorMenu" runat="server"></asp:Label> <asp:Button ID="bt_Close" runat="server" Text="Close" OnClick="bt_Close_Click" />
      <telririx:PhoenixSqlDataSource ID="sql_gvErrorClaimList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3002_gvErrorClaimList"><SelectParameters><asp:ControlParameter Name="SampleTypeNo" ControlID="dd_SampleType" PropertyName="SelectedValue" /><asp:ControlParameter Name="ReportMonth" ControlID="ddd_Month" PropertyName="SelectedValue" /><asp:ControlParameter Name="AuditorNo" ControlID="gv_ErrorInventory" PropertyName="SelectedValue" /><asp:Parameter Name="FinalError" Type="Boolean" DefaultValue="False" /><asp:Parameter Name="InternalError" Type="Boolean" DefaultValue="False" /><asp:Parameter Name="ClaimErrorTypeNo" Type="Int32" DefaultValue="0" /><asp:Parameter Name="ErrorRemovedClaims" Type="Boolean" DefaultValue="False" /></SelectParameters></telririx:PhoenixSqlDataSource>
      <asp:GridView ID="gv_ErrorClaimList" runat="server" AutoGenerateColumns="false" DataSourceID="sql_gvErrorClaimList" DataKeyNames="UniqueClaimNo" OnDataBound="gv_ErrorClaimList_DataBound">
        <Columns><asp:TemplateField HeaderText="Claim ID"><ItemTemplate><asp:LinkButton ID="lbt_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>'></asp:LinkButton></ItemTemplate></asp:TemplateField><asp:BoundField DataField="AuditorName" HeaderText="Auditor" /><asp:BoundField DataField="PaidAmount" HeaderText="Paid" /></Columns>
      </asp:GridView>
    </asp:Panel>
  </asp:View>
</asp:MultiView>
</asp:PlaceHolder>
<asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red"></asp:Label></asp:Panel>
</form>
</body>
</html>
