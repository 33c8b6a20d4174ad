<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="uc_DetailsView.ascx.cs" Inherits="p10_uc_DetailsView" %>
<asp:HiddenField ID="hf_UniqueInstanceNo" runat="server" />
<asp:ImageButton ID="ibt_Plus" runat="server" ImageUrl="~/images/lines/plus.gif" OnClick="ibt_Plus_Click" />
<asp:ImageButton ID="ibt_Minus" runat="server" ImageUrl="~/images/lines/minus.gif" OnClick="ibt_Minus_Click" />
<asp:Table ID="tbl_Detail" runat="server"><asp:TableRow><asp:TableCell>
<asp:DetailsView ID="ddv_Left" runat="server" DataSourceID="sql_Instance" AutoGenerateRows="false" OnDataBound="ddv_Left_DataBound">
  <Fields><asp:BoundField DataField="UniqueInstanceNo" HeaderText="Case" /><asp:BoundField DataField="AuditID" HeaderText="Audit ID" /><asp:BoundField DataField="ProcessorID" HeaderText="Processor" /></Fields>
</asp:DetailsView></asp:TableCell><asp:TableCell>
<asp:DetailsView ID="ddv_Middle" runat="server" DataSourceID="sql_Instance" AutoGenerateRows="false">
  <Fields><asp:BoundField DataField="AuditorName" HeaderText="Auditor" /><asp:BoundField DataField="AuditDate" HeaderText="Audit Date" DataFormatString="{0:d}" /></Fields>
</asp:DetailsView></asp:TableCell><asp:TableCell>
<asp:DetailsView ID="ddv_Right" runat="server" DataSourceID="sql_Instance" AutoGenerateRows="false">
  <Fields><asp:BoundField DataField="SOPName" HeaderText="SOP" /><asp:BoundField DataField="StageName" HeaderText="Stage" /></Fields>
</asp:DetailsView></asp:TableCell></asp:TableRow></asp:Table>
<telririx:PhoenixSqlDataSource ID="sql_Instance" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Get_InstanceDetail">
  <SelectParameters><asp:ControlParameter Name="UniqueInstanceNo" ControlID="hf_UniqueInstanceNo" PropertyName="Value" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
