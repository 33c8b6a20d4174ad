<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CM1013.aspx.cs" Inherits="CM1013" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>CM1013</title></head>
<body>
<form id="form1" runat="server">
    <asp:Label ID="lbl_MenuTitle" runat="server" />
    <asp:RadioButtonList ID="rbl_Assigned" runat="server" RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="rblAssigned_OnSelectedIndexChanged">
        <asp:ListItem Value="False" Text="Unassigned" Selected="True" />
        <asp:ListItem Value="True" Text="Assigned" />
    </asp:RadioButtonList>
    <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_gvUnknownLoginID" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.cm1013_LoginID_List" SelectCommandType="StoredProcedure">
        <SelectParameters>
            <asp:ControlParameter Name="Assigned" ControlID="rbl_Assigned" PropertyName="SelectedValue" Type="Boolean" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:GridView ID="gv_UnknownLoginID" runat="server" DataSourceID="sql_gvUnknownLoginID" DataKeyNames="UniqueNo" AutoGenerateColumns="false"
        AllowSorting="true" OnSelectedIndexChanged="gvUnknownLoginID_OnSelectedIndexChanged">
        <Columns>
            <asp:CommandField ShowSelectButton="true" />
            <asp:BoundField DataField="LoginID" HeaderText="Login ID" SortExpression="LoginID" />
            <asp:BoundField DataField="ProcessorName" HeaderText="Processor" SortExpression="ProcessorName" />
            <asp:BoundField DataField="DateEntered" HeaderText="First Seen" DataFormatString="{0:MM/dd/yyyy}" SortExpression="DateEntered" />
        </Columns>
        <EmptyDataTemplate>No login IDs.</EmptyDataTemplate>
    </asp:GridView>
    <asp:Panel ID="pn_AssignProcessor" runat="server" Visible="false">
        <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_dvAssignProcessor" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="smart.cm1013_LoginID_Detail" SelectCommandType="StoredProcedure"
            UpdateCommand="smart.cm1013_LoginID_Assign" UpdateCommandType="StoredProcedure">
            <SelectParameters>
                <asp:ControlParameter Name="UniqueNo" ControlID="gv_UnknownLoginID" PropertyName="SelectedValue" Type="Int32" />
            </SelectParameters>
            <UpdateParameters>
                <asp:Parameter Name="UniqueNo" Type="Int32" />
                <asp:Parameter Name="ProcessorNo" Type="Int32" />
                <asp:SessionParameter Name="AdminNo" SessionField="SAMUserNo" Type="Int32" />
            </UpdateParameters>
        </telririx:PhoenixSqlDataSource>
        <asp:DetailsView ID="dv_AssignProcessor" runat="server" DataSourceID="sql_dvAssignProcessor" DataKeyNames="UniqueNo" AutoGenerateRows="false" OnDataBound="dv_OnDataBound">
            <Fields>
                <asp:BoundField DataField="LoginID" HeaderText="Login ID" ReadOnly="true" />
                <asp:TemplateField HeaderText="Processor">
                    <ItemTemplate><%# Eval("ProcessorName") %></ItemTemplate>
                    <EditItemTemplate>
                        <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_lbUserList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                            SelectCommand="smart.cm1013_Processor_List" SelectCommandType="StoredProcedure" />
                        <asp:ListBox ID="lb_UserList" runat="server" DataSourceID="sql_lbUserList" DataTextField="UserName" DataValueField="UserNo" Rows="8" />
                        <asp:Button ID="bt_Assign" runat="server" Text="Assign" CommandName="AssignProcessor" OnCommand="bt_OnCommand" />
                        <asp:Button ID="bt_Cancel" runat="server" Text="Cancel" CommandName="CancelAssign" OnCommand="bt_OnCommand" />
                    </EditItemTemplate>
                </asp:TemplateField>
            </Fields>
        </asp:DetailsView>
    </asp:Panel>
    <asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" />
</form>
</body>
</html>
