<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p10_report_sme_qna.aspx.cs" Inherits="p10_Report_SME_QnA" %>
<html><head runat="server"><title>p10_Report_SME_QnA</title></head><body>
<form id="form1" runat="server">
<asp:DropDownList ID="ddl_AuditType" runat="server"></asp:DropDownList>
<asp:DropDownList ID="ddl_BusinessArea" runat="server"></asp:DropDownList>
<asp:DropDownList ID="ddl_EndMonth" runat="server" OnSelectedIndexChanged="ddl_EndMonth_SelectedIndexChanged" AutoPostBack="true"></asp:DropDownList>
<asp:DropDownList ID="ddl_StartMonth" runat="server"></asp:DropDownList>
<asp:DropDownList ID="ddl_TeamClassification" runat="server"></asp:DropDownList>
<asp:GridView ID="dgv_Primary" runat="server" OnDataBound="dgv_Primary_DataBound" AutoGenerateColumns="false"></asp:GridView>
<asp:Label ID="lbl_MenuTitle" runat="server"></asp:Label>
<asp:Panel ID="pnl_Excel_SMEQuestion" runat="server"></asp:Panel>
<telririx:PhoenixSqlDataSource ID="sql_Primary" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure"></telririx:PhoenixSqlDataSource>
<asp:Button ID="btn_Go" runat="server" OnClick="btn_Go_Click" Text="Go"></asp:Button>
<asp:ImageButton ID="ibt_ExcelSMEQuestion" runat="server" OnClick="ibt_ExcelSMEQuestion_Click"></asp:ImageButton>
</form></body></html>
