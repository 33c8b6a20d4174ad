<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MyFavorite.aspx.cs" Inherits="MyFavorite" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>My Favorite</title></head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="hf_UserNo" runat="server" />
        <asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" Text="My Favorite" Font-Bold="true" /></asp:Panel>
        <asp:Panel ID="pn_Menu" runat="server">
            Menu group:
            <samctrl:CodeListDropDown ID="cldd_MenuGroup" runat="server" CategoryValue="MenuGroup" HeaderText="-- All --"
                DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="true" />
            <asp:CheckBox ID="cbx_Granted" runat="server" Text="Favorites only" AutoPostBack="true" />
            <telririx:PhoenixSqlDataSource ID="sql_MenuList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                SelectCommand="smart.sam4_User_Menu_List" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false" OnSelected="sqlMenuList_OnSelected">
                <SelectParameters>
                    <asp:ControlParameter Name="UserNo" ControlID="hf_UserNo" PropertyName="Value" />
                    <asp:ControlParameter Name="MenuGroup" ControlID="cldd_MenuGroup" PropertyName="SelectedValue" />
                    <asp:ControlParameter Name="Granted" ControlID="cbx_Granted" PropertyName="Checked" />
                    <asp:Parameter Name="ReturnMessage" Type="String" Size="200" Direction="Output" />
                </SelectParameters>
            </telririx:PhoenixSqlDataSource>
            <asp:GridView ID="gv_MenuList" runat="server" DataSourceID="sql_MenuList" DataKeyNames="MenuNo" AutoGenerateColumns="false">
                <Columns>
                    <asp:TemplateField HeaderText="Favorite">
                        <ItemTemplate>
                            <asp:CheckBox ID="cbx_Favorite" runat="server" AutoPostBack="true" Checked='<%# Convert.ToBoolean(Eval("Granted")) %>' OnCheckedChanged="OnCheckedChangedGranted" />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:BoundField DataField="MenuGroup" HeaderText="Group" />
                    <asp:BoundField DataField="MenuTitle" HeaderText="Menu" />
                </Columns>
            </asp:GridView>
            <asp:Label ID="lbl_Message" runat="server" />
            <asp:Button ID="btn_Refresh" runat="server" Text="Refresh the menu" OnClick="btn_Refresh_Click" />
        </asp:Panel>
        <asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" /></asp:Panel>
    </form>
</body>
</html>
