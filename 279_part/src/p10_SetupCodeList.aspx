<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p10_SetupCodeList.aspx.cs" Inherits="p10_SetupCodeList" %>
<html><head runat="server"><title>Code List Setup</title></head><body>
<form id="form1" runat="server">
<h2><asp:Label ID="lbl_MenuTitle" runat="server" /></h2>
<asp:HiddenField ID="hf_LookupCategory" runat="server" /><asp:HiddenField ID="hf_LookupCategoryNo" runat="server" /><asp:HiddenField ID="hf_SystemCode" runat="server" Value="0" />
<asp:HiddenField ID="hf_SamUserNo" runat="server" /><asp:HiddenField ID="hf_InsertOption" runat="server" />
<asp:Table ID="tbl_Selection" runat="server"><asp:TableRow><asp:TableCell>
List: <asp:DropDownList ID="ddl_LookupCategory" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddl_LookupCategory_SelectedIndexChanged" />
<asp:Button ID="btn_Add_Title" runat="server" Text="Add Title" Enabled="false" OnClick="btn_Add_Title_Click" />
<asp:Button ID="btn_Add_Category" runat="server" Text="Add List" OnClick="btn_Add_Category_Click" />
<asp:RadioButtonList ID="rbt_CurrentStatus" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow" AutoPostBack="true" OnSelectedIndexChanged="rbt_CurrentStatus_SelectedIndexChanged">
  <asp:ListItem Value="1" Selected="True">Active</asp:ListItem><asp:ListItem Value="0">Inactive</asp:ListItem></asp:RadioButtonList>
<asp:CheckBox ID="cbx_Deleted" runat="server" Text="Deleted" AutoPostBack="true" OnCheckedChanged="cbx_Deleted_CheckedChanged" /><asp:Label ID="lbl_DeletedCount" runat="server" />
<asp:CheckBox ID="cbx_SystemCode" runat="server" Text="System codes" AutoPostBack="true" OnCheckedChanged="cbx_SystemCode_CheckedChanged" />
</asp:TableCell></asp:TableRow></asp:Table>
<asp:GridView ID="dgv_Primary" runat="server" DataSourceID="sql_Primary" AutoGenerateColumns="false" ShowFooter="true" DataKeyNames="CodeListNo,LookupCategory"
  OnDataBound="dgv_Primary_DataBound" OnSelectedIndexChanged="dgv_Primary_SelectedIndexChanged"><Columns>
  <asp:CommandField ShowSelectButton="true" /><asp:BoundField DataField="LookupTitle" HeaderText="Title" /><asp:BoundField DataField="LookupCode" HeaderText="Code" /><asp:BoundField DataField="SortOrder" HeaderText="Order" />
