<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CR2006a.aspx.cs" Inherits="CR2006a" EnableEventValidation="false" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>Error Detail</title><script type="text/javascript">function ShowClaimAuditInfo(no) { window.open('A1000a.aspx?UniqueClaimNo=' + no, 'A1000a', 'width=900,height=700,scrollbars=yes,resizable=yes'); }</script></head>
<body>
<form id="form1" runat="server">
    <telririx:PhoenixSqlDataSource ID="sql_ddMonth" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.spCR2_ddMonth" SelectCommandType="StoredProcedure" />
    <telririx:PhoenixSqlDataSource ID="sql_fvSampleHeader" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.spCR2_SampleHeader" SelectCommandType="StoredProcedure" OnSelected="SQL_ExceptionHandle" CancelSelectOnNullParameter="false">
        <SelectParameters><asp:SessionParameter Name="SampleNo" SessionField="SampleNo" /></SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_gvErrorDetail" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.spCR2006a_ErrorDetail" SelectCommandType="StoredProcedure" OnSelected="SQL_ExceptionHandle" CancelSelectOnNullParameter="false">
        <SelectParameters>
            <asp:SessionParameter Name="SampleNo" SessionField="SampleNo" />
            <asp:ControlParameter Name="ReportMonth" ControlID="dd_Month" PropertyName="SelectedValue" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_gvStrataDetails" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.spCR2006a_StrataDetails" SelectCommandType="StoredProcedure" OnSelected="SQL_ExceptionHandle" CancelSelectOnNullParameter="false">
        <SelectParameters>
            <asp:SessionParameter Name="SampleNo" SessionField="SampleNo" />
            <asp:ControlParameter Name="ReportMonth" ControlID="dd_Month" PropertyName="SelectedValue" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" Text="Error Detail" Font-Bold="true" /></asp:Panel>
    <asp:Panel ID="pn_SearchMonth" runat="server">
        Month <asp:DropDownList ID="dd_Month" runat="server" DataSourceID="sql_ddMonth" DataTextField="MonthText" DataValueField="MonthValue" AutoPostBack="true" />
        <asp:ImageButton ID="ibt_Excel" runat="server" AlternateText="Excel" OnClick="ibtExcel_OnClick" /><asp:Label ID="lbl_ViewExcel" runat="server" Text="Excel" />
    </asp:Panel>
    <asp:FormView ID="fv_SampleHeader" runat="server" DataSourceID="sql_fvSampleHeader">
        <ItemTemplate><b><%# Eval("SampleTitle") %></b> (<%# Eval("SampleGroup") %>)</ItemTemplate>
    </asp:FormView>
    <asp:Panel ID="pn_ErrorDetail" runat="server">
        <asp:GridView ID="gv_ErrorDetail" runat="server" DataSourceID="sql_gvErrorDetail" DataKeyNames="UniqueClaimNo,ErrorFlagNo" AutoGenerateColumns="false" OnDataBound="gvErrorDetail_OnDataBound" EmptyDataText="No claims audited this month.">
            <Columns>
                <asp:BoundField DataField="ErrorFlag" HeaderText="Error" />
                <asp:BoundField DataField="ErrorCode" HeaderText="Error code" />
                <asp:BoundField DataField="ErrorDescription" HeaderText="Description" />
                <asp:BoundField DataField="ErrorCategory" HeaderText="Category" />
                <asp:BoundField DataField="ErrorLevel" HeaderText="Level" />
                <asp:BoundField DataField="RootCause" HeaderText="Root cause" />
                <asp:BoundField DataField="ErrorAmount" HeaderText="Error amount" DataFormatString="{0:N2}" />
                <asp:BoundField DataField="BusinessOwner" HeaderText="Owner" />
                <asp:BoundField DataField="Comments" HeaderText="Comments" />
                <asp:TemplateField HeaderText="Claim"><ItemTemplate><asp:LinkButton ID="lbt_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>' /></ItemTemplate></asp:TemplateField>
                <asp:BoundField DataField="PaidAmount" HeaderText="Paid" DataFormatString="{0:N2}" />
                <asp:BoundField DataField="StrataNo" HeaderText="Strata" />
            </Columns>
        </asp:GridView>
        <asp:Label ID="lbl_ClaimCount" runat="server" />
        <asp:Label ID="lbl_ProducedH" runat="server" Text="Produced: " /><asp:Label ID="lbl_Produced" runat="server" />
    </asp:Panel>
    <asp:Panel ID="pn_Strata" runat="server">
        <asp:Label ID="lbl_StrataHeader" runat="server" Text="Errors by strata" Font-Bold="true" />
        <asp:GridView ID="gv_Layers" runat="server" DataSourceID="sql_gvStrataDetails" AutoGenerateColumns="false">
            <Columns>
                <asp:BoundField DataField="StrataNo" HeaderText="Strata" />
                <asp:BoundField DataField="ClaimsAudited" HeaderText="Claims audited" />
                <asp:BoundField DataField="ClaimsInError" HeaderText="Claims in error" />
                <asp:BoundField DataField="ErrorAmount" HeaderText="Error amount" DataFormatString="{0:N2}" />
            </Columns>
        </asp:GridView>
    </asp:Panel>
    <asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" /></asp:Panel>
</form>
</body>
</html>
