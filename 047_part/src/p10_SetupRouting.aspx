<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p10_setuprouting.aspx.cs" Inherits="p10_SetupRouting" %>
<html><head runat="server"><title>Routing Setup</title></head><body>
<form id="form1" runat="server">
<h2><asp:Label ID="lbl_MenuTitle" runat="server" /></h2>
<asp:HiddenField ID="hf_SamUserNo" runat="server" /><asp:HiddenField ID="hf_RoutingNo" runat="server" Value="0" />
<asp:HiddenField ID="hf_BusinessAreaNo" runat="server" Value="0" /><asp:HiddenField ID="hf_AuditTypeNo" runat="server" Value="0" />
<asp:Menu ID="MenuMain" runat="server" Orientation="Horizontal" OnMenuItemClick="MenuMain_MenuItemClick"><Items>
  <asp:MenuItem Text="Routing" Value="0" Selected="true" /><asp:MenuItem Text="Routing Guide" Value="1" Enabled="false" /><asp:MenuItem Text="Routing by Area" Value="2" /></Items></asp:Menu>
<asp:MultiView ID="MultiViewMain" runat="server" ActiveViewIndex="0">
<asp:View ID="View0" runat="server">
<asp:RadioButtonList ID="rbt_CurrentStatus" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow" AutoPostBack="true" OnSelectedIndexChanged="rbt_CurrentStatus_SelectedIndexChanged">
  <asp:ListItem Value="1" Selected="True">Active</asp:ListItem><asp:ListItem Value="0">Inactive</asp:ListItem></asp:RadioButtonList>
<asp:CheckBox ID="cbx_Deleted" runat="server" Text="Deleted" AutoPostBack="true" OnCheckedChanged="cbx_Deleted_CheckedChanged" /><asp:Label ID="lbl_DeletedCount" runat="server" />
<asp:Button ID="btn_Add" runat="server" Text="Add" OnClick="btn_Add_Click" />
<asp:GridView ID="dgv_Primary" runat="server" DataSourceID="sql_Primary" AutoGenerateColumns="false" ShowFooter="true" AllowSorting="true" DataKeyNames="RoutingNo,RoutingName"
  OnDataBound="dgv_Primary_DataBound" OnSelectedIndexChanged="dgv_Primary_SelectedIndexChanged" OnSorted="dgv_Primary_Sorted"><Columns>
  <asp:CommandField ShowSelectButton="true" /><asp:BoundField DataField="RoutingName" HeaderText="Routing" SortExpression="RoutingName" /><asp:BoundField DataField="Description" HeaderText="Description" />
</Columns><EmptyDataTemplate>No records found.</EmptyDataTemplate></asp:GridView>
<asp:Panel ID="pnl_ddv_Primary" runat="server" Visible="false">
<asp:DetailsView ID="ddv_Primary" runat="server" DataSourceID="sql_PrimaryDV" AutoGenerateRows="false" DataKeyNames="RoutingNo" EnableViewState="false"
  OnDataBound="ddv_Primary_DataBound" OnItemCommand="ddv_Primary_ItemCommand"><Fields>
  <asp:BoundField DataField="RoutingNo" HeaderText="Routing No" ReadOnly="true" InsertVisible="false" />
  <asp:TemplateField HeaderText="Routing"><ItemTemplate><asp:Label runat="server" Text='<%# Eval("RoutingName") %>' /></ItemTemplate>
    <EditItemTemplate><asp:TextBox ID="txt_RoutingName" runat="server" Text='<%# Bind("RoutingName") %>' /></EditItemTemplate>
    <InsertItemTemplate><asp:TextBox ID="txt_RoutingName" runat="server" Text='<%# Bind("RoutingName") %>' /></InsertItemTemplate></asp:TemplateField>
  <asp:BoundField DataField="Description" HeaderText="Description" />
  <asp:TemplateField HeaderText="Status"><ItemTemplate><asp:Label runat="server" Text='<%# Eval("CurrentStatusTitle") %>' /></ItemTemplate>
    <EditItemTemplate><telririx:p10_RadioButton ID="rbt_CurrentStatus" runat="server" RepeatDirection="Horizontal" DataTable="smart.sam_p10_CodeList" CategoryValue="CurrentStatus" DataTextField="LookupTitle" DataValueField="LookupNo" SelectedValue='<%# Bind("CurrentStatus") %>' /></EditItemTemplate>
    <InsertItemTemplate><telririx:p10_RadioButton ID="rbt_CurrentStatus" runat="server" RepeatDirection="Horizontal" DataTable="smart.sam_p10_CodeList" CategoryValue="CurrentStatus" DataTextField="LookupTitle" DataValueField="LookupNo" SelectedValue='<%# Bind("CurrentStatus") %>' /></InsertItemTemplate></asp:TemplateField>
  <asp:CheckBoxField DataField="Deleted" HeaderText="Deleted" InsertVisible="false" />
  <asp:CommandField ButtonType="Button" ShowEditButton="true" ShowDeleteButton="true" ShowInsertButton="true" ShowSelectButton="true" SelectText="Close" />
