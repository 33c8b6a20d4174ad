<%@ Page Language="C#" AutoEventWireup="true" EnableEventValidation="false" CodeBehind="cr3001.aspx.cs" Inherits="CR3001" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server"><title>Correction Journal</title><script type="text/javascript">function ShowClaimAuditInfo(no) { window.open('A1000a.aspx?UniqueClaimNo=' + no, 'A1000a', 'width=900,height=700,scrollbars=yes,resizable=yes'); }</script></head>
<body>
<form id="form1" runat="server">
<asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true"></asp:Label></asp:Panel>
<asp:ScriptManager ID="SM_Report" runat="server" />
<asp:UpdatePanel ID="Up_Report" runat="server"><ContentTemplate>
<asp:Panel ID="pn_ClaimSearch" runat="server">
<telririx:PhoenixSqlDataSource ID="sql_ddMonth" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3_ddMonth" />
Sample type <samctrl:CodeListDropDown ID="cldd_SampleType" runat="server" HeaderText="" CategoryValue="I_SampleType" DataTextField="LookupTitle" DataValueField="LookupCode" ShowAllSelectionEnabled="true" AutoPostBack="true" OnSelectedIndexChanged="Cookies" />
Platform <samctrl:CodeListDropDown ID="cldd_Platform" runat="server" HeaderText="" CategoryValue="I_Platform" DataTextField="LookupTitle" DataValueField="LookupCode" ShowAllSelectionEnabled="true" AutoPostBack="true" />
Month <asp:DropDownList ID="dd_Month" runat="server" DataSourceID="sql_ddMonth" DataTextField="MonthTitle" DataValueField="ReportMonth" AutoPostBack="true" OnSelectedIndexChanged="Cookies" />
<asp:Label ID="lbl_ViewExcel" runat="server" Text="View Excel"></asp:Label> <asp:ImageButton ID="ibt_Excel" runat="server" AlternateText="View Excel" ImageUrl="Images/excel_icon.jpg" OnClick="ibtExcel_OnClick" />
<asp:UpdateProgress ID="Ups_Wait" runat="server"><ProgressTemplate>Loading...</ProgressTemplate></asp:UpdateProgress>
</asp:Panel>
<asp:Panel ID="pn_ActionHistory" runat="server">
<telririx:PhoenixSqlDataSource ID="sql_gvActionHistory" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommandType="StoredProcedure" SelectCommand="smart.CR3001_gvActionHistory">
  <SelectParameters><asp:ControlParameter Name="SampleTypeNo" ControlID="cldd_SampleType" PropertyName="SelectedValue" /><asp:ControlParameter Name="PlatformNo" ControlID="cldd_Platform" PropertyName="SelectedValue" /><asp:ControlParameter Name="ReportMonth" ControlID="dd_Month" PropertyName="SelectedValue" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:GridView ID="gv_ActionHistory" runat="server" AutoGenerateColumns="false" DataSourceID="sql_gvActionHistory" DataKeyNames="ActionNo,UniqueClaimNo" OnDataBound="gvActionHistory_OnDataBound" EmptyDataText="No corrections.">
  <Columns>
    <asp:TemplateField HeaderText="Claim ID"><ItemTemplate><asp:LinkButton ID="lbt_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>'></asp:LinkButton></ItemTemplate></asp:TemplateField>
    <asp:BoundField DataField="AuditorName" HeaderText="Corrected By" />
    <asp:BoundField DataField="ActionDate" HeaderText="Date" DataFormatString="{0:MM/dd/yyyy}" />
    <asp:BoundField DataField="Comments" HeaderText="Comments" />
    <asp:BoundField DataField="OldValue" HeaderText="Old Amount" />
    <asp:BoundField DataField="NewValue" HeaderText="New Amount" />
  </Columns>
</asp:GridView>
</asp:Panel>
<asp:Panel ID="pn_CommentDetail" runat="server" Visible="false"><asp:TextBox ID="tb_Comments" runat="server" TextMode="MultiLine" ReadOnly="true" /></asp:Panel>
</ContentTemplate></asp:UpdatePanel>
<asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red"></asp:Label></asp:Panel>
</form>
</body>
</html>
