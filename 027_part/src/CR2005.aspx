<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CR2005.aspx.cs" Inherits="CR2005" EnableEventValidation="false" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>Account ID List</title></head>
<body>
<form id="form1" runat="server">
    <telririx:PhoenixSqlDataSource ID="sql_gvAccountList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.spCR2005_AccountList" SelectCommandType="StoredProcedure" />
    <asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true" />
    <asp:ImageButton ID="ibt_Excel" runat="server" AlternateText="Excel" OnClick="ibtExcel_OnClick" />
    <asp:GridView ID="gv_AccountList" runat="server" DataSourceID="sql_gvAccountList" AutoGenerateColumns="false" OnDataBound="gvAccountList_OnDataBound" EmptyDataText="No accounts found.">
        <Columns>
            <asp:BoundField DataField="ID" HeaderText="Account ID" />
            <asp:BoundField DataField="Platform" HeaderText="Platform" />
            <asp:BoundField DataField="SampleNo" HeaderText="Sample No" />
            <asp:BoundField DataField="SampleTitle" HeaderText="Sample" />
        </Columns>
    </asp:GridView>
    <asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" />
</form>
</body>
</html>
