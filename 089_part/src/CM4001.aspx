<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CM4001.aspx.cs" Inherits="CM4001" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>CM4001</title></head>
<body>
<form id="form1" runat="server">
    <asp:Panel ID="pn_MenuTitle" runat="server">
        <asp:Label ID="lbl_MenuTitle" runat="server" />
        <asp:LinkButton ID="lbt_BackTotheList" runat="server" Text="Back to the list" Visible="false" OnCommand="lbt_BackTotheList_OnCommand" />
    </asp:Panel>
    <asp:Panel ID="pn_RoutingSetup" runat="server">
        <asp:MultiView ID="mv_RoutingSetup" runat="server" ActiveViewIndex="0">
            <asp:View ID="mvv_RoutingSearch" runat="server">
                <asp:Label ID="lbl_Status" runat="server" Text="Active" />
                <asp:CheckBox ID="cb_Status" runat="server" Checked="true" AutoPostBack="true" />
                <asp:ImageButton ID="ibt_AddNewRouting" runat="server" AlternateText="+" OnClick="ibtAddNewRouting_OnClick" />
                <asp:LinkButton ID="lbl_ibtAddNewRouting" runat="server" Text="Add New Routing" OnClick="ibtAddNewRouting_OnClick" />
                <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_gvRouting" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                    SelectCommand="smart.cm4001_Routing_List" SelectCommandType="StoredProcedure">
                    <SelectParameters>
                        <asp:ControlParameter Name="Status" ControlID="cb_Status" PropertyName="Checked" Type="Boolean" />
                    </SelectParameters>
                </telririx:PhoenixSqlDataSource>
                <asp:GridView ID="gv_Routing" runat="server" DataSourceID="sql_gvRouting" DataKeyNames="RoutingNo" AutoGenerateColumns="false" AllowSorting="true"
                    OnSelectedIndexChanged="gvRouting_OnSelectedIndexChanged" OnSorted="gvRouting_OnSorted">
                    <Columns>
                        <asp:CommandField ShowSelectButton="true" />
                        <asp:BoundField DataField="RoutingNo" HeaderText="No" SortExpression="RoutingNo" />
                        <asp:BoundField DataField="RoutingName" HeaderText="Routing" SortExpression="RoutingName" />
                        <asp:BoundField DataField="Description" HeaderText="Description" />
                        <asp:BoundField DataField="LineCount" HeaderText="Lines" SortExpression="LineCount" />
                    </Columns>
                    <EmptyDataTemplate>No routing.</EmptyDataTemplate>
                </asp:GridView>
            </asp:View>
            <asp:View ID="mvv_SelectedRouting" runat="server">
                <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_dvRoutingDetail" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                    SelectCommand="smart.cm4001_Routing_Detail" SelectCommandType="StoredProcedure"
                    InsertCommand="smart.cm4001_Routing_Insert" InsertCommandType="StoredProcedure" OnInserted="sqldvRouting_OnInserted"
                    UpdateCommand="smart.cm4001_Routing_Update" UpdateCommandType="StoredProcedure">
                    <SelectParameters>
                        <asp:ControlParameter Name="RoutingNo" ControlID="gv_Routing" PropertyName="SelectedValue" Type="Int32" />
                    </SelectParameters>
                    <InsertParameters>
                        <asp:SessionParameter Name="AdminNo" SessionField="SAMUserNo" Type="Int32" />
                    </InsertParameters>
                    <UpdateParameters>
                        <asp:SessionParameter Name="AdminNo" SessionField="SAMUserNo" Type="Int32" />
                    </UpdateParameters>
                </telririx:PhoenixSqlDataSource>
                <asp:FormView ID="fv_RoutingDetail" runat="server" DataSourceID="sql_dvRoutingDetail">
                    <ItemTemplate>
                        <asp:Button ID="bt_Edit" runat="server" Text="Edit Routing" OnClick="bt_Click" />
                        <asp:Button ID="bt_Cancel1" runat="server" Text="Close" OnClick="bt_Cancel1OnClick" />
                    </ItemTemplate>
                </asp:FormView>
                <asp:DetailsView ID="dv_RoutingDetail" runat="server" DataSourceID="sql_dvRoutingDetail" DataKeyNames="RoutingNo" AutoGenerateRows="false"
                    OnItemUpdated="dvRoutingDetail_OnItemUpdated">
                    <Fields>
                        <asp:BoundField DataField="RoutingNo" HeaderText="No" ReadOnly="true" InsertVisible="false" />
                        <asp:BoundField DataField="RoutingName" HeaderText="Routing" />
                        <asp:BoundField DataField="Description" HeaderText="Description" />
                        <asp:CheckBoxField DataField="Active" HeaderText="Active" />
                        <asp:CommandField ShowEditButton="false" ShowInsertButton="true" ButtonType="Button" />
                        <asp:TemplateField ShowHeader="false" InsertVisible="false">
                            <EditItemTemplate>
                                <asp:Button ID="bt_Update" runat="server" Text="Update" CommandName="Update" />
                                <asp:Button ID="bt_Cancel" runat="server" Text="Cancel" CommandName="Cancel" />
                            </EditItemTemplate>
                        </asp:TemplateField>
                    </Fields>
                </asp:DetailsView>
                <asp:Panel ID="pn_RuleLineList" runat="server">
                    <asp:Label ID="lbl_RuleLineList" runat="server" Text="Rule Lines" />
                    <asp:Panel ID="pn_AddNewLine" runat="server">
                        <asp:ImageButton ID="ibt_AddNewLine" runat="server" AlternateText="+" OnClick="lbt_AddNewLine_OnClick" />
                        <asp:LinkButton ID="lbt_AddNewLine" runat="server" Text="Add New Line" OnClick="lbt_AddNewLine_OnClick" />
                    </asp:Panel>
                    <asp:HiddenField ID="hf_RuleLine_Transaction" runat="server" />
                    <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_gvRuleLineList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                        SelectCommand="smart.cm4001_RuleLine_List" SelectCommandType="StoredProcedure"
                        InsertCommand="smart.cm4001_RuleLine_Save" InsertCommandType="StoredProcedure">
                        <SelectParameters>
                            <asp:ControlParameter Name="RoutingNo" ControlID="gv_Routing" PropertyName="SelectedValue" Type="Int32" />
                        </SelectParameters>
                        <InsertParameters>
                            <asp:Parameter Name="Transaction" Type="String" />
                            <asp:ControlParameter Name="RoutingNo" ControlID="gv_Routing" PropertyName="SelectedValue" Type="Int32" />
                            <asp:ControlParameter Name="LineNo" ControlID="gv_RuleLineList" PropertyName="SelectedValue" Type="Int32" />
                            <asp:Parameter Name="PreviousAuditStageNo" Type="Int32" />
                            <asp:Parameter Name="CurrentAuditStageNo" Type="Int32" />
                            <asp:Parameter Name="NextAuditStageNo" Type="Int32" />
                            <asp:Parameter Name="RuleNo" Type="Int32" />
                        </InsertParameters>
                    </telririx:PhoenixSqlDataSource>
                    <asp:GridView ID="gv_RuleLineList" runat="server" DataSourceID="sql_gvRuleLineList" DataKeyNames="LineNo" AutoGenerateColumns="false"
                        OnRowCommand="gvRuleLineList_OnRowCommand">
                        <Columns>
                            <asp:ButtonField CommandName="RuleEdit" Text="Edit" />
                            <asp:BoundField DataField="PreviousAuditStage" HeaderText="Previous Stage" />
                            <asp:BoundField DataField="CurrentAuditStage" HeaderText="Current Stage" />
                            <asp:BoundField DataField="NextAuditStage" HeaderText="Next Stage" />
                            <asp:BoundField DataField="RuleName" HeaderText="Rule" />
                        </Columns>
                        <EmptyDataTemplate>No lines.</EmptyDataTemplate>
                    </asp:GridView>
                </asp:Panel>
            </asp:View>
        </asp:MultiView>
    </asp:Panel>
    <asp:Panel ID="pn_RuleLine" runat="server" Visible="false">
        <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_mpe_RuleLine" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="smart.cm4001_RuleLine_Detail" SelectCommandType="StoredProcedure">
            <SelectParameters>
                <asp:ControlParameter Name="LineNo" ControlID="gv_RuleLineList" PropertyName="SelectedValue" Type="Int32" />
            </SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <asp:Label ID="lbl_RoutingRule" runat="server" Text="Rule Line" />
        <table>
            <tr><td><asp:Label ID="lbl_PreviousStage" runat="server" Text="Previous Stage" /></td>
                <td><samctrl:CodeListDropDown ExtraCondition="order by SortOrder" ID="cldd_PreviousAuditStage" runat="server" CategoryValue="AuditStage" DataTextField="LookupName" DataValueField="LookupCode" HeaderText="" /></td></tr>
            <tr><td><asp:Label ID="lbl_CurrentStage" runat="server" Text="Current Stage" /></td>
                <td><samctrl:CodeListDropDown ExtraCondition="order by SortOrder" ID="cldd_CurrentAuditStage" runat="server" CategoryValue="AuditStage" DataTextField="LookupName" DataValueField="LookupCode" HeaderText="" /></td></tr>
            <tr><td><asp:Label ID="lbl_NextStage" runat="server" Text="Next Stage" /></td>
                <td><samctrl:CodeListDropDown ExtraCondition="order by SortOrder" ID="cldd_NextAuditStage" runat="server" CategoryValue="AuditStage" DataTextField="LookupName" DataValueField="LookupCode" HeaderText="" /></td></tr>
            <tr><td><asp:Label ID="lbl_Rule" runat="server" Text="Rule" /></td>
                <td><telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_dd_Rule" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                        SelectCommand="smart.cm4001_Rule_List" SelectCommandType="StoredProcedure" />
                    <asp:DropDownList ID="dd_Rule" runat="server" DataSourceID="sql_dd_Rule" DataTextField="RuleName" DataValueField="RuleNo" /></td></tr>
        </table>
        <asp:Button ID="bt_SaveRuleLine" runat="server" Text="Save" CommandName="SaveRuleLine" OnCommand="bt_SaveRuleLine_OnClick" />
        <asp:Button ID="bt_CloseRuleLine" runat="server" Text="Close" CommandName="Close" OnCommand="bt_SaveRuleLine_OnClick" />
    </asp:Panel>
    <asp:Panel ID="pn_ErrorMessage" runat="server">
        <asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" />
    </asp:Panel>
</form>
</body>
</html>
