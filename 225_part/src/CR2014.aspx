<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="cr2014.aspx.cs" Inherits="CR2014" EnableEventValidation="false" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>PG All Accuracy</title></head>
<body>
<form id="form1" runat="server">
    <telririx:PhoenixSqlDataSource ID="sql_gvPGAccuracy" runat="server" ConnectionString="<%$ ConnectionStrings:SAMReport %>"
        SelectCommand="smart.spCR2014_PGAccuracy" SelectCommandType="StoredProcedure" />
    <asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true" />
    <asp:ImageButton ID="ibt_Excel" runat="server" AlternateText="Excel" OnClick="ibtExcel_OnClick" />
    <asp:GridView ID="gv_PGAccuracy" runat="server" DataSourceID="sql_gvPGAccuracy" AutoGenerateColumns="false" EmptyDataText="No audits.">
        <Columns>
            <asp:BoundField DataField="SampleTitle" HeaderText="Sample" />
            <asp:BoundField DataField="MonthText" HeaderText="Month" />
            <asp:BoundField DataField="ClaimsAudited" HeaderText="Claims audited" />
            <asp:BoundField DataField="ClaimsInError" HeaderText="Claims in error" />
            <asp:BoundField DataField="FinancialAccuracy" HeaderText="Financial accuracy" DataFormatString="{0:P2}" />
            <asp:BoundField DataField="ProcessingAccuracy" HeaderText="Processing accuracy" DataFormatString="{0:P2}" />
        </Columns>
    </asp:GridView>
    <asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" />
</form>
</body>
</html>
