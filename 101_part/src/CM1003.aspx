<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="cm1003.aspx.cs" Inherits="CM1003" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server"><title>CM1003</title></head>
<body>
<form id="form1" runat="server">
    <asp:Panel ID="pn_MenuTitle" runat="server">
        <asp:Label ID="lbl_MenuTitle" runat="server" Text="Code List" />
        <asp:CheckBox ID="cb_Status" runat="server" Text="Active" Checked="true" AutoPostBack="true" />
        <asp:Image ID="im_AddNewAttribute" runat="server" AlternateText="+" />
        <asp:LinkButton ID="lbt_AddNewRule" runat="server" Text="Add New Code" OnClick="lbtAddNewRule_OnClick" />
    </asp:Panel>
    <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_gvCodeList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.cm1003_CodeList_List" SelectCommandType="StoredProcedure">
        <SelectParameters>
            <asp:ControlParameter Name="Status" ControlID="cb_Status" PropertyName="Checked" Type="Boolean" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <%-- gvCodeList_OnDataBound (clears the selection on every rebind) is not wired: Mono's GridView rebinds
         when a row is selected, so the handler would undo every selection. --%>
        <asp:GridView ID="gv_CodeList" runat="server" DataSourceID="sql_gvCodeList" DataKeyNames="LookupNo" AutoGenerateColumns="false"
        AllowSorting="true" OnSelectedIndexChanged="gvCodeList_OnSelectedIndexChanged">
        <Columns>
            <asp:CommandField ShowSelectButton="true" />
            <asp:BoundField DataField="LookupNo" HeaderText="No" SortExpression="LookupNo" />
            <asp:BoundField DataField="LookUpCategory" HeaderText="Category" SortExpression="LookUpCategory" />
            <asp:BoundField DataField="LookupCode" HeaderText="Code" SortExpression="LookupCode" />
            <asp:BoundField DataField="LookupName" HeaderText="Name" SortExpression="LookupName" />
            <asp:BoundField DataField="SortOrder" HeaderText="Order" SortExpression="SortOrder" />
        </Columns>
    </asp:GridView>
    <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_dvCodeList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.cm1003_CodeList_Detail" SelectCommandType="StoredProcedure"
        UpdateCommand="smart.cm1003_CodeList_Update" UpdateCommandType="StoredProcedure"
        InsertCommand="smart.cm1003_CodeList_Insert" InsertCommandType="StoredProcedure" OnUpdated="sql_dvCodeList_OnUpdated" OnInserted="sql_dvCodeList_OnUpdated">
        <SelectParameters>
            <asp:ControlParameter Name="LookupNo" ControlID="gv_CodeList" PropertyName="SelectedValue" Type="Int32" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:DetailsView ID="dv_CodeList" runat="server" DataSourceID="sql_dvCodeList" DataKeyNames="LookupNo" AutoGenerateRows="false" Visible="false">
        <Fields>
            <asp:BoundField DataField="LookupNo" HeaderText="No" ReadOnly="true" InsertVisible="false" />
            <asp:BoundField DataField="LookUpCategory" HeaderText="Category" />
            <asp:BoundField DataField="LookupCode" HeaderText="Code" />
            <asp:BoundField DataField="LookupTitle" HeaderText="Title" />
            <asp:BoundField DataField="LookupName" HeaderText="Name" />
            <asp:BoundField DataField="SortOrder" HeaderText="Order" />
            <asp:CheckBoxField DataField="Active" HeaderText="Active" />
            <asp:CommandField ShowEditButton="true" ShowInsertButton="true" ButtonType="Button" />
        </Fields>
    </asp:DetailsView>
</form>
</body>
</html>
