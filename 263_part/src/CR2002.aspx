<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CR2002.aspx.cs" Inherits="CR2002" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>Sample Summary</title>
<script type="text/javascript">
function ShowPopulationDetail(week, sampleNo, month) {
    window.open('CR2002a.aspx?UniqueWeekNo=' + week + '&SampleNo=' + sampleNo + '&Month=' + encodeURIComponent(month), 'CR2002a', 'width=700,height=500,scrollbars=yes');
}
</script></head>
<body>
<form id="form1" runat="server">
    <asp:ScriptManager ID="SM_Report" runat="server" />
    <telririx:PhoenixSqlDataSource ID="sql_ddMonth" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.spCR2_ddMonth" SelectCommandType="StoredProcedure" />
    <telririx:PhoenixSqlDataSource ID="sql_gvSampleSummary" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.spCR2002_SampleSummary" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
        <SelectParameters>
            <asp:ControlParameter Name="Month" ControlID="dd_Month" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="SampleTypeNo" ControlID="cldd_SampleType" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="SampleLevelNo" ControlID="cldd_SampleLevel" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="SampleGroupNo" ControlID="cldd_SampleGroup" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="Active" ControlID="cb_Status" PropertyName="Checked" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true" /></asp:Panel>
    <asp:UpdatePanel ID="Up_Report" runat="server"><ContentTemplate>
    <asp:Panel ID="pn_Search" runat="server">
        Month <asp:DropDownList ID="dd_Month" runat="server" DataSourceID="sql_ddMonth" DataTextField="MonthText" DataValueField="MonthValue" AutoPostBack="true" OnSelectedIndexChanged="cldd_OnSelectedIndexChanged" />
        Type <samctrl:CodeListDropDown ID="cldd_SampleType" runat="server" CategoryValue="SampleType" ShowAllSelectionEnabled="true" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="true" OnSelectedIndexChanged="cldd_OnSelectedIndexChanged" />
        Level <samctrl:CodeListDropDown ID="cldd_SampleLevel" runat="server" CategoryValue="SampleLevel" ShowAllSelectionEnabled="true" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="true" OnSelectedIndexChanged="cldd_OnSelectedIndexChanged" />
        Group <samctrl:CodeListDropDown ID="cldd_SampleGroup" runat="server" CategoryValue="SampleGroup" ShowAllSelectionEnabled="true" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="true" OnSelectedIndexChanged="cldd_OnSelectedIndexChanged" />
        <asp:CheckBox ID="cb_Status" runat="server" Text="Active only" Checked="true" AutoPostBack="true" />
        <asp:ImageButton ID="ibt_Excel" runat="server" AlternateText="Excel" OnClick="ibtExcel_OnClick" /><asp:Label ID="lbl_ViewExcel" runat="server" Text="Excel" />
        <asp:UpdateProgress ID="Ups_Wait" runat="server"><ProgressTemplate>Please wait...</ProgressTemplate></asp:UpdateProgress>
    </asp:Panel>
    <asp:Panel ID="pn_SearchedSampleList" runat="server">
        <asp:GridView ID="gv_SampleSummary" runat="server" DataSourceID="sql_gvSampleSummary" DataKeyNames="SampleNo" AutoGenerateColumns="false" OnDataBound="gvSampleSummary_OnDataBound" EmptyDataText="No samples found.">
            <Columns>
                <asp:BoundField DataField="SampleNo" HeaderText="No" />
                <asp:BoundField DataField="SampleTitle" HeaderText="Sample" />
                <asp:TemplateField HeaderText="Week 1"><ItemTemplate><asp:LinkButton ID="lbl_Week1" runat="server" Text='<%# Eval("Week1") %>' /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="Week 2"><ItemTemplate><asp:LinkButton ID="lbl_Week2" runat="server" Text='<%# Eval("Week2") %>' /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="Week 3"><ItemTemplate><asp:LinkButton ID="lbl_Week3" runat="server" Text='<%# Eval("Week3") %>' /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="Week 4"><ItemTemplate><asp:LinkButton ID="lbl_Week4" runat="server" Text='<%# Eval("Week4") %>' /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="Week 5"><ItemTemplate><asp:LinkButton ID="lbl_Week5" runat="server" Text='<%# Eval("Week5") %>' /></ItemTemplate></asp:TemplateField>
                <asp:BoundField DataField="Total" HeaderText="Total" />
            </Columns>
        </asp:GridView>
    </asp:Panel>
    </ContentTemplate><Triggers><asp:PostBackTrigger ControlID="ibt_Excel" /></Triggers></asp:UpdatePanel>
    <asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" /></asp:Panel>
</form>
</body>
</html>
