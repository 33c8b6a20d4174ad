<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p10_Report_ErrorOverturn.aspx.cs" Inherits="p10_Report_ErrorOverturn" %>
<%@ Register Src="p10_uc_DetailsView.ascx" TagPrefix="uc" TagName="p10_uc_DetailsView" %>
<html><head runat="server"><title>Error Overturn</title></head><body>
<form id="form1" runat="server">
<asp:ScriptManager ID="SM_Report" runat="server" />
<asp:Panel ID="pn_MenuTitle" runat="server"><h2><asp:Label ID="lbl_MenuTitle" runat="server" /></h2></asp:Panel>
<asp:Menu ID="MenuMain" runat="server" Orientation="Horizontal" OnMenuItemClick="MenuMain_MenuItemClick"><Items><asp:MenuItem Text="List" Value="0" Selected="true" /><asp:MenuItem Text="Details" Value="1" Enabled="false" /></Items></asp:Menu>
<asp:MultiView ID="MultiViewMain" runat="server" ActiveViewIndex="0">
<asp:View ID="View0" runat="server">
Business Area: <asp:DropDownList ID="ddl_BusinessArea" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddl_BusinessArea_SelectedIndexChanged"></asp:DropDownList> Auditor: <asp:DropDownList ID="ddl_Auditor" runat="server"></asp:DropDownList> Start: <asp:TextBox ID="txt_StartDate" runat="server" Width="80" /><asp:ImageButton ID="ibt_StartDate" runat="server" ImageUrl="~/images/calendar.gif" CausesValidation="false" OnClientClick="return false;" />
<ajaxToolkit:CalendarExtender ID="cal_StartDate" runat="server" TargetControlID="txt_StartDate" Format="MM/dd/yyyy" />
<asp:CustomValidator ID="cv_StartDate" runat="server" ControlToValidate="txt_StartDate" OnServerValidate="ValidateDate" ValidateEmptyText="true" EnableClientScript="false" ErrorMessage="Start date must be MM/dd/yyyy" /> End: <asp:TextBox ID="txt_EndDate" runat="server" Width="80" /><asp:ImageButton ID="ibt_EndDate" runat="server" ImageUrl="~/images/calendar.gif" CausesValidation="false" OnClientClick="return false;" />
<ajaxToolkit:CalendarExtender ID="cal_EndDate" runat="server" TargetControlID="txt_EndDate" Format="MM/dd/yyyy" />
<asp:CustomValidator ID="cv_EndDate" runat="server" ControlToValidate="txt_EndDate" OnServerValidate="ValidateDate" ValidateEmptyText="true" EnableClientScript="false" ErrorMessage="End date must be MM/dd/yyyy" /> <asp:Button ID="btn_Go" runat="server" Text="Go" OnClick="btn_Go_Click" /> <asp:ImageButton ID="ibt_Excel" runat="server" ImageUrl="~/images/excel.gif" AlternateText="Excel" CausesValidation="false" OnClick="ibt_Excel_Click" CssClass="hidden" />
<asp:GridView ID="dgv_Primary" runat="server" DataSourceID="sql_Primary" AutoGenerateColumns="false" ShowFooter="true" DataKeyNames="UniqueInstanceNo" OnDataBound="dgv_Primary_DataBound" OnSelectedIndexChanged="dgv_Primary_SelectedIndexChanged"><Columns><asp:BoundField DataField="AuditID" HeaderText="Audit ID" /><asp:BoundField DataField="AuditorName" HeaderText="Auditor" /><asp:BoundField DataField="Question" HeaderText="Question" /><asp:BoundField DataField="OverturnDate" HeaderText="Overturned" DataFormatString="{0:MM/dd/yyyy}" /><asp:BoundField DataField="OverturnedBy" HeaderText="Overturned By" /><asp:BoundField DataField="Comments" HeaderText="Comments" /><asp:CommandField ShowSelectButton="true" SelectText="Details" /></Columns><EmptyDataTemplate>No records found.</EmptyDataTemplate></asp:GridView>
</asp:View>
<asp:View ID="View1" runat="server">
<uc:p10_uc_DetailsView ID="uc_p10_DetailsView" runat="server" />
<asp:Button ID="btn_Return" runat="server" Text="Return" CausesValidation="false" OnClick="btn_Return_Click" />
</asp:View>
</asp:MultiView>
<telririx:PhoenixSqlDataSource ID="sql_Primary" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Report_ErrorOverturn"><SelectParameters><asp:ControlParameter Name="BusinessAreaNo" ControlID="hf_BusinessAreaNo" PropertyName="Value" /><asp:ControlParameter Name="AuditorNo" ControlID="hf_AuditorNo" PropertyName="Value" /><asp:ControlParameter Name="StartDate" ControlID="hf_StartDate" PropertyName="Value" /><asp:ControlParameter Name="EndDate" ControlID="hf_EndDate" PropertyName="Value" /></SelectParameters></telririx:PhoenixSqlDataSource>
<asp:HiddenField ID="hf_BusinessAreaNo" runat="server" />
<asp:HiddenField ID="hf_AuditorNo" runat="server" />
<asp:HiddenField ID="hf_StartDate" runat="server" />
<asp:HiddenField ID="hf_EndDate" runat="server" />
<asp:HiddenField ID="hf_UniqueInstanceNo" runat="server" />
</form></body></html>