</Fields></asp:DetailsView>
</asp:Panel>
</asp:View>
<asp:View ID="View1" runat="server">
<h3><asp:Label ID="lbl_RoutingName" runat="server" /></h3>
<asp:RadioButtonList ID="rbt_CurrentStatus_RoutingGuide" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow" AutoPostBack="true" OnSelectedIndexChanged="rbt_CurrentStatus_RoutingGuide_SelectedIndexChanged">
  <asp:ListItem Value="1" Selected="True">Active</asp:ListItem><asp:ListItem Value="0">Inactive</asp:ListItem></asp:RadioButtonList>
<asp:CheckBox ID="cbx_Deleted_RoutingGuide" runat="server" Text="Deleted" AutoPostBack="true" OnCheckedChanged="cbx_Deleted_RoutingGuide_CheckedChanged" /><asp:Label ID="lbl_Deleted_RoutingGuide" runat="server" />
<asp:Button ID="btn_AddRoutingGuide" runat="server" Text="Add Rule" OnClick="btn_AddRoutingGuide_Click" />
<asp:GridView ID="dgv_Secondary" runat="server" DataSourceID="sql_Secondary" AutoGenerateColumns="false" ShowFooter="true" DataKeyNames="RoutingGuideNo,RoutingRule"
  OnDataBound="dgv_Secondary_DataBound" OnSelectedIndexChanged="dgv_Secondary_SelectedIndexChanged"><Columns>
  <asp:CommandField ShowSelectButton="true" /><asp:BoundField DataField="RoutingRule" HeaderText="Rule" /><asp:BoundField DataField="FromStage" HeaderText="From" /><asp:BoundField DataField="ToStage" HeaderText="To" />
</Columns><EmptyDataTemplate>No records found.</EmptyDataTemplate></asp:GridView>
<h4><asp:Label ID="lbl_RoutingGuide" runat="server" Visible="false" /></h4>
<asp:Panel ID="pnl_ddv_Secondary" runat="server" Visible="false">
<asp:DetailsView ID="ddv_Secondary" runat="server" DataSourceID="sql_SecondaryDV" AutoGenerateRows="false" DataKeyNames="RoutingGuideNo" EnableViewState="false"
  OnDataBound="ddv_Secondary_DataBound" OnItemCommand="ddv_Secondary_ItemCommand"><Fields>
  <asp:BoundField DataField="RoutingRule" HeaderText="Rule" /><asp:BoundField DataField="FromStageNo" HeaderText="From Stage" /><asp:BoundField DataField="ToStageNo" HeaderText="To Stage" />
  <asp:BoundField DataField="Description" HeaderText="Description" /><asp:BoundField DataField="SortOrder" HeaderText="Order" /><asp:BoundField DataField="CurrentStatus" HeaderText="Status (1/0)" />
  <asp:CheckBoxField DataField="Deleted" HeaderText="Deleted" InsertVisible="false" />
  <asp:CommandField ButtonType="Button" ShowEditButton="true" ShowDeleteButton="true" ShowInsertButton="true" ShowSelectButton="true" SelectText="Close" />
</Fields></asp:DetailsView>
</asp:Panel>
</asp:View>
<asp:View ID="View2" runat="server">
<asp:GridView ID="dgv_Routing" runat="server" DataSourceID="sql_Routing" AutoGenerateColumns="false" DataKeyNames="BusinessAreaNo,AuditTypeNo,RoutingNo"
  OnSelectedIndexChanged="dgv_Routing_SelectedIndexChanged"><Columns>
  <asp:CommandField ShowSelectButton="true" /><asp:BoundField DataField="BusinessArea" HeaderText="Business Area" /><asp:BoundField DataField="AuditType" HeaderText="Audit Type" /><asp:BoundField DataField="RoutingName" HeaderText="Routing" />
