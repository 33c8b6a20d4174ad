<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CM5004.aspx.cs" Inherits="CM5004" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server"><title>CM5004</title></head>
<body>
<form id="form1" runat="server">
    <asp:Panel ID="pn_MenuTitle" runat="server">
        <asp:Label ID="lbl_MenuTitle" runat="server" />
    </asp:Panel>
    <asp:Panel ID="pn_Searchbox" runat="server">
        Business Org: <samctrl:CodeListDropDown ExtraCondition="order by SortOrder" ID="cldd_BusinessOrg" runat="server" CategoryValue="BusinessOrg" DataTextField="LookupName" DataValueField="LookupCode" HeaderText=""
            AutoPostBack="true" OnSelectedIndexChanged="cldd_BusinessOrg_OnSelectedIndexChanged" OnDataBound="cldd_BusinessOrg_OnDataBound" />
        <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_TeamSearch" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="smart.cm5004_Team_List" SelectCommandType="StoredProcedure">
            <SelectParameters>
                <asp:ControlParameter Name="BusinessOrgNo" ControlID="cldd_BusinessOrg" PropertyName="SelectedValue" Type="Int32" />
            </SelectParameters>
        </telririx:PhoenixSqlDataSource>
        Team: <asp:DropDownList ID="dd_TeamName" runat="server" DataSourceID="sql_TeamSearch" DataTextField="TeamName" DataValueField="TeamNo" AutoPostBack="true" />
        Attribute: <samctrl:CodeListDropDown ExtraCondition="order by 1" ID="cldd_Attributes" runat="server" CategoryValue="TeamAttributeType" DataTextField="LookupName" DataValueField="LookupCode" HeaderText=""
            ShowAllSelectionEnabled="true" ShowAllText="-- All --" AutoPostBack="true" />
        <asp:CheckBox ID="cb_Status" runat="server" Text="Active" Checked="true" AutoPostBack="true" />
        <asp:Image ID="im_AddNewAttribute" runat="server" AlternateText="+" />
        <asp:LinkButton ID="lbt_AddNewAttribute" runat="server" Text="Add New Attribute" OnClick="lbtAddNewAttribute_OnClick" />
    </asp:Panel>
    <asp:Panel ID="pn_AttributesList" runat="server">
        <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_gvCodeList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="smart.cm5004_Attribute_List" SelectCommandType="StoredProcedure">
            <SelectParameters>
                <asp:ControlParameter Name="SubTeamNo" ControlID="dd_TeamName" PropertyName="SelectedValue" Type="Int32" />
                <asp:ControlParameter Name="AttributeTypeNo" ControlID="cldd_Attributes" PropertyName="SelectedValue" Type="Int32" />
                <asp:ControlParameter Name="Status" ControlID="cb_Status" PropertyName="Checked" Type="Boolean" />
            </SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <%-- gvCodeList_OnDataBound (clears the selection on every rebind) is not wired: Mono's GridView rebinds
         when a row is selected, so the handler would undo every selection. --%>
        <asp:GridView ID="gv_CodeList" runat="server" DataSourceID="sql_gvCodeList" DataKeyNames="AttributeNo" AutoGenerateColumns="false" AllowSorting="true"
            OnSelectedIndexChanged="gvCodeList_OnSelectedIndexChanged">
            <Columns>
                <asp:CommandField ShowSelectButton="true" />
                <asp:BoundField DataField="TeamName" HeaderText="Team" SortExpression="TeamName" />
                <asp:BoundField DataField="AttributeType" HeaderText="Attribute" SortExpression="AttributeType" />
                <asp:BoundField DataField="AttributeTitle" HeaderText="Title" SortExpression="AttributeTitle" />
            </Columns>
            <EmptyDataTemplate>No attributes.</EmptyDataTemplate>
        </asp:GridView>
    </asp:Panel>
    <asp:Panel ID="pn_CodeListDetail" runat="server">
        <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_dvCodeList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="smart.cm5004_Attribute_Detail" SelectCommandType="StoredProcedure"
            UpdateCommand="smart.cm5004_Attribute_Update" UpdateCommandType="StoredProcedure"
            InsertCommand="smart.cm5004_Attribute_Insert" InsertCommandType="StoredProcedure">
            <SelectParameters>
                <asp:ControlParameter Name="AttributeNo" ControlID="gv_CodeList" PropertyName="SelectedValue" Type="Int32" />
            </SelectParameters>
            <InsertParameters>
                <asp:Parameter Name="SubTeamNo" Type="Int32" />
                <asp:Parameter Name="AttributeTypeNo" Type="Int32" />
                <asp:Parameter Name="AttributeTitle" Type="String" />
                <asp:SessionParameter Name="AdminNo" SessionField="SAMUserNo" Type="Int32" />
            </InsertParameters>
            <UpdateParameters>
                <asp:SessionParameter Name="AdminNo" SessionField="SAMUserNo" Type="Int32" />
            </UpdateParameters>
        </telririx:PhoenixSqlDataSource>
        <asp:FormView ID="fv_CodeList" runat="server" DataSourceID="sql_dvCodeList">
            <ItemTemplate><asp:Button ID="bt_CodeList" runat="server" Text="Edit Attribute" OnClick="bt_Click" /></ItemTemplate>
        </asp:FormView>
        <asp:DetailsView ID="dv_CodeList" runat="server" DataSourceID="sql_dvCodeList" DataKeyNames="AttributeNo" AutoGenerateRows="false"
            OnItemUpdated="dvCodeList_OnItemUpdated" OnDataBound="dvCodeList_OnDataBound">
            <Fields>
                <asp:TemplateField HeaderText="Business Org">
                    <ItemTemplate><%# Eval("BusinessOrg") %></ItemTemplate>
                    <EditItemTemplate><%# Eval("BusinessOrg") %></EditItemTemplate>
                    <InsertItemTemplate>
                        <samctrl:CodeListDropDown ExtraCondition="order by SortOrder" ID="cldd_BusinessOrg" runat="server" CategoryValue="BusinessOrg" DataTextField="LookupName" DataValueField="LookupCode" HeaderText=""
                            AutoPostBack="true" OnDataBound="cldd_BusinessOrg2_OnDataBound" OnSelectedIndexChanged="cldd_BusinessOrg2_OnDataBound" />
                    </InsertItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="Team">
                    <ItemTemplate><%# Eval("TeamName") %></ItemTemplate>
                    <EditItemTemplate><%# Eval("TeamName") %></EditItemTemplate>
                    <InsertItemTemplate>
                        <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_TeamSearch" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                            SelectCommand="smart.cm5004_Team_List" SelectCommandType="StoredProcedure">
                            <SelectParameters>
                                <asp:Parameter Name="BusinessOrgNo" Type="Int32" />
                            </SelectParameters>
                        </telririx:PhoenixSqlDataSource>
                        <asp:CheckBoxList ID="cbl_TeamName" runat="server" DataSourceID="sql_TeamSearch" DataTextField="TeamName" DataValueField="TeamNo" RepeatColumns="3" />
                        <asp:CustomValidator ID="cv_cbl_TeamName" runat="server" EnableClientScript="false" Display="Dynamic" Text="Select at least one team." ForeColor="Red" OnServerValidate="cvcblTeamName_OnServerValidate" />
                    </InsertItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="Attribute">
                    <ItemTemplate><%# Eval("AttributeType") %></ItemTemplate>
                    <EditItemTemplate><%# Eval("AttributeType") %></EditItemTemplate>
                    <InsertItemTemplate>
                        <samctrl:CodeListDropDown ExtraCondition="order by SortOrder" ID="cldd_Attributes" runat="server" CategoryValue="TeamAttributeType" DataTextField="LookupName" DataValueField="LookupCode" HeaderText="" />
                    </InsertItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="Title">
                    <ItemTemplate><%# Eval("AttributeTitle") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="tb_Title" runat="server" Text='<%# Bind("AttributeTitle") %>' /></EditItemTemplate>
                    <InsertItemTemplate><asp:TextBox ID="tb_Title" runat="server" /></InsertItemTemplate>
                </asp:TemplateField>
                <asp:CheckBoxField DataField="Active" HeaderText="Active" InsertVisible="false" />
                <asp:TemplateField ShowHeader="false" InsertVisible="false">
                    <EditItemTemplate>
                        <asp:Button ID="bt_Update" runat="server" Text="Update" CommandName="Update" />
                        <asp:Button ID="bt_UpdateCancel" runat="server" Text="Cancel" CommandName="Update_Cancel" OnCommand="bt_dvCommand" CausesValidation="false" />
                    </EditItemTemplate>
                </asp:TemplateField>
            </Fields>
        </asp:DetailsView>
        <asp:Panel ID="pn_Insert" runat="server" Visible="false">
            <asp:Button ID="bt_Insert" runat="server" Text="Insert" CommandName="Insert" OnCommand="bt_dvCommand" />
            <asp:Button ID="bt_CancelInsert" runat="server" Text="Cancel" CommandName="Insert_Cancel" OnCommand="bt_dvCommand" CausesValidation="false" />
        </asp:Panel>
    </asp:Panel>
    <asp:Panel ID="pn_ErrorMessage" runat="server">
        <asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" />
    </asp:Panel>
</form>
</body>
</html>
