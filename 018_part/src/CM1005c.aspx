<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CM1005c.aspx.cs" Inherits="CM1005c" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server"><title>CM1005c</title></head>
<body>
<form id="form1" runat="server">
    <asp:Panel ID="pn_MenuTitle" runat="server">
        <asp:Label ID="lbl_MenuTitle" runat="server" Text="Menu Access" />
        <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_cldd_Application" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="smart.cm1005c_Application_List" SelectCommandType="StoredProcedure" />
        <asp:DropDownList ID="cldd_Application" runat="server" DataSourceID="sql_cldd_Application" DataTextField="ApplicationName" DataValueField="ApplicationNo" AutoPostBack="true" />
        <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_clddMenuGroup" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="smart.cm1005c_MenuGroup_List" SelectCommandType="StoredProcedure">
            <SelectParameters>
                <asp:ControlParameter Name="ApplicationNo" ControlID="cldd_Application" PropertyName="SelectedValue" Type="Int32" />
            </SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <asp:DropDownList ID="cldd_MenuGroup" runat="server" DataSourceID="sql_clddMenuGroup" DataTextField="MenuTitle" DataValueField="MenuNo" AutoPostBack="true" />
        <asp:CheckBox ID="cb_Granted" runat="server" Text="Granted only" AutoPostBack="true" />
    </asp:Panel>
    <asp:Panel ID="pn_Menu" runat="server">
        <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_MenuList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="smart.cm1005c_MenuList" SelectCommandType="StoredProcedure" OnSelected="sqlMenuList_OnSelected"
            UpdateCommand="smart.cm1005c_MenuRole_Update" UpdateCommandType="StoredProcedure">
            <SelectParameters>
                <asp:SessionParameter Name="JobTypeNo" SessionField="SelectedUserRoleNo" Type="Int32" />
                <asp:ControlParameter Name="MenuParentNo" ControlID="cldd_MenuGroup" PropertyName="SelectedValue" Type="Int32" />
                <asp:ControlParameter Name="GrantedOnly" ControlID="cb_Granted" PropertyName="Checked" Type="Boolean" />
                <asp:Parameter Name="ReturnMessage" Direction="Output" Type="String" Size="200" />
            </SelectParameters>
            <UpdateParameters>
                <asp:SessionParameter Name="JobTypeNo" SessionField="SelectedUserRoleNo" Type="Int32" />
                <asp:Parameter Name="MenuNo" Type="Int32" />
                <asp:Parameter Name="Transaction" Type="String" />
            </UpdateParameters>
        </telririx:PhoenixSqlDataSource>
        <asp:GridView ID="gv_MenuList" runat="server" DataSourceID="sql_MenuList" DataKeyNames="MenuNo" AutoGenerateColumns="false">
            <Columns>
                <asp:TemplateField HeaderText="Granted">
                    <ItemTemplate>
                        <asp:CheckBox ID="cb_Granted" runat="server" Checked='<%# Eval("Granted") %>' AutoPostBack="true" OnCheckedChanged="OnCheckedChangedGranted" />
                    </ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="MenuNo" HeaderText="No" />
                <asp:BoundField DataField="MenuTitle" HeaderText="Menu" />
                <asp:BoundField DataField="MenuLink" HeaderText="Link" />
            </Columns>
        </asp:GridView>
        <asp:Label ID="lbl_Message" runat="server" />
    </asp:Panel>
    <asp:Panel ID="pn_ErrorMessage" runat="server">
        <asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" />
    </asp:Panel>
</form>
</body>
</html>
