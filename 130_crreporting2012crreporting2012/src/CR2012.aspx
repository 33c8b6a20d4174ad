<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CR2012.aspx.cs" Inherits="cr_reporting_2012_.cr_reporting_2012_.CR2012" EnableEventValidation="false" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>CAC Reporting</title><script type="text/javascript">function ShowClaimAuditInfo(no) { window.open('A1000a.aspx?UniqueClaimNo=' + no, 'A1000a', 'width=900,height=700,scrollbars=yes,resizable=yes'); }</script></head>
<body>
<form id="form1" runat="server">
    <telririx:PhoenixSqlDataSource ID="sql_cldd_Client" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
        SelectCommand="smart.spCR2012_Client" SelectCommandType="StoredProcedure" OnSelected="SQL_ExceptionHandle" />
    <telririx:PhoenixSqlDataSource ID="sql_cldd_SampleGroup" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
        SelectCommand="smart.spCR2012_SampleGroup" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false" OnSelected="SQL_ExceptionHandle">
        <SelectParameters><asp:ControlParameter Name="Client" ControlID="cldd_Client" PropertyName="SelectedValue" /></SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_cldd_AuditType" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
        SelectCommand="smart.spCR2012_AuditType" SelectCommandType="StoredProcedure" OnSelected="SQL_ExceptionHandle" />
    <telririx:PhoenixSqlDataSource ID="sql_dd_Year" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
        SelectCommand="smart.spCR2010_ddYear" SelectCommandType="StoredProcedure" OnSelected="SQL_ExceptionHandle" />
    <telririx:PhoenixSqlDataSource ID="sql_mnMenuTab" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
        SelectCommand="smart.spCR2012_MenuTab" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false" OnSelected="SQL_ExceptionHandle">
        <SelectParameters><asp:ControlParameter Name="SampleGroupNo" ControlID="dd_SampleGroup" PropertyName="SelectedValue" /></SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_dvHeaderInformation" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
        SelectCommand="smart.spCR2012_HeaderInformation" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false" OnSelected="SQL_ExceptionHandle">
        <SelectParameters>
            <asp:ControlParameter Name="Client" ControlID="cldd_Client" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="SampleGroupNo" ControlID="dd_SampleGroup" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="AuditTypeNo" ControlID="dd_AuditType" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="Year" ControlID="dd_Year" PropertyName="SelectedValue" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_fvAuditProgress" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
        SelectCommand="smart.spCR2012_AuditProgress" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false" OnSelected="SQL_ExceptionHandle">
        <SelectParameters>
            <asp:ControlParameter Name="Client" ControlID="cldd_Client" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="SampleGroupNo" ControlID="dd_SampleGroup" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="AuditTypeNo" ControlID="dd_AuditType" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="Year" ControlID="dd_Year" PropertyName="SelectedValue" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_gvReportsTab" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
        SelectCommand="smart.spCR2012_ReportsTab" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false" OnSelected="SQL_ExceptionHandle">
        <SelectParameters>
            <asp:ControlParameter Name="Client" ControlID="cldd_Client" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="SampleGroupNo" ControlID="dd_SampleGroup" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="AuditTypeNo" ControlID="dd_AuditType" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="Year" ControlID="dd_Year" PropertyName="SelectedValue" />
            <asp:Parameter Name="ReportTypeNo" DefaultValue="0" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_gvOPExcel" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
        SelectCommand="smart.spCR2012_ReportsTab" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false" OnSelected="SQL_ExceptionHandle">
        <SelectParameters>
            <asp:ControlParameter Name="Client" ControlID="cldd_Client" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="SampleGroupNo" ControlID="dd_SampleGroup" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="AuditTypeNo" ControlID="dd_AuditType" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="Year" ControlID="dd_Year" PropertyName="SelectedValue" />
            <asp:Parameter Name="ReportTypeNo" DefaultValue="0" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_gvUPExcel" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
        SelectCommand="smart.spCR2012_ReportsTab" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false" OnSelected="SQL_ExceptionHandle">
        <SelectParameters>
            <asp:ControlParameter Name="Client" ControlID="cldd_Client" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="SampleGroupNo" ControlID="dd_SampleGroup" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="AuditTypeNo" ControlID="dd_AuditType" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="Year" ControlID="dd_Year" PropertyName="SelectedValue" />
            <asp:Parameter Name="ReportTypeNo" DefaultValue="1" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true" /></asp:Panel>
    <asp:Panel ID="pn_SearchSampleType" runat="server">
        Client <asp:DropDownList ID="cldd_Client" runat="server" DataSourceID="sql_cldd_Client" DataTextField="ClientName" DataValueField="Client" AutoPostBack="true" OnSelectedIndexChanged="cldd_Client_OnSelectedIndexChanged" />
        Audit type <asp:DropDownList ID="dd_AuditType" runat="server" DataSourceID="sql_cldd_AuditType" DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="true" />
        Year <asp:DropDownList ID="dd_Year" runat="server" DataSourceID="sql_dd_Year" DataTextField="ReportYear" DataValueField="ReportYear" AutoPostBack="true" />
        Group <asp:DropDownList ID="dd_SampleGroup" runat="server" DataSourceID="sql_cldd_SampleGroup" DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="true" OnDataBound="dd_SampleGroup_OnDataBound" />
        <asp:Label ID="Label1" runat="server" Text="Auditor:" /> <asp:Label ID="lbl_UserName" runat="server" />
    </asp:Panel>
    <asp:Panel ID="pn_ForExcel" runat="server">
        <asp:DetailsView ID="dv_HeaderInformation" runat="server" DataSourceID="sql_dvHeaderInformation" AutoGenerateRows="false">
            <Fields>
                <asp:BoundField DataField="ClientName" HeaderText="Client" />
                <asp:BoundField DataField="ClaimsAudited" HeaderText="Claims audited" />
                <asp:BoundField DataField="TotalPaid" HeaderText="Total paid" DataFormatString="{0:N2}" />
                <asp:BoundField DataField="OverPaid" HeaderText="Overpaid" DataFormatString="{0:N2}" />
                <asp:BoundField DataField="UnderPaid" HeaderText="Underpaid" DataFormatString="{0:N2}" />
                <asp:BoundField DataField="Surcharge" HeaderText="Surcharge" DataFormatString="{0:N2}" />
            </Fields>
        </asp:DetailsView>
        <asp:ImageButton ID="ibt_Excel" runat="server" AlternateText="Excel" OnClick="ibtExcel_OnClick" /><asp:Label ID="lbl_ViewExcel" runat="server" Text="Excel" />
        <asp:ImageButton ID="ibt_Word" runat="server" AlternateText="Word" OnClick="ibtWord_OnClick" /><asp:Label ID="lbl_ViewWord" runat="server" Text="Word" />
        <asp:Panel ID="pn_MenuTab" runat="server"><asp:Menu ID="mn_MenuTab" runat="server" Orientation="Horizontal" OnMenuItemClick="mn_MenuTab_OnMenuItemClick" OnDataBound="mn_MenuTab_DataBound" /></asp:Panel>
        <asp:Panel ID="pn_SelectedTab" runat="server">
        <asp:MultiView ID="mv_ReportTab" runat="server" OnActiveViewChanged="mv_ReportTab_OnActiveViewChanged">
            <asp:View ID="mvv_Overpayment" runat="server">
                <asp:GridView ID="gv_Overpayment" runat="server" DataSourceID="sql_gvReportsTab" DataKeyNames="UniqueClaimNo" AutoGenerateColumns="false" OnDataBound="gv_OnDataBound" EmptyDataText="No claims.">
                    <Columns>
                        <asp:TemplateField HeaderText="Claim"><ItemTemplate><asp:LinkButton ID="lbt_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>' /></ItemTemplate></asp:TemplateField>
                        <asp:BoundField DataField="MonthText" HeaderText="Month" />
                        <asp:BoundField DataField="ErrorCode" HeaderText="Error code" />
                        <asp:BoundField DataField="ErrorDescription" HeaderText="Error" />
                        <asp:BoundField DataField="PaidAmount" HeaderText="Paid" DataFormatString="{0:N2}" />
                        <asp:BoundField DataField="ErrorAmount" HeaderText="Error amount" DataFormatString="{0:N2}" />
                    </Columns>
                </asp:GridView>
            </asp:View>
            <asp:View ID="mvv_Underpayment" runat="server">
                <asp:GridView ID="gv_UnderPayment" runat="server" DataSourceID="sql_gvReportsTab" DataKeyNames="UniqueClaimNo" AutoGenerateColumns="false" OnDataBound="gv_OnDataBound" EmptyDataText="No claims.">
                    <Columns>
                        <asp:TemplateField HeaderText="Claim"><ItemTemplate><asp:LinkButton ID="lbt_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>' /></ItemTemplate></asp:TemplateField>
                        <asp:BoundField DataField="MonthText" HeaderText="Month" />
                        <asp:BoundField DataField="ErrorCode" HeaderText="Error code" />
                        <asp:BoundField DataField="ErrorDescription" HeaderText="Error" />
                        <asp:BoundField DataField="PaidAmount" HeaderText="Paid" DataFormatString="{0:N2}" />
                        <asp:BoundField DataField="ErrorAmount" HeaderText="Error amount" DataFormatString="{0:N2}" />
                    </Columns>
                </asp:GridView>
            </asp:View>
            <asp:View ID="mvv_Surcharge" runat="server">
                <asp:GridView ID="gv_Surcharge" runat="server" DataSourceID="sql_gvReportsTab" DataKeyNames="UniqueClaimNo" AutoGenerateColumns="false" OnDataBound="gv_OnDataBound" EmptyDataText="No claims.">
                    <Columns>
                        <asp:TemplateField HeaderText="Claim"><ItemTemplate><asp:LinkButton ID="lbt_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>' /></ItemTemplate></asp:TemplateField>
                        <asp:BoundField DataField="MonthText" HeaderText="Month" />
                        <asp:BoundField DataField="ErrorCode" HeaderText="Error code" />
                        <asp:BoundField DataField="ErrorDescription" HeaderText="Error" />
                        <asp:BoundField DataField="PaidAmount" HeaderText="Paid" DataFormatString="{0:N2}" />
                        <asp:BoundField DataField="ErrorAmount" HeaderText="Error amount" DataFormatString="{0:N2}" />
                    </Columns>
                </asp:GridView>
            </asp:View>
        </asp:MultiView>
        </asp:Panel>
        <asp:Panel ID="pn_AuditProgress" runat="server">
            <asp:FormView ID="fv_AuditProgress" runat="server" DataSourceID="sql_fvAuditProgress">
                <ItemTemplate>Audits planned <%# Eval("Planned") %>, completed <%# Eval("Completed") %></ItemTemplate>
            </asp:FormView>
        </asp:Panel>
    </asp:Panel>
    <asp:PlaceHolder ID="ph_OPExcel" runat="server" Visible="false">
        <asp:DetailsView ID="DetailsView1" runat="server" DataSourceID="sql_dvHeaderInformation" AutoGenerateRows="false">
            <Fields>
                <asp:BoundField DataField="ClientName" HeaderText="Client" />
                <asp:BoundField DataField="ClaimsAudited" HeaderText="Claims audited" />
                <asp:BoundField DataField="TotalPaid" HeaderText="Total paid" DataFormatString="{0:N2}" />
                <asp:BoundField DataField="OverPaid" HeaderText="Overpaid" DataFormatString="{0:N2}" />
                <asp:BoundField DataField="UnderPaid" HeaderText="Underpaid" DataFormatString="{0:N2}" />
                <asp:BoundField DataField="Surcharge" HeaderText="Surcharge" DataFormatString="{0:N2}" />
            </Fields>
        </asp:DetailsView>
                <asp:GridView ID="GridView1" runat="server" DataSourceID="sql_gvOPExcel" DataKeyNames="UniqueClaimNo" AutoGenerateColumns="false" EmptyDataText="No claims.">
                    <Columns>
                        <asp:TemplateField HeaderText="Claim"><ItemTemplate><asp:Label ID="lbl_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>' /></ItemTemplate></asp:TemplateField>
                        <asp:BoundField DataField="MonthText" HeaderText="Month" />
                        <asp:BoundField DataField="ErrorCode" HeaderText="Error code" />
                        <asp:BoundField DataField="ErrorDescription" HeaderText="Error" />
                        <asp:BoundField DataField="PaidAmount" HeaderText="Paid" DataFormatString="{0:N2}" />
                        <asp:BoundField DataField="ErrorAmount" HeaderText="Error amount" DataFormatString="{0:N2}" />
                    </Columns>
                </asp:GridView>
    </asp:PlaceHolder>
    <asp:PlaceHolder ID="ph_UPExcel" runat="server" Visible="false">
        <asp:DetailsView ID="DetailsView2" runat="server" DataSourceID="sql_dvHeaderInformation" AutoGenerateRows="false">
            <Fields>
                <asp:BoundField DataField="ClientName" HeaderText="Client" />
                <asp:BoundField DataField="ClaimsAudited" HeaderText="Claims audited" />
                <asp:BoundField DataField="TotalPaid" HeaderText="Total paid" DataFormatString="{0:N2}" />
                <asp:BoundField DataField="OverPaid" HeaderText="Overpaid" DataFormatString="{0:N2}" />
                <asp:BoundField DataField="UnderPaid" HeaderText="Underpaid" DataFormatString="{0:N2}" />
                <asp:BoundField DataField="Surcharge" HeaderText="Surcharge" DataFormatString="{0:N2}" />
            </Fields>
        </asp:DetailsView>
                <asp:GridView ID="GridView2" runat="server" DataSourceID="sql_gvUPExcel" DataKeyNames="UniqueClaimNo" AutoGenerateColumns="false" EmptyDataText="No claims.">
                    <Columns>
                        <asp:TemplateField HeaderText="Claim"><ItemTemplate><asp:Label ID="lbl_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>' /></ItemTemplate></asp:TemplateField>
                        <asp:BoundField DataField="MonthText" HeaderText="Month" />
                        <asp:BoundField DataField="ErrorCode" HeaderText="Error code" />
                        <asp:BoundField DataField="ErrorDescription" HeaderText="Error" />
                        <asp:BoundField DataField="PaidAmount" HeaderText="Paid" DataFormatString="{0:N2}" />
                        <asp:BoundField DataField="ErrorAmount" HeaderText="Error amount" DataFormatString="{0:N2}" />
                    </Columns>
                </asp:GridView>
    </asp:PlaceHolder>
</form>
</body>
</html>