</Columns><EmptyDataTemplate>No records found.</EmptyDataTemplate></asp:GridView>
<asp:DetailsView ID="ddv_Primary" runat="server" DataSourceID="sql_PrimaryDV" AutoGenerateRows="false" DataKeyNames="CodeListNo" Visible="false" EnableViewState="false"
  OnDataBound="ddv_Primary_DataBound" OnItemCommand="ddv_Primary_ItemCommand"><Fields>
  <asp:BoundField DataField="CodeListNo" HeaderText="No" ReadOnly="true" InsertVisible="false" />
  <asp:TemplateField HeaderText="Category"><ItemTemplate><asp:Label runat="server" Text='<%# Eval("LookupCategory") %>' /></ItemTemplate>
    <EditItemTemplate><asp:TextBox ID="txt_LookupCategory" runat="server" Text='<%# Bind("LookupCategory") %>' /></EditItemTemplate>
    <InsertItemTemplate><asp:TextBox ID="txt_LookupCategory" runat="server" Text='<%# Bind("LookupCategory") %>' /></InsertItemTemplate></asp:TemplateField>
  <asp:TemplateField HeaderText="Title"><ItemTemplate><asp:Label runat="server" Text='<%# Eval("LookupTitle") %>' /></ItemTemplate>
    <EditItemTemplate><asp:TextBox ID="txt_LookupTitle" runat="server" Text='<%# Bind("LookupTitle") %>' /></EditItemTemplate>
    <InsertItemTemplate><asp:TextBox ID="txt_LookupTitle" runat="server" Text='<%# Bind("LookupTitle") %>' /></InsertItemTemplate></asp:TemplateField>
  <asp:TemplateField HeaderText="Option 1"><ItemTemplate><asp:Label runat="server" Text='<%# Eval("Option1") %>' /></ItemTemplate>
    <EditItemTemplate><asp:TextBox ID="txt_Option1" runat="server" Text='<%# Bind("Option1") %>' /></EditItemTemplate>
    <InsertItemTemplate><asp:TextBox ID="txt_Option1" runat="server" Text='<%# Bind("Option1") %>' /></InsertItemTemplate></asp:TemplateField>
  <asp:TemplateField HeaderText="Option 2"><ItemTemplate><asp:Label runat="server" Text='<%# Eval("Option2") %>' /></ItemTemplate>
    <EditItemTemplate><asp:TextBox ID="txt_Option2" runat="server" Text='<%# Bind("Option2") %>' /></EditItemTemplate>
    <InsertItemTemplate><asp:TextBox ID="txt_Option2" runat="server" Text='<%# Bind("Option2") %>' /></InsertItemTemplate></asp:TemplateField>
  <asp:TemplateField HeaderText="Option 3"><ItemTemplate><asp:Label runat="server" Text='<%# Eval("Option3") %>' /></ItemTemplate>
    <EditItemTemplate><asp:TextBox ID="txt_Option3" runat="server" Text='<%# Bind("Option3") %>' /></EditItemTemplate>
    <InsertItemTemplate><asp:TextBox ID="txt_Option3" runat="server" Text='<%# Bind("Option3") %>' /></InsertItemTemplate></asp:TemplateField>
  <asp:TemplateField HeaderText="Option 4"><ItemTemplate><asp:Label runat="server" Text='<%# Eval("Option4") %>' /></ItemTemplate>
    <EditItemTemplate><asp:TextBox ID="txt_Option4" runat="server" Text='<%# Bind("Option4") %>' /></EditItemTemplate>
    <InsertItemTemplate><asp:TextBox ID="txt_Option4" runat="server" Text='<%# Bind("Option4") %>' /></InsertItemTemplate></asp:TemplateField>
  <asp:TemplateField HeaderText="Option 5"><ItemTemplate><asp:Label runat="server" Text='<%# Eval("Option5") %>' /></ItemTemplate>
    <EditItemTemplate><asp:TextBox ID="txt_Option5" runat="server" Text='<%# Bind("Option5") %>' /></EditItemTemplate>
    <InsertItemTemplate><asp:TextBox ID="txt_Option5" runat="server" Text='<%# Bind("Option5") %>' /></InsertItemTemplate></asp:TemplateField>
  <asp:TemplateField HeaderText="Option 6"><ItemTemplate><asp:Label runat="server" Text='<%# Eval("Option6") %>' /></ItemTemplate>
    <EditItemTemplate><asp:TextBox ID="txt_Option6" runat="server" Text='<%# Bind("Option6") %>' /></EditItemTemplate>
    <InsertItemTemplate><asp:TextBox ID="txt_Option6" runat="server" Text='<%# Bind("Option6") %>' /></InsertItemTemplate></asp:TemplateField>
  <asp:TemplateField HeaderText="Sort Order"><ItemTemplate><asp:Label runat="server" Text='<%# Eval("SortOrder") %>' /></ItemTemplate>
    <EditItemTemplate><asp:TextBox ID="txt_SortOrder" runat="server" Text='<%# Bind("SortOrder") %>' /></EditItemTemplate>
    <InsertItemTemplate><asp:TextBox ID="txt_SortOrder" runat="server" Text='<%# Bind("SortOrder") %>' /></InsertItemTemplate></asp:TemplateField>
  <asp:TemplateField HeaderText="Status"><ItemTemplate><asp:Label runat="server" Text='<%# Eval("CurrentStatusTitle") %>' /></ItemTemplate>
    <EditItemTemplate><telririx:p10_RadioButton ID="rbt_CurrentStatus" runat="server" RepeatDirection="Horizontal" DataTable="smart.sam_p10_CodeList" CategoryValue="CurrentStatus" DataTextField="LookupTitle" DataValueField="LookupNo" SelectedValue='<%# Bind("CurrentStatus") %>' /></EditItemTemplate>
    <InsertItemTemplate><telririx:p10_RadioButton ID="rbt_CurrentStatus" runat="server" RepeatDirection="Horizontal" DataTable="smart.sam_p10_CodeList" CategoryValue="CurrentStatus" DataTextField="LookupTitle" DataValueField="LookupNo" SelectedValue='<%# Bind("CurrentStatus") %>' /></InsertItemTemplate></asp:TemplateField>
  <asp:CheckBoxField DataField="Deleted" HeaderText="Deleted" InsertVisible="false" />
  <asp:CommandField ButtonType="Button" ShowEditButton="true" ShowDeleteButton="true" ShowInsertButton="true" ShowSelectButton="true" SelectText="Close" />
