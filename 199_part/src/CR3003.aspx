<%@ Page Language="C#" AutoEventWireup="true" EnableEventValidation="false" CodeBehind="CR3003.aspx.cs" Inherits="CR3003" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server"><title>Buddy Inventory</title><script type="text/javascript">function ShowClaimAuditInfo(no) { window.open('A1000a.aspx?UniqueClaimNo=' + no, 'A1000a', 'width=900,height=700,scrollbars=yes,resizable=yes'); }</script></head>
<body>
<form id="form1" runat="server">
<asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true"></asp:Label></asp:Panel>
<asp:ScriptManager ID="SM_Report" runat="server" />
<asp:UpdatePanel ID="Up_Report" runat="server"><ContentTemplate>
<asp:Panel ID="pn_Search" runat="server">
<telririx:PhoenixSqlDataSource ID="sql_ddSampleType" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3_ddSampleType" />
<telririx:PhoenixSqlDataSource ID="sql_ddMonth" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3_ddMonth" />
Sample type <asp:DropDownList ID="dd_SampleType" runat="server" DataSourceID="sql_ddSampleType" DataTextField="SampleType" DataValueField="SampleTypeNo" AutoPostBack="true" OnSelectedIndexChanged="Reset_gv" />
Month <asp:DropDownList ID="ddd_Month" runat="server" DataSourceID="sql_ddMonth" DataTextField="MonthTitle" DataValueField="ReportMonth" AutoPostBack="true" OnSelectedIndexChanged="Reset_gv" />
<asp:Button ID="bt_Refresh" runat="server" Text="Refresh" OnClick="Reset_gv" />
<asp:Label ID="lbl_ViewExcel" runat="server" Text="View Excel"></asp:Label> <asp:ImageButton ID="ibt_Excel" runat="server" AlternateText="View Excel" ImageUrl="Images/excel_icon.jpg" OnClick="ibtExcel_OnClick" />
<asp:UpdateProgress ID="Ups_Wait" runat="server"><ProgressTemplate>Loading...</ProgressTemplate></asp:UpdateProgress>
</asp:Panel>
<asp:Panel ID="pn_Navigate" runat="server">
  <asp:LinkButton ID="lbt_View0" runat="server" Text="Groups" CommandName="0" OnCommand="lbt_OnCommand" Visible="false" />
  <asp:LinkButton ID="lbt_View1" runat="server" Text="Auditors" CommandName="1" OnCommand="lbt_OnCommand" Visible="false" />
  <asp:LinkButton ID="lbt_View2" runat="server" Text="Claims" CommandName="2" OnCommand="lbt_OnCommand" Visible="false" />
  <asp:LinkButton ID="lbt_View3" runat="server" Text="" CommandName="3" OnCommand="lbt_OnCommand" Visible="false" />
</asp:Panel>
<asp:MultiView ID="mv_Claim" runat="server">
  <asp:View ID="mvv_SampleClass" runat="server">
    <telririx:PhoenixSqlDataSource ID="sql_gvGroupInventory" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3003_gvGroupInventory"><SelectParameters><asp:ControlParameter Name="SampleTypeNo" ControlID="dd_SampleType" PropertyName="SelectedValue" /><asp:ControlParameter Name="ReportMonth" ControlID="ddd_Month" PropertyName="SelectedValue" /></SelectParameters></telririx:PhoenixSqlDataSource>
    <asp:GridView ID="gv_GroupInventory" runat="server" AutoGenerateColumns="false" DataSourceID="sql_gvGroupInventory" DataKeyNames="SampleGroupNo" ShowFooter="true" OnDataBound="gvGroupInventory_OnDataBound" OnSelectedIndexChanged="gvGroupInventory_OnSelectedIndexChanged" EmptyDataText="No claims.">
      <Columns>
        <asp:TemplateField HeaderText="Sample Group"><ItemTemplate><asp:LinkButton ID="lbt_SampleGroup" runat="server" CommandName="Select" Text='<%# Eval("SampleGroup") %>' /></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="Claims" HeaderText="Claims" />
