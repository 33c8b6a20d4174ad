<%@ Page Language="C#" AutoEventWireup="true" EnableEventValidation="false" CodeBehind="cr3013.aspx.cs" Inherits="CR3013" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server"><title>Duplicate Claims</title><script type="text/javascript">function ShowClaimAuditInfo(no) { window.open('A1000a.aspx?UniqueClaimNo=' + no, 'A1000a', 'width=900,height=700,scrollbars=yes,resizable=yes'); }</script></head>
<body>
<form id="form1" runat="server">
<asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true"></asp:Label></asp:Panel>
<asp:ScriptManager ID="SM_Report" runat="server" />
<asp:UpdatePanel ID="Up_Report" runat="server"><ContentTemplate>
<asp:Panel ID="pn_Search" runat="server">
<telririx:PhoenixSqlDataSource ID="sql_ddMonth" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3_ddMonth" />
Month <asp:DropDownList ID="dd_Month" runat="server" DataSourceID="sql_ddMonth" DataTextField="MonthTitle" DataValueField="ReportMonth" AutoPostBack="true" OnSelectedIndexChanged="dd_OnSelectedIndexChanged" />
Sample type <samctrl:CodeListDropDown ID="cldd_SampleType" runat="server" HeaderText="" CategoryValue="I_SampleType" DataTextField="LookupTitle" DataValueField="LookupCode" ShowAllSelectionEnabled="true" AutoPostBack="true" OnSelectedIndexChanged="dd_OnSelectedIndexChanged" />
Method <samctrl:CodeListDropDown ID="cldd_DuplicateReportMethod" runat="server" HeaderText="" CategoryValue="I_DuplicateReportMethod" DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="true" />
<asp:UpdateProgress ID="Ups_Wait" runat="server"><ProgressTemplate>Loading...</ProgressTemplate></asp:UpdateProgress>
<asp:Label ID="lbl_ViewExcel" runat="server" Text="View Excel"></asp:Label> <asp:ImageButton ID="ibt_Excel" runat="server" AlternateText="View Excel" ImageUrl="Images/excel_icon.jpg" OnClick="ibtExcel_OnClick" />
</asp:Panel>
<asp:Panel ID="pn_DuplicateClaims" runat="server">
<telririx:PhoenixSqlDataSource ID="sql_gvDuplicateClaims" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3013_gvDuplicateClaims" OnSelected="sql_sqlgvDuplicateClaims_OnSelected">
  <SelectParameters><asp:ControlParameter Name="SampleTypeNo" ControlID="cldd_SampleType" PropertyName="SelectedValue" /><asp:ControlParameter Name="ReportMonth" ControlID="dd_Month" PropertyName="SelectedValue" /><asp:ControlParameter Name="DuplicateReportMethod" ControlID="cldd_DuplicateReportMethod" PropertyName="SelectedValue" />
    <asp:Parameter Name="DuplicateClaimCount" Type="Int32" Direction="Output" Size="4" />
  </SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:Label ID="lbl_DuplicateClaimCount" runat="server"></asp:Label>
<asp:GridView ID="gv_DuplicateClaims" runat="server" AutoGenerateColumns="false" DataSourceID="sql_gvDuplicateClaims" DataKeyNames="UniqueClaimNo" OnDataBound="gv_OnDataBound" EmptyDataText="No duplicate claims.">
  <Columns>
    <asp:TemplateField HeaderText="Claim ID"><ItemTemplate><asp:LinkButton ID="lbt_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>'></asp:LinkButton></ItemTemplate></asp:TemplateField>
    <asp:BoundField DataField="UniqueClaimNo" HeaderText="Audit No" />
    <asp:BoundField DataField="SampleTitle" HeaderText="Sample" />
    <asp:BoundField DataField="AuditorName" HeaderText="Auditor" />
  </Columns>
</asp:GridView>
</asp:Panel>
<asp:UpdateProgress ID="UpdateProgress1" runat="server"><ProgressTemplate>Loading...</ProgressTemplate></asp:UpdateProgress>
</ContentTemplate></asp:UpdatePanel>
<asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red"></asp:Label></asp:Panel>
</form>
</body>
</html>
