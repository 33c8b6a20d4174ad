<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="report_unknownprocessor.aspx.cs" Inherits="p10_Report_UnknownProcessor" %>
<html><head runat="server"><title>Unknown Processor</title></head><body>
<form id="form1" runat="server">
<asp:Label ID="lbl_MenuTitle" runat="server" /> <asp:ImageButton ID="ibt_Excel" runat="server" ImageUrl="~/images/excel.gif" AlternateText="Excel" CausesValidation="false" OnClick="ibt_Excel_Click" />
<asp:GridView ID="dgv_Primary" runat="server" DataSourceID="sql_Primary" AutoGenerateColumns="false" OnRowDataBound="dgv_Primary_RowDataBound"><Columns><asp:BoundField DataField="AuditID" HeaderText="Audit ID" /><asp:BoundField DataField="AuditDate" HeaderText="Audit Date" DataFormatString="{0:MM/dd/yyyy}" /><asp:BoundField DataField="ProcessorID" HeaderText="Processor ID" /><asp:BoundField DataField="AuditorName" HeaderText="Auditor" /><asp:BoundField DataField="SOPName" HeaderText="SOP" /></Columns><EmptyDataTemplate>No records found.</EmptyDataTemplate></asp:GridView>
<telririx:PhoenixSqlDataSource ID="sql_Primary" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Report_UnknownProcessor"><SelectParameters></SelectParameters></telririx:PhoenixSqlDataSource>
</form></body></html>
