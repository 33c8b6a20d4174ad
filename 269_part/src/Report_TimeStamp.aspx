<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="report_timestamp.aspx.cs" Inherits="Report_TimeStamp" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>Time Stamp Report</title><script type="text/javascript">function ShowClaimAuditInfo(no) { window.open('A1000a.aspx?UniqueClaimNo=' + no, 'A1000a', 'width=900,height=700,scrollbars=yes,resizable=yes'); }</script></head>
<body>
<form id="form1" runat="server">
    <asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true" /></asp:Panel>
    Supervisor <samctrl:DataDropDownList ID="ddl_Supervisor" runat="server" DataTable="smart.report_TimeStamp_Supervisor" DataTextField="UserName" DataValueField="UserNo" ShowAllSelectionEnabled="True" AutoPostBack="true" OnSelectedIndexChanged="Cookies" />
    Auditor <asp:DropDownList ID="dd_AuditorList" runat="server" DataSourceID="sql_ddAuditorList" DataTextField="UserName" DataValueField="UserNo" AutoPostBack="true" />
    Month <asp:DropDownList ID="dd_Month" runat="server" DataSourceID="sql_ddMonth" DataTextField="MonthText" DataValueField="ReportMonth" AutoPostBack="true" />
    <telririx:PhoenixSqlDataSource ID="sql_ddMonth" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommand="report_TimeStamp_Month" SelectCommandType="StoredProcedure" />
    Sample Type <samctrl:CodeListDropDown ID="cldd_SampleType" runat="server" CategoryValue="E_SampleType" DataTextField="LookupTitle" DataValueField="LookupCode" ShowAllSelectionEnabled="True" HeaderText="" AutoPostBack="true" />
    Platform <samctrl:CodeListDropDown ID="cldd_Platform" runat="server" CategoryValue="E_Platform" DataTextField="LookupTitle" DataValueField="LookupCode" ShowAllSelectionEnabled="True" HeaderText="" AutoPostBack="true" />
    <telririx:PhoenixSqlDataSource ID="sql_ddAuditorList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommand="report_TimeStamp_AuditorList" SelectCommandType="StoredProcedure" />
    <asp:Label ID="lbl_Minutes" runat="server" Text="Hours open between" />
    <samctrl:CodeListDropDown ID="cldd_FromMinutes" runat="server" CategoryValue="M2_Hours" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="" AutoPostBack="true" OnSelectedIndexChanged="dd_FromMinutes_OnSelectedIndexChanged" />
    <asp:Label ID="lbl_Between" runat="server" Text="and" />
    <samctrl:CodeListDropDown ID="cldd_ToMinutes" runat="server" CategoryValue="M2_Hours" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="" AutoPostBack="true" OnSelectedIndexChanged="dd_ToMinutes_OnSelectedIndexChanged" />
    <asp:ImageButton ID="ibt_Excel" runat="server" AlternateText="Excel" OnClick="ibtExcel_OnClick" /><asp:Label ID="lbl_ViewExcel" runat="server" Text="Excel" />
    <asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" /></asp:Panel>
    <asp:GridView ID="gv_TimeStamp" runat="server" DataSourceID="sql_gvTimeStamp" AutoGenerateColumns="false" DataKeyNames="UniqueClaimNo" OnDataBound="gvTimeStamp_OnDataBound">
        <Columns>
            <asp:TemplateField HeaderText="Claim ID"><ItemTemplate><asp:LinkButton ID="lbt_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>' /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="AuditorName" HeaderText="Auditor" />
            <asp:BoundField DataField="AuditStage" HeaderText="Stage" />
            <asp:BoundField DataField="StartTime" HeaderText="Started" />
            <asp:BoundField DataField="HoursOpen" HeaderText="Hours Open" />
        </Columns>
    </asp:GridView>
    <telririx:PhoenixSqlDataSource ID="sql_gvTimeStamp" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>" SelectCommand="report_TimeStamp" SelectCommandType="StoredProcedure">
        <SelectParameters>
            <asp:ControlParameter Name="AuditorNo" ControlID="dd_AuditorList" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="ReportMonth" ControlID="dd_Month" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="SampleTypeNo" ControlID="cldd_SampleType" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="PlatformNo" ControlID="cldd_Platform" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="FromHours" ControlID="cldd_FromMinutes" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="ToHours" ControlID="cldd_ToMinutes" PropertyName="SelectedValue" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
</form>
</body>
</html>
