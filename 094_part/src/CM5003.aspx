<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CM5003.aspx.cs" Inherits="CM5003" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server"><title>CM5003</title></head>
<body>
<form id="form1" runat="server">
    <asp:Panel ID="pn_MenuTitle" runat="server">
        <asp:Label ID="lbl_MenuTitle" runat="server" />
    </asp:Panel>
    <asp:Panel ID="pn_Searchbox" runat="server">
        Category: <samctrl:DataDropDownList ID="dd_CodeList" runat="server" DataTable="smart.sam_System_CodeList" DataTextField="LookUpCategory" DataValueField="LookUpCategory"
            ExtraCondition="order by LookUpCategory" AutoPostBack="true" />
        <asp:CheckBox ID="cb_Status" runat="server" Text="Active" Checked="true" AutoPostBack="true" />
        <asp:Image ID="im_AddNewCode" runat="server" AlternateText="+" />
        <asp:LinkButton ID="lbt_AddNewCode" runat="server" Text="Add New Code" OnClick="lbtAddNewCode_OnClick" />
        <asp:Image ID="im_AddNewCategory" runat="server" AlternateText="+" />
        <asp:LinkButton ID="lbt_AddNewCategory" runat="server" Text="Add New Category" OnClick="lbtAddNewCategory_OnClick" />
    </asp:Panel>
    <asp:Panel ID="pn_CodeList" runat="server">
        <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_gvCodeList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="smart.cm5003_CodeList_List" SelectCommandType="StoredProcedure">
            <SelectParameters>
                <asp:ControlParameter Name="LookUpCategory" ControlID="dd_CodeList" PropertyName="SelectedValue" Type="String" />
                <asp:ControlParameter Name="Status" ControlID="cb_Status" PropertyName="Checked" Type="Boolean" />
            </SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <%-- gvCodeList_OnDataBound (clears the selection on every rebind) is not wired: Mono's GridView rebinds
         when a row is selected, so the handler would undo every selection. --%>
        <asp:GridView ID="gv_CodeList" runat="server" DataSourceID="sql_gvCodeList" DataKeyNames="LookupNo" AutoGenerateColumns="false" AllowSorting="true"
            OnSelectedIndexChanged="gvCodeList_OnSelectedIndexChanged">
            <Columns>
                <asp:CommandField ShowSelectButton="true" />
                <asp:BoundField DataField="LookupCode" HeaderText="Code" SortExpression="LookupCode" />
                <asp:BoundField DataField="LookupTitle" HeaderText="Title" SortExpression="LookupTitle" />
                <asp:BoundField DataField="LookupName" HeaderText="Name" SortExpression="LookupName" />
                <asp:BoundField DataField="SortOrder" HeaderText="Order" SortExpression="SortOrder" />
            </Columns>
            <EmptyDataTemplate>No codes in this category.</EmptyDataTemplate>
        </asp:GridView>
    </asp:Panel>
    <asp:Panel ID="pn_CodeListDetail" runat="server">
        <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_dvCodeList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="smart.cm1003_CodeList_Detail" SelectCommandType="StoredProcedure"
            UpdateCommand="smart.cm1003_CodeList_Update" UpdateCommandType="StoredProcedure"
            InsertCommand="smart.cm1003_CodeList_Insert" InsertCommandType="StoredProcedure">
            <SelectParameters>
                <asp:ControlParameter Name="LookupNo" ControlID="gv_CodeList" PropertyName="SelectedValue" Type="Int32" />
            </SelectParameters>
            <InsertParameters>
                <asp:ControlParameter Name="LookUpCategory" ControlID="dd_CodeList" PropertyName="SelectedValue" Type="String" />
            </InsertParameters>
        </telririx:PhoenixSqlDataSource>
        <asp:FormView ID="fv_CodeList" runat="server" DataSourceID="sql_dvCodeList">
            <ItemTemplate><asp:Button ID="bt_CodeList" runat="server" Text="Edit Code" OnClick="bt_Click" /></ItemTemplate>
        </asp:FormView>
        <asp:DetailsView ID="dv_CodeList" runat="server" DataSourceID="sql_dvCodeList" DataKeyNames="LookupNo" AutoGenerateRows="false" Visible="false"
            OnItemUpdated="dvCodeList_OnItemUpdated" OnItemInserted="dvCodeList_OnItemInserted" OnDataBound="dvCodeList_OnDataBound">
            <Fields>
                <asp:BoundField DataField="LookupNo" HeaderText="No" ReadOnly="true" InsertVisible="false" />
                <asp:BoundField DataField="LookupCode" HeaderText="Code" />
                <asp:BoundField DataField="LookupTitle" HeaderText="Title" />
                <asp:BoundField DataField="LookupName" HeaderText="Name" />
                <asp:BoundField DataField="SortOrder" HeaderText="Order" />
                <asp:CheckBoxField DataField="Active" HeaderText="Active" />
                <asp:CommandField ShowEditButton="true" ShowInsertButton="true" ButtonType="Button" />
            </Fields>
        </asp:DetailsView>
    </asp:Panel>
    <asp:Panel ID="pn_NewCategory" runat="server">
        <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_dvNewCategory" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="smart.cm1003_CodeList_Detail" SelectCommandType="StoredProcedure"
            InsertCommand="smart.cm1003_CodeList_Insert" InsertCommandType="StoredProcedure">
            <SelectParameters>
                <asp:Parameter Name="LookupNo" Type="Int32" DefaultValue="0" />
            </SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <asp:DetailsView ID="dv_NewCategory" runat="server" DataSourceID="sql_dvNewCategory" AutoGenerateRows="false" Visible="false" OnItemInserted="dvNewCategory_OnItemInserted">
            <Fields>
                <asp:TemplateField HeaderText="New Category">
                    <InsertItemTemplate><asp:TextBox ID="tb_Category" runat="server" Text='<%# Bind("LookUpCategory") %>' /></InsertItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="LookupCode" HeaderText="First Code" />
                <asp:BoundField DataField="LookupTitle" HeaderText="Title" />
                <asp:BoundField DataField="LookupName" HeaderText="Name" />
                <asp:CommandField ShowInsertButton="true" ButtonType="Button" />
            </Fields>
        </asp:DetailsView>
    </asp:Panel>
    <asp:Panel ID="pn_ErrorMessage" runat="server">
        <asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" />
    </asp:Panel>
</form>
</body>
</html>
