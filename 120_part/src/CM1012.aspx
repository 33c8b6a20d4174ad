<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CM1012.aspx.cs" Inherits="CM1012" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>CM1012</title></head>
<body>
<form id="form1" runat="server">
    <asp:HiddenField ID="hf_UpdateTransaction" runat="server" />
    <table><tr>
        <td><asp:Label ID="lbl_MenuTitle" runat="server" /></td>
        <td id="td_AddNewMailBox" runat="server"><asp:LinkButton ID="lbt_AddNewMailBox" runat="server" Text="Add New Mailbox" CommandName="AddNewMailBox" OnCommand="bt_OnCommand" /></td>
        <td><asp:LinkButton ID="lbt_BackToTheList" runat="server" Text="Back to the list" Visible="false" OnClick="gv_MailBoxList_Reset" /></td>
    </tr></table>
    <asp:MultiView ID="mv_MailBox" runat="server" ActiveViewIndex="0" OnActiveViewChanged="mv_MailBox_OnActiveViewIndexChanged">
        <asp:View ID="mvv_MailBoxList" runat="server">
            Sample Type: <samctrl:CodeListDropDown ExtraCondition="order by 1" ID="cldd_SampleType" runat="server" CategoryValue="SampleType" DataTextField="LookupName" DataValueField="LookupCode" HeaderText=""
                ShowAllSelectionEnabled="true" ShowAllText="-- All --" AutoPostBack="true" OnSelectedIndexChanged="gv_MailBoxList_Reset" />
            Platform: <samctrl:CodeListDropDown ExtraCondition="order by 1" ID="cldd_Platform" runat="server" CategoryValue="Platform" DataTextField="LookupName" DataValueField="LookupCode" HeaderText=""
                ShowAllSelectionEnabled="true" ShowAllText="-- All --" AutoPostBack="true" OnSelectedIndexChanged="gv_MailBoxList_Reset" />
            Team Type: <samctrl:CodeListDropDown ExtraCondition="order by 1" ID="cldd_TeamType" runat="server" CategoryValue="TeamType" DataTextField="LookupName" DataValueField="LookupCode" HeaderText=""
                ShowAllSelectionEnabled="true" ShowAllText="-- All --" AutoPostBack="true" OnSelectedIndexChanged="gv_MailBoxList_Reset" />
            <asp:CheckBox ID="cb_Status" runat="server" Text="Active" Checked="true" AutoPostBack="true" OnCheckedChanged="gv_MailBoxList_Reset" />
            <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_gvMailBoxList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                SelectCommand="smart.cm1012_MailBox_List" SelectCommandType="StoredProcedure">
                <SelectParameters>
                    <asp:ControlParameter Name="SampleTypeNo" ControlID="cldd_SampleType" PropertyName="SelectedValue" Type="Int32" />
                    <asp:ControlParameter Name="PlatformNo" ControlID="cldd_Platform" PropertyName="SelectedValue" Type="Int32" />
                    <asp:ControlParameter Name="TeamTypeNo" ControlID="cldd_TeamType" PropertyName="SelectedValue" Type="Int32" />
                    <asp:ControlParameter Name="Status" ControlID="cb_Status" PropertyName="Checked" Type="Boolean" />
                </SelectParameters>
            </telririx:PhoenixSqlDataSource>
            <asp:GridView ID="gv_MailBoxList" runat="server" DataSourceID="sql_gvMailBoxList" DataKeyNames="OMDTeamNo,TeamTypeNo" AutoGenerateColumns="false" AllowSorting="true"
                OnSelectedIndexChanged="gv_MailBoxList_OnSelectedIndexChanged">
                <Columns>
                    <asp:CommandField ShowSelectButton="true" />
                    <asp:BoundField DataField="OMDTeamNo" HeaderText="No" SortExpression="OMDTeamNo" />
                    <asp:BoundField DataField="TeamName" HeaderText="Mailbox" SortExpression="TeamName" />
                    <asp:BoundField DataField="Email" HeaderText="E-mail" SortExpression="Email" />
                    <asp:BoundField DataField="SampleType" HeaderText="Sample Type" SortExpression="SampleType" />
                    <asp:BoundField DataField="Platform" HeaderText="Platform" SortExpression="Platform" />
                    <asp:BoundField DataField="TeamType" HeaderText="Team Type" SortExpression="TeamType" />
                </Columns>
                <EmptyDataTemplate>No mailbox found.</EmptyDataTemplate>
            </asp:GridView>
        </asp:View>
        <asp:View ID="mvv_SelectedMailBox" runat="server">
            <asp:Panel ID="pn_SelectedMailBox" runat="server">
                <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_mnMenuTab" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                    SelectCommand="smart.sam3_MenuTab_List" SelectCommandType="StoredProcedure">
                    <SelectParameters>
                        <asp:Parameter Name="Screen" DefaultValue="CM1012" Type="String" />
                        <asp:Parameter Name="Condition1" Type="Int32" />
                    </SelectParameters>
                </telririx:PhoenixSqlDataSource>
                <asp:Menu ID="mn_MenuTab" runat="server" Orientation="Horizontal" OnMenuItemClick="mn_MenuTab_OnMenuItemClick" />
                <asp:MultiView ID="mv_SelectedMailBox" runat="server" OnActiveViewChanged="mv_SelectedMailBox_OnActiveViewChanged">
                    <asp:View ID="mvv_Detail" runat="server">
                    </asp:View>
                    <asp:View ID="mvv_Member" runat="server">

                        <asp:Button ID="bt_AddNewMember" runat="server" Text="Add" CommandName="AddNewMember" OnCommand="bt_OnCommand" />
                        <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_gv_Member" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                            SelectCommand="smart.cm_Assign_List" SelectCommandType="StoredProcedure">
                            <SelectParameters>
                                <asp:Parameter Name="OwnerType" DefaultValue="MailBox" Type="String" />
                                <asp:ControlParameter Name="OwnerNo" ControlID="gv_MailBoxList" PropertyName="SelectedValue" Type="Int32" />
                                <asp:Parameter Name="ItemType" DefaultValue="User" Type="String" />
                                <asp:Parameter Name="Active" DefaultValue="true" Type="Boolean" />
                            </SelectParameters>
                        </telririx:PhoenixSqlDataSource>
                        <asp:GridView ID="gv_Member" runat="server" DataSourceID="sql_gv_Member" DataKeyNames="AssignNo" AutoGenerateColumns="false">
                            <Columns>
                                <asp:CommandField ShowSelectButton="true" />
                                <asp:BoundField DataField="ItemName" HeaderText="Processor" />
                                <asp:BoundField DataField="DateEntered" HeaderText="Added" DataFormatString="{0:MM/dd/yyyy}" />
                            </Columns>
                            <EmptyDataTemplate>None.</EmptyDataTemplate>
                        </asp:GridView>
                        <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_dv_Member" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                            SelectCommand="smart.cm_Assign_Detail" SelectCommandType="StoredProcedure"
                            InsertCommand="smart.cm_Assign_Insert" InsertCommandType="StoredProcedure" OnInserting="sql_dv_Member_OnInserting"
                            DeleteCommand="smart.cm_Assign_Delete" DeleteCommandType="StoredProcedure">
                            <SelectParameters>
                                <asp:ControlParameter Name="AssignNo" ControlID="gv_Member" PropertyName="SelectedValue" Type="Int32" />
                            </SelectParameters>
                            <InsertParameters>
                                <asp:Parameter Name="OwnerType" DefaultValue="MailBox" Type="String" />
                                <asp:ControlParameter Name="OwnerNo" ControlID="gv_MailBoxList" PropertyName="SelectedValue" Type="Int32" />
                                <asp:Parameter Name="ItemType" DefaultValue="User" Type="String" />
                                <asp:Parameter Name="ProcessorNo" Type="Int32" />
                                <asp:SessionParameter Name="AdminNo" SessionField="SAMUserNo" Type="Int32" />
                            </InsertParameters>
                            <DeleteParameters>
                                <asp:SessionParameter Name="AdminNo" SessionField="SAMUserNo" Type="Int32" />
                            </DeleteParameters>
                        </telririx:PhoenixSqlDataSource>
                        <asp:DetailsView ID="dv_Member" runat="server" DataSourceID="sql_dv_Member" DataKeyNames="AssignNo" AutoGenerateRows="false"
                            OnDataBound="dv_Member_OnDataBound" OnItemInserted="gv_Member_Reset" OnItemDeleted="gv_Member_Reset">
                            <Fields>
                                <asp:TemplateField>
                                    <HeaderTemplate><asp:Label ID="lbl_dvHeader" runat="server" Text="Processor" /></HeaderTemplate>
                                    <ItemTemplate><%# Eval("ItemName") %></ItemTemplate>
                                    <InsertItemTemplate>
                                        <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_lb_SearchedMember" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                                            SelectCommand="smart.cm_Assign_Candidates" SelectCommandType="StoredProcedure">
                                            <SelectParameters>
                                                <asp:Parameter Name="ItemType" DefaultValue="User" Type="String" />
                                                <asp:Parameter Name="Search" DefaultValue="" Type="String" ConvertEmptyStringToNull="false" />
                                            </SelectParameters>
                                        </telririx:PhoenixSqlDataSource>
                                        <asp:ListBox ID="lb_SearchedMember" runat="server" DataSourceID="sql_lb_SearchedMember" DataTextField="ItemName" DataValueField="ItemNo" Rows="6" />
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
                        <h4>History</h4>
                        <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_gv_HistoryMember" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                            SelectCommand="smart.cm_Assign_List" SelectCommandType="StoredProcedure">
                            <SelectParameters>
                                <asp:Parameter Name="OwnerType" DefaultValue="MailBox" Type="String" />
                                <asp:ControlParameter Name="OwnerNo" ControlID="gv_MailBoxList" PropertyName="SelectedValue" Type="Int32" />
                                <asp:Parameter Name="ItemType" DefaultValue="User" Type="String" />
                                <asp:Parameter Name="Active" DefaultValue="false" Type="Boolean" />
                            </SelectParameters>
                        </telririx:PhoenixSqlDataSource>
                        <asp:GridView ID="gv_HistoryMember" runat="server" DataSourceID="sql_gv_HistoryMember" AutoGenerateColumns="false">
                            <Columns>
                                <asp:BoundField DataField="ItemName" HeaderText="Processor" />
                                <asp:BoundField DataField="DateEntered" HeaderText="Added" DataFormatString="{0:MM/dd/yyyy}" />
                                <asp:BoundField DataField="DateRemoved" HeaderText="Removed" DataFormatString="{0:MM/dd/yyyy}" />
                            </Columns>
                            <EmptyDataTemplate>No history.</EmptyDataTemplate>
                        </asp:GridView>
                    </asp:View>
                    <asp:View ID="mvv_Sample" runat="server">
                        <asp:Button ID="bt_AddNewSample" runat="server" Text="Add" CommandName="AddNewSample" OnCommand="bt_OnCommand" />
                        <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_gv_Sample" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                            SelectCommand="smart.cm_Assign_List" SelectCommandType="StoredProcedure">
                            <SelectParameters>
                                <asp:Parameter Name="OwnerType" DefaultValue="MailBox" Type="String" />
                                <asp:ControlParameter Name="OwnerNo" ControlID="gv_MailBoxList" PropertyName="SelectedValue" Type="Int32" />
                                <asp:Parameter Name="ItemType" DefaultValue="Sample" Type="String" />
                                <asp:Parameter Name="Active" DefaultValue="true" Type="Boolean" />
                            </SelectParameters>
                        </telririx:PhoenixSqlDataSource>
                        <asp:GridView ID="gv_Sample" runat="server" DataSourceID="sql_gv_Sample" DataKeyNames="AssignNo" AutoGenerateColumns="false">
                            <Columns>
                                <asp:CommandField ShowSelectButton="true" />
                                <asp:BoundField DataField="ItemName" HeaderText="Sample" />
                                <asp:BoundField DataField="DateEntered" HeaderText="Added" DataFormatString="{0:MM/dd/yyyy}" />
                            </Columns>
                            <EmptyDataTemplate>None.</EmptyDataTemplate>
                        </asp:GridView>
                        <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_dv_Sample" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                            SelectCommand="smart.cm_Assign_Detail" SelectCommandType="StoredProcedure"
                            InsertCommand="smart.cm_Assign_Insert" InsertCommandType="StoredProcedure" OnInserting="sql_dv_Sample_OnInserting"
                            DeleteCommand="smart.cm_Assign_Delete" DeleteCommandType="StoredProcedure">
                            <SelectParameters>
                                <asp:ControlParameter Name="AssignNo" ControlID="gv_Sample" PropertyName="SelectedValue" Type="Int32" />
                            </SelectParameters>
                            <InsertParameters>
                                <asp:Parameter Name="OwnerType" DefaultValue="MailBox" Type="String" />
                                <asp:ControlParameter Name="OwnerNo" ControlID="gv_MailBoxList" PropertyName="SelectedValue" Type="Int32" />
                                <asp:Parameter Name="ItemType" DefaultValue="Sample" Type="String" />
                                <asp:Parameter Name="SampleNo" Type="Int32" />
                                <asp:SessionParameter Name="AdminNo" SessionField="SAMUserNo" Type="Int32" />
                            </InsertParameters>
                            <DeleteParameters>
                                <asp:SessionParameter Name="AdminNo" SessionField="SAMUserNo" Type="Int32" />
                            </DeleteParameters>
                        </telririx:PhoenixSqlDataSource>
                        <asp:DetailsView ID="dv_Sample" runat="server" DataSourceID="sql_dv_Sample" DataKeyNames="AssignNo" AutoGenerateRows="false"
                            OnDataBound="dv_Sample_OnDataBound" OnItemInserted="gv_Sample_Reset" OnItemDeleted="gv_Sample_Reset">
                            <Fields>
                                <asp:TemplateField>
                                    <HeaderTemplate><asp:Label ID="lbl_dvHeader" runat="server" Text="Sample" /></HeaderTemplate>
                                    <ItemTemplate><%# Eval("ItemName") %></ItemTemplate>
                                    <InsertItemTemplate>
                                        <asp:TextBox ID="tb_Search" runat="server" />
                                        <asp:Button ID="bt_Search" runat="server" Text="Search" CommandName="SearchSamples" OnCommand="bt_OnCommand" />
                                        <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_lb_SearchedSample" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                                            SelectCommand="smart.cm_Assign_Candidates" SelectCommandType="StoredProcedure">
                                            <SelectParameters>
                                                <asp:Parameter Name="ItemType" DefaultValue="Sample" Type="String" />
                                                <asp:ControlParameter Name="Search" ControlID="tb_Search" PropertyName="Text" Type="String" ConvertEmptyStringToNull="false" />
                                            </SelectParameters>
                                        </telririx:PhoenixSqlDataSource>
                                        <asp:ListBox ID="lb_SearchedSample" runat="server" DataSourceID="sql_lb_SearchedSample" DataTextField="ItemName" DataValueField="ItemNo" Rows="6" />
                                    </InsertItemTemplate>
                                </asp:TemplateField>
                                <asp:BoundField DataField="DateEntered" HeaderText="Added" ReadOnly="true" InsertVisible="false" DataFormatString="{0:MM/dd/yyyy}" />
                                <asp:TemplateField ShowHeader="false">
                                    <ItemTemplate>
                                        <asp:Button ID="bt_Delete" runat="server" Text="Remove" CommandName="Delete" />
                                        <asp:Button ID="bt_Close" runat="server" Text="Close" CommandName="Close_Sample" OnCommand="bt_OnCommand" />
                                    </ItemTemplate>
                                    <InsertItemTemplate>
                                        <asp:Button ID="bt_Insert" runat="server" Text="Add" CommandName="Insert" />
                                        <asp:Button ID="bt_Close" runat="server" Text="Cancel" CommandName="Close_Sample" OnCommand="bt_OnCommand" />
                                    </InsertItemTemplate>
                                </asp:TemplateField>
                            </Fields>
                        </asp:DetailsView>
                        <h4>History</h4>
                        <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_gv_HistorySample" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                            SelectCommand="smart.cm_Assign_List" SelectCommandType="StoredProcedure">
                            <SelectParameters>
                                <asp:Parameter Name="OwnerType" DefaultValue="MailBox" Type="String" />
                                <asp:ControlParameter Name="OwnerNo" ControlID="gv_MailBoxList" PropertyName="SelectedValue" Type="Int32" />
                                <asp:Parameter Name="ItemType" DefaultValue="Sample" Type="String" />
                                <asp:Parameter Name="Active" DefaultValue="false" Type="Boolean" />
                            </SelectParameters>
                        </telririx:PhoenixSqlDataSource>
                        <asp:GridView ID="gv_HistorySample" runat="server" DataSourceID="sql_gv_HistorySample" AutoGenerateColumns="false">
                            <Columns>
                                <asp:BoundField DataField="ItemName" HeaderText="Sample" />
                                <asp:BoundField DataField="DateEntered" HeaderText="Added" DataFormatString="{0:MM/dd/yyyy}" />
                                <asp:BoundField DataField="DateRemoved" HeaderText="Removed" DataFormatString="{0:MM/dd/yyyy}" />
                            </Columns>
                            <EmptyDataTemplate>No history.</EmptyDataTemplate>
                        </asp:GridView>
                    </asp:View>
                </asp:MultiView>
            </asp:Panel>
        </asp:View>
    </asp:MultiView>
    <%-- The mailbox's detail views stay outside the views so that they are built on every request: Mono's
         DetailsView binds itself twice when one first built in the request is bound from code. --%>
                        <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_dvMailBox" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                            SelectCommand="smart.cm1012_MailBox_Detail" SelectCommandType="StoredProcedure"
                            UpdateCommand="smart.cm1012_MailBox_Update" UpdateCommandType="StoredProcedure" OnUpdating="sqldvMailBox_OnUpdating"
                            InsertCommand="smart.cm1012_MailBox_Insert" InsertCommandType="StoredProcedure" OnInserting="sqldvMailBox_OnInserting" OnInserted="sqldvMailBox_OnInserted">
                            <SelectParameters>
                                <asp:ControlParameter Name="OMDTeamNo" ControlID="gv_MailBoxList" PropertyName="SelectedValue" Type="Int32" />
                            </SelectParameters>
                            <UpdateParameters>
                                <asp:ControlParameter Name="Transaction" ControlID="hf_UpdateTransaction" PropertyName="Value" Type="String" />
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
                        <asp:Panel ID="pn_MailBox_Detail" runat="server">
                            <asp:Button ID="bt_ChangeDetail" runat="server" Text="Change Detail" CommandName="ChangeDetail" OnCommand="bt_OnCommand" />
                            <asp:DetailsView ID="dv_MailBox_Detail" runat="server" DataSourceID="sql_dvMailBox" DataKeyNames="OMDTeamNo" AutoGenerateRows="false"
                                OnDataBound="dv_OnDataBound" OnItemUpdated="dv_OnItemUpdated">
                                <Fields>
                                    <asp:BoundField DataField="OMDTeamNo" HeaderText="No" ReadOnly="true" InsertVisible="false" />
                                    <asp:BoundField DataField="TeamName" HeaderText="Mailbox" />
                                    <asp:BoundField DataField="Email" HeaderText="E-mail" />
                                    <asp:TemplateField HeaderText="Sample Type">
                                        <ItemTemplate><%# Eval("SampleType") %></ItemTemplate>
                                        <EditItemTemplate><%# Eval("SampleType") %></EditItemTemplate>
                                        <InsertItemTemplate><samctrl:CodeListRadioButtonList ID="clrbl_SampleType" runat="server" CategoryValue="SampleType" DataTextField="LookupName" DataValueField="LookupCode" RepeatDirection="Horizontal" SelectedValue='<%# Bind("SampleTypeNo") %>' /></InsertItemTemplate>
                                    </asp:TemplateField>
                                    <asp:TemplateField HeaderText="Platform">
                                        <ItemTemplate><%# Eval("Platform") %></ItemTemplate>
                                        <EditItemTemplate><%# Eval("Platform") %></EditItemTemplate>
                                        <InsertItemTemplate><samctrl:CodeListRadioButtonList ID="clrbl_Platform" runat="server" CategoryValue="Platform" DataTextField="LookupName" DataValueField="LookupCode" RepeatDirection="Horizontal" SelectedValue='<%# Bind("PlatformNo") %>' /></InsertItemTemplate>
                                    </asp:TemplateField>
                                    <asp:TemplateField HeaderText="Team Type">
                                        <ItemTemplate><%# Eval("TeamType") %></ItemTemplate>
                                        <EditItemTemplate><%# Eval("TeamType") %></EditItemTemplate>
                                        <InsertItemTemplate><samctrl:CodeListRadioButtonList ID="clrbl_TeamType" runat="server" CategoryValue="TeamType" DataTextField="LookupName" DataValueField="LookupCode" RepeatDirection="Horizontal" SelectedValue='<%# Bind("TeamTypeNo") %>' /></InsertItemTemplate>
                                    </asp:TemplateField>
                                    <asp:BoundField DataField="ManagerName" HeaderText="Manager" ReadOnly="true" InsertVisible="false" />
                                    <asp:BoundField DataField="BackUpManagerName" HeaderText="Backup Manager" ReadOnly="true" InsertVisible="false" />
                                    <asp:TemplateField HeaderText="Managers">
                                        <EditItemTemplate>
                                            <asp:TextBox ID="tb_OriginManagerNo" runat="server" Text='<%# Eval("ManagerNo") %>' style="display:none" />
                                            <asp:TextBox ID="tb_OriginBackupManagerNo" runat="server" Text='<%# Eval("BackUpManagerNo") %>' style="display:none" />
                                            Manager: <asp:ListBox ID="lb_ManagerList" runat="server" DataSourceID="sql_lbManager" DataTextField="UserName" DataValueField="UserNo" Rows="5" OnDataBound="lbManagerList_OnDataBound" />
                                            Backup: <asp:ListBox ID="lb_BackupManagerList" runat="server" DataSourceID="sql_lbManager" DataTextField="UserName" DataValueField="UserNo" Rows="5" OnDataBound="lbManagerList_OnDataBound" />
                                            <asp:Button ID="bt_Update" runat="server" Text="Update" CommandName="Update" />
                                            <asp:Button ID="bt_Cancel" runat="server" Text="Cancel" CommandName="Cancel" OnCommand="bt_OnCommand" />
                                        </EditItemTemplate>
                                        <InsertItemTemplate>
                                            <asp:TextBox ID="tb_OriginManagerNo" runat="server" style="display:none" />
                                            <asp:TextBox ID="tb_OriginBackupManagerNo" runat="server" style="display:none" />
                                            Manager: <asp:ListBox ID="lb_ManagerList" runat="server" DataSourceID="sql_lbManager" DataTextField="UserName" DataValueField="UserNo" Rows="5" OnDataBound="lbManagerList_OnDataBound" />
                                            Backup: <asp:ListBox ID="lb_BackupManagerList" runat="server" DataSourceID="sql_lbManager" DataTextField="UserName" DataValueField="UserNo" Rows="5" OnDataBound="lbManagerList_OnDataBound" />
                                            <asp:Button ID="bt_Insert" runat="server" Text="Insert" CommandName="Insert" />
                                        </InsertItemTemplate>
                                    </asp:TemplateField>
                                </Fields>
                            </asp:DetailsView>
                        </asp:Panel>
                        <asp:Panel ID="pn_MailBox_Status" runat="server">
                            <asp:Button ID="bt_ChangeStatus" runat="server" Text="Change Status" CommandName="ChangeStatus" OnCommand="bt_OnCommand" />
                            <asp:DetailsView ID="dv_MailBox_Status" runat="server" DataSourceID="sql_dvMailBox" DataKeyNames="OMDTeamNo" AutoGenerateRows="false"
                                OnDataBound="dv_OnDataBound" OnItemUpdated="dv_OnItemUpdated">
                                <Fields>
                                    <asp:CheckBoxField DataField="Active" HeaderText="Active" />
                                    <asp:TemplateField ShowHeader="false">
                                        <EditItemTemplate>
                                            <asp:Button ID="bt_Update" runat="server" Text="Update" CommandName="Update" />
                                            <asp:Button ID="bt_Cancel" runat="server" Text="Cancel" CommandName="Cancel" OnCommand="bt_OnCommand" />
                                        </EditItemTemplate>
                                    </asp:TemplateField>
                                </Fields>
                            </asp:DetailsView>
                        </asp:Panel>
</form>
</body>
</html>
