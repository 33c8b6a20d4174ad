<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="VELLENOR_Report_TimeToProcess.aspx.cs" Inherits="VELLENOR_Report_TimeToProcess" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>VELLENOR Time to Process</title><script type="text/javascript">function ShowClaimAuditInfo(no) { window.open('VELLENOR_ClaimDetail.aspx?UniqueClaimNo=' + no, 'VELLENOR_ClaimDetail', 'width=900,height=700,scrollbars=yes,resizable=yes'); }</script></head>
<body>
<form id="form1" runat="server">
<asp:Label ID="lbl_MenuTitle" runat="server" />
<asp:HiddenField ID="hf_SampleList" runat="server" />
<table>
  <tr><td>Sample types</td>
      <td><asp:CheckBox ID="cb_Active" runat="server" Text="Active only" Checked="true" AutoPostBack="true" OnCheckedChanged="cb_Active_CheckedChanged" /><br />
          <asp:ListBox ID="lb_SampleType" runat="server" SelectionMode="Multiple" Rows="6" /></td>
      <td><asp:Button ID="btn_RefreshSamples" runat="server" Text="Refresh" OnClick="btn_RefreshSamples_Click" />
          <asp:ImageButton ID="ibt_Excel" runat="server" AlternateText="Excel" OnClick="ibtExcel_OnClick" /></td></tr>
</table>
<asp:Label ID="lbl_SampleTypeList" runat="server" />
<asp:SqlDataSource ID="sql_gvTimeToProcess" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
    SelectCommand="smart.VELLENOR_Report_TimeToProcess" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
    <SelectParameters>
        <asp:ControlParameter Name="SampleList" ControlID="hf_SampleList" PropertyName="Value" ConvertEmptyStringToNull="false" />
    </SelectParameters>
</asp:SqlDataSource>
<asp:GridView ID="gv_TimeToProcess" runat="server" DataSourceID="sql_gvTimeToProcess" AutoGenerateColumns="false"
    DataKeyNames="UniqueClaimNo" OnDataBound="gv_TimeToProcess_OnDataBound">
    <EmptyDataTemplate>No claims.</EmptyDataTemplate>
    <Columns>
        <asp:TemplateField HeaderText="Claim ID"><ItemTemplate>
            <asp:LinkButton ID="lbt_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>' />
        </ItemTemplate></asp:TemplateField>
        <asp:BoundField HeaderText="Sample Type" DataField="SampleTypeName" />
        <asp:BoundField HeaderText="Received" DataField="ReceivedDate" DataFormatString="{0:MM/dd/yyyy}" />
        <asp:BoundField HeaderText="Completed" DataField="CompletedDate" DataFormatString="{0:MM/dd/yyyy}" />
        <asp:BoundField HeaderText="Days to Process" DataField="DaysToProcess" />
    </Columns>
</asp:GridView>
<asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" />
</form>
</body>
</html>
