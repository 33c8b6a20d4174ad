<%@ Page Language="C#" AutoEventWireup="true" EnableEventValidation="false" CodeBehind="cr3004.aspx.cs" Inherits="CR3004" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server"><title>Error Removal Report</title><script type="text/javascript">function ShowClaimAuditInfo(no) { window.open('A1000a.aspx?UniqueClaimNo=' + no, 'A1000a', 'width=900,height=700,scrollbars=yes,resizable=yes'); }</script></head>
<body>
<form id="form1" runat="server">
<asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true"></asp:Label></asp:Panel>
<telririx:PhoenixSqlDataSource ID="sql_ddMonth" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3_ddMonth" />
Sample type <samctrl:CodeListDropDown ID="cldd_SampleType" runat="server" HeaderText="" CategoryValue="I_SampleType" DataTextField="LookupTitle" DataValueField="LookupCode" ShowAllSelectionEnabled="true" AutoPostBack="true" />
Month <asp:DropDownList ID="ddd_Month" runat="server" DataSourceID="sql_ddMonth" DataTextField="MonthTitle" DataValueField="ReportMonth" AutoPostBack="true" OnSelectedIndexChanged="ddd_Month_SelectedIndexChanged" />
<asp:Label ID="lbl_ViewExcel" runat="server" Text="View Excel"></asp:Label> <asp:ImageButton ID="ibt_Excel" runat="server" AlternateText="View Excel" ImageUrl="Images/excel_icon.jpg" OnClick="ibtExcel_OnClick" />
<asp:Menu ID="MnReportType" runat="server" Orientation="Horizontal" OnMenuItemClick="MnReportType_OnMenuItemClick">
  <Items><asp:MenuItem Text="Error Removal" Value="0" /><asp:MenuItem Text="Comments" Value="1" /></Items>
</asp:Menu>
<telririx:PhoenixSqlDataSource ID="sql_gvErrorRemovalReport" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3004_gvErrorRemoval">
  <SelectParameters>
    <asp:ControlParameter Name="SampleTypeNo" ControlID="cldd_SampleType" PropertyName="SelectedValue" />
    <asp:ControlParameter Name="ReportMonth" ControlID="ddd_Month" PropertyName="SelectedValue" />
  </SelectParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_gvErrorRemovalReportComments" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3004_gvErrorRemovalComments">
  <SelectParameters>
    <asp:ControlParameter Name="SampleTypeNo" ControlID="cldd_SampleType" PropertyName="SelectedValue" />
    <asp:ControlParameter Name="ReportMonth" ControlID="ddd_Month" PropertyName="SelectedValue" />
  </SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:MultiView ID="mv_ErrorRemoval" runat="server" ActiveViewIndex="0">
  <asp:View ID="mvv_ErrorRemoval" runat="server">
    <asp:GridView ID="gv_ErrorRemovalReport" runat="server" AutoGenerateColumns="false" DataSourceID="sql_gvErrorRemovalReport" DataKeyNames="UniqueClaimNo" OnDataBound="gvErrorRemovalReport_OnDataBound" EmptyDataText="No removed errors.">
      <Columns>
        <asp:TemplateField HeaderText="Claim ID"><ItemTemplate><asp:LinkButton ID="lbt_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>'></asp:LinkButton></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="RemovalReason" HeaderText="Removal Reason" />
        <asp:BoundField DataField="ErrorCount" HeaderText="Errors" />
        <asp:BoundField DataField="OverPaid" HeaderText="Over Paid" DataFormatString="{0:N2}" />
        <asp:BoundField DataField="UnderPaid" HeaderText="Under Paid" DataFormatString="{0:N2}" />
        <asp:BoundField DataField="AuditorName" HeaderText="Auditor" />
      </Columns>
    </asp:GridView>
  </asp:View>
  <asp:View ID="mvv_Comments" runat="server">
    <asp:GridView ID="gv_ErrorRemovalReportComments" runat="server" AutoGenerateColumns="false" DataSourceID="sql_gvErrorRemovalReportComments" DataKeyNames="UniqueClaimNo" OnDataBound="gvErrorRemovalReportComments_OnDataBound">
      <Columns>
        <asp:TemplateField HeaderText="Claim ID"><ItemTemplate><asp:LinkButton ID="lbt_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>'></asp:LinkButton></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="Comments" HeaderText="Comments" />
      </Columns>
    </asp:GridView>
  </asp:View>
</asp:MultiView>
<asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red"></asp:Label></asp:Panel>
</form>
</body>
</html>
