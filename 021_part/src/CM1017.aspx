<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CM1017.aspx.cs" Inherits="CM1017" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>CM1017</title></head>
<body>
<form id="form1" runat="server">
    <asp:Label ID="lbl_MenuTitle" runat="server" />
    <asp:HiddenField ID="hf_BuddyGroupNo" runat="server" />
    <asp:Panel ID="pn_NewTeam" runat="server">
        <asp:LinkButton ID="lbt_Add" runat="server" Text="Add New QA Team" OnClick="lbt_Add_Click" />
    </asp:Panel>
    <asp:SqlDataSource CancelSelectOnNullParameter="false" ID="sql_dgvTeam" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.sam7_QATeam_List" SelectCommandType="StoredProcedure" />
    <asp:GridView ID="dgv_Team" runat="server" DataSourceID="sql_dgvTeam" DataKeyNames="LookUpNo,LookUpTitle" AutoGenerateColumns="false"
        AllowSorting="true" OnRowCommand="dgv_Team_RowCommand">
        <Columns>
            <asp:BoundField DataField="LookUpNo" HeaderText="No" SortExpression="LookUpNo" />
            <asp:BoundField DataField="LookUpTitle" HeaderText="QA Team" SortExpression="LookUpTitle" />
            <asp:BoundField DataField="MemberCount" HeaderText="Auditors" SortExpression="MemberCount" />
            <asp:ButtonField CommandName="Member" Text="Members" />
            <asp:ButtonField CommandName="Profile" Text="Profile" />
        </Columns>
    </asp:GridView>
    <%-- Shown from the start, so that Mono builds the team detail view on every request (see CM1012). --%>
    <asp:Panel ID="pnl_Profile" runat="server">
        <asp:SqlDataSource CancelSelectOnNullParameter="false" ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="smart.sam7_QATeam_Detail" SelectCommandType="StoredProcedure"
            UpdateCommand="smart.sam7_QATeam_Update" UpdateCommandType="StoredProcedure" OnUpdated="SqlDataSource1_OnUpdated"
            InsertCommand="smart.sam7_QATeam_Insert" InsertCommandType="StoredProcedure" OnInserted="SqlDataSource1_OnUpdated">
            <SelectParameters>
                <asp:ControlParameter Name="TeamNo" ControlID="hf_BuddyGroupNo" PropertyName="Value" Type="Int32" />
            </SelectParameters>
            <UpdateParameters>
                <asp:SessionParameter Name="AdminNo" SessionField="SAMUserNo" Type="Int32" />
            </UpdateParameters>
            <InsertParameters>
                <asp:SessionParameter Name="AdminNo" SessionField="SAMUserNo" Type="Int32" />
            </InsertParameters>
        </asp:SqlDataSource>
        <asp:DetailsView ID="ddv_TeamDetail" runat="server" DataSourceID="SqlDataSource1" DataKeyNames="LookUpNo" AutoGenerateRows="false">
            <Fields>
                <asp:BoundField DataField="LookUpNo" HeaderText="No" ReadOnly="true" InsertVisible="false" />
                <asp:BoundField DataField="LookUpTitle" HeaderText="QA Team" />
                <asp:BoundField DataField="LookUpName" HeaderText="Description" />
                <asp:CheckBoxField DataField="Active" HeaderText="Active" />
                <asp:CommandField ShowEditButton="true" ShowInsertButton="true" ButtonType="Button" />
            </Fields>
        </asp:DetailsView>
    </asp:Panel>
    <asp:Panel ID="pnl_Member" runat="server" Visible="false">
        <asp:LinkButton ID="lbt_BackToList" runat="server" Text="Back to the list" OnClick="lbt_BackToList_Click" />
        <h4><asp:Label ID="lbl_SampleTitle" runat="server" /></h4>
        <asp:GridView ID="dgv_BuddyGroupMember" runat="server" DataKeyNames="UserNo" AutoGenerateColumns="false" ShowFooter="true">
            <Columns>
                <asp:BoundField DataField="UserName" HeaderText="Auditor" />
                <asp:BoundField DataField="NTID" HeaderText="LAN ID" />
                <asp:TemplateField>
                    <ItemTemplate><asp:Button ID="bt_Remove" runat="server" Text="Remove" OnClick="dgv_BuddyGroupMember_OnClick" /></ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
        <asp:Panel ID="pnl_Search" runat="server" DefaultButton="btn_Search">
            Find auditor: <asp:TextBox ID="txt_SearchString" runat="server" />
            <asp:Button ID="btn_Search" runat="server" Text="Search" OnClick="btn_Search_Click" />
        </asp:Panel>
        <asp:GridView ID="dgv_Auditor" runat="server" DataKeyNames="UserNo" AutoGenerateColumns="false" OnRowCommand="dgv_Auditor_RowCommand">
            <Columns>
                <asp:BoundField DataField="UserName" HeaderText="User" />
                <asp:BoundField DataField="NTID" HeaderText="LAN ID" />
                <asp:ButtonField CommandName="Add" Text="Add" />
                <asp:ButtonField CommandName="Profile" Text="Profile" />
            </Columns>
        </asp:GridView>
        <asp:GridView ID="dgv_BuddyGroup" runat="server" />
        <asp:DetailsView ID="dv_Record" runat="server" Visible="false" AutoGenerateRows="true" />
    </asp:Panel>
</form>
</body>
</html>
