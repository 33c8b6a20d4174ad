<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CM1005a.aspx.cs" Inherits="CM1005a" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>CM1005a</title></head>
<body>
<form id="form1" runat="server">
    <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_dvUserDetail" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.cm1005_UserDetail" SelectCommandType="StoredProcedure">
        <SelectParameters>
            <asp:SessionParameter Name="UserNo" SessionField="SelectedUserNo" Type="Int32" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_clrblJobType" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.cm1005_UserJobType" SelectCommandType="StoredProcedure">
        <SelectParameters>
            <asp:SessionParameter Name="UserNo" SessionField="SelectedUserNo" Type="Int32" />
            <asp:Parameter Name="ApplicationNo" Type="Int32" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_clcblJobType" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.cm1005_UserJobType" SelectCommandType="StoredProcedure">
        <SelectParameters>
            <asp:SessionParameter Name="UserNo" SessionField="SelectedUserNo" Type="Int32" />
            <asp:Parameter Name="ApplicationNo" Type="Int32" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:DetailsView ID="dv_UserDetail" runat="server" DataSourceID="sql_dvUserDetail" DataKeyNames="UserNo" AutoGenerateRows="false" OnDataBound="dvUserDetail_OnDataBound">
        <Fields>
            <asp:BoundField DataField="NTID" HeaderText="LAN ID" />
            <asp:BoundField DataField="EmployeeID" HeaderText="Employee ID" />
            <asp:BoundField DataField="FirstName" HeaderText="First Name" />
            <asp:BoundField DataField="LastName" HeaderText="Last Name" />
            <asp:BoundField DataField="Email" HeaderText="E-mail" />
            <asp:BoundField DataField="TeamName" HeaderText="Team" />
            <asp:BoundField DataField="StatusText" HeaderText="Status" />
            <asp:TemplateField HeaderText="Job Type">
                <ItemTemplate><asp:Label ID="lbl_JobType" runat="server" /></ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Applications">
                <ItemTemplate>
                    <samctrl:CodeListRadioButtonList ID="clrbl_Application" runat="server" CategoryValue="Application" DataTextField="LookupName" DataValueField="LookupCode"
                        RepeatDirection="Horizontal" Enabled="false" OnDataBound="clrbl_Application_DataBound" />
                    <asp:Menu ID="mn_MenuTab" runat="server" Orientation="Horizontal" OnMenuItemClick="mn_MenuTab_OnMenuItemClick">
                        <Items>
                            <asp:MenuItem Text="SAM3" Value="1" Selected="true" />
                            <asp:MenuItem Text="ACCLaim" Value="2" />
                        </Items>
                    </asp:Menu>
                    <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_JobTypeList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                        SelectCommand="smart.cm1005_JobType_List" SelectCommandType="StoredProcedure">
                        <SelectParameters>
                            <asp:ControlParameter Name="ApplicationNo" ControlID="mn_MenuTab" PropertyName="SelectedValue" Type="Int32" />
                        </SelectParameters>
                    </telririx:PhoenixSqlDataSource>
                    <asp:CheckBoxList ID="clcbl_JobType" runat="server" DataSourceID="sql_JobTypeList" DataTextField="JobType" DataValueField="JobTypeNo"
                        Enabled="false" RepeatDirection="Horizontal" OnDataBound="clcblJobType_OnDataBound" />
                </ItemTemplate>
            </asp:TemplateField>
        </Fields>
        <EmptyDataTemplate>No user selected.</EmptyDataTemplate>
    </asp:DetailsView>
    <asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" />
</form>
</body>
</html>
