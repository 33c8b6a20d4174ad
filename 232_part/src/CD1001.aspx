<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CD1001.aspx.cs" Inherits="CD1001" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>CD1001</title></head>
<body>
<form id="form1" runat="server">
    <asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true"></asp:Label></asp:Panel>
    <asp:Panel ID="pn_Searchbox" runat="server">
        <asp:TextBox ID="tb_search" runat="server"></asp:TextBox>
        <asp:Button ID="bt_Search" runat="server" Text="Search" />
    </asp:Panel>
    <asp:Panel ID="pn_ErrorCategory" runat="server">
    <asp:Panel ID="pn_ErrorList" runat="server">
        <telririx:PhoenixSqlDataSource ID="sql_gvErrorList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="smart.CD1001_gvErrorList" SelectCommandType="StoredProcedure">
            <SelectParameters>
                <asp:ControlParameter ControlID="tb_search" Name="Search" PropertyName="Text" DefaultValue=" " Type="String" />
            </SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <asp:GridView ID="gv_ErrorList" runat="server" DataSourceID="sql_gvErrorList" AutoGenerateColumns="False"
            DataKeyNames="ErrorCodeNo" OnDataBound="gvErrorList_OnDataBound" AllowPaging="True" PageSize="50">
            <EmptyDataTemplate>No error code found.</EmptyDataTemplate>
            <Columns>
                <asp:BoundField DataField="Category" HeaderText="Category" />
                <asp:BoundField DataField="ErrorType" HeaderText="Error Type" />
                <asp:BoundField DataField="ErrorCode" HeaderText="Error Code" />
                <asp:BoundField DataField="ErrorDescription" HeaderText="Description" />
            </Columns>
        </asp:GridView>
    </asp:Panel>
    </asp:Panel>
    <asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red"></asp:Label></asp:Panel>
</form>
</body>
</html>
