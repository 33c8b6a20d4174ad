<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CM1009.aspx.cs" Inherits="CM1009" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="Sam3_Controls" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>CM1009</title></head>
<body>
<form id="form1" runat="server">
    <asp:HiddenField ID="hf_UserNo" runat="server" />
    <asp:HiddenField ID="hf_UserName" runat="server" />
    <asp:HiddenField ID="UpdateTransaction" runat="server" />
    <asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" /></asp:Panel>
    <asp:Panel ID="pn_Searchbox" runat="server">
        Job Group: <samctrl:CodeListDropDown ExtraCondition="order by SortOrder" ID="cldd_JobGroup" runat="server" CategoryValue="JobGroup" DataTextField="LookupName" DataValueField="LookupCode" HeaderText=""
            AutoPostBack="true" OnSelectedIndexChanged="gvSearchedTeam_Reset" />
        Sample Type: <samctrl:CodeListDropDown ExtraCondition="order by 1" ID="cldd_SampleType" runat="server" CategoryValue="SampleType" DataTextField="LookupName" DataValueField="LookupCode" HeaderText=""
            ShowAllSelectionEnabled="true" ShowAllText="-- All --" AutoPostBack="true" OnSelectedIndexChanged="gvSearchedTeam_Reset" />
        <asp:Label ID="lbl_Status" runat="server" Text="Active" />
        <asp:CheckBox ID="cb_Status" runat="server" Checked="true" AutoPostBack="true" OnCheckedChanged="gvSearchedTeam_Reset" />
        <asp:Panel ID="pn_NewTeam" runat="server">
            <asp:ImageButton ID="ibt_NewTeam" runat="server" AlternateText="+" CommandName="NewTeam" OnCommand="bt_NewTeam" />
            <asp:LinkButton ID="lbt_NewTeam" runat="server" Text="Add New Team" CommandName="NewTeam" OnCommand="bt_NewTeam" />
        </asp:Panel>
    </asp:Panel>
    <asp:Panel ID="pn_TeamList" runat="server">
        <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_gvTeamList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="smart.cm1009_Team_List" SelectCommandType="StoredProcedure">
            <SelectParameters>
                <asp:ControlParameter Name="JobGroupNo" ControlID="cldd_JobGroup" PropertyName="SelectedValue" Type="Int32" />
                <asp:ControlParameter Name="SampleTypeNo" ControlID="cldd_SampleType" PropertyName="SelectedValue" Type="Int32" />
                <asp:ControlParameter Name="Status" ControlID="cb_Status" PropertyName="Checked" Type="Boolean" />
            </SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <asp:GridView ID="gv_TeamList" runat="server" DataSourceID="sql_gvTeamList" DataKeyNames="TeamNo" AutoGenerateColumns="false" AllowSorting="true"
            OnDataBound="gvTeamList_OnDataBound" OnSelectedIndexChanged="gvTeamList_OnSelectedIndexChanged">
            <Columns>
                <asp:CommandField ShowSelectButton="true" />
                <asp:BoundField DataField="SampleType" HeaderText="Sample Type" SortExpression="SampleType" />
                <asp:BoundField DataField="TeamName" HeaderText="Team" SortExpression="TeamName" />
                <asp:BoundField DataField="ManagerName" HeaderText="Manager" SortExpression="ManagerName" />
                <asp:BoundField DataField="MemberCount" HeaderText="Members" SortExpression="MemberCount" />
            </Columns>
            <EmptyDataTemplate>No team found.</EmptyDataTemplate>
        </asp:GridView>
    </asp:Panel>
    <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_dvTeamDetail" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.cm1009_Team_Detail" SelectCommandType="StoredProcedure"
        UpdateCommand="smart.cm1009_Team_Update" UpdateCommandType="StoredProcedure"
        InsertCommand="smart.cm1009_Team_Insert" InsertCommandType="StoredProcedure">
        <SelectParameters>
            <asp:ControlParameter Name="TeamNo" ControlID="gv_TeamList" PropertyName="SelectedValue" Type="Int32" />
        </SelectParameters>
        <UpdateParameters>
            <asp:ControlParameter Name="Transaction" ControlID="UpdateTransaction" PropertyName="Value" Type="String" />
            <asp:SessionParameter Name="AdminNo" SessionField="SAMUserNo" Type="Int32" />
        </UpdateParameters>
        <InsertParameters>
            <asp:SessionParameter Name="AdminNo" SessionField="SAMUserNo" Type="Int32" />
        </InsertParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:Panel ID="pn_TeamDetail" runat="server" Visible="false">
        <asp:Label ID="lb_TeamInfo" runat="server" Text="Team Information" />
        <asp:Button ID="bt_ChangeDetail" runat="server" Text="Change Detail" CommandName="ChangeDetail" OnCommand="bt_OnCommand" />
        <asp:DetailsView ID="dv_TeamDetail" runat="server" DataSourceID="sql_dvTeamDetail" DataKeyNames="TeamNo" AutoGenerateRows="false"
            OnDataBound="dv_OnDataBound" OnItemUpdated="dv_OnItemUpdated" OnItemInserted="dv_OnItemInserted">
            <Fields>
                <asp:BoundField DataField="TeamNo" HeaderText="No" ReadOnly="true" InsertVisible="false" />
                <asp:BoundField DataField="TeamName" HeaderText="Team" />
                <asp:BoundField DataField="Description" HeaderText="Description" />
                <asp:TemplateField HeaderText="Job Group">
                    <ItemTemplate><%# Eval("JobGroup") %></ItemTemplate>
                    <EditItemTemplate><samctrl:CodeListDropDown ExtraCondition="order by SortOrder" ID="cldd_JobGroupNo" runat="server" CategoryValue="JobGroup" DataTextField="LookupName" DataValueField="LookupCode" HeaderText=""
                        SelectedValue='<%# Bind("JobGroupNo") %>' AutoPostBack="true" OnSelectedIndexChanged="cldd_JobGroupNo_OnSelectedIndexChanged" /></EditItemTemplate>
                    <InsertItemTemplate><samctrl:CodeListDropDown ExtraCondition="order by SortOrder" ID="cldd_JobGroupNo" runat="server" CategoryValue="JobGroup" DataTextField="LookupName" DataValueField="LookupCode" HeaderText=""
                        SelectedValue='<%# Bind("JobGroupNo") %>' AutoPostBack="true" OnSelectedIndexChanged="cldd_JobGroupNo_OnSelectedIndexChanged" /></InsertItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="ManagerName" HeaderText="Manager" ReadOnly="true" InsertVisible="false" />
                <asp:BoundField DataField="Email" HeaderText="Mailbox" />
                <asp:BoundField DataField="Location" HeaderText="Location" />
                <asp:TemplateField HeaderText="Sample Type">
                    <ItemTemplate><%# Eval("SampleType") %></ItemTemplate>
                    <EditItemTemplate><samctrl:CodeListDropDown ExtraCondition="order by SortOrder" ID="cldd_SampleTypeNo" runat="server" CategoryValue="SampleType" DataTextField="LookupName" DataValueField="LookupCode" HeaderText=""
                        SelectedValue='<%# Bind("SampleTypeNo") %>' /></EditItemTemplate>
                    <InsertItemTemplate><samctrl:CodeListDropDown ExtraCondition="order by SortOrder" ID="cldd_SampleTypeNo" runat="server" CategoryValue="SampleType" DataTextField="LookupName" DataValueField="LookupCode" HeaderText=""
                        SelectedValue='<%# Bind("SampleTypeNo") %>' /></InsertItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField ShowHeader="false">
                    <EditItemTemplate>
                        <asp:Button ID="bt_Update" runat="server" Text="Update" CommandName="Update" OnCommand="dv_OnCommand" />
                        <asp:Button ID="bt_Cancel" runat="server" Text="Cancel" CommandName="Cancel" OnCommand="dv_OnCommand" />
                    </EditItemTemplate>
                    <InsertItemTemplate>
                        <asp:Button ID="bt_Insert" runat="server" Text="Insert" CommandName="Insert" OnCommand="dv_OnCommand" />
                        <asp:Button ID="bt_Cancel" runat="server" Text="Cancel" CommandName="Cancel" OnCommand="dv_OnCommand" />
                    </InsertItemTemplate>
                </asp:TemplateField>
            </Fields>
        </asp:DetailsView>
    </asp:Panel>
    <asp:Panel ID="pn_TeamStatus" runat="server" Visible="false">
        <asp:Label ID="lb_TeamStatus" runat="server" Text="Team Status" />
        <asp:Button ID="bt_ChangeStatus" runat="server" Text="Change Status" CommandName="ChangeStatus" OnCommand="bt_OnCommand" />
        <asp:DetailsView ID="dv_TeamStatus" runat="server" DataSourceID="sql_dvTeamDetail" DataKeyNames="TeamNo" AutoGenerateRows="false"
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
    <asp:Panel ID="pn_MemberList" runat="server" Visible="false">
        <asp:Label ID="lbl_MemberList" runat="server" Text="Members" />
        <asp:Button ID="bt_ChangeMemberList" runat="server" Text="Change Members" CommandName="ChangeMemberList" OnCommand="bt_OnCommand" />
        <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_dvMemberList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="smart.cm1009_MemberList" SelectCommandType="StoredProcedure"
            InsertCommand="smart.cm1009_Member_Insert" InsertCommandType="StoredProcedure"
            UpdateCommand="smart.cm1009_Member_Remove" UpdateCommandType="StoredProcedure" OnUpdated="sqldvMemberList_OnUpdated">
            <SelectParameters>
                <asp:ControlParameter Name="TeamNo" ControlID="gv_TeamList" PropertyName="SelectedValue" Type="Int32" />
            </SelectParameters>
            <InsertParameters>
                <asp:ControlParameter Name="TeamNo" ControlID="gv_TeamList" PropertyName="SelectedValue" Type="Int32" />
                <asp:Parameter Name="UserNo" Type="Int32" />
            </InsertParameters>
            <UpdateParameters>
                <asp:ControlParameter Name="TeamNo" ControlID="gv_TeamList" PropertyName="SelectedValue" Type="Int32" />
                <asp:Parameter Name="UserNo" Type="Int32" />
                <asp:Parameter Name="ReturnMessage" Direction="Output" Type="String" Size="200" />
            </UpdateParameters>
        </telririx:PhoenixSqlDataSource>
        <asp:DetailsView ID="dv_MemberList" runat="server" DataSourceID="sql_dvMemberList" AutoGenerateRows="false" OnDataBound="dv_OnDataBound">
            <Fields>
                <asp:TemplateField HeaderText="Members">
                    <ItemTemplate><%# Eval("MemberNames") %></ItemTemplate>
                    <EditItemTemplate>
                        <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_cblMember" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                            SelectCommand="smart.cm1009_TeamMember_List" SelectCommandType="StoredProcedure">
                            <SelectParameters>
                                <asp:ControlParameter Name="TeamNo" ControlID="gv_TeamList" PropertyName="SelectedValue" Type="Int32" />
                            </SelectParameters>
                        </telririx:PhoenixSqlDataSource>
                        <asp:CheckBoxList ID="cbl_MemberNo" runat="server" DataSourceID="sql_cblMember" DataTextField="UserName" DataValueField="UserNo" />
                        <asp:CheckBoxList ID="cbl_OriginMemberNo" runat="server" DataSourceID="sql_cblMember" DataTextField="UserName" DataValueField="UserNo" style="display:none" />
                    </EditItemTemplate>
                    <InsertItemTemplate>
                        <asp:CheckBoxList ID="cbl_MemberNo" runat="server" />
                    </InsertItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField ShowHeader="false">
                    <ItemTemplate></ItemTemplate>
                    <EditItemTemplate>
                        <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_ddMember" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                            SelectCommand="smart.cm1009_User_List" SelectCommandType="StoredProcedure" />
                        <asp:DropDownList ID="dd_Member" runat="server" DataSourceID="sql_ddMember" DataTextField="UserName" DataValueField="UserNo" />
                        <asp:Button ID="bt_AddMember" runat="server" Text="Add" CommandName="AddMember" OnCommand="btMember_OnCommand" />
                        <asp:Button ID="bt_RemoveMember" runat="server" Text="Remove Ticked" CommandName="RemoveMember" OnCommand="btMember_OnCommand" />
                        <asp:Button ID="bt_UpdateMemberList" runat="server" Text="Save Members" CommandName="UpdateMemberList" OnCommand="dv_OnCommand" />
                        <asp:Button ID="bt_Cancel" runat="server" Text="Cancel" CommandName="Cancel" OnCommand="dv_OnCommand" />
                    </EditItemTemplate>
                    <InsertItemTemplate>
                        <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_ddMember" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                            SelectCommand="smart.cm1009_User_List" SelectCommandType="StoredProcedure" />
                        <asp:DropDownList ID="dd_Member" runat="server" DataSourceID="sql_ddMember" DataTextField="UserName" DataValueField="UserNo" />
                        <asp:Button ID="bt_AddMember" runat="server" Text="Add" CommandName="AddMember" OnCommand="btMember_OnCommand" />
                        <asp:Button ID="bt_RemoveMember" runat="server" Text="Remove Ticked" CommandName="RemoveMember" OnCommand="btMember_OnCommand" />
                        <asp:Button ID="bt_InsertMemberList" runat="server" Text="Save Members" CommandName="InsertMemberList" OnCommand="dv_OnCommand" />
                        <asp:Button ID="bt_Cancel" runat="server" Text="Cancel" CommandName="Cancel" OnCommand="dv_OnCommand" />
                    </InsertItemTemplate>
                </asp:TemplateField>
            </Fields>
            <EmptyDataTemplate>No members.</EmptyDataTemplate>
        </asp:DetailsView>
        <asp:Label ID="lbl_Message" runat="server" ForeColor="Red" />
    </asp:Panel>
    <asp:Panel ID="pn_MemberByPlatform" runat="server" Visible="false">
        <asp:Label ID="lbl_MemberListByPlatform" runat="server" Text="Members by Platform" />
        <asp:Button ID="bt_AddMember" runat="server" Text="Add Member" CommandName="AddMemberPlatform" OnCommand="bt_OnCommand" />
        <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_dvMemberListPlatform" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="smart.cm1009_Team_Detail" SelectCommandType="StoredProcedure">
            <SelectParameters>
                <asp:ControlParameter Name="TeamNo" ControlID="gv_TeamList" PropertyName="SelectedValue" Type="Int32" />
            </SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_clcbl_Platform" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="smart.cm1009_MemberPlatform_List" SelectCommandType="StoredProcedure"
            UpdateCommand="smart.cm1009_MemberPlatform_Update" UpdateCommandType="StoredProcedure">
            <SelectParameters>
                <asp:ControlParameter Name="TeamNo" ControlID="gv_TeamList" PropertyName="SelectedValue" Type="Int32" />
                <asp:ControlParameter Name="UserNo" ControlID="hf_UserNo" PropertyName="Value" Type="Int32" />
            </SelectParameters>
            <UpdateParameters>
                <asp:ControlParameter Name="TeamNo" ControlID="gv_TeamList" PropertyName="SelectedValue" Type="Int32" />
                <asp:Parameter Name="UserNo" Type="Int32" />
                <asp:Parameter Name="Transaction" Type="String" />
                <asp:Parameter Name="PlatformNo" Type="Int32" />
            </UpdateParameters>
        </telririx:PhoenixSqlDataSource>
        <asp:DetailsView ID="dv_MemberListPlatform" runat="server" DataSourceID="sql_dvMemberListPlatform" AutoGenerateRows="false" OnDataBound="dvMemberListPlatform_OnDataBound">
            <Fields>
                <asp:TemplateField ShowHeader="false">
                    <ItemTemplate>
                        <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_gvMemberListP" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                            SelectCommand="smart.cm1009_MemberPlatform_Grid" SelectCommandType="StoredProcedure">
                            <SelectParameters>
                                <asp:ControlParameter Name="TeamNo" ControlID="gv_TeamList" PropertyName="SelectedValue" Type="Int32" />
                            </SelectParameters>
                        </telririx:PhoenixSqlDataSource>
                        <asp:GridView ID="gv_MemberListP" runat="server" DataSourceID="sql_gvMemberListP" DataKeyNames="UserNo,UserName" AutoGenerateColumns="false" OnRowCommand="gv_MemberListP_OnRowCommand">
                            <Columns>
                                <asp:ButtonField CommandName="EditPlatform" Text="Edit" />
                                <asp:BoundField DataField="UserName" HeaderText="Member" />
                                <asp:BoundField DataField="Platforms" HeaderText="Platforms" />
                            </Columns>
                        </asp:GridView>
                    </ItemTemplate>
                    <InsertItemTemplate>New member:</InsertItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField ShowHeader="false">
                    <EditItemTemplate><%# hf_UserName.Value %></EditItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField ShowHeader="false">
                    <EditItemTemplate>
                        <samctrl:CodeListCheckBoxList ID="clcbl_Platform" runat="server" CategoryValue="Platform" DataTextField="LookupName" DataValueField="LookupCode" ExtraCondition="order by SortOrder" RepeatDirection="Horizontal" OnDataBound="clrblPlatform_OnDataBound" />
                        <samctrl:CodeListCheckBoxList ID="clcbl_Platform_BackUp" runat="server" CategoryValue="Platform" DataTextField="LookupName" DataValueField="LookupCode" ExtraCondition="order by SortOrder" style="display:none" OnDataBound="clrblPlatform_OnDataBound" />
                        <asp:Button ID="bt_UpdateMemberPList" runat="server" Text="Save" CommandName="UpdateMemberPList" OnCommand="dv_OnCommand" />
                    </EditItemTemplate>
                    <InsertItemTemplate>
                        <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_ddMember" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                            SelectCommand="smart.cm1009_User_List" SelectCommandType="StoredProcedure" />
                        <asp:DropDownList ID="dd_Member" runat="server" DataSourceID="sql_ddMember" DataTextField="UserName" DataValueField="UserNo" />
                        <samctrl:CodeListCheckBoxList ID="clcbl_Platform" runat="server" CategoryValue="Platform" DataTextField="LookupName" DataValueField="LookupCode" ExtraCondition="order by SortOrder" RepeatDirection="Horizontal" />
                        <asp:Button ID="bt_InsertMemberPList" runat="server" Text="Save" CommandName="InsertMemberPList" OnCommand="dv_OnCommand" />
                    </InsertItemTemplate>
                </asp:TemplateField>
            </Fields>
        </asp:DetailsView>
    </asp:Panel>
    <asp:Panel ID="pn_Calendar" runat="server" Visible="false">
        <asp:TextBox ID="tb_idOfTextbox" runat="server" />
        <html:HtmlIframe ID="iframe_Calendar" runat="server" />
    </asp:Panel>
    <asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" /></asp:Panel>
</form>
</body>
</html>