</Fields></asp:DetailsView>
<telririx:PhoenixSqlDataSource ID="sql_Primary" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Update_Codelist" CancelSelectOnNullParameter="false">
  <SelectParameters><asp:Parameter Name="Option" DefaultValue="Search" /><asp:ControlParameter Name="LookupCategory" ControlID="hf_LookupCategory" PropertyName="Value" />
  <asp:ControlParameter Name="CurrentStatus" ControlID="rbt_CurrentStatus" PropertyName="SelectedValue" /><asp:ControlParameter Name="Deleted" ControlID="cbx_Deleted" PropertyName="Checked" />
  <asp:ControlParameter Name="SystemCode" ControlID="hf_SystemCode" PropertyName="Value" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_PrimaryDV" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
  SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Update_Codelist" UpdateCommandType="StoredProcedure" UpdateCommand="[smart].p10_Update_Codelist"
  InsertCommandType="StoredProcedure" InsertCommand="[smart].p10_Update_Codelist" DeleteCommandType="StoredProcedure" DeleteCommand="[smart].p10_Update_Codelist"
  OnUpdated="sql_PrimaryDV_Updated" OnInserted="sql_PrimaryDV_Inserted" OnDeleted="sql_PrimaryDV_Updated">
  <SelectParameters><asp:Parameter Name="Option" DefaultValue="Get" /><asp:ControlParameter Name="CodeListNo" ControlID="dgv_Primary" PropertyName="SelectedValue" /></SelectParameters>
  <UpdateParameters><asp:Parameter Name="Option" DefaultValue="Update" /><asp:ControlParameter Name="SamUserNo" ControlID="hf_SamUserNo" PropertyName="Value" /></UpdateParameters>
  <InsertParameters><asp:Parameter Name="Option" DefaultValue="Insert" /><asp:ControlParameter Name="InsertOption" ControlID="hf_InsertOption" PropertyName="Value" />
    <asp:ControlParameter Name="SystemCode" ControlID="hf_SystemCode" PropertyName="Value" /><asp:ControlParameter Name="SamUserNo" ControlID="hf_SamUserNo" PropertyName="Value" /></InsertParameters>
  <DeleteParameters><asp:Parameter Name="Option" DefaultValue="Delete" /><asp:ControlParameter Name="SamUserNo" ControlID="hf_SamUserNo" PropertyName="Value" /></DeleteParameters>
</telririx:PhoenixSqlDataSource>
</form></body></html>
