<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CM1005b.aspx.cs" Inherits="CM1005b" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>CM1005b</title></head>
<body>
<form id="form1" runat="server">
    <asp:TextBox ID="tb_dvName" runat="server" style="display:none" />
    <asp:TextBox ID="tb_Transaction" runat="server" style="display:none" />
    <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_dvUser" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.cm1005_UserDetail" SelectCommandType="StoredProcedure"
        UpdateCommand="smart.cm1005b_User_Update" UpdateCommandType="StoredProcedure"
        InsertCommand="smart.cm1005b_User_Insert" InsertCommandType="StoredProcedure" OnInserted="sqldvUser_OnInserted">
        <SelectParameters>
            <asp:SessionParameter Name="UserNo" SessionField="SelectedUserNo" Type="Int32" />
        </SelectParameters>
        <UpdateParameters>
            <asp:Parameter Name="Transaction" Type="String" />
            <asp:SessionParameter Name="AdminNo" SessionField="SAMUserNo" Type="Int32" />
        </UpdateParameters>
        <InsertParameters>
            <asp:Parameter Name="DateStarted" Type="String" />
            <asp:Parameter Name="LoginAllowed" Type="String" />
            <asp:SessionParameter Name="AdminNo" SessionField="SAMUserNo" Type="Int32" />
            <asp:Parameter Name="ReturnMessage" Direction="Output" Type="String" Size="200" />
        </InsertParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_clcblApplication" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.cm1005_UserApplication" SelectCommandType="StoredProcedure">
        <SelectParameters>
            <asp:SessionParameter Name="UserNo" SessionField="SelectedUserNo" Type="Int32" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_clcblJobType" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.cm1005_UserJobType" SelectCommandType="StoredProcedure"
        UpdateCommand="smart.cm1005b_UserJobType_Update" UpdateCommandType="StoredProcedure" OnUpdated="sqlrblJobType_OnUpdated"
        InsertCommand="smart.cm1005b_UserJobType_Update" InsertCommandType="StoredProcedure">
        <SelectParameters>
            <asp:SessionParameter Name="UserNo" SessionField="SelectedUserNo" Type="Int32" />
            <asp:Parameter Name="ApplicationNo" Type="Int32" />
        </SelectParameters>
        <UpdateParameters>
            <asp:Parameter Name="Transaction" Type="String" />
            <asp:Parameter Name="UserNo" Type="Int32" />
            <asp:Parameter Name="JobTypeNo" Type="Int32" />
            <asp:Parameter Name="ReturnMessage" Direction="Output" Type="String" Size="200" />
        </UpdateParameters>
        <InsertParameters>
            <asp:Parameter Name="Transaction" Type="String" DefaultValue="I" />
            <asp:SessionParameter Name="UserNo" SessionField="SelectedUserNo" Type="Int32" />
            <asp:Parameter Name="JobTypeNo" Type="Int32" />
            <asp:Parameter Name="ReturnMessage" Direction="Output" Type="String" Size="200" />
        </InsertParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_CheckEmployeeID" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.cm1005_CheckEmployeeID" SelectCommandType="StoredProcedure">
        <SelectParameters>
            <asp:Parameter Name="EmployeeID" Type="String" />
            <asp:Parameter Name="NTID" Type="String" />
            <asp:SessionParameter Name="UserNo" SessionField="SelectedUserNo" Type="Int32" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_TeamList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.cm1005_Team_List" SelectCommandType="StoredProcedure" />

    <asp:Panel ID="pn_UserDetail" runat="server">
        <asp:Button ID="bt_UserInfo" runat="server" Text="Change User Info" CommandName="ChangeUserInfo" OnCommand="bt_Click" CausesValidation="false" />
        <asp:DetailsView ID="dv_UserDetail" runat="server" DataSourceID="sql_dvUser" DataKeyNames="UserNo" AutoGenerateRows="false"
            OnDataBound="dvUserDetail_OnDataBound" OnModeChanged="dvUserDetail_OnModeChanged" OnItemUpdating="dvUserDetail_OnItemUpdating">
            <Fields>
                <asp:TemplateField HeaderText="LAN ID">
                    <ItemTemplate><%# Eval("NTID") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="tb_NTID" runat="server" Text='<%# Bind("NTID") %>' MaxLength="15" /></EditItemTemplate>
                    <InsertItemTemplate><asp:TextBox ID="tb_NTID" runat="server" Text='<%# Bind("NTID") %>' MaxLength="15" /></InsertItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="Employee ID">
                    <ItemTemplate><%# Eval("EmployeeID") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="tb_EmployeeID" runat="server" Text='<%# Bind("EmployeeID") %>' />
                        <asp:CustomValidator ID="cv_tbEmployeeID" runat="server" EnableClientScript="false" Display="Dynamic" Text="Employee ID or LAN ID already exists!" ForeColor="Red" OnServerValidate="cvtbEmployeeID_OnServerValidate" />
                    </EditItemTemplate>
                    <InsertItemTemplate><asp:TextBox ID="tb_EmployeeID" runat="server" Text='<%# Bind("EmployeeID") %>' />
                        <asp:CustomValidator ID="cv_tbEmployeeID" runat="server" EnableClientScript="false" Display="Dynamic" Text="Employee ID or LAN ID already exists!" ForeColor="Red" OnServerValidate="cvtbEmployeeID_OnServerValidate" />
                    </InsertItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="First Name">
                    <ItemTemplate><%# Eval("FirstName") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="tb_FirstName" runat="server" Text='<%# Bind("FirstName") %>' /></EditItemTemplate>
                    <InsertItemTemplate><asp:TextBox ID="tb_FirstName" runat="server" Text='<%# Bind("FirstName") %>' /></InsertItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="Last Name">
                    <ItemTemplate><%# Eval("LastName") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="tb_LastName" runat="server" Text='<%# Bind("LastName") %>' /></EditItemTemplate>
                    <InsertItemTemplate><asp:TextBox ID="tb_LastName" runat="server" Text='<%# Bind("LastName") %>' /></InsertItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="E-mail">
                    <ItemTemplate><%# Eval("Email") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="tb_Email" runat="server" Text='<%# Bind("Email") %>' /></EditItemTemplate>
                    <InsertItemTemplate><asp:TextBox ID="tb_Email" runat="server" Text='<%# Bind("Email") %>' /></InsertItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="Location">
                    <ItemTemplate><asp:RadioButtonList ID="rbl_Location" runat="server" Enabled="false" RepeatDirection="Horizontal" SelectedValue='<%# Eval("Location") %>'>
                        <asp:ListItem Value="0" Text="" /><asp:ListItem Value="1" Text="Onshore" /><asp:ListItem Value="2" Text="Offshore" /></asp:RadioButtonList></ItemTemplate>
                    <EditItemTemplate><asp:RadioButtonList ID="rbl_Location" runat="server" RepeatDirection="Horizontal" SelectedValue='<%# Bind("Location") %>'>
                        <asp:ListItem Value="0" Text="" /><asp:ListItem Value="1" Text="Onshore" /><asp:ListItem Value="2" Text="Offshore" /></asp:RadioButtonList></EditItemTemplate>
                    <InsertItemTemplate><asp:RadioButtonList ID="rbl_Location" runat="server" RepeatDirection="Horizontal" SelectedValue='<%# Bind("Location") %>'>
                        <asp:ListItem Value="0" Text="" /><asp:ListItem Value="1" Text="Onshore" /><asp:ListItem Value="2" Text="Offshore" /></asp:RadioButtonList></InsertItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="Team">
                    <ItemTemplate><%# Eval("TeamName") %></ItemTemplate>
                    <EditItemTemplate><asp:DropDownList ID="dd_TeamList" runat="server" DataSourceID="sql_TeamList" DataTextField="TeamName" DataValueField="TeamNo" SelectedValue='<%# Bind("TeamNo") %>' />
                        <asp:CustomValidator ID="cv_dd_TeamList" runat="server" EnableClientScript="false" Display="Dynamic" Text="*" ForeColor="Red" OnServerValidate="cv_dd_TeamList_ServerValidate" />
                    </EditItemTemplate>
                    <InsertItemTemplate><asp:DropDownList ID="dd_TeamList" runat="server" DataSourceID="sql_TeamList" DataTextField="TeamName" DataValueField="TeamNo" SelectedValue='<%# Bind("TeamNo") %>' />
                        <asp:CustomValidator ID="cv_dd_TeamList" runat="server" EnableClientScript="false" Display="Dynamic" Text="*" ForeColor="Red" OnServerValidate="cv_dd_TeamList_ServerValidate" />
                    </InsertItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="Applications">
                    <ItemTemplate>
                        <samctrl:CodeListCheckBoxList ID="clcbl_Application" runat="server" CategoryValue="Application" DataTextField="LookupName" DataValueField="LookupCode"
                            Enabled="false" RepeatDirection="Horizontal" OnDataBound="clcbl_Application_DataBound" />
                    </ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="Job Type">
                    <ItemTemplate><asp:Label ID="lbl_JobType" runat="server" /></ItemTemplate>
                    <EditItemTemplate>
                        <asp:Menu ID="mn_MenuTab" runat="server" Orientation="Horizontal" OnMenuItemClick="mn_MenuTab_OnMenuItemClick_Multiview">
                            <Items>
                                <asp:MenuItem Text="SAM3" Value="1" Selected="true" />
                                <asp:MenuItem Text="ACCLaim" Value="2" />
                            </Items>
                        </asp:Menu>
                        <asp:MultiView ID="mv_JobType" runat="server" ActiveViewIndex="0">
                            <asp:View ID="v_SAM3" runat="server">
                                <samctrl:CodeListCheckBoxList ID="clcbl_JobType" runat="server" CategoryValue="JobType" DataTextField="LookupName" DataValueField="LookupCode" ExtraCondition="order by SortOrder" RepeatDirection="Horizontal" OnDataBound="clcblJobType_OnDataBound" />
                                <samctrl:CodeListCheckBoxList ID="clcbl_JobTypeBackUp" runat="server" CategoryValue="JobType" DataTextField="LookupName" DataValueField="LookupCode" ExtraCondition="order by SortOrder" style="display:none" OnDataBound="clcblJobType_OnDataBound" />
                            </asp:View>
                            <asp:View ID="v_ACCLaim" runat="server">
                                <samctrl:CodeListCheckBoxList ID="clcbl_JobType_ACCLaim" runat="server" CategoryValue="ACCLaimJobType" DataTextField="LookupName" DataValueField="LookupCode" ExtraCondition="order by SortOrder" RepeatDirection="Horizontal" OnDataBound="clcblJobType_ACCLaim_OnDataBound" />
                                <samctrl:CodeListCheckBoxList ID="clcbl_JobType_ACCLaim_BackUp" runat="server" CategoryValue="ACCLaimJobType" DataTextField="LookupName" DataValueField="LookupCode" ExtraCondition="order by SortOrder" style="display:none" OnDataBound="clcblJobType_ACCLaim_OnDataBound" />
                            </asp:View>
                        </asp:MultiView>
                    </EditItemTemplate>
                    <InsertItemTemplate>
                        <asp:Menu ID="mn_MenuTab" runat="server" Orientation="Horizontal" OnMenuItemClick="mn_MenuTab_OnMenuItemClick_Multiview">
                            <Items>
                                <asp:MenuItem Text="SAM3" Value="1" Selected="true" />
                                <asp:MenuItem Text="ACCLaim" Value="2" />
                            </Items>
                        </asp:Menu>
                        <asp:MultiView ID="mv_JobType" runat="server" ActiveViewIndex="0">
                            <asp:View ID="v_SAM3" runat="server">
                                <samctrl:CodeListCheckBoxList ID="clcbl_JobType" runat="server" CategoryValue="JobType" DataTextField="LookupName" DataValueField="LookupCode" ExtraCondition="order by SortOrder" RepeatDirection="Horizontal" OnDataBound="clcblJobType_OnDataBound" />
                                <samctrl:CodeListCheckBoxList ID="clcbl_JobTypeBackUp" runat="server" CategoryValue="JobType" DataTextField="LookupName" DataValueField="LookupCode" ExtraCondition="order by SortOrder" style="display:none" OnDataBound="clcblJobType_OnDataBound" />
                            </asp:View>
                            <asp:View ID="v_ACCLaim" runat="server">
                                <samctrl:CodeListCheckBoxList ID="clcbl_JobType_ACCLaim" runat="server" CategoryValue="ACCLaimJobType" DataTextField="LookupName" DataValueField="LookupCode" ExtraCondition="order by SortOrder" RepeatDirection="Horizontal" OnDataBound="clcblJobType_ACCLaim_OnDataBound" />
                                <samctrl:CodeListCheckBoxList ID="clcbl_JobType_ACCLaim_BackUp" runat="server" CategoryValue="ACCLaimJobType" DataTextField="LookupName" DataValueField="LookupCode" ExtraCondition="order by SortOrder" style="display:none" OnDataBound="clcblJobType_ACCLaim_OnDataBound" />
                            </asp:View>
                        </asp:MultiView>
                    </InsertItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="Last Update">
                    <ItemTemplate><%# Eval("DateUpdated") %></ItemTemplate>
                    <EditItemTemplate><%# Eval("DateUpdated") %></EditItemTemplate>
                    <InsertItemTemplate>New user</InsertItemTemplate>
                </asp:TemplateField>
            </Fields>
        </asp:DetailsView>
    </asp:Panel>
    <asp:Panel ID="pn_UserStatus" runat="server">
        <asp:Button ID="bt_UserStatus" runat="server" Text="Change Status" CommandName="ChangeStatus" OnCommand="bt_Click" CausesValidation="false" />
        <asp:DetailsView ID="dv_UserStatus" runat="server" DataSourceID="sql_dvUser" DataKeyNames="UserNo" AutoGenerateRows="false" OnDataBound="dvUserStatus_OnDataBound">
            <Fields>
                <asp:TemplateField HeaderText="Login Allowed">
                    <ItemTemplate><%# Eval("LoginAllowedText") %></ItemTemplate>
                    <EditItemTemplate><asp:RadioButtonList ID="rbl_Login" runat="server" RepeatDirection="Horizontal" SelectedValue='<%# Bind("LoginAllowed") %>'>
                        <asp:ListItem Value="1" Text="Yes" /><asp:ListItem Value="0" Text="No" /></asp:RadioButtonList></EditItemTemplate>
                    <InsertItemTemplate><asp:RadioButtonList ID="rbl_Login" runat="server" RepeatDirection="Horizontal">
                        <asp:ListItem Value="1" Text="Yes" Selected="True" /><asp:ListItem Value="0" Text="No" /></asp:RadioButtonList></InsertItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="Date Started">
                    <ItemTemplate><%# Eval("DateStarted", "{0:MM/dd/yyyy}") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="tb_DateStarted" runat="server" Text='<%# Bind("DateStarted", "{0:MM/dd/yyyy}") %>' /></EditItemTemplate>
                    <InsertItemTemplate><asp:TextBox ID="tb_DateStarted" runat="server" /></InsertItemTemplate>
                </asp:TemplateField>
            </Fields>
        </asp:DetailsView>
    </asp:Panel>
    <asp:Panel ID="pn_Update" runat="server" Visible="false">
        <asp:Button ID="bt_Update" runat="server" Text="Update" CommandName="Update" OnCommand="bt_dvCommand" />
        <asp:Button ID="bt_CancelUpdate" runat="server" Text="Cancel" CommandName="Cancel_Update" OnCommand="bt_dvCommand" CausesValidation="false" />
    </asp:Panel>
    <asp:Panel ID="pn_Insert" runat="server" Visible="false">
        <asp:Button ID="bt_Insert" runat="server" Text="Insert" CommandName="Insert" OnCommand="bt_dvCommand" />
    </asp:Panel>
    <asp:Panel ID="pn_UserHistory" runat="server">
        <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_gvUserHistory" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="smart.cm1005b_UserHistory" SelectCommandType="StoredProcedure">
            <SelectParameters>
                <asp:SessionParameter Name="UserNo" SessionField="SelectedUserNo" Type="Int32" />
            </SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <asp:GridView ID="gv_UserHistory" runat="server" DataSourceID="sql_gvUserHistory" AutoGenerateColumns="true" />
    </asp:Panel>
    <asp:Label ID="lbl_Message" runat="server" />
    <asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" />
</form>
</body>
</html>
