<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CM1005.aspx.cs" Inherits="CM1005" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="Sam3_Controls" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>CM1005</title></head>
<body>
<form id="form1" runat="server">
    <asp:Panel ID="pn_MenuTitle" runat="server">
        <asp:Label ID="lbl_MenuTitle" runat="server" />
        <asp:LinkButton ID="lbt_BackTotheList" runat="server" Text="Back to the list" Visible="false" OnClick="mvUser_SearchedUser" />
    </asp:Panel>
    <asp:MultiView ID="mv_User" runat="server" ActiveViewIndex="0">
        <asp:View ID="mvv_SearchedUser" runat="server">
            <asp:Panel ID="pn_SearchBox" runat="server" DefaultButton="bt_Search">
                <table>
                    <tr>
                        <td>
                            <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_ddUserTeam" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                                SelectCommand="smart.cm1005_UserTeam_List" SelectCommandType="StoredProcedure">
                                <SelectParameters>
                                    <asp:SessionParameter Name="SAMUserNo" SessionField="SAMUserNo" Type="Int32" />
                                </SelectParameters>
                            </telririx:PhoenixSqlDataSource>
                            My teams: <asp:DropDownList ID="dd_UserTeam" runat="server" DataSourceID="sql_ddUserTeam" DataTextField="TeamName" DataValueField="TeamNo" OnDataBound="ddUserTeam_OnDataBound" />
                        </td>
                        <td><asp:Label ID="lbl_LastName" runat="server" Text="Last Name" /> <asp:TextBox ID="tb_LastName" runat="server" /></td>
                        <td><asp:Label ID="lbl_FirstName" runat="server" Text="First Name" /> <asp:TextBox ID="tb_FirstName" runat="server" /></td>
                        <td><asp:CheckBox ID="cb_Status" runat="server" Text="Active" Checked="true" /></td>
                        <td><asp:Button ID="bt_Search" runat="server" Text="Search" OnClick="mvUser_SearchedUser" /></td>
                        <td id="td_AddNew" runat="server" visible="false">
                            <asp:ImageButton ID="ibt_AddNewSample" runat="server" AlternateText="+" OnCommand="bt_Click" CommandName="AddNew" />
                            <asp:LinkButton ID="lbl_ibtAddNewSample" runat="server" Text="Add New User" OnCommand="bt_Click" CommandName="AddNew" />
                        </td>
                    </tr>
                    <tr>
                        <td><asp:Label ID="lbl_Application" runat="server" Text="Application" />
                            <samctrl:CodeListDropDown ExtraCondition="order by 1" ID="cldd_Application" runat="server" CategoryValue="Application" HeaderText="" ShowAllSelectionEnabled="true" ShowAllText="-- All --" DataTextField="LookupName" DataValueField="LookupCode" AutoPostBack="true" /></td>
                        <td><asp:Label ID="lbl_JobType" runat="server" Text="Job Type" />
                            <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_cldd_JobType" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                                SelectCommand="smart.cm1005_JobType_List" SelectCommandType="StoredProcedure">
                                <SelectParameters>
                                    <asp:ControlParameter Name="ApplicationNo" ControlID="cldd_Application" PropertyName="SelectedValue" Type="Int32" />
                                    <asp:Parameter Name="IncludeAll" DefaultValue="true" Type="Boolean" />
                                </SelectParameters>
                            </telririx:PhoenixSqlDataSource>
                            <asp:DropDownList ID="cldd_JobType" runat="server" DataSourceID="sql_cldd_JobType" DataTextField="JobType" DataValueField="JobTypeNo" /></td>
                        <td><asp:Label ID="lbl_Team" runat="server" Text="Team" />
                            <samctrl:DataDropDownList ID="ddd_TeamList" runat="server" DataTable="smart.sam_Master_OMDTeam" DataTextField="TeamName" DataValueField="OMDTeamNo" ShowAllSelectionEnabled="true" ExtraCondition="where Status = 1 order by 1" /></td>
                        <td colspan="3"><asp:Label ID="lbl_Count" runat="server" /></td>
                    </tr>
                </table>
            </asp:Panel>
            <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_gvUserList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                SelectCommand="smart.cm1005_UserList" SelectCommandType="StoredProcedure" OnSelected="sqlgvUserList_OnSelected">
                <SelectParameters>
                    <asp:ControlParameter Name="LastName" ControlID="tb_LastName" PropertyName="Text" Type="String" ConvertEmptyStringToNull="false" />
                    <asp:ControlParameter Name="FirstName" ControlID="tb_FirstName" PropertyName="Text" Type="String" ConvertEmptyStringToNull="false" />
                    <asp:ControlParameter Name="Status" ControlID="cb_Status" PropertyName="Checked" Type="Boolean" />
                    <asp:ControlParameter Name="ApplicationNo" ControlID="cldd_Application" PropertyName="SelectedValue" Type="Int32" />
                    <asp:ControlParameter Name="JobTypeNo" ControlID="cldd_JobType" PropertyName="SelectedValue" Type="Int32" />
                    <asp:ControlParameter Name="TeamNo" ControlID="ddd_TeamList" PropertyName="SelectedValue" Type="Int32" />
                    <asp:Parameter Name="ReturnMessage" Direction="Output" Type="String" Size="50" />
                </SelectParameters>
            </telririx:PhoenixSqlDataSource>
            <asp:Label ID="lbl_Message" runat="server" />
            <asp:GridView ID="gv_UserList" runat="server" DataSourceID="sql_gvUserList" DataKeyNames="UserNo,JobTypeNo,TeamNo" AutoGenerateColumns="false"
                AllowSorting="true" OnSelectedIndexChanged="gvUserList_OnSelectedIndexChanged">
                <Columns>
                    <asp:CommandField ShowSelectButton="true" />
                    <asp:BoundField DataField="NTID" HeaderText="LAN ID" SortExpression="NTID" />
                    <asp:BoundField DataField="EmployeeID" HeaderText="Employee ID" SortExpression="EmployeeID" />
                    <asp:BoundField DataField="LastName" HeaderText="Last Name" SortExpression="LastName" />
                    <asp:BoundField DataField="FirstName" HeaderText="First Name" SortExpression="FirstName" />
                    <asp:BoundField DataField="JobType" HeaderText="Job Type" SortExpression="JobType" />
                    <asp:BoundField DataField="TeamName" HeaderText="Team" SortExpression="TeamName" />
                </Columns>
            </asp:GridView>
        </asp:View>
        <asp:View ID="mvv_SelectedUser" runat="server">
            <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_fvUserHeader" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                SelectCommand="smart.cm1005_UserHeader" SelectCommandType="StoredProcedure">
                <SelectParameters>
                    <asp:SessionParameter Name="UserNo" SessionField="SelectedUserNo" Type="Int32" />
                </SelectParameters>
            </telririx:PhoenixSqlDataSource>
            <asp:FormView ID="fv_UserHeader" runat="server" DataSourceID="sql_fvUserHeader">
                <ItemTemplate><b><%# Eval("UserName") %></b> (<%# Eval("NTID") %>)</ItemTemplate>
                <EmptyDataTemplate><b>New User</b></EmptyDataTemplate>
            </asp:FormView>
            <table>
                <tr>
                    <td id="td_Tab1" runat="server"><asp:LinkButton ID="lbl_Tab1" runat="server" Text="User Information" OnClientClick="document.getElementById('iframe_User').src='CM1005a.aspx'; return false;" /></td>
                    <td id="td_Tab2" runat="server"><asp:LinkButton ID="lbl_Tab2" runat="server" Text="Edit User" OnClientClick="document.getElementById('iframe_User').src='CM1005b.aspx'; return false;" /></td>
                    <td id="td_Tab3" runat="server"><asp:LinkButton ID="lbl_Tab3" runat="server" Text="Menu Access" OnClientClick="document.getElementById('iframe_User').src='CM1005c.aspx'; return false;" /></td>
                </tr>
            </table>
            <html:HtmlIframe ID="iframe_User" runat="server" width="100%" height="600" frameborder="0" />
        </asp:View>
    </asp:MultiView>
    <asp:Panel ID="pn_ErrorMessage" runat="server">
        <asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" />
    </asp:Panel>
</form>
</body>
</html>
