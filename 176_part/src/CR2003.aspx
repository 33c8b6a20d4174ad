<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CR2003.aspx.cs" Inherits="CR2003" EnableEventValidation="false" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>Population Summary</title>
<script type="text/javascript">
function ShowWeeklyPopulationDetail(week, sampleNo, month) {
    window.open('CR2003a.aspx?WeekNo=' + week + '&SampleNo=' + sampleNo + '&Month=' + encodeURIComponent(month), 'CR2003a', 'width=700,height=500,scrollbars=yes');
}
</script></head>
<body>
<form id="form1" runat="server">
    <telririx:PhoenixSqlDataSource ID="sql_ddMonth" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.spCR2_ddMonth" SelectCommandType="StoredProcedure" />
    <telririx:PhoenixSqlDataSource ID="sql_gvPopulationSummary" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.spCR2003_PopulationSummary" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
        <SelectParameters>
            <asp:ControlParameter Name="Month" ControlID="dd_Month" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="SampleTypeNo" ControlID="cldd_SampleType" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="SampleLevelNo" ControlID="cldd_SampleLevel" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="SampleGroupNo" ControlID="cldd_SampleGroup" PropertyName="SelectedValue" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true" />
    <div>
        Month <asp:DropDownList ID="dd_Month" runat="server" DataSourceID="sql_ddMonth" DataTextField="MonthText" DataValueField="MonthValue" AutoPostBack="true" OnSelectedIndexChanged="cldd_OnSelectedIndexChanged" />
        Type <samctrl:CodeListDropDown ID="cldd_SampleType" runat="server" CategoryValue="SampleType" ShowAllSelectionEnabled="true" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="true" OnSelectedIndexChanged="cldd_OnSelectedIndexChanged" />
        Level <samctrl:CodeListDropDown ID="cldd_SampleLevel" runat="server" CategoryValue="SampleLevel" ShowAllSelectionEnabled="true" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="true" OnSelectedIndexChanged="cldd_OnSelectedIndexChanged" />
        Group <samctrl:CodeListDropDown ID="cldd_SampleGroup" runat="server" CategoryValue="SampleGroup" ShowAllSelectionEnabled="true" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="true" OnSelectedIndexChanged="cldd_OnSelectedIndexChanged" />
        <asp:ImageButton ID="ibt_Excel" runat="server" AlternateText="Excel" OnClick="ibtExcel_OnClick" />
    </div>
    <asp:GridView ID="gv_PopulationSummary" runat="server" DataSourceID="sql_gvPopulationSummary" DataKeyNames="SampleNo,ExpectedLines" AutoGenerateColumns="false" OnDataBound="gvPopulationSummary_OnDataBound" EmptyDataText="No samples found.">
        <Columns>
            <asp:BoundField DataField="SampleNo" HeaderText="No" />
            <asp:BoundField DataField="SampleTitle" HeaderText="Sample" />
            <asp:BoundField DataField="ExpectedLines" HeaderText="Expected lines" />
            <asp:TemplateField HeaderText="Week 1"><ItemTemplate><asp:LinkButton ID="lbl_Week1" runat="server" Text='<%# Eval("Week1") %>' /><asp:Label ID="lb_Week1" runat="server" Text='<%# Eval("Week1") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="Week 2"><ItemTemplate><asp:LinkButton ID="lbl_Week2" runat="server" Text='<%# Eval("Week2") %>' /><asp:Label ID="lb_Week2" runat="server" Text='<%# Eval("Week2") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="Week 3"><ItemTemplate><asp:LinkButton ID="lbl_Week3" runat="server" Text='<%# Eval("Week3") %>' /><asp:Label ID="lb_Week3" runat="server" Text='<%# Eval("Week3") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="Week 4"><ItemTemplate><asp:LinkButton ID="lbl_Week4" runat="server" Text='<%# Eval("Week4") %>' /><asp:Label ID="lb_Week4" runat="server" Text='<%# Eval("Week4") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="Week 5"><ItemTemplate><asp:LinkButton ID="lbl_Week5" runat="server" Text='<%# Eval("Week5") %>' /><asp:Label ID="lb_Week5" runat="server" Text='<%# Eval("Week5") %>' /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" />
</form>
</body>
</html>
