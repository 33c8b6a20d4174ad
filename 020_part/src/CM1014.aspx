<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CM1014.aspx.cs" Inherits="CM1014" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>CM1014</title></head>
<body>
<form id="form1" runat="server">
    <asp:HiddenField ID="hf_UpdateTransaction" runat="server" />
    <table><tr>
        <td><asp:Label ID="lbl_MenuTitle" runat="server" /></td>
        <td id="td_AddNew" runat="server"><asp:LinkButton ID="lbt_AddNewVRTeam" runat="server" Text="Add New VR Team" CommandName="AddNewVRTeam" OnCommand="bt_OnCommand" /></td>
        <td><asp:LinkButton ID="lbt_BackTotheList" runat="server" Text="Back to the list" Visible="false" OnClick="gv_VRTeam_Reset" /></td>
    </tr></table>
    <samctrl:SteadyMultiView ID="mv_VRTeam" runat="server" ActiveViewIndex="0" OnActiveViewChanged="mv_VRTeam_OnActiveViewChanged">
        <asp:View ID="mvv_VRTeamList" runat="server">
            Sample Type: <samctrl:CodeListDropDown ExtraCondition="order by 1" ID="cldd_SampleType" runat="server" CategoryValue="SampleType" DataTextField="LookupName" DataValueField="LookupCode" HeaderText=""
                ShowAllSelectionEnabled="true" ShowAllText="-- All --" AutoPostBack="true" OnSelectedIndexChanged="gv_VRTeam_Reset" />
            VR Team Type: <samctrl:CodeListDropDown ExtraCondition="order by 1" ID="cldd_VRTeamType" runat="server" CategoryValue="VRTeamType" DataTextField="LookupName" DataValueField="LookupCode" HeaderText=""
                ShowAllSelectionEnabled="true" ShowAllText="-- All --" AutoPostBack="true" OnSelectedIndexChanged="gv_VRTeam_Reset" />
            Platform: <samctrl:CodeListDropDown ExtraCondition="order by 1" ID="cldd_Platform" runat="server" CategoryValue="Platform" DataTextField="LookupName" DataValueField="LookupCode" HeaderText=""
                ShowAllSelectionEnabled="true" ShowAllText="-- All --" AutoPostBack="true" OnSelectedIndexChanged="gv_VRTeam_Reset" />
            <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_gv_VRTeam" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                SelectCommand="smart.cm1014_VRTeam_List" SelectCommandType="StoredProcedure">
                <SelectParameters>
                    <asp:ControlParameter Name="SampleTypeNo" ControlID="cldd_SampleType" PropertyName="SelectedValue" Type="Int32" />
                    <asp:ControlParameter Name="VRTeamTypeNo" ControlID="cldd_VRTeamType" PropertyName="SelectedValue" Type="Int32" />
                    <asp:ControlParameter Name="PlatformNo" ControlID="cldd_Platform" PropertyName="SelectedValue" Type="Int32" />
                </SelectParameters>
            </telririx:PhoenixSqlDataSource>
            <asp:GridView ID="gv_VRTeam" runat="server" DataSourceID="sql_gv_VRTeam" DataKeyNames="VRTeamNo,VRTeamTypeNo" AutoGenerateColumns="false" AllowSorting="true"
                OnSelectedIndexChanged="gv_VRTeam_OnSelectedIndexChanged">
                <Columns>
                    <asp:CommandField ShowSelectButton="true" />
                    <asp:BoundField DataField="VRTeamNo" HeaderText="No" SortExpression="VRTeamNo" />
                    <asp:BoundField DataField="VRTeamName" HeaderText="VR Team" SortExpression="VRTeamName" />
                    <asp:BoundField DataField="VRTeamType" HeaderText="Type" SortExpression="VRTeamType" />
                    <asp:BoundField DataField="SampleType" HeaderText="Sample Type" SortExpression="SampleType" />
                    <asp:BoundField DataField="Platform" HeaderText="Platform" SortExpression="Platform" />
                    <asp:BoundField DataField="StatusText" HeaderText="Status" SortExpression="StatusText" />
                </Columns>
                <EmptyDataTemplate>No VR team found.</EmptyDataTemplate>
            </asp:GridView>
        </asp:View>
        <asp:View ID="mvv_SelectedVRTeam" runat="server">
            <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_mn_MenuTab" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                SelectCommand="smart.sam3_MenuTab_List" SelectCommandType="StoredProcedure">
                <SelectParameters>
                    <asp:Parameter Name="Screen" DefaultValue="CM1014" Type="String" />
                    <asp:Parameter Name="Condition1" Type="Int32" />
                </SelectParameters>
            </telririx:PhoenixSqlDataSource>
            <asp:Menu ID="mn_MenuTab" runat="server" Orientation="Horizontal" OnMenuItemClick="mn_MenuTab_OnMenuItemClick" />
            <samctrl:SteadyMultiView ID="mv_SelectedVRTeam" runat="server" ActiveViewIndex="0" OnActiveViewChanged="mv_SelectedVRTeam_OnActiveViewChanged">
                <asp:View ID="mvv_Detail" runat="server">
                    <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_dv_VRTeamDetail" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                        SelectCommand="smart.cm1014_VRTeam_Detail" SelectCommandType="StoredProcedure"
                        UpdateCommand="smart.cm1014_VRTeam_Update" UpdateCommandType="StoredProcedure"
                        InsertCommand="smart.cm1014_VRTeam_Insert" InsertCommandType="StoredProcedure" OnInserting="sql_dv_VRTeamDetail_OnInserting" OnInserted="sql_dv_VRTeamDetail_OnInserted">
                        <SelectParameters>
                            <asp:ControlParameter Name="VRTeamNo" ControlID="gv_VRTeam" PropertyName="SelectedValue" Type="Int32" />
                        </SelectParameters>
                        <UpdateParameters>
                            <asp:ControlParameter Name="Transaction" ControlID="hf_UpdateTransaction" PropertyName="Value" Type="String" />
                            <asp:SessionParameter Name="AdminNo" SessionField="SAMUserNo" Type="Int32" />
                        </UpdateParameters>
                        <InsertParameters>
                            <asp:Parameter Name="OMDTeamNo" Type="Int32" />
                            <asp:SessionParameter Name="AdminNo" SessionField="SAMUserNo" Type="Int32" />
                        </InsertParameters>
                    </telririx:PhoenixSqlDataSource>
                    <asp:Panel ID="pn_VRTeamDetail" runat="server">
                        <asp:Button ID="bt_VRTeamDetail" runat="server" Text="Change Detail" CommandName="ChangeDetail" OnCommand="bt_OnCommand" />
                        <asp:DetailsView ID="dv_VRTeamDetail" runat="server" DataSourceID="sql_dv_VRTeamDetail" DataKeyNames="VRTeamNo,VRTeamTypeNo" AutoGenerateRows="false"
                            OnDataBound="dv_VRTeamDetail_OnDataBound" OnItemUpdated="gv_VRTeam_Reset">
                            <Fields>
                                <asp:TemplateField HeaderText="No">
                                    <ItemTemplate><%# Eval("VRTeamNo") %></ItemTemplate>
                                    <EditItemTemplate><%# Eval("VRTeamNo") %></EditItemTemplate>
                                    <InsertItemTemplate>(new)</InsertItemTemplate>
                                </asp:TemplateField>
                                <asp:BoundField DataField="VRTeamName" HeaderText="VR Team" />
                                <asp:BoundField DataField="Description" HeaderText="Description" />
                                    <asp:TemplateField HeaderText="VR Team Type">
                                        <ItemTemplate><%# Eval("VRTeamType") %></ItemTemplate>
                                        <EditItemTemplate><samctrl:CodeListRadioButtonList ID="clrbl_VRTeamType" runat="server" CategoryValue="VRTeamType" DataTextField="LookupName" DataValueField="LookupCode" RepeatDirection="Horizontal" SelectedValue='<%# Bind("VRTeamTypeNo") %>' AutoPostBack="true" OnSelectedIndexChanged="clrbl_VRTeamType_OnSelectedIndexChanged" /></EditItemTemplate>
                                        <InsertItemTemplate><samctrl:CodeListRadioButtonList ID="clrbl_VRTeamType" runat="server" CategoryValue="VRTeamType" DataTextField="LookupName" DataValueField="LookupCode" RepeatDirection="Horizontal" SelectedValue='<%# Bind("VRTeamTypeNo") %>' AutoPostBack="true" OnSelectedIndexChanged="clrbl_VRTeamType_OnSelectedIndexChanged" /></InsertItemTemplate>
                                    </asp:TemplateField>
                                    <asp:TemplateField HeaderText="Sample Type">
                                        <ItemTemplate><%# Eval("SampleType") %></ItemTemplate>
                                        <EditItemTemplate><samctrl:CodeListRadioButtonList ID="clrbl_SampleType" runat="server" CategoryValue="SampleType" DataTextField="LookupName" DataValueField="LookupCode" RepeatDirection="Horizontal" SelectedValue='<%# Bind("SampleTypeNo") %>' /></EditItemTemplate>
                                        <InsertItemTemplate><samctrl:CodeListRadioButtonList ID="clrbl_SampleType" runat="server" CategoryValue="SampleType" DataTextField="LookupName" DataValueField="LookupCode" RepeatDirection="Horizontal" SelectedValue='<%# Bind("SampleTypeNo") %>' /></InsertItemTemplate>
                                    </asp:TemplateField>
                                    <asp:TemplateField HeaderText="Platform">
                                        <ItemTemplate><%# Eval("Platform") %></ItemTemplate>
                                        <EditItemTemplate><samctrl:CodeListRadioButtonList ID="clrbl_Platform" runat="server" CategoryValue="Platform" DataTextField="LookupName" DataValueField="LookupCode" RepeatDirection="Horizontal" SelectedValue='<%# Bind("PlatformNo") %>' /></EditItemTemplate>
                                        <InsertItemTemplate><samctrl:CodeListRadioButtonList ID="clrbl_Platform" runat="server" CategoryValue="Platform" DataTextField="LookupName" DataValueField="LookupCode" RepeatDirection="Horizontal" SelectedValue='<%# Bind("PlatformNo") %>' /></InsertItemTemplate>
                                    </asp:TemplateField>
                                <asp:BoundField DataField="Email" HeaderText="E-mail" />
                                <asp:TemplateField HeaderText="Entered">
                                    <ItemTemplate><%# Eval("DateEntered", "{0:MM/dd/yyyy}") %></ItemTemplate>
                                    <EditItemTemplate><%# Eval("DateEntered", "{0:MM/dd/yyyy}") %></EditItemTemplate>
                                    <InsertItemTemplate></InsertItemTemplate>
                                </asp:TemplateField>
                                <asp:TemplateField HeaderText="Mailbox">
                                    <ItemTemplate><%# Eval("MailBox") %></ItemTemplate>
                                    <EditItemTemplate><%# Eval("MailBox") %></EditItemTemplate>
                                    <InsertItemTemplate>
                                        <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_lbMailBox" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                                            SelectCommand="smart.cm1014_MailBox_List" SelectCommandType="StoredProcedure" />
                                        <asp:ListBox ID="lb_SearchedMailBox" runat="server" DataSourceID="sql_lbMailBox" DataTextField="TeamName" DataValueField="OMDTeamNo" Rows="5" />
                                    </InsertItemTemplate>
                                </asp:TemplateField>
                                <asp:TemplateField ShowHeader="false">
                                    <EditItemTemplate>
                                        <asp:Button ID="bt_Update" runat="server" Text="Update" CommandName="Update" />
                                        <asp:Button ID="bt_Cancel" runat="server" Text="Cancel" CommandName="Cancel" />
                                    </EditItemTemplate>
                                    <InsertItemTemplate>
                                        <asp:Button ID="bt_Insert" runat="server" Text="Insert" CommandName="Insert" />
                                    </InsertItemTemplate>
                                </asp:TemplateField>
                            </Fields>
                        </asp:DetailsView>
                    </asp:Panel>
                    <asp:Panel ID="pn_VRTeamStatus" runat="server">
                        <asp:Button ID="bt_VRTeamStatus" runat="server" Text="Change Status" CommandName="ChangeStatus" OnCommand="bt_OnCommand" />
                        <asp:DetailsView ID="dv_VRTeamStatus" runat="server" DataSourceID="sql_dv_VRTeamDetail" DataKeyNames="VRTeamNo,VRTeamTypeNo" AutoGenerateRows="false"
                            OnDataBound="dv_VRTeamStatus_OnDataBound" OnItemUpdated="gv_VRTeam_Reset">
                            <Fields>
                                <asp:CheckBoxField DataField="Active" HeaderText="Active" />
                                <asp:TemplateField ShowHeader="false">
                                    <EditItemTemplate>
                                        <asp:Button ID="bt_Update" runat="server" Text="Update" CommandName="Update" />
                                        <asp:Button ID="bt_Cancel" runat="server" Text="Cancel" CommandName="Cancel" />
                                    </EditItemTemplate>
                                </asp:TemplateField>
                            </Fields>
                        </asp:DetailsView>
                    </asp:Panel>
                </asp:View>
                <asp:View ID="mvv_Member" runat="server">
                        <asp:Button ID="bt_AddNewMember" runat="server" Text="Add" CommandName="AddNewMember" OnCommand="bt_OnCommand" />
                        <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_gv_Member" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                            SelectCommand="smart.cm_Assign_List" SelectCommandType="StoredProcedure">
                            <SelectParameters>
                                <asp:Parameter Name="OwnerType" DefaultValue="VRTeam" Type="String" />
                                <asp:ControlParameter Name="OwnerNo" ControlID="gv_VRTeam" PropertyName="SelectedValue" Type="Int32" />
                                <asp:Parameter Name="ItemType" DefaultValue="User" Type="String" />
                                <asp:Parameter Name="Active" DefaultValue="true" Type="Boolean" />
                            </SelectParameters>
                        </telririx:PhoenixSqlDataSource>
                        <asp:GridView ID="gv_Member" runat="server" DataSourceID="sql_gv_Member" DataKeyNames="AssignNo" AutoGenerateColumns="false">
                            <Columns>
                                <asp:CommandField ShowSelectButton="true" />
                                <asp:BoundField DataField="ItemName" HeaderText="Validation Reviewer" />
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
                                <asp:Parameter Name="OwnerType" DefaultValue="VRTeam" Type="String" />
                                <asp:ControlParameter Name="OwnerNo" ControlID="gv_VRTeam" PropertyName="SelectedValue" Type="Int32" />
                                <asp:Parameter Name="ItemType" DefaultValue="User" Type="String" />
                                <asp:Parameter Name="UserNo" Type="Int32" />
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
                                    <HeaderTemplate><asp:Label ID="lbl_dvHeader" runat="server" Text="Validation Reviewer" /></HeaderTemplate>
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
                                <asp:Parameter Name="OwnerType" DefaultValue="VRTeam" Type="String" />
                                <asp:ControlParameter Name="OwnerNo" ControlID="gv_VRTeam" PropertyName="SelectedValue" Type="Int32" />
                                <asp:Parameter Name="ItemType" DefaultValue="User" Type="String" />
                                <asp:Parameter Name="Active" DefaultValue="false" Type="Boolean" />
                            </SelectParameters>
                        </telririx:PhoenixSqlDataSource>
                        <asp:GridView ID="gv_HistoryMember" runat="server" DataSourceID="sql_gv_HistoryMember" AutoGenerateColumns="false">
                            <Columns>
                                <asp:BoundField DataField="ItemName" HeaderText="Validation Reviewer" />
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
                                <asp:Parameter Name="OwnerType" DefaultValue="VRTeam" Type="String" />
                                <asp:ControlParameter Name="OwnerNo" ControlID="gv_VRTeam" PropertyName="SelectedValue" Type="Int32" />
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
                                <asp:Parameter Name="OwnerType" DefaultValue="VRTeam" Type="String" />
                                <asp:ControlParameter Name="OwnerNo" ControlID="gv_VRTeam" PropertyName="SelectedValue" Type="Int32" />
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
                                <asp:Parameter Name="OwnerType" DefaultValue="VRTeam" Type="String" />
                                <asp:ControlParameter Name="OwnerNo" ControlID="gv_VRTeam" PropertyName="SelectedValue" Type="Int32" />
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
            </samctrl:SteadyMultiView>
        </asp:View>
    </samctrl:SteadyMultiView>
</form>
</body>
</html>