</Columns><EmptyDataTemplate>No routing set for any area.</EmptyDataTemplate></asp:GridView>
</asp:View>
</asp:MultiView>
<p>Routing by area: Business Area: <asp:DropDownList ID="ddl_BusinessArea" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddl_BusinessArea_SelectedIndexChanged" /> Audit Type: <asp:DropDownList ID="ddl_AuditType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddl_AuditType_SelectedIndexChanged" /> Routing: <asp:DropDownList ID="ddl_Routing" runat="server" Visible="false" AutoPostBack="true" OnSelectedIndexChanged="ddl_Routing_SelectedIndexChanged" /> </p>
<telririx:PhoenixSqlDataSource ID="sql_Primary" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_List_Routing" CancelSelectOnNullParameter="false">
  <SelectParameters><asp:Parameter Name="Option" DefaultValue="Search" /><asp:ControlParameter Name="CurrentStatus" ControlID="rbt_CurrentStatus" PropertyName="SelectedValue" /><asp:ControlParameter Name="Deleted" ControlID="cbx_Deleted" PropertyName="Checked" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_PrimaryDV" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
  SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Get_Routing"
  UpdateCommandType="StoredProcedure" UpdateCommand="[smart].p10_Update_Routing" InsertCommandType="StoredProcedure" InsertCommand="[smart].p10_Update_Routing"
  DeleteCommandType="StoredProcedure" DeleteCommand="[smart].p10_Update_Routing" OnUpdated="sql_PrimaryDV_Updated" OnInserted="sql_PrimaryDV_Inserted" OnDeleted="sql_PrimaryDV_Updated">
  <SelectParameters><asp:ControlParameter Name="RoutingNo" ControlID="hf_RoutingNo" PropertyName="Value" /></SelectParameters>
  <UpdateParameters><asp:Parameter Name="Option" DefaultValue="Update" /><asp:ControlParameter Name="SamUserNo" ControlID="hf_SamUserNo" PropertyName="Value" /></UpdateParameters>
  <InsertParameters><asp:Parameter Name="Option" DefaultValue="Insert" /><asp:ControlParameter Name="SamUserNo" ControlID="hf_SamUserNo" PropertyName="Value" /></InsertParameters>
  <DeleteParameters><asp:Parameter Name="Option" DefaultValue="Delete" /><asp:ControlParameter Name="SamUserNo" ControlID="hf_SamUserNo" PropertyName="Value" /></DeleteParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_Secondary" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_List_RoutingGuide" CancelSelectOnNullParameter="false">
  <SelectParameters><asp:ControlParameter Name="RoutingNo" ControlID="dgv_Primary" PropertyName="SelectedValue" /><asp:ControlParameter Name="CurrentStatus" ControlID="rbt_CurrentStatus_RoutingGuide" PropertyName="SelectedValue" />
  <asp:ControlParameter Name="Deleted" ControlID="cbx_Deleted_RoutingGuide" PropertyName="Checked" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_SecondaryDV" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
  SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Get_RoutingGuide"
  UpdateCommandType="StoredProcedure" UpdateCommand="[smart].p10_Update_RoutingGuide" InsertCommandType="StoredProcedure" InsertCommand="[smart].p10_Update_RoutingGuide"
  DeleteCommandType="StoredProcedure" DeleteCommand="[smart].p10_Update_RoutingGuide" OnUpdated="sql_SecondaryDV_Updated" OnInserted="sql_SecondaryDV_Inserted" OnDeleted="sql_SecondaryDV_Updated">
  <SelectParameters><asp:ControlParameter Name="RoutingGuideNo" ControlID="dgv_Secondary" PropertyName="SelectedValue" /></SelectParameters>
  <UpdateParameters><asp:Parameter Name="Option" DefaultValue="Update" /><asp:ControlParameter Name="SamUserNo" ControlID="hf_SamUserNo" PropertyName="Value" /></UpdateParameters>
  <InsertParameters><asp:Parameter Name="Option" DefaultValue="Insert" /><asp:ControlParameter Name="RoutingNo" ControlID="hf_RoutingNo" PropertyName="Value" /><asp:ControlParameter Name="SamUserNo" ControlID="hf_SamUserNo" PropertyName="Value" /></InsertParameters>
  <DeleteParameters><asp:Parameter Name="Option" DefaultValue="Delete" /><asp:ControlParameter Name="SamUserNo" ControlID="hf_SamUserNo" PropertyName="Value" /></DeleteParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_Routing" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Get_RoutingNo">
  <SelectParameters><asp:Parameter Name="Option" DefaultValue="List" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
</form></body></html>
