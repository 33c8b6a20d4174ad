<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CM1006b.aspx.cs" Inherits="CM1006b" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>CM1006b</title></head>
<body>
<form id="form1" runat="server">
    <asp:Button ID="bt_AddNewMember" runat="server" Text="Add New Member" CommandName="AddNewMember" OnCommand="bt_OnCommand" />
    <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_gvMember" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.cm1006_Member_List" SelectCommandType="StoredProcedure">
        <SelectParameters>
            <asp:SessionParameter Name="GroupNo" SessionField="SelectedGroupNo" Type="Int32" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:GridView ID="gv_Member" runat="server" DataSourceID="sql_gvMember" DataKeyNames="UserNo" AutoGenerateColumns="false" OnSelectedIndexChanged="gvMember_OnSelectedIndexChanged">
        <Columns>
            <asp:CommandField ShowSelectButton="true" />
            <asp:BoundField DataField="UserName" HeaderText="Member" />
            <asp:BoundField DataField="TeamName" HeaderText="Team" />
            <asp:BoundField DataField="DateEntered" HeaderText="Added" DataFormatString="{0:MM/dd/yyyy}" />
        </Columns>
        <EmptyDataTemplate>No members.</EmptyDataTemplate>
    </asp:GridView>
    <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_dvMember" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.cm1006_Member_Detail" SelectCommandType="StoredProcedure"
        InsertCommand="smart.cm1006_Member_Insert" InsertCommandType="StoredProcedure" OnInserting="sqldvMember_OnInserting"
        DeleteCommand="smart.cm1006_Member_Delete" DeleteCommandType="StoredProcedure">
        <SelectParameters>
            <asp:SessionParameter Name="GroupNo" SessionField="SelectedGroupNo" Type="Int32" />
            <asp:ControlParameter Name="UserNo" ControlID="gv_Member" PropertyName="SelectedValue" Type="Int32" />
        </SelectParameters>
        <InsertParameters>
            <asp:SessionParameter Name="GroupNo" SessionField="SelectedGroupNo" Type="Int32" />
            <asp:Parameter Name="UserNo" Type="Int32" />
        </InsertParameters>
        <DeleteParameters>
            <asp:SessionParameter Name="GroupNo" SessionField="SelectedGroupNo" Type="Int32" />
        </DeleteParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:DetailsView ID="dv_Member" runat="server" DataSourceID="sql_dvMember" DataKeyNames="UserNo" AutoGenerateRows="false"
        OnDataBound="dvMember_OnDataBound" OnItemInserted="gvMember_Reset" OnItemDeleted="gvMember_Reset">
        <Fields>
            <asp:TemplateField>
                <HeaderTemplate><asp:Label ID="lbl_dvHeader" runat="server" Text="Member" /></HeaderTemplate>
                <ItemTemplate><%# Eval("UserName") %></ItemTemplate>
                <InsertItemTemplate></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="User">
                <InsertItemTemplate>
                    <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_ddUserTeam" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                        SelectCommand="smart.cm1005_Team_List" SelectCommandType="StoredProcedure" />
                    <asp:DropDownList ID="dd_UserTeam" runat="server" DataSourceID="sql_ddUserTeam" DataTextField="TeamName" DataValueField="TeamNo"
                        AutoPostBack="true" OnSelectedIndexChanged="ddUserTeam_OnSelectedIndexChanged" />
                    <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_ddUserList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                        SelectCommand="smart.cm1006_TeamUser_List" SelectCommandType="StoredProcedure">
                        <SelectParameters>
                            <asp:Parameter Name="TeamNo" Type="Int32" DefaultValue="0" />
                        </SelectParameters>
                    </telririx:PhoenixSqlDataSource>
                    <asp:DropDownList ID="dd_UserList" runat="server" DataSourceID="sql_ddUserList" DataTextField="UserName" DataValueField="UserNo" />
                </InsertItemTemplate>
            </asp:TemplateField>
            <asp:BoundField DataField="TeamName" HeaderText="Team" ReadOnly="true" InsertVisible="false" />
            <asp:BoundField DataField="DateEntered" HeaderText="Added" ReadOnly="true" InsertVisible="false" DataFormatString="{0:MM/dd/yyyy}" />
            <asp:TemplateField ShowHeader="false">
                <ItemTemplate>
                    <asp:Button ID="bt_Delete" runat="server" Text="Remove" CommandName="Delete" OnClientClick="return confirm('Remove this member?');" />
                    <asp:Button ID="bt_Close" runat="server" Text="Close" CommandName="Close_Member" OnCommand="bt_OnCommand" />
                </ItemTemplate>
                <InsertItemTemplate>
                    <asp:Button ID="bt_Insert" runat="server" Text="Add" CommandName="Insert" />
                    <asp:Button ID="bt_Close" runat="server" Text="Cancel" CommandName="Close_Member" OnCommand="bt_OnCommand" />
                </InsertItemTemplate>
            </asp:TemplateField>
        </Fields>
    </asp:DetailsView>
    <asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" />
</form>
</body>
</html>
