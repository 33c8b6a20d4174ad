<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CM1006a.aspx.cs" Inherits="CM1006a" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>CM1006a</title></head>
<body>
<form id="form1" runat="server">
    <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_dvGroupDetail" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.cm1006_Group_Detail" SelectCommandType="StoredProcedure"
        InsertCommand="smart.cm1006_Group_Insert" InsertCommandType="StoredProcedure" OnInserted="sqldvGroupDetail_OnInserted"
        UpdateCommand="smart.cm1006_Group_Update" UpdateCommandType="StoredProcedure"
        DeleteCommand="smart.cm1006_Group_Delete" DeleteCommandType="StoredProcedure">
        <SelectParameters>
            <asp:SessionParameter Name="GroupNo" SessionField="SelectedGroupNo" Type="Int32" />
        </SelectParameters>
        <InsertParameters>
            <asp:SessionParameter Name="AdminNo" SessionField="SAMUserNo" Type="Int32" />
            <asp:Parameter Name="ReturnMessage" Direction="Output" Type="String" Size="200" />
        </InsertParameters>
        <UpdateParameters>
            <asp:SessionParameter Name="AdminNo" SessionField="SAMUserNo" Type="Int32" />
        </UpdateParameters>
        <DeleteParameters>
            <asp:SessionParameter Name="GroupNo" SessionField="SelectedGroupNo" Type="Int32" />
        </DeleteParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:Button ID="bt_GroupInfo" runat="server" Text="Update Group" CommandName="Edit" OnCommand="bt_OnCommand" />
    <asp:Button ID="bt_DeleteGroup" runat="server" Text="Delete Group" CommandName="Delete" OnCommand="bt_Delete" OnClientClick="return confirm('Delete this group and its members?');" />
    <asp:DetailsView ID="dv_GroupDetail" runat="server" DataSourceID="sql_dvGroupDetail" DataKeyNames="GroupNo" AutoGenerateRows="false"
        OnItemUpdated="dvGroupDetail_OnItemUpdated" OnItemCommand="dvGroupDetail_OnItemCommand">
        <Fields>
            <asp:BoundField DataField="GroupNo" HeaderText="No" ReadOnly="true" InsertVisible="false" />
            <asp:BoundField DataField="GroupName" HeaderText="Group" />
            <asp:BoundField DataField="Description" HeaderText="Description" />
            <asp:CheckBoxField DataField="Active" HeaderText="Active" />
            <asp:CommandField ShowEditButton="true" ShowInsertButton="true" ButtonType="Button" />
        </Fields>
    </asp:DetailsView>
    <asp:Panel ID="pn_Auditors" runat="server">
        <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_gvAuditors" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="smart.cm1006_Member_List" SelectCommandType="StoredProcedure">
            <SelectParameters>
                <asp:SessionParameter Name="GroupNo" SessionField="SelectedGroupNo" Type="Int32" />
            </SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <asp:GridView ID="gv_Auditors" runat="server" DataSourceID="sql_gvAuditors" AutoGenerateColumns="false">
            <Columns>
                <asp:BoundField DataField="UserName" HeaderText="Auditor" />
                <asp:BoundField DataField="TeamName" HeaderText="Team" />
            </Columns>
            <EmptyDataTemplate>No auditors in this group.</EmptyDataTemplate>
        </asp:GridView>
    </asp:Panel>
    <asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" />
</form>
</body>
</html>
