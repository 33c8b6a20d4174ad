<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p14_Report_GroupSample.aspx.cs" Inherits="p14_Report_GroupSample" %>
<%@ Register Src="Search_GroupSample.ascx" TagPrefix="uc" TagName="Search_GroupSample" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>NH OJT Group Sample</title></head>
<body>
<form id="form1" runat="server">
<h2><asp:Label ID="lbl_MenuTitle" runat="server" /></h2>
<asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" />
<asp:MultiView ID="mv_GroupSample_Accuracy" runat="server" ActiveViewIndex="0">
    <asp:View ID="v_GroupList" runat="server">
        <uc:Search_GroupSample ID="uc_SearchGroupSample" runat="server" OngvSelectedIndexChanged="uc_SearchGroupSample_OngvSelectedIndexChanged" />
    </asp:View>
    <asp:View ID="v_Accuracy" runat="server">
        <asp:LinkButton ID="lbt_BackTotheList" runat="server" Text="Back to the list" Visible="false" OnClick="lbt_BackTotheList_OnClick" />
        <samctrl:CodeListRadioButtonList ID="clrbl_PAReportType" runat="server" CategoryValue="PAReportType" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" OnDataBound="clrbl_ReportPeriod_OnDataBound" />
        From <asp:TextBox ID="txt_StartDate" runat="server" /> To <asp:TextBox ID="txt_EndDate" runat="server" />
        <asp:Button ID="bt_Search" runat="server" Text="Search" OnClick="bt_Search_Click" />
        <asp:ImageButton ID="ibt_Excel" runat="server" AlternateText="Excel" OnCommand="ibtExcel_OnCommand" />
        <asp:HiddenField ID="hf_StartDate" runat="server" />
        <asp:HiddenField ID="hf_EndDate" runat="server" />
        <telririx:PhoenixSqlDataSource ID="sql_gvAccuracySummary" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="p14_Report_GroupSample_Accuracy" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
            <SelectParameters>
                <asp:ControlParameter Name="GroupSampleNo" ControlID="uc_SearchGroupSample" PropertyName="gvSelectedValue" />
                <asp:ControlParameter Name="PAReportType" ControlID="clrbl_PAReportType" PropertyName="SelectedValue" />
                <asp:ControlParameter Name="StartDate" ControlID="hf_StartDate" PropertyName="Value" />
                <asp:ControlParameter Name="EndDate" ControlID="hf_EndDate" PropertyName="Value" />
            </SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <asp:GridView ID="gv_AccuracySummary" runat="server" DataSourceID="sql_gvAccuracySummary" AutoGenerateColumns="false" EmptyDataText="No audits.">
            <Columns>
                <asp:BoundField DataField="Period" HeaderText="Period" />
                <asp:BoundField DataField="Audited" HeaderText="Audited" />
                <asp:BoundField DataField="Errors" HeaderText="Errors" />
                <asp:BoundField DataField="Accuracy" HeaderText="Accuracy %" />
            </Columns>
        </asp:GridView>
    </asp:View>
</asp:MultiView>
</form>
</body>
</html>