<asp:BoundField DataField="Stage2" HeaderText="Stage2" />
<asp:BoundField DataField="Stage9" HeaderText="Stage9" />
<asp:BoundField DataField="OnHold" HeaderText="OnHold" />
<asp:BoundField DataField="FinalError" HeaderText="FinalError" />
<asp:BoundField DataField="SampleGroupNo" HeaderText="SampleGroupNo" />
<asp:BoundField DataField="Vendor" HeaderText="Vendor" />
      </Columns>
    </asp:GridView>
  </asp:View>
  <asp:View ID="mvv_SampleDate" runat="server">
    <telririx:PhoenixSqlDataSource ID="sql_gvAuditor" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3003_gvAuditor"><SelectParameters><asp:ControlParameter Name="SampleTypeNo" ControlID="dd_SampleType" PropertyName="SelectedValue" /><asp:ControlParameter Name="ReportMonth" ControlID="ddd_Month" PropertyName="SelectedValue" /><asp:ControlParameter Name="SampleGroupNo" ControlID="gv_GroupInventory" PropertyName="SelectedValue" /></SelectParameters></telririx:PhoenixSqlDataSource>
    <asp:GridView ID="gv_Auditor" runat="server" AutoGenerateColumns="false" DataSourceID="sql_gvAuditor" DataKeyNames="AuditorNo" ShowFooter="true" OnDataBound="gvAuditor_OnDataBound" OnRowCommand="gvAuditor_OnRowCommand">
      <Columns>
        <asp:BoundField DataField="AuditorName" HeaderText="Auditor" />
        <asp:TemplateField HeaderText="Claims"><ItemTemplate><asp:LinkButton ID="lbt_All" runat="server" CommandName="0" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("Claims") %>' /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Audited"><ItemTemplate><asp:LinkButton ID="lbt_Stage2" runat="server" CommandName="2" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("Stage2") %>' /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="Final"><ItemTemplate><asp:LinkButton ID="lbt_Stage9" runat="server" CommandName="9" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("Stage9") %>' /></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="OnHold" HeaderText="OnHold" />
<asp:BoundField DataField="AuditorNo" HeaderText="AuditorNo" />
<asp:BoundField DataField="Vendor" HeaderText="Vendor" />
      </Columns>
    </asp:GridView>
  </asp:View>
  <asp:View ID="mvv_ClaimList" runat="server">
    <asp:Label ID="lbl_AuditStageNo" runat="server" Visible="false"></asp:Label>
    <telririx:PhoenixSqlDataSource ID="sql_gvClaimList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3003_gvClaimList">
      <SelectParameters><asp:ControlParameter Name="SampleTypeNo" ControlID="dd_SampleType" PropertyName="SelectedValue" /><asp:ControlParameter Name="ReportMonth" ControlID="ddd_Month" PropertyName="SelectedValue" /><asp:ControlParameter Name="SampleGroupNo" ControlID="gv_GroupInventory" PropertyName="SelectedValue" /><asp:ControlParameter Name="AuditorNo" ControlID="gv_Auditor" PropertyName="SelectedValue" /><asp:ControlParameter Name="AuditStageNo" ControlID="lbl_AuditStageNo" PropertyName="Text" /></SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:GridView ID="gv_ClaimList" runat="server" AutoGenerateColumns="false" DataSourceID="sql_gvClaimList" DataKeyNames="UniqueClaimNo" OnDataBound="gvClaimList_OnDataBound">
      <Columns>
        <asp:TemplateField HeaderText="Claim ID"><ItemTemplate><asp:LinkButton ID="lbt_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>'></asp:LinkButton></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="AuditStage" HeaderText="Stage" />
        <asp:TemplateField HeaderText="Flags"><ItemTemplate>
          <asp:CheckBox ID="cb_FinalError" runat="server" Checked='<%# Eval("FinalError") %>' Visible="false" />
          <asp:CheckBox ID="cb_OnHold" runat="server" Checked='<%# Eval("OnHold") %>' Visible="false" />
          <asp:Label ID="img_FinalError" runat="server" Text="Final error" Visible="false" />
          <asp:Label ID="img_OnHold" runat="server" Text="On hold" Visible="false" />
        </ItemTemplate></asp:TemplateField>
      </Columns>
    </asp:GridView>
  </asp:View>
</asp:MultiView>
</ContentTemplate></asp:UpdatePanel>
<asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red"></asp:Label></asp:Panel>
</form>
</body>
</html>
