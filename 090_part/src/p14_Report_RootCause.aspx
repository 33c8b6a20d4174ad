<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p14_report_rootcause.aspx.cs" Inherits="p14_Report_RootCause" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Root Cause</title><script type="text/javascript">function ShowClaimAuditInfo(no) { window.open('A1000a.aspx?UniqueClaimNo=' + no, 'A1000a', 'width=900,height=700,scrollbars=yes,resizable=yes'); }</script></head>
<body>
<form id="form1" runat="server">
<h2><asp:Label ID="lbl_MenuTitle" runat="server" /></h2>
<asp:Panel ID="pn_Search" runat="server">
    Sample Type <samctrl:CodeListDropDown ID="cldd_SampleType" runat="server" CategoryValue="p14_SampleType" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="" ShowAllSelectionEnabled="true" AutoPostBack="true" OnSelectedIndexChanged="dd_SampleTitle_OnSelectedIndexChanged" />
    Platform <samctrl:CodeListDropDown ID="cldd_Platform" runat="server" CategoryValue="p14_Platform" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="" ShowAllSelectionEnabled="true" AutoPostBack="true" OnSelectedIndexChanged="dd_SampleTitle_OnSelectedIndexChanged" />
    <telririx:PhoenixSqlDataSource ID="sql_ddSampleTitle" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="p14_Report_RootCause_SampleTitle" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
        <SelectParameters><asp:Parameter Name="SampleTypeNo" /><asp:Parameter Name="PlatformNo" /></SelectParameters>
    </telririx:PhoenixSqlDataSource>
    Sample <asp:DropDownList ID="dd_SampleTitle" runat="server" DataSourceID="sql_ddSampleTitle" DataTextField="LookupTitle" DataValueField="LookupCode" />
    Business Org <samctrl:CodeListDropDown ID="cldd_BusinessOrg" runat="server" CategoryValue="p14_BusinessOrg" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="" ShowAllSelectionEnabled="true" OnDataBound="cldd_BusinessOrg_OnDataBound" />
    <telririx:PhoenixSqlDataSource ID="sql_ddTeamName" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="p14_Report_RootCause_Team" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
        <SelectParameters><asp:ControlParameter Name="BusinessOrgNo" ControlID="cldd_BusinessOrg" PropertyName="SelectedValue" /></SelectParameters>
    </telririx:PhoenixSqlDataSource>
    Team <asp:DropDownList ID="dd_TeamName" runat="server" DataSourceID="sql_ddTeamName" DataTextField="LookupTitle" DataValueField="LookupCode" />
    <telririx:PhoenixButton ID="bt_Search" runat="server" Text="Search" CommandName="Search" OnCommand="bt_OnCommand" />
</asp:Panel>
<asp:Menu ID="Mn_ReportType" runat="server" Orientation="Horizontal" OnMenuItemClick="MnReportType_OnMenuItemClick">
    <Items>
        <asp:MenuItem Text="Error Trending" Value="0" Selected="true" />
        <asp:MenuItem Text="Comments" Value="1" />
        <asp:MenuItem Text="SOP" Value="2" />
    </Items>
