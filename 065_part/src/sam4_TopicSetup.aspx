<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TopicSetup.aspx.cs" Inherits="sam4_TopicSetup" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>Topic Setup</title></head>
<body>
<form id="form1" runat="server">
    <asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true" /> <asp:Label ID="lbl_UserName" runat="server" />
    <asp:HiddenField ID="hf_UserNo" runat="server" />
    <samctrl:CodeListRadioButtonList ID="clrbt_ChecklistType" runat="server" CategoryValue="M2_ChecklistType" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" />
    <asp:CheckBox ID="cb_Active" runat="server" Text="Active" Checked="true" AutoPostBack="true" OnCheckedChanged="cb_Active_OnCheckedChanged" />
    <asp:Button ID="btn_Search" runat="server" Text="Search" OnClick="btn_Search_Click" />
    <asp:GridView ID="dgv_TopicList" runat="server" DataSourceID="sql_dgv_TopicList" AutoGenerateColumns="false" DataKeyNames="TopicNo" OnSelectedIndexChanged="dgv_TopicList_SelectedIndexChanged">
        <Columns>
            <asp:CommandField ShowSelectButton="true" />
            <asp:BoundField DataField="OrderNo" HeaderText="Order" />
            <asp:BoundField DataField="Topic" HeaderText="Topic" />
        </Columns>
    </asp:GridView>
    <asp:SqlDataSource ID="sql_dgv_TopicList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="sam4_Topic_List" SelectCommandType="StoredProcedure">
        <SelectParameters>
            <asp:ControlParameter Name="ChecklistTypeNo" ControlID="clrbt_ChecklistType" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="Status" ControlID="cb_Active" PropertyName="Checked" />
        </SelectParameters>
    </asp:SqlDataSource>
    <asp:LinkButton ID="lb_AddNewTopic" runat="server" Text="Add New Topic" OnClick="lb_AddNewTopic_Click" />
    <asp:DetailsView ID="dv_TopicDetail" runat="server" DataSourceID="sql_dv_Topic" AutoGenerateRows="false" DataKeyNames="TopicNo" Visible="false" OnDataBound="dv_TopicDetail_DataBound">
        <Fields>
            <asp:TemplateField HeaderText="Topic">
                <ItemTemplate><asp:Label ID="lbl_Topic" runat="server" Text='<%# Eval("Topic") %>' /></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txt_Topic" runat="server" Text='<%# Bind("Topic") %>' /></EditItemTemplate>
                <InsertItemTemplate><asp:TextBox ID="txt_Topic" runat="server" Text='<%# Bind("Topic") %>' /></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Order">
                <ItemTemplate><asp:Label ID="lbl_OrderNoView" runat="server" Text='<%# Eval("OrderNo") %>' /></ItemTemplate>
                <EditItemTemplate>
                    <asp:Label ID="lbl_OrderNo" runat="server" Text='<%# Bind("OrderNo") %>' Visible="false" />
                    <asp:DropDownList ID="ddl_OrderNo" runat="server" DataSourceID="sql_ddl_OrderNo" DataTextField="OrderNo" DataValueField="OrderNo" AutoPostBack="true" OnDataBound="ddl_OrderNo_DataBound" OnSelectedIndexChanged="ddl_OrderNo_SelectedIndexChanged" />
                </EditItemTemplate>
                <InsertItemTemplate><asp:TextBox ID="txt_OrderNo" runat="server" Text='<%# Bind("OrderNo") %>' /></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Active">
                <ItemTemplate><asp:CheckBox ID="cb_StatusView" runat="server" Checked='<%# Eval("Status") %>' Enabled="false" /></ItemTemplate>
                <EditItemTemplate><asp:CheckBox ID="cb_Status" runat="server" Checked='<%# Bind("Status") %>' /></EditItemTemplate>
                <InsertItemTemplate><asp:CheckBox ID="cb_Status" runat="server" Checked='<%# Bind("Status") %>' /></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField>
                <ItemTemplate><asp:LinkButton ID="lb_Edit" runat="server" CommandName="Edit" Text="Edit" /></ItemTemplate>
                <EditItemTemplate><asp:LinkButton ID="lb_Update" runat="server" CommandName="Update" Text="Update" /> <asp:LinkButton ID="bt_CancelUpdate" runat="server" CommandName="Cancel" Text="Cancel" OnClick="bt_CancelUpdate_Click" /></EditItemTemplate>
                <InsertItemTemplate><asp:LinkButton ID="lb_Insert" runat="server" CommandName="Insert" Text="Insert" /> <asp:LinkButton ID="bt_CancelInsert" runat="server" CommandName="Cancel" Text="Cancel" OnClick="bt_CancelInsert_Click" /></InsertItemTemplate>
            </asp:TemplateField>
        </Fields>
    </asp:DetailsView>
    <asp:SqlDataSource ID="sql_ddl_OrderNo" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="sam4_Topic_OrderNo" SelectCommandType="StoredProcedure">
        <SelectParameters><asp:ControlParameter Name="ChecklistTypeNo" ControlID="clrbt_ChecklistType" PropertyName="SelectedValue" /></SelectParameters>
    </asp:SqlDataSource>
    <asp:SqlDataSource ID="sql_dv_Topic" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="sam4_Topic_Detail" SelectCommandType="StoredProcedure"
        InsertCommand="sam4_Topic_Insert" InsertCommandType="StoredProcedure" UpdateCommand="sam4_Topic_Update" UpdateCommandType="StoredProcedure" OnInserted="sql_dv_Topic_Inserted">
        <SelectParameters><asp:ControlParameter Name="TopicNo" ControlID="dgv_TopicList" PropertyName="SelectedValue" /></SelectParameters>
        <InsertParameters>
            <asp:Parameter Name="Topic" /><asp:Parameter Name="OrderNo" /><asp:Parameter Name="Status" />
            <asp:ControlParameter Name="ChecklistTypeNo" ControlID="clrbt_ChecklistType" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="UserNo" ControlID="hf_UserNo" PropertyName="Value" />
        </InsertParameters>
        <UpdateParameters>
            <asp:Parameter Name="TopicNo" /><asp:Parameter Name="Topic" /><asp:Parameter Name="OrderNo" /><asp:Parameter Name="Status" />
            <asp:ControlParameter Name="UserNo" ControlID="hf_UserNo" PropertyName="Value" />
        </UpdateParameters>
    </asp:SqlDataSource>
</form>
</body>
</html>
