<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="cr2005a.aspx.cs" Inherits="CR2005a" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>Error Detail</title></head>
<body>
<form id="form1" runat="server">
    <telririx:PhoenixSqlDataSource ID="sql_fvSampleHeader" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.spCR2_SampleHeader" SelectCommandType="StoredProcedure" OnSelected="SQL_ExceptionHandle" CancelSelectOnNullParameter="false">
        <SelectParameters><asp:SessionParameter Name="SampleNo" SessionField="SampleNo" /></SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_gvErrorDetail" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.spCR2_ErrorDetail" SelectCommandType="StoredProcedure" OnSelected="SQL_ExceptionHandle" CancelSelectOnNullParameter="false">
        <SelectParameters>
            <asp:SessionParameter Name="SampleNo" SessionField="SampleNo" />
            <asp:ControlParameter Name="ReportMonth" ControlID="ddd_Month" PropertyName="SelectedValue" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" Text="Error Detail" Font-Bold="true" /></asp:Panel>
    <asp:Panel ID="pn_SearchMonth" runat="server">
        Month <samctrl:DataDropDownList ID="ddd_Month" runat="server" DataTable="smart.vwCR2_ReportMonth" DataTextField="MonthText" DataValueField="MonthValue" ExtraCondition="ORDER BY MonthValue DESC" AutoPostBack="true" />
    </asp:Panel>
    <asp:FormView ID="fv_SampleHeader" runat="server" DataSourceID="sql_fvSampleHeader">
        <ItemTemplate><b><%# Eval("SampleTitle") %></b> (<%# Eval("SampleGroup") %>)</ItemTemplate>
    </asp:FormView>
    <asp:Panel ID="pn_ErrorDetail" runat="server">
        <asp:GridView ID="gv_ErrorDetail" runat="server" DataSourceID="sql_gvErrorDetail" DataKeyNames="UniqueClaimNo" AutoGenerateColumns="false" OnDataBound="gvErrorDetail_OnDataBound" EmptyDataText="No errors this month.">
            <Columns>
                <asp:BoundField DataField="ClaimID" HeaderText="Claim" />
                <asp:BoundField DataField="SampleTitle" HeaderText="Sample" />
                <asp:BoundField DataField="ErrorCode" HeaderText="Error code" />
                <asp:BoundField DataField="ErrorDescription" HeaderText="Error" />
                <asp:BoundField DataField="ErrorCategory" HeaderText="Category" />
                <asp:BoundField DataField="PaidAmount" HeaderText="Paid" DataFormatString="{0:N2}" />
                <asp:BoundField DataField="ErrorAmount" HeaderText="Error amount" DataFormatString="{0:N2}" />
            </Columns>
        </asp:GridView>
    </asp:Panel>
    <asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" /></asp:Panel>
</form>
</body>
</html>
