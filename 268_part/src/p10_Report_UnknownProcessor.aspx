<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="report_unknownprocessor.aspx.cs" Inherits="p10_Report_UnknownProcessor" %>
<html><head runat="server"><title>p10_Report_UnknownProcessor</title></head><body>
<form id="form1" runat="server">
<asp:GridView ID="dgv_Primary" runat="server" OnRowDataBound="dgv_Primary_RowDataBound" AutoGenerateColumns="false"></asp:GridView>
<asp:Label ID="lbl_MenuTitle" runat="server"></asp:Label>
<asp:ImageButton ID="ibt_Excel" runat="server" OnClick="ibt_Excel_Click"></asp:ImageButton>
</form></body></html>
