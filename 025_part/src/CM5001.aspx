<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CM5001.aspx.cs" Inherits="CM5001" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>CM5001</title></head>
<body>
<form id="form1" runat="server">
    <asp:Label ID="lbl_MenuTitle" runat="server" />
    <asp:LinkButton ID="ibt_AddNewMenu" runat="server" Text="Add New Menu" CommandName="AddNew" OnCommand="ibtAddNewMenu_Click" />
    <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_gvMasterMenu" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.cm5001_Menu_List" SelectCommandType="StoredProcedure" OnSelected="SQL_ExceptionHandle" />
    <asp:GridView ID="gv_MasterMenu" runat="server" DataSourceID="sql_gvMasterMenu" DataKeyNames="MenuNo" AutoGenerateColumns="false"
        AllowSorting="true" OnSelectedIndexChanged="gvMasterMenu_OnSelectedIndexChanged">
        <Columns>
            <asp:CommandField ShowSelectButton="true" />
            <asp:BoundField DataField="MenuNo" HeaderText="No" SortExpression="MenuNo" />
            <asp:BoundField DataField="ParentTitle" HeaderText="Folder" SortExpression="ParentTitle" />
            <asp:BoundField DataField="MenuTitle" HeaderText="Title" SortExpression="MenuTitle" />
            <asp:BoundField DataField="MenuOrder" HeaderText="Order" SortExpression="MenuOrder" />
            <asp:BoundField DataField="MenuLink" HeaderText="Link" SortExpression="MenuLink" />
            <asp:BoundField DataField="Status" HeaderText="Status" SortExpression="Status" />
        </Columns>
    </asp:GridView>
    <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_MenuRoles" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.cm5001_MenuRole_List" SelectCommandType="StoredProcedure"
        InsertCommand="smart.cm5001_MenuRole_Insert" InsertCommandType="StoredProcedure"
        DeleteCommand="smart.cm5001_MenuRole_Delete" DeleteCommandType="StoredProcedure">
        <SelectParameters>
            <asp:ControlParameter Name="MenuNo" ControlID="gv_MasterMenu" PropertyName="SelectedValue" Type="Int32" />
        </SelectParameters>
        <InsertParameters>
            <asp:Parameter Name="MenuNo" Type="Int32" />
            <asp:Parameter Name="JobTypeNo" Type="Int32" />
        </InsertParameters>
        <DeleteParameters>
            <asp:Parameter Name="MenuNo" Type="Int32" />
            <asp:Parameter Name="JobTypeNo" Type="Int32" />
        </DeleteParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_dvMasterMenuRecord" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.cm5001_Menu_Detail" SelectCommandType="StoredProcedure" OnSelected="SQL_ExceptionHandle"
        UpdateCommand="smart.cm5001_Menu_Update" UpdateCommandType="StoredProcedure" OnUpdated="SQL_ExceptionHandle"
        InsertCommand="smart.cm5001_Menu_Insert" InsertCommandType="StoredProcedure" OnInserted="sqlMasterMenuDetailView_OnInserted"
        DeleteCommand="smart.cm5001_Menu_Delete" DeleteCommandType="StoredProcedure" OnDeleted="SQL_ExceptionHandle">
        <SelectParameters>
            <asp:ControlParameter Name="MenuNo" ControlID="gv_MasterMenu" PropertyName="SelectedValue" Type="Int32" />
        </SelectParameters>
        <InsertParameters>
            <asp:Parameter Name="newMenuNo" Direction="Output" Type="Int32" Size="10" />
        </InsertParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:DetailsView ID="dv_MasterMenuRecord" runat="server" DataSourceID="sql_dvMasterMenuRecord" DataKeyNames="MenuNo" AutoGenerateRows="false"
        OnItemUpdating="dvMasterMenuRecord_OnItemUpdating" OnItemUpdated="dvMasterMenuRecord_OnItemUpdated" OnItemInserted="dvMasterMenuRecord_OnItemInserted"
        OnItemDeleted="Reset_gvMasterMenu" OnDataBound="dvMasterMenuRecord_DataBound">
        <Fields>
            <asp:BoundField DataField="MenuNo" HeaderText="No" ReadOnly="true" InsertVisible="false" />
            <asp:BoundField DataField="MenuParentNo" HeaderText="Folder No (0 = folder)" />
            <asp:BoundField DataField="MenuTitle" HeaderText="Title" />
            <asp:BoundField DataField="MenuOrder" HeaderText="Order" />
            <asp:BoundField DataField="MenuIcon" HeaderText="Icon" />
            <asp:BoundField DataField="MenuLink" HeaderText="Link" />
            <asp:BoundField DataField="Status" HeaderText="Status (1 = active)" />
            <asp:TemplateField HeaderText="Job Types">
                <ItemTemplate>
                    <samctrl:CodeListCheckBoxList ID="clcbl_JobType" runat="server" CategoryValue="JobType" DataTextField="LookupName" DataValueField="LookupCode"
                        ExtraCondition="order by SortOrder" Enabled="false" RepeatDirection="Horizontal" OnDataBound="clcblJobType_OnDataBound" />
                </ItemTemplate>
                <EditItemTemplate>
                    <samctrl:CodeListCheckBoxList ID="clcbl_JobType" runat="server" CategoryValue="JobType" DataTextField="LookupName" DataValueField="LookupCode"
                        ExtraCondition="order by SortOrder" RepeatDirection="Horizontal" OnDataBound="clcblJobType_OnDataBound" />
                    <samctrl:CodeListCheckBoxList ID="clcbl_JobTypeBackUp" runat="server" CategoryValue="JobType" DataTextField="LookupName" DataValueField="LookupCode"
                        ExtraCondition="order by SortOrder" style="display:none" OnDataBound="clcblJobType_OnDataBound" />
                </EditItemTemplate>
                <InsertItemTemplate>
                    <samctrl:CodeListCheckBoxList ID="clcbl_JobType" runat="server" CategoryValue="JobType" DataTextField="LookupName" DataValueField="LookupCode"
                        ExtraCondition="order by SortOrder" RepeatDirection="Horizontal" />
                </InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Entered" InsertVisible="false">
                <ItemTemplate><asp:Label ID="lbl_DateEntered" runat="server" Text='<%# Eval("DateEntered", "{0:MM/dd/yyyy}") %>' /></ItemTemplate>
                <EditItemTemplate><%# Eval("DateEntered", "{0:MM/dd/yyyy}") %></EditItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField ShowHeader="false">
                <ItemTemplate>
                    <asp:Button ID="bt_Edit" runat="server" Text="Edit" OnClick="bt_Click" />
                    <asp:Button ID="bt_Delete" runat="server" Text="Delete" CommandName="Delete" Visible="false" OnClientClick="return confirm('Delete this menu?');" />
                </ItemTemplate>
                <EditItemTemplate>
                    <asp:Button ID="bt_Update" runat="server" Text="Update" CommandName="Update" />
                    <asp:Button ID="bt_Cancel" runat="server" Text="Cancel" CommandName="Cancel" />
                </EditItemTemplate>
                <InsertItemTemplate>
                    <asp:Button ID="bt_Insert" runat="server" Text="Insert" CommandName="Insert" />
                    <asp:Button ID="bt_Cancel" runat="server" Text="Cancel" CommandName="Cancel" />
                </InsertItemTemplate>
            </asp:TemplateField>
        </Fields>
    </asp:DetailsView>
    <asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" />
</form>
</body>
</html>