</asp:Menu>
<asp:ImageButton ID="ibt_Excel" runat="server" AlternateText="Excel" CommandName="onscreen" OnCommand="ibtExcel_OnClick" />
<asp:MultiView ID="mv_Report" runat="server" ActiveViewIndex="0">
    <asp:View ID="v_ErrorTrending" runat="server">
        <asp:Label ID="lbl_ClaimCount_ErrorTrending" runat="server" />
        <telririx:PhoenixSqlDataSource ID="sql_gvErrorTrending" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="p14_Report_RootCause_Errors" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false" OnSelected="sqlgvErrorTrending_OnSelected">
            <SelectParameters>
                <asp:Parameter Name="SampleTypeNo" /><asp:Parameter Name="PlatformNo" /><asp:Parameter Name="BusinessOrgNo" />
                <asp:Parameter Name="ReturnRowCount" Direction="Output" Type="Int32" Size="8" />
            </SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <asp:Panel ID="pn_ErrorTrendingE2E" runat="server">
            <asp:GridView ID="gv_ErrorTrending" runat="server" DataSourceID="sql_gvErrorTrending" DataKeyNames="UniqueClaimNo" AutoGenerateColumns="false"
                OnDataBound="gvErrorTrending_OnDataBound" EmptyDataText="No errors found.">
                <Columns>
                    <asp:TemplateField HeaderText="Claim ID"><ItemTemplate>
                        <asp:LinkButton ID="lbt_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>' />
                        <asp:CheckBox ID="cb_Outlier" runat="server" Checked='<%# Eval("Outlier") %>' Visible="false" />
                        <asp:Image ID="img_Outlier" runat="server" AlternateText="Outlier" Visible="false" />
                    </ItemTemplate></asp:TemplateField>
                    <asp:BoundField DataField="SampleTitle" HeaderText="Sample" />
                    <asp:BoundField DataField="Platform" HeaderText="Platform" />
                    <asp:BoundField DataField="BusinessOrg" HeaderText="Business Org" />
                    <asp:BoundField DataField="TeamName" HeaderText="Team" />
                    <asp:BoundField DataField="ErrorDescription" HeaderText="Error" />
                    <asp:BoundField DataField="OverPaidAmount" HeaderText="Overpaid" DataFormatString="{0:N2}" />
                    <asp:BoundField DataField="UnderPaidAmount" HeaderText="Underpaid" DataFormatString="{0:N2}" />
                </Columns>
            </asp:GridView>
        </asp:Panel>
    </asp:View>
    <asp:View ID="v_Comments" runat="server">
        <asp:Label ID="lbl_ClaimCount_ErrorTrendingComments" runat="server" />
        <telririx:PhoenixSqlDataSource ID="sql_gvErrorTrending_Comments" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="p14_Report_RootCause_Errors" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false" OnSelected="sql_gvErrorTrending_Comments_OnSelected">
            <SelectParameters>
                <asp:Parameter Name="SampleTypeNo" /><asp:Parameter Name="PlatformNo" /><asp:Parameter Name="BusinessOrgNo" />
                <asp:Parameter Name="ReturnRowCount" Direction="Output" Type="Int32" Size="8" />
            </SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <asp:GridView ID="gv_ErrorTrendingComments" runat="server" DataSourceID="sql_gvErrorTrending_Comments" DataKeyNames="UniqueClaimNo" AutoGenerateColumns="false"
            OnDataBound="gvErrorTrendingComments_OnDataBound" EmptyDataText="No errors found.">
            <Columns>
                <asp:TemplateField HeaderText="Claim ID"><ItemTemplate><asp:LinkButton ID="lbt_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>' /></ItemTemplate></asp:TemplateField>
                <asp:BoundField DataField="ErrorDescription" HeaderText="Error" />
                <asp:BoundField DataField="Comments" HeaderText="Comments" />
            </Columns>
        </asp:GridView>
    </asp:View>
    <asp:View ID="v_SOP" runat="server">
        <asp:Label ID="lbl_ClaimCount_ErrorSOP" runat="server" />
        <telririx:PhoenixSqlDataSource ID="sql_gvErrorTrending_SOP" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="p14_Report_RootCause_Errors" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false" OnSelected="sql_gvErrorTrending_SOP_OnSelected">
            <SelectParameters>
                <asp:Parameter Name="SampleTypeNo" /><asp:Parameter Name="PlatformNo" /><asp:Parameter Name="BusinessOrgNo" />
                <asp:Parameter Name="ReturnRowCount" Direction="Output" Type="Int32" Size="8" />
            </SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <asp:GridView ID="gv_ErrorTrendingSOP" runat="server" DataSourceID="sql_gvErrorTrending_SOP" DataKeyNames="UniqueClaimNo" AutoGenerateColumns="false"
            OnDataBound="gv_ErrorTrendingSOP_OnDataBound" EmptyDataText="No errors found.">
            <Columns>
                <asp:TemplateField HeaderText="Claim ID"><ItemTemplate><asp:LinkButton ID="lbt_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>' /></ItemTemplate></asp:TemplateField>
                <asp:BoundField DataField="SOPTitle" HeaderText="SOP" />
                <asp:BoundField DataField="SOPStep" HeaderText="SOP Step" />
            </Columns>
        </asp:GridView>
    </asp:View>
</asp:MultiView>
<asp:GridView ID="gv_ErrorTrendingDetail" runat="server" DataSourceID="sql_gvErrorTrending" AutoGenerateColumns="true" Visible="false" />
<asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" />
</form>
</body>
</html>
