<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AccountLocation.aspx.cs" Inherits="AccountLocation" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>Account Location</title></head>
<body>
<form id="form1" runat="server">
    <asp:Panel ID="pn_MenuTitle" runat="server">
        <asp:Label ID="lbl_MenuTitle" runat="server" Text="Account Location" Font-Bold="true"></asp:Label>
        <asp:ImageButton ID="ibt_NewAccount" runat="server" AlternateText="New" CommandName="NewAccount" OnCommand="bt_Command" CausesValidation="false" />
        <asp:LinkButton ID="lbt_NewAccount" runat="server" Text="New Account" CommandName="NewAccount" OnCommand="bt_Command" CausesValidation="false" />
    </asp:Panel>
    <telririx:PhoenixSqlDataSource ID="sql_gv_AccountLocation" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.sam_AccountLocation_List" SelectCommandType="StoredProcedure"
        InsertCommand="smart.sam_AccountLocation_Insert" InsertCommandType="StoredProcedure"
        UpdateCommand="smart.sam_AccountLocation_Update" UpdateCommandType="StoredProcedure"
        OnInserted="sql_gv_AccountLocation_Inserted">
        <InsertParameters>
            <asp:Parameter Name="AccountNumber" Type="String" />
            <asp:Parameter Name="Entity" Type="String" />
            <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" Type="Int32" />
            <asp:Parameter Name="ReturnMessage" Type="String" Direction="Output" Size="100" DefaultValue="" />
        </InsertParameters>
        <UpdateParameters>
            <asp:Parameter Name="AccountLocationNo" Type="Int32" />
            <asp:Parameter Name="Entity" Type="String" />
            <asp:Parameter Name="Status" Type="Boolean" />
            <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" Type="Int32" />
        </UpdateParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:GridView ID="gv_AccountLocation" runat="server" DataSourceID="sql_gv_AccountLocation" AutoGenerateColumns="False"
        DataKeyNames="AccountLocationNo" AllowPaging="True" PageSize="50">
        <EmptyDataTemplate>No account is set up.</EmptyDataTemplate>
        <Columns>
            <asp:CommandField ShowEditButton="True" />
            <asp:BoundField DataField="AccountNumber" HeaderText="Account Number" ReadOnly="True" />
            <asp:BoundField DataField="Entity" HeaderText="Entity" />
            <asp:CheckBoxField DataField="Status" HeaderText="Active" />
            <asp:BoundField DataField="UpdatedBy" HeaderText="Updated By" ReadOnly="True" />
        </Columns>
    </asp:GridView>
    <asp:Panel ID="pn_NewAccount" runat="server" Visible="false">
        <asp:Label ID="lbl_Entity" runat="server" Text="New account"></asp:Label>
        <asp:DetailsView ID="dv_NewAccount" runat="server" DataSourceID="sql_gv_AccountLocation" DefaultMode="Insert"
            AutoGenerateRows="False">
            <Fields>
                <asp:BoundField DataField="AccountNumber" HeaderText="Account Number" />
                <asp:BoundField DataField="Entity" HeaderText="Entity" />
                <asp:CommandField ShowInsertButton="True" ShowCancelButton="False" ButtonType="Button" InsertText="Insert" />
            </Fields>
        </asp:DetailsView>
        <asp:Button ID="bt_CancelInsert" runat="server" Text="Close" CommandName="CancelInsert" OnCommand="bt_Command" CausesValidation="false" />
    </asp:Panel>
    <asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red"></asp:Label></asp:Panel>
</form>
</body>
</html>
