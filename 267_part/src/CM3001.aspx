<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CM3001.aspx.cs" Inherits="CM3001" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>CM3001</title></head>
<body>
<form id="form1" runat="server">
    <table><tr>
        <td><asp:Label ID="lbl_MenuTitle" runat="server" /></td>
        <td id="td_AddNewUnit" runat="server"><asp:LinkButton ID="lbt_AddNewUnit" runat="server" Text="Add New Unit" CommandName="AddNewUnit" OnCommand="bt_OnCommand" /></td>
        <td><asp:LinkButton ID="lbt_BackToTheList" runat="server" Text="Back to the list" Visible="false" OnClick="gv_UnitList_Reset" /></td>
    </tr></table>
    <asp:MultiView ID="mv_Unit" runat="server" ActiveViewIndex="0" OnActiveViewChanged="mv_Unit_OnActiveViewIndexChanged">
        <asp:View ID="mvv_UnitList" runat="server">
            Unit Type: <samctrl:CodeListDropDown ExtraCondition="order by SortOrder" ID="cldd_UnitType" runat="server" CategoryValue="UnitType" DataTextField="LookupName" DataValueField="LookupCode" HeaderText=""
                AutoPostBack="true" OnSelectedIndexChanged="gv_UnitList_Reset" />
            <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_gvUnitList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                SelectCommand="smart.cm3001_Unit_List" SelectCommandType="StoredProcedure">
                <SelectParameters>
                    <asp:ControlParameter Name="UnitTypeNo" ControlID="cldd_UnitType" PropertyName="SelectedValue" Type="Int32" />
                </SelectParameters>
            </telririx:PhoenixSqlDataSource>
            <asp:GridView ID="gv_UnitList" runat="server" DataSourceID="sql_gvUnitList" DataKeyNames="UnitNo" AutoGenerateColumns="false" AllowSorting="true"
                OnSelectedIndexChanged="gvUnitList_OnSelectedIndexChanged">
                <Columns>
                    <asp:CommandField ShowSelectButton="true" />
                    <asp:BoundField DataField="UnitNo" HeaderText="No" SortExpression="UnitNo" />
                    <asp:BoundField DataField="UnitName" HeaderText="Unit" SortExpression="UnitName" />
                    <asp:BoundField DataField="UnitType" HeaderText="Type" SortExpression="UnitType" />
                    <asp:BoundField DataField="StatusText" HeaderText="Status" SortExpression="StatusText" />
                </Columns>
                <EmptyDataTemplate>No unit found.</EmptyDataTemplate>
            </asp:GridView>
        </asp:View>
        <asp:View ID="mvv_SelectedUnit" runat="server">
            <asp:Panel ID="pn_SelectedUnit" runat="server">
            <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_mnMenuTab" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                SelectCommand="smart.sam3_MenuTab_List" SelectCommandType="StoredProcedure">
                <SelectParameters>
                    <asp:Parameter Name="Screen" DefaultValue="CM3001" Type="String" />
                    <asp:Parameter Name="Condition1" Type="Int32" />
                </SelectParameters>
            </telririx:PhoenixSqlDataSource>
            <asp:Menu ID="mn_MenuTab" runat="server" Orientation="Horizontal" OnMenuItemClick="mn_MenuTab_OnMenuItemClick" />
            <asp:MultiView ID="mv_SelectedUnit" runat="server" OnActiveViewChanged="mv_SelectedUnit_OnActiveViewChanged">
                <asp:View ID="mvv_Detail" runat="server">
                </asp:View>
                <asp:View ID="mvv_Member" runat="server">
                    <asp:Button ID="bt_AddNewMember" runat="server" Text="Add" CommandName="AddNewMember" OnCommand="bt_OnCommand" />
                    <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_gvMember" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                        SelectCommand="smart.cm_Assign_List" SelectCommandType="StoredProcedure">
                        <SelectParameters>
                            <asp:Parameter Name="OwnerType" DefaultValue="Unit" Type="String" />
                            <asp:ControlParameter Name="OwnerNo" ControlID="gv_UnitList" PropertyName="SelectedValue" Type="Int32" />
                            <asp:Parameter Name="ItemType" DefaultValue="User" Type="String" />
                            <asp:Parameter Name="Active" DefaultValue="true" Type="Boolean" />
                        </SelectParameters>
                    </telririx:PhoenixSqlDataSource>
                    <asp:GridView ID="gv_Member" runat="server" DataSourceID="sql_gvMember" DataKeyNames="AssignNo" AutoGenerateColumns="false" OnSelectedIndexChanged="gvMember_OnSelectedIndexChanged">
                        <Columns>
                            <asp:CommandField ShowSelectButton="true" />
                            <asp:BoundField DataField="ItemName" HeaderText="Analyst" />
                            <asp:BoundField DataField="DateEntered" HeaderText="Added" DataFormatString="{0:MM/dd/yyyy}" />
                        </Columns>
                        <EmptyDataTemplate>No members.</EmptyDataTemplate>
                    </asp:GridView>
                    <asp:Panel ID="pn_SelectedMember" runat="server" Visible="false">
                        <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_dvMember" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                            SelectCommand="smart.cm_Assign_Detail" SelectCommandType="StoredProcedure"
                            InsertCommand="smart.cm_Assign_Insert" InsertCommandType="StoredProcedure" OnInserting="sqldvMember_OnInserting"
                            DeleteCommand="smart.cm_Assign_Delete" DeleteCommandType="StoredProcedure">
                            <SelectParameters>
                                <asp:ControlParameter Name="AssignNo" ControlID="gv_Member" PropertyName="SelectedValue" Type="Int32" />
                            </SelectParameters>
                            <InsertParameters>
                                <asp:Parameter Name="OwnerType" DefaultValue="Unit" Type="String" />
                                <asp:ControlParameter Name="OwnerNo" ControlID="gv_UnitList" PropertyName="SelectedValue" Type="Int32" />
                                <asp:Parameter Name="ItemType" DefaultValue="User" Type="String" />
                                <asp:Parameter Name="UserNo" Type="Int32" />
                                <asp:SessionParameter Name="AdminNo" SessionField="SAMUserNo" Type="Int32" />
                            </InsertParameters>
                            <DeleteParameters>
                                <asp:SessionParameter Name="AdminNo" SessionField="SAMUserNo" Type="Int32" />
                            </DeleteParameters>
                        </telririx:PhoenixSqlDataSource>
                        <asp:DetailsView ID="dv_Member" runat="server" DataSourceID="sql_dvMember" DataKeyNames="AssignNo" AutoGenerateRows="false"
                            OnDataBound="dvMember_OnDataBound" OnItemInserted="dvMember_OnUpdated" OnItemDeleted="dvMember_OnUpdated">
                            <Fields>
                                <asp:TemplateField>
                                    <HeaderTemplate><asp:Label ID="lbl_dvHeader" runat="server" Text="Member" /></HeaderTemplate>
                                    <ItemTemplate><%# Eval("ItemName") %></ItemTemplate>
                                    <InsertItemTemplate></InsertItemTemplate>
                                </asp:TemplateField>
                                <asp:TemplateField HeaderText="Analyst">
                                    <InsertItemTemplate>
                                        <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_ddAnalyst" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                                            SelectCommand="smart.cm_Assign_Candidates" SelectCommandType="StoredProcedure">
                                            <SelectParameters>
                                                <asp:Parameter Name="ItemType" DefaultValue="User" Type="String" />
                                                <asp:Parameter Name="Search" DefaultValue="" Type="String" ConvertEmptyStringToNull="false" />
                                            </SelectParameters>
                                        </telririx:PhoenixSqlDataSource>
                                        <asp:DropDownList ID="dd_AnalystList" runat="server" DataSourceID="sql_ddAnalyst" DataTextField="ItemName" DataValueField="ItemNo" />
                                    </InsertItemTemplate>
                                </asp:TemplateField>
                                <asp:BoundField DataField="DateEntered" HeaderText="Added" ReadOnly="true" InsertVisible="false" DataFormatString="{0:MM/dd/yyyy}" />
                                <asp:TemplateField ShowHeader="false">
                                    <ItemTemplate>
                                        <asp:Button ID="bt_Delete" runat="server" Text="Remove" CommandName="Delete" />
                                        <asp:Button ID="bt_Close" runat="server" Text="Close" CommandName="Close_Member" OnCommand="bt_OnCommand" />
                                    </ItemTemplate>
                                    <InsertItemTemplate>
                                        <asp:Button ID="bt_Insert" runat="server" Text="Add" CommandName="Insert" />
                                        <asp:Button ID="bt_Close" runat="server" Text="Cancel" CommandName="Close_Member" OnCommand="bt_OnCommand" />
                                    </InsertItemTemplate>
                                </asp:TemplateField>
                            </Fields>
                        </asp:DetailsView>
                    </asp:Panel>
                </asp:View>
                <asp:View ID="mvv_ErrorCode" runat="server">
                        <asp:Button ID="bt_AddNewErrorCode" runat="server" Text="Add" CommandName="AddNewErrorCode" OnCommand="bt_OnCommand" />
                        <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_gv_ErrorCode" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                            SelectCommand="smart.cm_Assign_List" SelectCommandType="StoredProcedure">
                            <SelectParameters>
                                <asp:Parameter Name="OwnerType" DefaultValue="Unit" Type="String" />
                                <asp:ControlParameter Name="OwnerNo" ControlID="gv_UnitList" PropertyName="SelectedValue" Type="Int32" />
                                <asp:Parameter Name="ItemType" DefaultValue="ErrorCode" Type="String" />
                                <asp:Parameter Name="Active" DefaultValue="true" Type="Boolean" />
                            </SelectParameters>
                        </telririx:PhoenixSqlDataSource>
                        <asp:GridView ID="gv_ErrorCode" runat="server" DataSourceID="sql_gv_ErrorCode" DataKeyNames="AssignNo" AutoGenerateColumns="false" OnSelectedIndexChanged="gvErrorCode_OnSelectedIndexChanged">
                            <Columns>
                                <asp:CommandField ShowSelectButton="true" />
                                <asp:BoundField DataField="ItemName" HeaderText="Error Code" />
                                <asp:BoundField DataField="DateEntered" HeaderText="Added" DataFormatString="{0:MM/dd/yyyy}" />
                            </Columns>
                            <EmptyDataTemplate>None.</EmptyDataTemplate>
                        </asp:GridView>
                        <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_dv_Assignment" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                            SelectCommand="smart.cm_Assign_Detail" SelectCommandType="StoredProcedure"
                            InsertCommand="smart.cm_Assign_Insert" InsertCommandType="StoredProcedure" OnInserting="sqldvAssignment_OnInserting"
                            DeleteCommand="smart.cm_Assign_Delete" DeleteCommandType="StoredProcedure">
                            <SelectParameters>
                                <asp:ControlParameter Name="AssignNo" ControlID="gv_ErrorCode" PropertyName="SelectedValue" Type="Int32" />
                            </SelectParameters>
                            <InsertParameters>
                                <asp:Parameter Name="OwnerType" DefaultValue="Unit" Type="String" />
                                <asp:ControlParameter Name="OwnerNo" ControlID="gv_UnitList" PropertyName="SelectedValue" Type="Int32" />
                                <asp:Parameter Name="ItemType" DefaultValue="ErrorCode" Type="String" />
                                <asp:Parameter Name="ConnectionNo" Type="Int32" />
                                <asp:SessionParameter Name="AdminNo" SessionField="SAMUserNo" Type="Int32" />
                            </InsertParameters>
                            <DeleteParameters>
                                <asp:SessionParameter Name="AdminNo" SessionField="SAMUserNo" Type="Int32" />
                            </DeleteParameters>
                        </telririx:PhoenixSqlDataSource>
                        <asp:DetailsView ID="dv_Assignment" runat="server" DataSourceID="sql_dv_Assignment" DataKeyNames="AssignNo" AutoGenerateRows="false"
                            OnDataBound="dvAssignment_OnDataBound" OnItemInserted="gvErrorCode_Reset" OnItemDeleted="gvErrorCode_Reset">
                            <Fields>
                                <asp:TemplateField>
                                    <HeaderTemplate><asp:Label ID="lbl_dvHeader" runat="server" Text="Error Code" /></HeaderTemplate>
                                    <ItemTemplate><%# Eval("ItemName") %></ItemTemplate>
                                    <InsertItemTemplate>
                                        <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_lb_SearchedErrorCode" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                                            SelectCommand="smart.cm_Assign_Candidates" SelectCommandType="StoredProcedure">
                                            <SelectParameters>
                                                <asp:Parameter Name="ItemType" DefaultValue="ErrorCode" Type="String" />
                                                <asp:Parameter Name="Search" DefaultValue="" Type="String" ConvertEmptyStringToNull="false" />
                                            </SelectParameters>
                                        </telririx:PhoenixSqlDataSource>
                                        <asp:ListBox ID="lb_SearchedErrorCode" runat="server" DataSourceID="sql_lb_SearchedErrorCode" DataTextField="ItemName" DataValueField="ItemNo" Rows="6" />
                                    </InsertItemTemplate>
                                </asp:TemplateField>
                                <asp:BoundField DataField="DateEntered" HeaderText="Added" ReadOnly="true" InsertVisible="false" DataFormatString="{0:MM/dd/yyyy}" />
                                <asp:TemplateField ShowHeader="false">
                                    <ItemTemplate>
                                        <asp:Button ID="bt_Delete" runat="server" Text="Remove" CommandName="Delete" />
                                        <asp:Button ID="bt_Close" runat="server" Text="Close" CommandName="Close_ErrorCode" OnCommand="bt_OnCommand" />
                                    </ItemTemplate>
                                    <InsertItemTemplate>
                                        <asp:Button ID="bt_Insert" runat="server" Text="Add" CommandName="Insert" />
                                        <asp:Button ID="bt_Close" runat="server" Text="Cancel" CommandName="Close_ErrorCode" OnCommand="bt_OnCommand" />
                                    </InsertItemTemplate>
                                </asp:TemplateField>
                            </Fields>
                        </asp:DetailsView>
                </asp:View>
            </asp:MultiView>
            </asp:Panel>
        </asp:View>
    </asp:MultiView>
    <%-- The unit's detail view stays outside the views so that it is built on every request: Mono's
         DetailsView binds itself twice when one first built in the request is bound from code. --%>
                    <asp:Panel ID="pn_Unit_Detail" runat="server">
                        <asp:Button ID="bt_ChangeDetail" runat="server" Text="Change Detail" CommandName="ChangeDetail" OnCommand="bt_OnCommand" />
                        <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_dvUnitDetail" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                            SelectCommand="smart.cm3001_Unit_Detail" SelectCommandType="StoredProcedure"
                            UpdateCommand="smart.cm3001_Unit_Update" UpdateCommandType="StoredProcedure"
                            InsertCommand="smart.cm3001_Unit_Insert" InsertCommandType="StoredProcedure">
                            <SelectParameters>
                                <asp:ControlParameter Name="UnitNo" ControlID="gv_UnitList" PropertyName="SelectedValue" Type="Int32" />
                            </SelectParameters>
                            <UpdateParameters>
                                <asp:SessionParameter Name="AdminNo" SessionField="SAMUserNo" Type="Int32" />
                            </UpdateParameters>
                            <InsertParameters>
                                <asp:SessionParameter Name="AdminNo" SessionField="SAMUserNo" Type="Int32" />
                            </InsertParameters>
                        </telririx:PhoenixSqlDataSource>
                        <asp:DetailsView ID="dv_UnitDetail" runat="server" DataSourceID="sql_dvUnitDetail" DataKeyNames="UnitNo" AutoGenerateRows="false" OnItemInserted="gv_UnitList_Reset">
                            <Fields>
                                <asp:BoundField DataField="UnitNo" HeaderText="No" ReadOnly="true" InsertVisible="false" />
                                <asp:BoundField DataField="UnitName" HeaderText="Unit" />
                                <asp:BoundField DataField="Description" HeaderText="Description" />
                                <asp:TemplateField HeaderText="Unit Type">
                                    <ItemTemplate><%# Eval("UnitType") %></ItemTemplate>
                                    <EditItemTemplate><samctrl:CodeListRadioButtonList ID="clrbl_UnitType" runat="server" CategoryValue="UnitType" DataTextField="LookupName" DataValueField="LookupCode" RepeatDirection="Horizontal" SelectedValue='<%# Bind("UnitTypeNo") %>' /></EditItemTemplate>
                                    <InsertItemTemplate><samctrl:CodeListRadioButtonList ID="clrbl_UnitType" runat="server" CategoryValue="UnitType" DataTextField="LookupName" DataValueField="LookupCode" RepeatDirection="Horizontal" SelectedValue='<%# Bind("UnitTypeNo") %>' /></InsertItemTemplate>
                                </asp:TemplateField>
                                <asp:CheckBoxField DataField="Active" HeaderText="Active" />
                                <asp:TemplateField ShowHeader="false">
                                    <EditItemTemplate>
                                        <asp:Button ID="bt_UpdateDetail" runat="server" Text="Update" CommandName="UpdateDetail" OnCommand="bt_dvOnCommand" />
                                        <asp:Button ID="bt_CancelUpdate" runat="server" Text="Cancel" CommandName="CancelUpdate" OnCommand="bt_dvOnCommand" />
                                    </EditItemTemplate>
                                    <InsertItemTemplate>
                                        <asp:Button ID="bt_Insert" runat="server" Text="Insert" CommandName="Insert" />
                                    </InsertItemTemplate>
                                </asp:TemplateField>
                            </Fields>
                        </asp:DetailsView>
                    </asp:Panel>
                    <asp:Panel ID="pn_Auditors" runat="server">
                        <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_gvAuditors" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                            SelectCommand="smart.cm_Assign_List" SelectCommandType="StoredProcedure">
                            <SelectParameters>
                                <asp:Parameter Name="OwnerType" DefaultValue="Unit" Type="String" />
                                <asp:ControlParameter Name="OwnerNo" ControlID="gv_UnitList" PropertyName="SelectedValue" Type="Int32" />
                                <asp:Parameter Name="ItemType" DefaultValue="User" Type="String" />
                                <asp:Parameter Name="Active" DefaultValue="true" Type="Boolean" />
                            </SelectParameters>
                        </telririx:PhoenixSqlDataSource>
                        <asp:GridView ID="gv_Auditors" runat="server" DataSourceID="sql_gvAuditors" AutoGenerateColumns="false">
                            <Columns><asp:BoundField DataField="ItemName" HeaderText="Analyst" /><asp:BoundField DataField="DateEntered" HeaderText="Since" DataFormatString="{0:MM/dd/yyyy}" /></Columns>
                            <EmptyDataTemplate>No analysts.</EmptyDataTemplate>
                        </asp:GridView>
                    </asp:Panel>
</form>
</body>
</html>
