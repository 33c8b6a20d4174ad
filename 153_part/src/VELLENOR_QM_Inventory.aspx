<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="vellenor_qm_inventory.aspx.cs" Inherits="VELLENOR_QM_Inventory" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>VELLENOR QM Inventory</title><script type="text/javascript">function ShowClaimAuditInfo(no) { window.open('VELLENOR_ClaimDetail.aspx?UniqueClaimNo=' + no, 'VELLENOR_ClaimDetail', 'width=900,height=700,scrollbars=yes,resizable=yes'); }</script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="SM_Report" runat="server" />
<asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" /></asp:Panel>
<asp:HiddenField ID="hf_AuditStageNo" runat="server" />
<asp:HiddenField ID="hf_ExcelName" runat="server" />
<asp:HiddenField ID="hf_SampleList" runat="server" />
<telririx:PhoenixSqlDataSource ID="sql_gv_ReportInventory" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
    SelectCommand="smart.VELLENOR_QM_Inventory_Report" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
    <SelectParameters>
        <asp:Parameter Name="Platform" /><asp:Parameter Name="Option" /><asp:Parameter Name="FromDate" /><asp:Parameter Name="ToDate" />
        <asp:Parameter Name="SampleList" /><asp:Parameter Name="DateOption" />
    </SelectParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_gv_ClaimList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
    SelectCommand="smart.VELLENOR_QM_Inventory_ClaimList" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
    <SelectParameters>
        <asp:Parameter Name="StageNo" /><asp:Parameter Name="SampleList" /><asp:Parameter Name="FromDate" /><asp:Parameter Name="ToDate" /><asp:Parameter Name="Option" />
    </SelectParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_GetAuditorNames" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
    SelectCommand="smart.VELLENOR_QM_Inventory_Auditors" SelectCommandType="StoredProcedure">
    <SelectParameters><asp:Parameter Name="SampleNo" DefaultValue="0" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:MultiView ID="mvv_Report_Inventory" runat="server" ActiveViewIndex="0">
<asp:View ID="mvv_Report_Inventory_Main" runat="server">
<asp:Panel ID="pn_subSearch" runat="server">
<table>
  <tr><td><asp:Label ID="lbl_SampleType" runat="server" Text="Sample types" /></td>
      <td><asp:CheckBox ID="cb_Active" runat="server" Text="Active only" Checked="true" AutoPostBack="true" OnCheckedChanged="cb_Active_CheckedChanged" /><br />
          <asp:ListBox ID="lb_SampleType" runat="server" SelectionMode="Multiple" Rows="5" />
          <asp:Button ID="btn_RefreshSamples" runat="server" Text="Refresh" OnClick="btn_RefreshSamples_Click" /></td>
      <td><asp:Label ID="lbl_SampleTypeList" runat="server" /></td></tr>
  <tr><td>Platform</td><td><samctrl:CodeListDropDown ID="cldd_Platform" runat="server" CategoryValue="Platform" ShowAllSelectionEnabled="true" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" /></td>
      <td><asp:RadioButtonList ID="rbt_DateOption" runat="server" RepeatDirection="Horizontal">
            <asp:ListItem Value="1" Text="Solrario received date" Selected="True" /><asp:ListItem Value="2" Text="Date submitted" /></asp:RadioButtonList></td></tr>
  <tr><td><asp:Label ID="lbl_StartDate" runat="server" Text="From" /></td>
      <td><asp:TextBox ID="txt_StartDate" runat="server" /><asp:ImageButton ID="ibt_StartDate" runat="server" AlternateText="..." />
          <ajaxToolkit:CalendarExtender ID="cal_StartDate" runat="server" TargetControlID="txt_StartDate" />
          <asp:Label ID="lbl_EndDate" runat="server" Text="To" />
          <asp:TextBox ID="txt_EndDate" runat="server" /><asp:ImageButton ID="ibt_EndDate" runat="server" AlternateText="..." />
          <ajaxToolkit:CalendarExtender ID="cal_EndDate" runat="server" TargetControlID="txt_EndDate" /></td>
      <td><asp:Button ID="btn_Search" runat="server" Text="Search" OnClick="btn_Search_Click" />
          <asp:ImageButton ID="ibt_Excel" runat="server" AlternateText="Excel" OnClick="ibtExcel_OnClick" /><asp:Label ID="lbl_ViewExcel" runat="server" Text="Excel" /></td></tr>
