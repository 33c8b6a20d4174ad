<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p14_report_processor_checklist.aspx.cs" Inherits="p14_Report_Processor_Checklist" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Processor Checklist</title></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="SM_Report" runat="server" />
<asp:Panel ID="pn_MenuTitle" runat="server"><h2><asp:Label ID="lbl_MenuTitle" runat="server" /></h2></asp:Panel>
<asp:HiddenField ID="hf_ProcessorNameList" runat="server" />
<asp:HiddenField ID="hf_PlatformList" runat="server" />
<asp:HiddenField ID="hf_ClaimManagerList" runat="server" />
<asp:HiddenField ID="hf_LocationList" runat="server" />
<asp:HiddenField ID="hf_CheckListTitle" runat="server" />
<asp:HiddenField ID="hf_CheckListTopics" runat="server" />
<asp:Panel ID="pn_Search" runat="server">
    <asp:Label ID="lbl_SampleType" runat="server" Text="Sample Type" />
    <samctrl:CodeListDropDown ID="cldd_SampleType" runat="server" CategoryValue="p14_SampleType" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="" AutoPostBack="true" OnSelectedIndexChanged="cldd_SampleType_SelectedIndexChanged" />
    <asp:RadioButtonList ID="rbt_SelectStatus" runat="server" RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="rbt_SelectStatus_SelectedIndexChanged">
        <asp:ListItem Text="Active" Value="1" Selected="True" />
        <asp:ListItem Text="Inactive" Value="0" />
    </asp:RadioButtonList>
    <br />
    <asp:Label ID="lbl_Platform" runat="server" Text="Platform" />
    <samctrl:CodeListListBox ID="cldd_Platform" runat="server" CategoryValue="p14_Platform" DataTextField="LookupTitle" DataValueField="LookupCode" SelectionMode="Multiple" />
    <asp:Label ID="lbl_ClaimManager" runat="server" Text="Claim Manager" />
    <asp:ListBox ID="ddl_ClaimManager" runat="server" SelectionMode="Multiple" />
    <asp:Button ID="btn_Refresh_CM" runat="server" Text="Processors" OnClick="btn_Refresh_Click_CM" />
    <asp:Label ID="lbl_ProcessorName" runat="server" Text="Processor" />
    <asp:ListBox ID="ddl_ProcessorName" runat="server" SelectionMode="Multiple" />
    <asp:Label ID="lbl_ProcessorLocation" runat="server" Text="Location" />
    <samctrl:CodeListListBox ID="cldd_Location" runat="server" CategoryValue="p14_Location" DataTextField="LookupTitle" DataValueField="LookupCode" SelectionMode="Multiple" OnDataBound="cldd_Location_OnDataBound" />
    <br />
    <asp:Label ID="lbl_ChecklistTitle" runat="server" Text="Checklist" />
    <asp:ListBox ID="ddl_ChecklistTitle" runat="server" SelectionMode="Multiple" />
    <asp:Button ID="btn_Refresh_CLT" runat="server" Text="Topics" OnClick="btn_Refresh_Click_CLT" />
    <asp:Label ID="lbl_ChecklistTopics" runat="server" Text="Topics" />
    <asp:ListBox ID="ddl_ChecklistTopics" runat="server" SelectionMode="Multiple" />
    <br />
    <asp:Label ID="Label1" runat="server" Text="From" />
    <asp:TextBox ID="txt_StartDate" runat="server" /><asp:ImageButton ID="ibt_StartDate" runat="server" AlternateText="..." OnClientClick="return false;" />
    <ajaxToolkit:CalendarExtender ID="cal_StartDate" runat="server" TargetControlID="txt_StartDate" />
    <asp:Label ID="Label2" runat="server" Text="To" />
    <asp:TextBox ID="txt_EndDate" runat="server" /><asp:ImageButton ID="ibt_EndDate" runat="server" AlternateText="..." OnClientClick="return false;" />
    <ajaxToolkit:CalendarExtender ID="cal_EndDate" runat="server" TargetControlID="txt_EndDate" />
    <telririx:PhoenixButton ID="bt_Search" runat="server" Text="Search" CommandName="Search" OnCommand="bt_OnCommand" />
</asp:Panel>
<asp:Panel ID="pn_ProcessorChecklist" runat="server">
    <asp:Label ID="lbl_Title" runat="server" Text="Processor Checklist" />
    <asp:Label ID="lbl_ClaimCount_ProcessorChecklist" runat="server" />
    <asp:ImageButton ID="ibt_Excel" runat="server" AlternateText="Excel" CommandName="onscreen" OnCommand="ibtExcel_OnClick" />
    <asp:HyperLink ID="hl_ViewExcel" runat="server" Text="Export" />
    <telririx:PhoenixSqlDataSource ID="sql_gvProcessorChecklist" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="p14_Report_ProcessorChecklist_Result" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
        <SelectParameters>
            <asp:Parameter Name="SampleTypeNo" /><asp:Parameter Name="PlatformNo" /><asp:Parameter Name="FromMonth" /><asp:Parameter Name="ToMonth" />
            <asp:Parameter Name="ClaimManager" /><asp:Parameter Name="ProcessorName" /><asp:Parameter Name="CheckListNo" /><asp:Parameter Name="LocationNo" />
            <asp:Parameter Name="QuestionNo" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:GridView ID="gv_ProcessorChecklist" runat="server" DataSourceID="sql_gvProcessorChecklist" AutoGenerateColumns="false" EmptyDataText="No checklist answers.">
        <Columns>
            <asp:BoundField DataField="ClaimID" HeaderText="Claim ID" />
            <asp:BoundField DataField="Processor" HeaderText="Processor" />
            <asp:BoundField DataField="ClaimManager" HeaderText="Claim Manager" />
            <asp:BoundField DataField="Location" HeaderText="Location" />
            <asp:BoundField DataField="CheckListTitle" HeaderText="Checklist" />
            <asp:BoundField DataField="Topic" HeaderText="Topic" />
            <asp:BoundField DataField="Answer" HeaderText="Answer" />
            <asp:BoundField DataField="AuditDate" HeaderText="Audit Date" DataFormatString="{0:MM/dd/yyyy}" />
        </Columns>
    </asp:GridView>
</asp:Panel>
<asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" /></asp:Panel>
</form>
</body>
</html>
