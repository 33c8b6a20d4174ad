<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CM2007.aspx.cs" Inherits="CM2007" %>
<%@ Register TagPrefix="mono" Namespace="MonoFix" Assembly="Sam3_Controls" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>SOP Setup</title></head>
<body>
<form id="form1" runat="server">
    <asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true" />
    <asp:LinkButton ID="lbt_AddNewSOP" runat="server" Text="Add New SOP" CommandName="AddNewSOP" OnCommand="bt_Command" />
    <div>
        SOP topic:
        <samctrl:CodeListDropDown ID="cldd_SOPTopic" runat="server" CategoryValue="CM2007_SOPTopic" HeaderText="" ShowAllSelectionEnabled="true"
            DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="true" OnSelectedIndexChanged="cldd_SOPTopic_OnSelectedIndexChanged" />
        <asp:CheckBox ID="cb_Status" runat="server" Text="Active" Checked="true" AutoPostBack="true" OnCheckedChanged="cb_Status_OnCheckedChanged" />
        <asp:Label ID="lbl_SearchText" runat="server" Text="Search" />
        <asp:TextBox ID="tb_SearchText" runat="server" />
        <asp:Button ID="bt_Search" runat="server" Text="Search" OnClick="bt_Search_OnClick" />
    </div>
    <telririx:PhoenixSqlDataSource ID="sql_gv_SOPList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.spCM2007_SOP_List" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
        <SelectParameters>
            <asp:ControlParameter Name="SOPTopicNo" ControlID="cldd_SOPTopic" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="Status" ControlID="cb_Status" PropertyName="Checked" />
            <asp:ControlParameter Name="SearchText" ControlID="tb_SearchText" PropertyName="Text" ConvertEmptyStringToNull="false" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_dv_SOPDetail" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.spCM2007_SOP_Detail" SelectCommandType="StoredProcedure"
        InsertCommand="smart.spCM2007_SOP_Insert" InsertCommandType="StoredProcedure"
        UpdateCommand="smart.spCM2007_SOP_Update" UpdateCommandType="StoredProcedure"
        OnInserted="sql_dv_SOPDetail_OnInserted" OnUpdated="sql_dv_SOPDetail_OnUpdated">
        <SelectParameters>
            <asp:ControlParameter Name="SOPNo" ControlID="gv_SOPList" PropertyName="SelectedValue" />
        </SelectParameters>
        <InsertParameters>
            <asp:Parameter Name="SOPTopicNo" />
            <asp:Parameter Name="SOPTitle" />
            <asp:Parameter Name="SOPLink" />
            <asp:Parameter Name="Status" Type="Boolean" />
            <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
        </InsertParameters>
        <UpdateParameters>
            <asp:Parameter Name="SOPNo" />
            <asp:Parameter Name="SOPTopicNo" />
            <asp:Parameter Name="SOPTitle" />
            <asp:Parameter Name="SOPLink" />
            <asp:Parameter Name="Status" Type="Boolean" />
            <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
        </UpdateParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:GridView ID="gv_SOPList" runat="server" DataSourceID="sql_gv_SOPList" DataKeyNames="SOPNo" AutoGenerateColumns="false" AllowSorting="true"
        OnSelectedIndexChanged="gv_SOPList_OnSelectedIndexChanged" EmptyDataText="No SOPs found.">
        <Columns>
            <asp:CommandField ShowSelectButton="true" SelectText="Select" />
            <asp:BoundField DataField="SOPNo" HeaderText="No" SortExpression="SOPNo" />
            <asp:BoundField DataField="SOPTopic" HeaderText="Topic" SortExpression="SOPTopic" />
            <asp:BoundField DataField="SOPTitle" HeaderText="Title" SortExpression="SOPTitle" />
            <asp:CheckBoxField DataField="Status" HeaderText="Active" />
        </Columns>
    </asp:GridView>
    <asp:Panel ID="pn_SOPDetail" runat="server" Visible="false">
        <asp:Label ID="lbl_SOPDetail" runat="server" Font-Bold="true" />
        <asp:Button ID="bt_ChangeDetails" runat="server" Text="Change Details" CommandName="ChangeDetails" OnCommand="bt_Command" />
        <mono:RebindDetailsView ID="dv_SOPDetail" runat="server" DataSourceID="sql_dv_SOPDetail" DataKeyNames="SOPNo" AutoGenerateRows="false"
            OnDataBound="dv_SOPDetail_OnDataBound">
            <Fields>
                <asp:TemplateField HeaderText="Topic">
                    <ItemTemplate><asp:Label ID="lbl_SOPTopic" runat="server" Text='<%# Eval("SOPTopic") %>' /></ItemTemplate>
                    <EditItemTemplate>
                        <samctrl:CodeListDropDown ID="cldd_SOPTopic" runat="server" CategoryValue="CM2007_SOPTopic" HeaderText=""
                            DataTextField="LookupTitle" DataValueField="LookupCode" SelectedValue='<%# Bind("SOPTopicNo") %>' />
                    </EditItemTemplate>
                    <InsertItemTemplate>
                        <samctrl:CodeListDropDown ID="cldd_SOPTopic" runat="server" CategoryValue="CM2007_SOPTopic" HeaderText=""
                            DataTextField="LookupTitle" DataValueField="LookupCode" SelectedValue='<%# Bind("SOPTopicNo") %>' />
                    </InsertItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="Title">
                    <ItemTemplate><asp:Label ID="lbl_SOPTitle" runat="server" Text='<%# Eval("SOPTitle") %>' /></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="tb_SOPTitle" runat="server" Text='<%# Bind("SOPTitle") %>' Width="400px" /></EditItemTemplate>
                    <InsertItemTemplate><asp:TextBox ID="tb_SOPTitle" runat="server" Text='<%# Bind("SOPTitle") %>' Width="400px" /></InsertItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="Link">
                    <ItemTemplate><asp:Label ID="lbl_SOPLink" runat="server" Text='<%# Eval("SOPLink") %>' /></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="tb_SOPLink" runat="server" Text='<%# Bind("SOPLink") %>' Width="400px" /></EditItemTemplate>
                    <InsertItemTemplate><asp:TextBox ID="tb_SOPLink" runat="server" Text='<%# Bind("SOPLink") %>' Width="400px" /></InsertItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="Active">
                    <ItemTemplate><asp:CheckBox ID="cb_StatusView" runat="server" Enabled="false" Checked='<%# Convert.ToBoolean(Eval("Status")) %>' /></ItemTemplate>
                    <EditItemTemplate><asp:CheckBox ID="cb_Status" runat="server" Checked='<%# Bind("Status") %>' /></EditItemTemplate>
                    <InsertItemTemplate><asp:CheckBox ID="cb_Status" runat="server" Checked='<%# Bind("Status") %>' /></InsertItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField ShowHeader="false">
                    <EditItemTemplate>
                        <asp:Button ID="bt_Update" runat="server" Text="Update" CommandName="Update" />
                        <asp:Button ID="bt_CancelEdit" runat="server" Text="Cancel" CommandName="CancelEdit" OnCommand="bt_Command" />
                    </EditItemTemplate>
                    <InsertItemTemplate>
                        <asp:Button ID="bt_Insert" runat="server" Text="Insert" CommandName="Insert" />
                        <asp:Button ID="bt_CancelInsert" runat="server" Text="Cancel" CommandName="CancelInsert" OnCommand="bt_Command" />
                    </InsertItemTemplate>
                </asp:TemplateField>
            </Fields>
        </mono:RebindDetailsView>
    </asp:Panel>
</form>
</body>
</html>
