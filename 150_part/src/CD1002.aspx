<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CD1002.aspx.cs" Inherits="CD1002" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server"><title>CD1002</title></head>
<body>
<form id="form1" runat="server">
    <asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true"></asp:Label></asp:Panel>
    <asp:Panel ID="pn_Searchbox" runat="server">
        <asp:TextBox ID="tb_search" runat="server"></asp:TextBox>
        <asp:Button ID="bt_Search" runat="server" Text="Search" />
    </asp:Panel>
    <asp:Panel ID="pn_ErrorList_ATA" runat="server">
        <telririx:PhoenixSqlDataSource ID="sql_gvErrorList_ATA" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="smart.CD1002_gvErrorList_ATA" SelectCommandType="StoredProcedure">
            <SelectParameters>
                <asp:ControlParameter ControlID="tb_search" Name="Search" PropertyName="Text" DefaultValue=" " Type="String" />
            </SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <asp:GridView ID="gv_ErrorList_ATA" runat="server" DataSourceID="sql_gvErrorList_ATA" AutoGenerateColumns="False"
            DataKeyNames="ErrorCodeNo" OnDataBound="gvErrorList_OnDataBound_ATA" AllowPaging="True" PageSize="50">
            <EmptyDataTemplate>No error code found.</EmptyDataTemplate>
            <Columns>
                <asp:BoundField DataField="Category" HeaderText="Category" />
                <asp:BoundField DataField="ErrorType" HeaderText="Error Type" />
                <asp:BoundField DataField="ErrorCode" HeaderText="Error Code" />
                <asp:BoundField DataField="ErrorDescription" HeaderText="Description" />
            </Columns>
        </asp:GridView>
    </asp:Panel>
    <asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red"></asp:Label></asp:Panel>
</form>
</body>
</html>
