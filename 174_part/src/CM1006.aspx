<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CM1006.aspx.cs" Inherits="CM1006" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>CM1006</title></head>
<body>
<form id="form1" runat="server">
    <table>
        <tr>
            <td><asp:Label ID="lbl_MenuTitle" runat="server" /></td>
            <td><asp:LinkButton ID="lbt_BackTotheList" runat="server" Text="Back to the list" Visible="false" OnClick="mvGroup_SearchedGroup" /></td>
            <td id="td_AddNew" runat="server"><asp:LinkButton ID="lbt_AddNew" runat="server" Text="Add New Group" CommandName="AddNew" OnCommand="bt_Click" /></td>
        </tr>
    </table>
    <%-- Outside the views: CM1006a clicks bt_Search from its frame after deleting a group. --%>
    <asp:Panel ID="pn_Search" runat="server" DefaultButton="bt_Search">
                Group name: <asp:TextBox ID="tb_GroupName" runat="server" />
                <asp:CheckBox ID="cb_Status" runat="server" Text="Active" Checked="true" />
                <asp:Button ID="bt_Search" runat="server" Text="Search" OnClick="mvGroup_SearchedGroup" />
            </asp:Panel>
    <asp:MultiView ID="mv_Group" runat="server" ActiveViewIndex="0">
        <asp:View ID="mvv_SearchedGroup" runat="server">
            <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_gvSearchedGroup" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                SelectCommand="smart.cm1006_Group_List" SelectCommandType="StoredProcedure" OnSelected="SQL_ExceptionHandle">
                <SelectParameters>
                    <asp:ControlParameter Name="GroupName" ControlID="tb_GroupName" PropertyName="Text" Type="String" ConvertEmptyStringToNull="false" />
                    <asp:ControlParameter Name="Status" ControlID="cb_Status" PropertyName="Checked" Type="Boolean" />
                </SelectParameters>
            </telririx:PhoenixSqlDataSource>
            <asp:GridView ID="gv_SearchedGroup" runat="server" DataSourceID="sql_gvSearchedGroup" DataKeyNames="GroupNo" AutoGenerateColumns="false"
                AllowSorting="true" OnSelectedIndexChanged="gvSearchedGroup_OnSelectedIndexChanged">
                <Columns>
                    <asp:CommandField ShowSelectButton="true" />
                    <asp:BoundField DataField="GroupNo" HeaderText="No" SortExpression="GroupNo" />
                    <asp:BoundField DataField="GroupName" HeaderText="Group" SortExpression="GroupName" />
                    <asp:BoundField DataField="Description" HeaderText="Description" />
                    <asp:BoundField DataField="MemberCount" HeaderText="Members" SortExpression="MemberCount" />
                </Columns>
                <EmptyDataTemplate>No group found.</EmptyDataTemplate>
            </asp:GridView>
        </asp:View>
        <asp:View ID="mvv_SelectedGroup" runat="server">
            <a href="CM1006a.aspx" target="iframe_Group">Group</a> |
            <a href="CM1006b.aspx" target="iframe_Group">Members</a> |
            <a href="CM1006_Assessment.aspx" target="iframe_Group">Assessments</a>
            <iframe id="iframe_Group" name="iframe_Group" src="CM1006a.aspx" width="100%" height="600" frameborder="0"></iframe>
        </asp:View>
    </asp:MultiView>
    <asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" />
</form>
</body>
</html>
