<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p10_Report_48hours.aspx.cs" Inherits="p10_Report_48hours" %>
<%@ Register Src="p10_uc_DetailsView.ascx" TagPrefix="uc" TagName="p10_uc_DetailsView" %>
<html><head runat="server"><title>48 Hour Report</title></head><body>
<form id="form1" runat="server">
<asp:ScriptManager ID="SM_Report" runat="server" />
<asp:Panel ID="pn_MenuTitle" runat="server"><h2><asp:Label ID="lbl_MenuTitle" runat="server" /></h2></asp:Panel>
<asp:Menu ID="MenuMain" runat="server" Orientation="Horizontal" OnMenuItemClick="MenuMain_MenuItemClick"><Items><asp:MenuItem Text="List" Value="0" Selected="true" /><asp:MenuItem Text="Details" Value="1" Enabled="false" /></Items></asp:Menu>
<asp:MultiView ID="MultiViewMain" runat="server" ActiveViewIndex="0">
<asp:View ID="View0" runat="server">
Business Area: <asp:DropDownList ID="ddl_BusinessArea" runat="server"></asp:DropDownList> Business Owner: <asp:DropDownList ID="ddl_BusinessOwner" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddl_BusinessOwner_SelectedIndexChanged"></asp:DropDownList> Team: <asp:DropDownList ID="ddl_Team" runat="server"></asp:DropDownList> Stage: <asp:DropDownList ID="ddl_Stage" runat="server"><asp:ListItem Value="0">All Stages</asp:ListItem><asp:ListItem Value="1">1st Business Owner Review</asp:ListItem><asp:ListItem Value="2">2nd Business Owner Review</asp:ListItem><asp:ListItem Value="3">Processor Review</asp:ListItem></asp:DropDownList> <asp:Button ID="btn_Go" runat="server" Text="Go" OnClick="btn_Go_Click" /> <asp:ImageButton ID="ibt_Excel" runat="server" ImageUrl="~/images/excel.gif" AlternateText="Excel" CausesValidation="false" OnClick="ibt_Excel_Click" CssClass="hidden" />
<h3><asp:Label ID="lbl_Heading" runat="server" Visible="false" /></h3>
<asp:GridView ID="dgv_Primary" runat="server" DataSourceID="sql_Primary" AutoGenerateColumns="false" ShowFooter="true" DataKeyNames="UniqueInstanceNo,StageNo,ProcessorUserNo,BusinessOwnerUserNo" Visible="false" OnDataBound="dgv_Primary_DataBound" OnSelectedIndexChanged="dgv_Primary_SelectedIndexChanged"><Columns>
<asp:CommandField ShowSelectButton="true" SelectText="Details" /><asp:BoundField DataField="AuditID" HeaderText="Audit ID" /><asp:BoundField DataField="ProcessorID" HeaderText="Processor" /><asp:BoundField DataField="StageName" HeaderText="Stage" /><asp:BoundField DataField="StageDate" HeaderText="In Stage Since" DataFormatString="{0:MM/dd/yyyy HH:mm}" /><asp:BoundField DataField="HoursWaiting" HeaderText="Hours Waiting" />
<asp:TemplateField HeaderText="Email"><ItemTemplate><asp:CheckBox ID="cb_Email" runat="server" AutoPostBack="true" OnCheckedChanged="cb_Email_CheckedChanged" /></ItemTemplate><FooterTemplate><asp:Button ID="btn_Remind" runat="server" Text="Send Reminder" Enabled="false" OnClick="btn_Remind_Click" /></FooterTemplate></asp:TemplateField>
</Columns><EmptyDataTemplate>No records found.</EmptyDataTemplate></asp:GridView>
</asp:View>
<asp:View ID="View1" runat="server">
<uc:p10_uc_DetailsView ID="uc_p10_DetailsView" runat="server" />
<asp:Button ID="btn_Return" runat="server" Text="Return" CausesValidation="false" OnClick="btn_Return_Click" />
</asp:View>
</asp:MultiView>
<telririx:PhoenixSqlDataSource ID="sql_Primary" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Report_48hours"><SelectParameters><asp:ControlParameter Name="BusinessAreaNo" ControlID="hf_BusinessAreaNo" PropertyName="Value" /><asp:ControlParameter Name="BusinessOwnerNo" ControlID="hf_BusinessOwnerNo" PropertyName="Value" /><asp:ControlParameter Name="TeamNo" ControlID="hf_TeamNo" PropertyName="Value" /><asp:ControlParameter Name="Stage" ControlID="hf_Stage" PropertyName="Value" /></SelectParameters></telririx:PhoenixSqlDataSource>
<asp:HiddenField ID="hf_BusinessAreaNo" runat="server" />
<asp:HiddenField ID="hf_BusinessOwnerNo" runat="server" />
<asp:HiddenField ID="hf_TeamNo" runat="server" />
<asp:HiddenField ID="hf_Stage" runat="server" />
<asp:HiddenField ID="hf_UniqueInstanceNo" runat="server" />
</form></body></html>
