<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Over_48_Hrs_Task.aspx.cs" Inherits="QM_Report_TimeStamp" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>Time Stamp Report</title><script type="text/javascript">function ShowClaimAuditInfo(no) { window.open('A1000a.aspx?UniqueClaimNo=' + no, 'A1000a', 'width=900,height=700,scrollbars=yes,resizable=yes'); }</script></head>
<body>
<form id="form1" runat="server">
    <asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true" /></asp:Panel>
    <asp:DropDownList ID="dd_AuditorList" runat="server" DataSourceID="sql_ddAuditorList" DataTextField="UserName" DataValueField="UserNo" AutoPostBack="true" OnSelectedIndexChanged="Cookies" />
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
            <asp:ControlParameter Name="FromHours" ControlID="cldd_FromMinutes" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="ToHours" ControlID="cldd_ToMinutes" PropertyName="SelectedValue" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
</form>
</body>
</html>