</table>
<asp:UpdateProgress ID="Ups_Wait" runat="server"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
</asp:Panel>
<asp:GridView ID="gv_ReportInventory" runat="server" DataSourceID="sql_gv_ReportInventory" AutoGenerateColumns="false" DataKeyNames="Date" ShowFooter="true"
    OnDataBound="gv_ReportInventory_DataBound" OnRowCommand="gv_ReportInventory_RowCommand">
    <EmptyDataTemplate>No claims.</EmptyDataTemplate>
    <Columns>
        <asp:BoundField HeaderText="Solrario Received Date" DataField="Date" />
        <asp:ButtonField HeaderText="New" DataTextField="New" CommandName="1" ButtonType="Link" />
        <asp:ButtonField HeaderText="New Holding" DataTextField="NewHolding" CommandName="2" ButtonType="Link" />
        <asp:ButtonField HeaderText="Processor Review" DataTextField="ProcessorReview" CommandName="3" ButtonType="Link" />
        <asp:ButtonField HeaderText="Panel Review" DataTextField="PanelReview" CommandName="4" ButtonType="Link" />
        <asp:ButtonField HeaderText="Complete" DataTextField="Complete" CommandName="9" ButtonType="Link" />
        <asp:BoundField HeaderText="Total" DataField="Total" />
    </Columns>
</asp:GridView>
</asp:View>
<asp:View ID="mvv_ClaimList" runat="server">
<asp:LinkButton ID="lbt_BackToSearch" runat="server" Text="Back to inventory" OnClick="lbt_BackToInventory_Click" />
<asp:Label ID="lbl_ClaimListTitle" runat="server" Font-Bold="true" />
<asp:GridView ID="gv_ClaimList" runat="server" DataSourceID="sql_gv_ClaimList" AutoGenerateColumns="false" DataKeyNames="UniqueClaimNo,SampleNo"
    OnDataBound="gv_ClaimList_OnDataBound" OnRowCommand="gv_ClaimList_RowCommand">
    <EmptyDataTemplate>No claims.</EmptyDataTemplate>
    <Columns>
        <asp:TemplateField HeaderText="Claim ID"><ItemTemplate><asp:LinkButton ID="lbl_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>' /></ItemTemplate></asp:TemplateField>
        <asp:BoundField HeaderText="Sample" DataField="SampleTypeName" />
        <asp:BoundField HeaderText="Platform" DataField="PlatformName" />
        <asp:BoundField HeaderText="Received" DataField="ReceivedDate" DataFormatString="{0:MM/dd/yyyy}" />
        <asp:BoundField HeaderText="Submitted" DataField="SubmittedDate" DataFormatString="{0:MM/dd/yyyy}" />
        <asp:BoundField HeaderText="Processor" DataField="ProcessorName" />
        <asp:BoundField HeaderText="Stage" DataField="AuditStageNo" />
        <asp:BoundField HeaderText="On Hold" DataField="OnHold" />
        <asp:BoundField HeaderText="Billed" DataField="BilledAmount" DataFormatString="{0:N2}" />
        <asp:BoundField HeaderText="Paid" DataField="PaidAmount" DataFormatString="{0:N2}" />
        <asp:BoundField HeaderText="Days" DataField="Days" />
        <asp:TemplateField HeaderText="Auditor"><ItemTemplate>
            <asp:Label ID="lbl_AuditorName" runat="server" Text='<%# Eval("AuditorName") %>' />
            <asp:DropDownList ID="ddl_AuditorName" runat="server" DataSourceID="sql_GetAuditorNames" DataTextField="AuditorName" DataValueField="AuditorNo" />
        </ItemTemplate></asp:TemplateField>
        <asp:ButtonField ButtonType="Button" Text="Save" CommandName="SaveAuditor" />
    </Columns>
</asp:GridView>
</asp:View>
</asp:MultiView>
<asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" /></asp:Panel>
</form>
</body>
</html>
