<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CM1010.aspx.cs" Inherits="CM1010" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>CM1010</title></head>
<body>
<form id="form1" runat="server">
    <asp:TextBox ID="tb_JobTypeNo" runat="server" style="display:none" />
    <asp:Label ID="lbl_MenuTitle" runat="server" />
    <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_CheckEmployeeID" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.cm1005_CheckEmployeeID" SelectCommandType="StoredProcedure">
        <SelectParameters>
            <asp:Parameter Name="EmployeeID" Type="String" />
            <asp:Parameter Name="NTID" Type="String" />
            <asp:Parameter Name="UserNo" Type="Int32" DefaultValue="0" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_rptLoginID" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        InsertCommand="smart.cm1010_LoginID_Insert" InsertCommandType="StoredProcedure"
        DeleteCommand="smart.cm1010_LoginID_Delete" DeleteCommandType="StoredProcedure">
        <InsertParameters>
            <asp:Parameter Name="LoginID" Type="String" />
            <asp:Parameter Name="ProcessorNo" Type="Int32" />
        </InsertParameters>
        <DeleteParameters>
            <asp:Parameter Name="UniqueNo" Type="Int32" />
        </DeleteParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_lbJobDescription" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.cm1010_Code_List" SelectCommandType="StoredProcedure">
        <SelectParameters><asp:Parameter Name="Category" DefaultValue="JobCode" Type="String" /></SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_lbTeamDescription" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.cm1010_Code_List" SelectCommandType="StoredProcedure">
        <SelectParameters><asp:Parameter Name="Category" DefaultValue="ServiceTeam" Type="String" /></SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_lbTeamList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.cm1005_Team_List" SelectCommandType="StoredProcedure" />

    <asp:MultiView ID="mv_SearchList" runat="server" ActiveViewIndex="0">
        <asp:View ID="mvv_TeamList" runat="server">
            <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_gvTeamList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                SelectCommand="smart.cm1010_Team_List" SelectCommandType="StoredProcedure" />
            <asp:GridView ID="gv_TeamList" runat="server" DataSourceID="sql_gvTeamList" DataKeyNames="OMDTeamNo" AutoGenerateColumns="false" AllowSorting="true"
                OnSelectedIndexChanged="gvTeamList_OnSelectedIndexChanged">
                <Columns>
                    <asp:CommandField ShowSelectButton="true" />
                    <asp:BoundField DataField="TeamName" HeaderText="Team" SortExpression="TeamName" />
                    <asp:BoundField DataField="ManagerName" HeaderText="Claim Manager" SortExpression="ManagerName" />
                    <asp:BoundField DataField="ProcessorCount" HeaderText="Processors" SortExpression="ProcessorCount" />
                </Columns>
                <EmptyDataTemplate>No team.</EmptyDataTemplate>
            </asp:GridView>
        </asp:View>
        <asp:View ID="mvv_SearchResult" runat="server">
            <asp:Button ID="bt_BackToTeam" runat="server" Text="Back to the team list" CommandName="BackToTeam" OnCommand="bt_OnCommand" CausesValidation="false" />
            <asp:Button ID="bt_AssignManager" runat="server" Text="Assign Claim Manager" CommandName="AssignManager" OnCommand="bt_OnCommand" CausesValidation="false" />
            <asp:Button ID="bt_AssignProcessor" runat="server" Text="Assign Claim Processor" CommandName="AssignProcessor" OnCommand="bt_OnCommand" CausesValidation="false" />
            <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_dvTeamInfo" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                SelectCommand="smart.cm1010_Team_Detail" SelectCommandType="StoredProcedure">
                <SelectParameters>
                    <asp:ControlParameter Name="OMDTeamNo" ControlID="gv_TeamList" PropertyName="SelectedValue" Type="Int32" />
                </SelectParameters>
            </telririx:PhoenixSqlDataSource>
            <asp:DetailsView ID="dv_TeamInfo" runat="server" DataSourceID="sql_dvTeamInfo" DataKeyNames="ManagerNo" AutoGenerateRows="false" OnItemCommand="dvTeamInfo_OnItemCommand">
                <Fields>
                    <asp:BoundField DataField="TeamName" HeaderText="Team" />
                    <asp:BoundField DataField="ManagerName" HeaderText="Claim Manager" />
                    <asp:ButtonField CommandName="Details" Text="Manager Details" />
                </Fields>
            </asp:DetailsView>
            <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_gvCPList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                SelectCommand="smart.cm1010_Processor_List" SelectCommandType="StoredProcedure" OnSelected="sql_gvCPList_OnSelected">
                <SelectParameters>
                    <asp:ControlParameter Name="OMDTeamNo" ControlID="gv_TeamList" PropertyName="SelectedValue" Type="Int32" />
                    <asp:Parameter Name="ReturnRowCount" Direction="Output" Type="Int32" Size="10" />
                </SelectParameters>
            </telririx:PhoenixSqlDataSource>
            <asp:Label ID="lbl_ReturnMessage" runat="server" />
            <asp:GridView ID="gv_ProcessorList" runat="server" DataSourceID="sql_gvCPList" DataKeyNames="UserNo" AutoGenerateColumns="false" AllowSorting="true"
                OnSorted="gvProcessorList_OnSorted" OnSelectedIndexChanged="gvProcessorList_OnSelectedIndexChanged">
                <Columns>
                    <asp:CommandField ShowSelectButton="true" />
                    <asp:BoundField DataField="UserName" HeaderText="Claim Processor" SortExpression="UserName" />
                    <asp:BoundField DataField="EmployeeID" HeaderText="Employee ID" SortExpression="EmployeeID" />
                    <asp:BoundField DataField="LoginIDs" HeaderText="Login IDs" />
                </Columns>
                <EmptyDataTemplate>No processors.</EmptyDataTemplate>
            </asp:GridView>
        </asp:View>
    </asp:MultiView>

    <asp:Panel ID="pn_AssignManager" runat="server" Visible="false">
        <asp:Button ID="bt_AddNewManager" runat="server" Text="New Claim Manager" CommandName="AddNewManager" OnCommand="bt_OnCommand" CausesValidation="false" />
        <asp:Button ID="bt_AddCMFromExisting" runat="server" Text="From Existing Users" CommandName="AddCMFromExistingUser" OnCommand="bt_OnCommand" CausesValidation="false" />
    </asp:Panel>
    <asp:Panel ID="pn_AssignProcessor" runat="server" Visible="false">
        <asp:Button ID="bt_AddNewProcessor" runat="server" Text="New Claim Processor" CommandName="AddNewProcessor" OnCommand="bt_OnCommand" CausesValidation="false" />
        <asp:Button ID="bt_AddCPFromExisting" runat="server" Text="From Existing Users" CommandName="AddCPFromExistingUser" OnCommand="bt_OnCommand" CausesValidation="false" />
    </asp:Panel>

    <asp:Panel ID="pn_UserInfo" runat="server" Visible="false">
        <asp:Button ID="bt_UserInfo" runat="server" Text="Change User Info" CommandName="ChangeUserInfo" OnCommand="bt_OnCommand" CausesValidation="false" />
        <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_dvUserInfo" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="smart.cm1010_User_Detail" SelectCommandType="StoredProcedure"
            UpdateCommand="smart.cm1010_User_Update" UpdateCommandType="StoredProcedure"
            InsertCommand="smart.cm1010_User_Insert" InsertCommandType="StoredProcedure" OnInserting="sqldvUserInfo_OnInserting" OnInserted="sqldvUserInfo_OnInserted">
            <SelectParameters>
                <asp:SessionParameter Name="UserNo" SessionField="SelectedUserNo" Type="Int32" />
            </SelectParameters>
            <UpdateParameters>
                <asp:SessionParameter Name="AdminNo" SessionField="SAMUserNo" Type="Int32" />
            </UpdateParameters>
            <InsertParameters>
                <asp:ControlParameter Name="JobTypeNo" ControlID="tb_JobTypeNo" PropertyName="Text" Type="Int32" />
                <asp:ControlParameter Name="OMDTeamNo" ControlID="gv_TeamList" PropertyName="SelectedValue" Type="Int32" />
                <asp:Parameter Name="LoginAllowed" Type="Int32" />
                <asp:Parameter Name="JobCodeNo" Type="Int32" />
                <asp:Parameter Name="ServiceTeamNo" Type="Int32" />
                <asp:SessionParameter Name="AdminNo" SessionField="SAMUserNo" Type="Int32" />
                <asp:Parameter Name="ReturnMessage" Direction="Output" Type="String" Size="200" />
            </InsertParameters>
        </telririx:PhoenixSqlDataSource>
        <asp:DetailsView ID="dv_UserInfo" runat="server" DataSourceID="sql_dvUserInfo" DataKeyNames="UserNo" AutoGenerateRows="false"
            OnDataBound="dv_OnDataBound" OnItemCommand="dv_OnItemCommand" OnItemUpdated="dvUser_OnItemUpdated">
            <Fields>
                <asp:TemplateField HeaderText="LAN ID">
                    <ItemTemplate><%# Eval("NTID") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="tb_NTID" runat="server" Text='<%# Bind("NTID") %>' MaxLength="15" /></EditItemTemplate>
                    <InsertItemTemplate><asp:TextBox ID="tb_NTID" runat="server" Text='<%# Bind("NTID") %>' MaxLength="15" /></InsertItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="Employee ID">
                    <ItemTemplate><%# Eval("EmployeeID") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="tb_EmployeeID" runat="server" Text='<%# Bind("EmployeeID") %>' /></EditItemTemplate>
                    <InsertItemTemplate><asp:TextBox ID="tb_EmployeeID" runat="server" Text='<%# Bind("EmployeeID") %>' />
                        <asp:CustomValidator ID="cv_tbEmployeeID" runat="server" EnableClientScript="false" Display="Dynamic" Text="Employee ID or LAN ID already exists!" ForeColor="Red" OnServerValidate="cvtbEmployeeID_OnServerValidate" /></InsertItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="FirstName" HeaderText="First Name" />
                <asp:BoundField DataField="LastName" HeaderText="Last Name" />
                <asp:BoundField DataField="Email" HeaderText="E-mail" />
                <asp:TemplateField ShowHeader="false" InsertVisible="false">
                    <EditItemTemplate>
                        <asp:Button ID="bt_Update" runat="server" Text="Update" CommandName="Update" CausesValidation="false" />
                        <asp:Button ID="bt_Cancel" runat="server" Text="Cancel" CommandName="Cancel" CausesValidation="false" />
                    </EditItemTemplate>
                </asp:TemplateField>
            </Fields>
        </asp:DetailsView>
    </asp:Panel>
    <asp:Panel ID="pn_UserStatus" runat="server" Visible="false">
        <asp:Button ID="bt_UserStatus" runat="server" Text="Change Status" CommandName="ChangeStatus" OnCommand="bt_OnCommand" CausesValidation="false" />
        <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_dvUserStatus" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="smart.cm1010_User_Detail" SelectCommandType="StoredProcedure"
            UpdateCommand="smart.cm1010_UserStatus_Update" UpdateCommandType="StoredProcedure">
            <SelectParameters>
                <asp:SessionParameter Name="UserNo" SessionField="SelectedUserNo" Type="Int32" />
            </SelectParameters>
            <UpdateParameters>
                <asp:SessionParameter Name="AdminNo" SessionField="SAMUserNo" Type="Int32" />
            </UpdateParameters>
        </telririx:PhoenixSqlDataSource>
        <asp:DetailsView ID="dv_UserStatus" runat="server" DataSourceID="sql_dvUserStatus" DataKeyNames="UserNo" AutoGenerateRows="false"
            OnDataBound="dv_OnDataBound" OnItemCommand="dv_OnItemCommand" OnItemUpdated="dvUser_OnItemUpdated">
            <Fields>
                <asp:TemplateField HeaderText="Login Allowed">
                    <ItemTemplate><%# Eval("LoginAllowedText") %></ItemTemplate>
                    <EditItemTemplate><asp:RadioButtonList ID="rbl_Login" runat="server" RepeatDirection="Horizontal" SelectedValue='<%# Bind("LoginAllowed") %>'>
                        <asp:ListItem Value="1" Text="Yes" /><asp:ListItem Value="0" Text="No" /></asp:RadioButtonList></EditItemTemplate>
                    <InsertItemTemplate><asp:RadioButtonList ID="rbl_Login" runat="server" RepeatDirection="Horizontal">
                        <asp:ListItem Value="1" Text="Yes" Selected="True" /><asp:ListItem Value="0" Text="No" /></asp:RadioButtonList></InsertItemTemplate>
                </asp:TemplateField>
                <asp:CheckBoxField DataField="Active" HeaderText="Active" InsertVisible="false" />
                <asp:TemplateField ShowHeader="false" InsertVisible="false">
                    <EditItemTemplate>
                        <asp:Button ID="bt_Update" runat="server" Text="Update" CommandName="Update" CausesValidation="false" />
                        <asp:Button ID="bt_Cancel" runat="server" Text="Cancel" CommandName="Cancel" CausesValidation="false" />
                    </EditItemTemplate>
                </asp:TemplateField>
            </Fields>
        </asp:DetailsView>
    </asp:Panel>

    <asp:MultiView ID="mv_CPCMDetail" runat="server" ActiveViewIndex="0" Visible="false">
        <asp:View ID="mvv_CMDetail" runat="server">
            <asp:Button ID="bt_ChangeCM" runat="server" Text="Change Manager Info" CommandName="ChangeCMInfo" OnCommand="bt_OnCommand" CausesValidation="false" />
            <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_dvCMdetail" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                SelectCommand="smart.cm1010_User_Detail" SelectCommandType="StoredProcedure"
                UpdateCommand="smart.cm1010_UserJob_Update" UpdateCommandType="StoredProcedure" OnUpdating="sqldvCMdetail_OnUpdating">
                <SelectParameters>
                    <asp:SessionParameter Name="UserNo" SessionField="SelectedUserNo" Type="Int32" />
                </SelectParameters>
                <UpdateParameters>
                    <asp:Parameter Name="JobCodeNo" Type="Int32" />
                </UpdateParameters>
            </telririx:PhoenixSqlDataSource>
            <asp:DetailsView ID="dv_CMdetail" runat="server" DataSourceID="sql_dvCMdetail" DataKeyNames="UserNo" AutoGenerateRows="false"
                OnDataBound="dv_OnDataBound" OnItemCommand="dv_OnItemCommand" OnItemUpdated="dvUser_OnItemUpdated">
                <Fields>
                    <asp:TemplateField HeaderText="Job Description">
                        <ItemTemplate><%# Eval("JobCode") %></ItemTemplate>
                        <EditItemTemplate><asp:TextBox ID="tb_OriginJobCodeNo" runat="server" Text='<%# Eval("JobCodeNo") %>' style="display:none" />
                            <asp:ListBox ID="lb_JobDescription" runat="server" DataSourceID="sql_lbJobDescription" DataTextField="LookupName" DataValueField="LookupCode" Rows="4" OnDataBound="lb_OnDataBound" /></EditItemTemplate>
                        <InsertItemTemplate><asp:TextBox ID="tb_OriginJobCodeNo" runat="server" style="display:none" />
                            <asp:ListBox ID="lb_JobDescription" runat="server" DataSourceID="sql_lbJobDescription" DataTextField="LookupName" DataValueField="LookupCode" Rows="4" OnDataBound="lb_OnDataBound" /></InsertItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField ShowHeader="false">
                        <EditItemTemplate>
                            <asp:Button ID="bt_Update" runat="server" Text="Update" CommandName="Update" CausesValidation="false" />
                            <asp:Button ID="bt_Cancel" runat="server" Text="Cancel" CommandName="Cancel" CausesValidation="false" />
                        </EditItemTemplate>
                        <InsertItemTemplate></InsertItemTemplate>
                    </asp:TemplateField>
                </Fields>
            </asp:DetailsView>
        </asp:View>
        <asp:View ID="mvv_CPDetail" runat="server">
            <asp:Button ID="bt_ChangeCPInfo" runat="server" Text="Change Processor Info" CommandName="ChangeCPInfo" OnCommand="bt_OnCommand" CausesValidation="false" />
            <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_dvCPdetail" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                SelectCommand="smart.cm1010_User_Detail" SelectCommandType="StoredProcedure"
                UpdateCommand="smart.cm1010_UserJob_Update" UpdateCommandType="StoredProcedure" OnUpdating="sqldvCPdetail_OnUpdating">
                <SelectParameters>
                    <asp:SessionParameter Name="UserNo" SessionField="SelectedUserNo" Type="Int32" />
                </SelectParameters>
                <UpdateParameters>
                    <asp:Parameter Name="JobCodeNo" Type="Int32" />
                    <asp:Parameter Name="ServiceTeamNo" Type="Int32" />
                    <asp:Parameter Name="OMDTeamNo" Type="Int32" />
                </UpdateParameters>
            </telririx:PhoenixSqlDataSource>
            <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_cblLoginID" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                SelectCommand="smart.cm1010_LoginID_List" SelectCommandType="StoredProcedure">
                <SelectParameters>
                    <asp:SessionParameter Name="ProcessorNo" SessionField="SelectedUserNo" Type="Int32" />
                </SelectParameters>
            </telririx:PhoenixSqlDataSource>
            <asp:DetailsView ID="dv_CPdetail" runat="server" DataSourceID="sql_dvCPdetail" DataKeyNames="UserNo" AutoGenerateRows="false"
                OnDataBound="dv_OnDataBound" OnItemCommand="dv_OnItemCommand" OnItemUpdated="dvUser_OnItemUpdated">
                <Fields>
                    <asp:TemplateField HeaderText="Job Description">
                        <ItemTemplate><%# Eval("JobCode") %></ItemTemplate>
                        <EditItemTemplate><asp:TextBox ID="tb_OriginJobCodeNo" runat="server" Text='<%# Eval("JobCodeNo") %>' style="display:none" />
                            <asp:ListBox ID="lb_JobDescription" runat="server" DataSourceID="sql_lbJobDescription" DataTextField="LookupName" DataValueField="LookupCode" Rows="4" OnDataBound="lb_OnDataBound" /></EditItemTemplate>
                        <InsertItemTemplate><asp:TextBox ID="tb_OriginJobCodeNo" runat="server" style="display:none" />
                            <asp:ListBox ID="lb_JobDescription" runat="server" DataSourceID="sql_lbJobDescription" DataTextField="LookupName" DataValueField="LookupCode" Rows="4" OnDataBound="lb_OnDataBound" /></InsertItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Service Team">
                        <ItemTemplate><%# Eval("ServiceTeam") %></ItemTemplate>
                        <EditItemTemplate><asp:TextBox ID="tb_OriginServiceTeamNo" runat="server" Text='<%# Eval("ServiceTeamNo") %>' style="display:none" />
                            <asp:ListBox ID="lb_TeamDescription" runat="server" DataSourceID="sql_lbTeamDescription" DataTextField="LookupName" DataValueField="LookupCode" Rows="4" OnDataBound="lb_OnDataBound" /></EditItemTemplate>
                        <InsertItemTemplate><asp:TextBox ID="tb_OriginServiceTeamNo" runat="server" style="display:none" />
                            <asp:ListBox ID="lb_TeamDescription" runat="server" DataSourceID="sql_lbTeamDescription" DataTextField="LookupName" DataValueField="LookupCode" Rows="4" OnDataBound="lb_OnDataBound" /></InsertItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Team">
                        <ItemTemplate><%# Eval("TeamName") %></ItemTemplate>
                        <EditItemTemplate><asp:TextBox ID="tb_OriginTeamNo" runat="server" Text='<%# Eval("OMDTeamNo") %>' style="display:none" />
                            <asp:ListBox ID="lb_TeamList" runat="server" DataSourceID="sql_lbTeamList" DataTextField="TeamName" DataValueField="TeamNo" Rows="4" OnDataBound="lb_OnDataBound" /></EditItemTemplate>
                        <InsertItemTemplate><asp:TextBox ID="tb_OriginTeamNo" runat="server" style="display:none" /></InsertItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Login IDs">
                        <ItemTemplate><%# Eval("LoginIDs") %></ItemTemplate>
                        <EditItemTemplate>
                            <asp:TextBox ID="tb_LoginID" runat="server" />
                            <asp:Button ID="bt_AddLoginID" runat="server" Text="Add" CommandName="Add_LoginID" OnCommand="btLogin_OnCommand" CausesValidation="false" />
                            <asp:Button ID="bt_RemoveLoginID" runat="server" Text="Remove Ticked" CommandName="Remove_LoginID" OnCommand="btLogin_OnCommand" CausesValidation="false" />
                            <asp:CheckBoxList ID="cbl_LoginID" runat="server" DataSourceID="sql_cblLoginID" DataTextField="LoginID" DataValueField="ProcessorNo" />
                            <asp:CheckBoxList ID="cbl_OriginLoginID" runat="server" DataSourceID="sql_cblLoginID" DataTextField="LoginID" DataValueField="UniqueNo" style="display:none" />
                        </EditItemTemplate>
                        <InsertItemTemplate>
                            <asp:TextBox ID="tb_LoginID" runat="server" />
                            <asp:Button ID="bt_AddLoginID" runat="server" Text="Add" CommandName="Add_LoginID" OnCommand="btLogin_OnCommand" CausesValidation="false" />
                            <asp:Button ID="bt_RemoveLoginID" runat="server" Text="Remove Ticked" CommandName="Remove_LoginID" OnCommand="btLogin_OnCommand" CausesValidation="false" />
                            <asp:CheckBoxList ID="cbl_LoginID" runat="server" />
                            <asp:CustomValidator ID="cv_cblLoginID" runat="server" EnableClientScript="false" Display="Dynamic" Text="Add at least one login ID." ForeColor="Red" OnServerValidate="cvcblLoginID_OnServerValidate" />
                        </InsertItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField ShowHeader="false">
                        <EditItemTemplate>
                            <asp:Button ID="bt_Update" runat="server" Text="Update" CommandName="Update" CausesValidation="false" />
                            <asp:Button ID="bt_Cancel" runat="server" Text="Cancel" CommandName="Cancel" CausesValidation="false" />
                        </EditItemTemplate>
                        <InsertItemTemplate></InsertItemTemplate>
                    </asp:TemplateField>
                </Fields>
            </asp:DetailsView>
        </asp:View>
        <asp:View ID="mvv_FromExisting" runat="server">
            <asp:Label ID="lbl_AddCMCP" runat="server" />
            First name <asp:TextBox ID="tb_FirstName" runat="server" />
            Last name <asp:TextBox ID="tb_LastName" runat="server" />
            Employee ID <asp:TextBox ID="tb_EmployeeID" runat="server" />
            <asp:Button ID="bt_SearchExistingUser" runat="server" Text="Search" CommandName="SearchExistingUser" OnCommand="bt_OnCommand" CausesValidation="false" />
            <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_FromExisting" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                SelectCommand="smart.cm1010_ExistingUser_List" SelectCommandType="StoredProcedure" OnSelected="sqlFromExisting_OnSelected"
                InsertCommand="smart.cm1010_ExistingUser_Assign" InsertCommandType="StoredProcedure" OnInserted="sqlFromExisting_OnInserted">
                <SelectParameters>
                    <asp:ControlParameter Name="FirstName" ControlID="tb_FirstName" PropertyName="Text" Type="String" ConvertEmptyStringToNull="false" />
                    <asp:ControlParameter Name="LastName" ControlID="tb_LastName" PropertyName="Text" Type="String" ConvertEmptyStringToNull="false" />
                    <asp:ControlParameter Name="EmployeeID" ControlID="tb_EmployeeID" PropertyName="Text" Type="String" ConvertEmptyStringToNull="false" />
                    <asp:Parameter Name="ReturnMessage" Direction="Output" Type="String" Size="50" />
                </SelectParameters>
                <InsertParameters>
                    <asp:ControlParameter Name="UserNo" ControlID="lb_UserList" PropertyName="SelectedValue" Type="Int32" />
                    <asp:ControlParameter Name="JobTypeNo" ControlID="tb_JobTypeNo" PropertyName="Text" Type="Int32" />
                    <asp:ControlParameter Name="OMDTeamNo" ControlID="gv_TeamList" PropertyName="SelectedValue" Type="Int32" />
                    <asp:SessionParameter Name="AdminNo" SessionField="SAMUserNo" Type="Int32" />
                    <asp:Parameter Name="ReturnMessage" Direction="Output" Type="String" Size="200" />
                </InsertParameters>
            </telririx:PhoenixSqlDataSource>
            <asp:Label ID="lbl_ReturnMessage1" runat="server" />
            <asp:ListBox ID="lb_UserList" runat="server" DataSourceID="sql_FromExisting" DataTextField="UserName" DataValueField="UserNo" Rows="8" />
            <asp:Button ID="bt_InsertFromExisting" runat="server" Text="Assign" CommandName="InsertFromExisting" OnCommand="bt_OnCommand" CausesValidation="false" />
        </asp:View>
    </asp:MultiView>
    <asp:Panel ID="pn_Insert" runat="server" Visible="false">
        <asp:Button ID="bt_InsertUser" runat="server" Text="Insert" CommandName="InsertUser" OnCommand="bt_OnCommand" />
        <asp:Button ID="bt_CancelInsert" runat="server" Text="Cancel" CommandName="CancelInsert" OnCommand="bt_OnCommand" CausesValidation="false" />
    </asp:Panel>
    <asp:Label ID="lbl_Message" runat="server" ForeColor="Red" />
    <asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" />
</form>
</body>
</html>
