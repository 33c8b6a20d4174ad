<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="cm1011.aspx.cs" Inherits="CM1011" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>CM1011</title></head>
<body>
<form id="form1" runat="server">
    <asp:HiddenField ID="UpdateTransaction" runat="server" />
    <asp:Label ID="lbl_MenuTitle" runat="server" />
    <asp:Panel ID="pn_Searchbox" runat="server">
        <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_ddOffice" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="smart.cm1011_Office_List" SelectCommandType="StoredProcedure" />
        Office: <asp:DropDownList ID="dd_OfficeList" runat="server" DataSourceID="sql_ddOffice" DataTextField="LookupName" DataValueField="LookupCode" AutoPostBack="true" OnSelectedIndexChanged="gvSearchedTeam_Reset" />
        <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_ddFuncAlign" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="smart.cm1011_FuncAlign_List" SelectCommandType="StoredProcedure" />
        Function: <asp:DropDownList ID="cldd_FuncAlign" runat="server" DataSourceID="sql_ddFuncAlign" DataTextField="LookupName" DataValueField="LookupCode" AutoPostBack="true" OnSelectedIndexChanged="gvSearchedTeam_Reset" />
        <asp:CheckBox ID="cb_Status" runat="server" Text="Active" Checked="true" AutoPostBack="true" OnCheckedChanged="gvSearchedTeam_Reset" />
        <asp:Panel ID="pn_NewTeam" runat="server">
            <asp:LinkButton ID="lbt_NewTeam" runat="server" Text="Add New Team" CommandName="NewTeam" OnCommand="bt_NewTeam" />
        </asp:Panel>
    </asp:Panel>
    <asp:Panel ID="pn_TeamList" runat="server">
        <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_gvTeamList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="smart.cm1011_Team_List" SelectCommandType="StoredProcedure">
            <SelectParameters>
                <asp:ControlParameter Name="OfficeNo" ControlID="dd_OfficeList" PropertyName="SelectedValue" Type="Int32" />
                <asp:ControlParameter Name="FuncAlignNo" ControlID="cldd_FuncAlign" PropertyName="SelectedValue" Type="Int32" />
                <asp:ControlParameter Name="Status" ControlID="cb_Status" PropertyName="Checked" Type="Boolean" />
            </SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <asp:GridView ID="gv_TeamList" runat="server" DataSourceID="sql_gvTeamList" DataKeyNames="OMDTeamNo" AutoGenerateColumns="false" AllowSorting="true"
            OnSelectedIndexChanged="gvTeamList_OnSelectedIndexChanged">
            <Columns>
                <asp:CommandField ShowSelectButton="true" />
                <asp:BoundField DataField="OMDTeamNo" HeaderText="No" SortExpression="OMDTeamNo" />
                <asp:BoundField DataField="TeamName" HeaderText="Team" SortExpression="TeamName" />
                <asp:BoundField DataField="ManagerName" HeaderText="Manager" SortExpression="ManagerName" />
                <asp:BoundField DataField="BackUpManagerName" HeaderText="Backup Manager" SortExpression="BackUpManagerName" />
            </Columns>
            <EmptyDataTemplate>No team found.</EmptyDataTemplate>
        </asp:GridView>
    </asp:Panel>
    <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_dvTeamDetail" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.cm1011_Team_Detail" SelectCommandType="StoredProcedure"
        UpdateCommand="smart.cm1011_Team_Update" UpdateCommandType="StoredProcedure" OnUpdating="sqldvTeamDetail_OnUpdating"
        InsertCommand="smart.cm1011_Team_Insert" InsertCommandType="StoredProcedure" OnInserting="sqldvTeamDetail_OnInserting">
        <SelectParameters>
            <asp:ControlParameter Name="OMDTeamNo" ControlID="gv_TeamList" PropertyName="SelectedValue" Type="Int32" />
        </SelectParameters>
        <UpdateParameters>
            <asp:ControlParameter Name="Transaction" ControlID="UpdateTransaction" PropertyName="Value" Type="String" />
            <asp:Parameter Name="ManagerNo" Type="Int32" />
            <asp:Parameter Name="BackUpManagerNo" Type="Int32" />
            <asp:SessionParameter Name="AdminNo" SessionField="SAMUserNo" Type="Int32" />
        </UpdateParameters>
        <InsertParameters>
            <asp:Parameter Name="ManagerNo" Type="Int32" />
            <asp:Parameter Name="BackUpManagerNo" Type="Int32" />
            <asp:SessionParameter Name="AdminNo" SessionField="SAMUserNo" Type="Int32" />
        </InsertParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_lbManager" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.cm1011_Manager_List" SelectCommandType="StoredProcedure" />
    <asp:Panel ID="pn_TeamDetail" runat="server" Visible="false">
        <asp:Button ID="bt_ChangeDetail" runat="server" Text="Change Detail" CommandName="ChangeDetail" OnCommand="dv_OnCommand" />
        <asp:DetailsView ID="dv_TeamDetail" runat="server" DataSourceID="sql_dvTeamDetail" DataKeyNames="OMDTeamNo" AutoGenerateRows="false"
            OnDataBound="dv_OnDataBound" OnItemUpdated="dv_OnItemUpdated" OnItemInserted="dv_OnItemInserted">
            <Fields>
                <asp:BoundField DataField="OMDTeamNo" HeaderText="No" ReadOnly="true" InsertVisible="false" />
                <asp:BoundField DataField="TeamName" HeaderText="Team" />
                <asp:TemplateField HeaderText="Office">
                    <ItemTemplate><%# Eval("OfficeName") %></ItemTemplate>
                    <EditItemTemplate><asp:DropDownList ID="dd_OfficeNo" runat="server" DataSourceID="sql_ddOffice" DataTextField="LookupName" DataValueField="LookupCode" SelectedValue='<%# Bind("OfficeNo") %>' /></EditItemTemplate>
                    <InsertItemTemplate><asp:DropDownList ID="dd_OfficeNo" runat="server" DataSourceID="sql_ddOffice" DataTextField="LookupName" DataValueField="LookupCode" SelectedValue='<%# Bind("OfficeNo") %>' /></InsertItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="Function">
                    <ItemTemplate><%# Eval("FuncAlign") %></ItemTemplate>
                    <EditItemTemplate><asp:DropDownList ID="cldd_FuncAlign" runat="server" DataSourceID="sql_ddFuncAlign" DataTextField="LookupName" DataValueField="LookupCode" SelectedValue='<%# Bind("FuncAlignNo") %>' /></EditItemTemplate>
                    <InsertItemTemplate><asp:DropDownList ID="cldd_FuncAlign" runat="server" DataSourceID="sql_ddFuncAlign" DataTextField="LookupName" DataValueField="LookupCode" SelectedValue='<%# Bind("FuncAlignNo") %>' /></InsertItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="ManagerName" HeaderText="Manager" ReadOnly="true" InsertVisible="false" />
                <asp:BoundField DataField="BackUpManagerName" HeaderText="Backup Manager" ReadOnly="true" InsertVisible="false" />
                <asp:TemplateField HeaderText="Managers">
                    <EditItemTemplate>
                        <asp:TextBox ID="tb_OriginManagerNo" runat="server" Text='<%# Eval("ManagerNo") %>' style="display:none" />
                        <asp:TextBox ID="tb_OriginBackupManagerNo" runat="server" Text='<%# Eval("BackUpManagerNo") %>' style="display:none" />
                        Manager: <asp:ListBox ID="lb_ManagerList" runat="server" DataSourceID="sql_lbManager" DataTextField="UserName" DataValueField="UserNo" Rows="5" OnDataBound="lbManagerList_OnDataBound" />
                        Backup: <asp:ListBox ID="lb_BackupManagerList" runat="server" DataSourceID="sql_lbManager" DataTextField="UserName" DataValueField="UserNo" Rows="5" OnDataBound="lbManagerList_OnDataBound" />
                        <asp:Button ID="bt_Update" runat="server" Text="Update" CommandName="Update" OnCommand="dv_OnCommand" />
                        <asp:Button ID="bt_Cancel" runat="server" Text="Cancel" CommandName="Cancel" OnCommand="dv_OnCommand" />
                    </EditItemTemplate>
                    <InsertItemTemplate>
                        <asp:TextBox ID="tb_OriginManagerNo" runat="server" style="display:none" />
                        <asp:TextBox ID="tb_OriginBackupManagerNo" runat="server" style="display:none" />
                        Manager: <asp:ListBox ID="lb_ManagerList" runat="server" DataSourceID="sql_lbManager" DataTextField="UserName" DataValueField="UserNo" Rows="5" OnDataBound="lbManagerList_OnDataBound" />
                        Backup: <asp:ListBox ID="lb_BackupManagerList" runat="server" DataSourceID="sql_lbManager" DataTextField="UserName" DataValueField="UserNo" Rows="5" OnDataBound="lbManagerList_OnDataBound" />
                        <asp:Button ID="bt_Insert" runat="server" Text="Insert" CommandName="Insert" OnCommand="dv_OnCommand" />
                        <asp:Button ID="bt_Cancel" runat="server" Text="Cancel" CommandName="Cancel" OnCommand="dv_OnCommand" />
                    </InsertItemTemplate>
                </asp:TemplateField>
            </Fields>
        </asp:DetailsView>
    </asp:Panel>
    <asp:Panel ID="pn_TeamStatus" runat="server" Visible="false">
        <asp:Button ID="bt_ChangeStatus" runat="server" Text="Change Status" CommandName="ChangeStatus" OnCommand="dv_OnCommand" />
        <asp:DetailsView ID="dv_TeamStatus" runat="server" DataSourceID="sql_dvTeamDetail" DataKeyNames="OMDTeamNo" AutoGenerateRows="false"
            OnDataBound="dv_OnDataBound" OnItemUpdated="dv_OnItemUpdated">
            <Fields>
                <asp:CheckBoxField DataField="Active" HeaderText="Active" />
                <asp:TemplateField ShowHeader="false">
                    <EditItemTemplate>
                        <asp:Button ID="bt_Update" runat="server" Text="Update" CommandName="Update" OnCommand="dv_OnCommand" />
                        <asp:Button ID="bt_Cancel" runat="server" Text="Cancel" CommandName="Cancel" OnCommand="dv_OnCommand" />
                    </EditItemTemplate>
                </asp:TemplateField>
            </Fields>
        </asp:DetailsView>
    </asp:Panel>
    <asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" />
</form>
</body>
</html>
