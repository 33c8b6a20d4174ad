<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p10_report_endsession.aspx.cs" Inherits="p10_Report_EndSession" %>
<html><head runat="server"><title>p10_Report_EndSession</title></head><body>
<form id="form1" runat="server">
<asp:Label ID="lbl_MenuTitle" runat="server"></asp:Label>
<asp:Panel ID="pn_MenuTitle" runat="server"></asp:Panel>
<asp:ScriptManager ID="SM_Report" runat="server" />
<asp:Label ID="lbl_Warning" runat="server"></asp:Label>
<asp:DropDownList ID="ddl_BusinessArea" runat="server" OnSelectedIndexChanged="ddl_BusinessArea_SelectedIndexChanged" AutoPostBack="true"></asp:DropDownList>
<asp:DropDownList ID="ddl_Auditor" runat="server"></asp:DropDownList>
<asp:ImageButton ID="ibt_StartDate" runat="server"></asp:ImageButton>
<ajaxToolkit:CalendarExtender ID="cal_StartDate" runat="server"></ajaxToolkit:CalendarExtender>
<asp:TextBox ID="txt_StartDate" runat="server"></asp:TextBox>
<asp:CustomValidator ID="cv_StartDate" runat="server"></asp:CustomValidator>
<asp:ImageButton ID="ibt_EndDate" runat="server"></asp:ImageButton>
<ajaxToolkit:CalendarExtender ID="cal_EndDate" runat="server"></ajaxToolkit:CalendarExtender>
<asp:TextBox ID="txt_EndDate" runat="server"></asp:TextBox>
<asp:CustomValidator ID="cv_EndDate" runat="server"></asp:CustomValidator>
<asp:ImageButton ID="ibt_Excel" runat="server" OnClick="ibt_Excel_Click"></asp:ImageButton>
<asp:Button ID="btn_Go" runat="server" OnClick="btn_Go_Click" Text="Go"></asp:Button>
<asp:GridView ID="dgv_Primary" runat="server" OnDataBound="dgv_Primary_DataBound" AutoGenerateColumns="false"></asp:GridView>
<telririx:PhoenixSqlDataSource ID="sql_Primary" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure"></telririx:PhoenixSqlDataSource>
<asp:HiddenField ID="hf_StartDate" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_EndDate" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_BusinessAreaNo" runat="server"></asp:HiddenField>
<asp:HiddenField ID="hf_AuditorNo" runat="server"></asp:HiddenField>
</form></body></html>
