<%@ Page Language="C#" MasterPageFile="Site.master" AutoEventWireup="true" CodeBehind="p10_SetupSOP.aspx.cs" Inherits="p10_SetupSOP" Title="SOP Setup" %>
<asp:Content ID="cnt_Main" ContentPlaceHolderID="MainContent" runat="server">
<h2><asp:Label ID="lbl_MenuTitle" runat="server" /></h2>
<asp:HiddenField ID="hf_SamUserNo" runat="server" /><asp:HiddenField ID="hf_SOPNo" runat="server" />
<asp:TextBox ID="txt_Search" runat="server" /> <asp:Button ID="btn_Search" runat="server" Text="Search" OnClick="btn_Search_Click" />
<asp:RadioButtonList ID="rbt_CurrentStatus" runat="server" RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="rbt_CurrentStatus_SelectedIndexChanged">
  <asp:ListItem Value="1" Selected="True">Active</asp:ListItem><asp:ListItem Value="0">Inactive</asp:ListItem></asp:RadioButtonList>
<asp:CheckBox ID="cbx_Deleted" runat="server" Text="Deleted" AutoPostBack="true" OnCheckedChanged="cbx_Deleted_CheckedChanged" /><asp:Label ID="lbl_DeletedCount" runat="server" />
<asp:Button ID="btn_Add" runat="server" Text="Add" OnClick="btn_Add_Click" />
<asp:GridView ID="dgv_Primary" runat="server" DataSourceID="sql_Primary" AutoGenerateColumns="false" DataKeyNames="SOPNo,SOPName"
  OnDataBound="dgv_Primary_DataBound" OnSelectedIndexChanged="dgv_Primary_SelectedIndexChanged"><Columns>
  <asp:CommandField ShowSelectButton="true" /><asp:BoundField DataField="SOPNo" HeaderText="SOP No" /><asp:BoundField DataField="SOPName" HeaderText="SOP Name" />
</Columns><EmptyDataTemplate>No records found.</EmptyDataTemplate></asp:GridView>
<asp:Panel ID="pnl_SOPName" runat="server" Visible="false"><h3><asp:Label ID="lbl_SOPName" runat="server" /></h3></asp:Panel>
<asp:Panel ID="pnl_Secondary" runat="server" Visible="false">
<asp:DetailsView ID="ddv_Primary" runat="server" DataSourceID="sql_PrimaryDV" AutoGenerateRows="false"
  OnDataBound="ddv_Primary_DataBound" OnItemCommand="ddv_Primary_ItemCommand" OnItemUpdated="ddv_Primary_ItemUpdated"><Fields>
  <asp:TemplateField HeaderText="SOP No"><ItemTemplate><asp:Label runat="server" Text='<%# Eval("SOPNo") %>' /></ItemTemplate>
    <EditItemTemplate><asp:TextBox ID="txt_SOPNo" runat="server" Text='<%# Bind("SOPNo") %>' /></EditItemTemplate>
    <InsertItemTemplate><asp:TextBox ID="txt_SOPNo" runat="server" Text='<%# Bind("SOPNo") %>' /></InsertItemTemplate></asp:TemplateField>
  <asp:TemplateField HeaderText="SOP Name"><ItemTemplate><asp:Label runat="server" Text='<%# Eval("SOPName") %>' /></ItemTemplate>
    <EditItemTemplate><asp:TextBox ID="txt_SOPName" runat="server" Text='<%# Bind("SOPName") %>' /></EditItemTemplate>
    <InsertItemTemplate><asp:TextBox ID="txt_SOPName" runat="server" Text='<%# Bind("SOPName") %>' /></InsertItemTemplate></asp:TemplateField>
  <asp:TemplateField HeaderText="Status"><ItemTemplate><asp:Label runat="server" Text='<%# Eval("CurrentStatusTitle") %>' /></ItemTemplate>
    <EditItemTemplate><telririx:p10_RadioButton ID="rbt_CurrentStatus" runat="server" RepeatDirection="Horizontal" DataTable="smart.sam_p10_CodeList" CategoryValue="CurrentStatus" DataTextField="LookupTitle" DataValueField="LookupNo" SelectedValue='<%# Bind("CurrentStatus") %>' /></EditItemTemplate>
    <InsertItemTemplate><telririx:p10_RadioButton ID="rbt_CurrentStatus" runat="server" RepeatDirection="Horizontal" DataTable="smart.sam_p10_CodeList" CategoryValue="CurrentStatus" DataTextField="LookupTitle" DataValueField="LookupNo" SelectedValue='<%# Bind("CurrentStatus") %>' /></InsertItemTemplate></asp:TemplateField>
  <asp:CheckBoxField DataField="Deleted" HeaderText="Deleted" InsertVisible="false" />
  <asp:TemplateField ShowHeader="false">
    <ItemTemplate><asp:Button ID="btn_Edit" runat="server" CommandName="Edit" Text="Edit" /> <asp:Button ID="btn_Close" runat="server" CommandName="Close" Text="Close" /></ItemTemplate>
    <EditItemTemplate><asp:Button ID="btn_Update" runat="server" CommandName="Update" Text="Update" /> <asp:Button ID="btn_CancelUpdate" runat="server" CommandName="CancelUpdate" Text="Cancel" /></EditItemTemplate>
    <InsertItemTemplate><asp:Button ID="btn_Insert" runat="server" CommandName="Insert" Text="Insert" /> <asp:Button ID="btn_CancelCreate" runat="server" CommandName="CancelCreate" Text="Cancel" /></InsertItemTemplate>
  </asp:TemplateField>
</Fields></asp:DetailsView>
</asp:Panel>
<telririx:PhoenixSqlDataSource ID="sql_Primary" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Search_SOP" CancelSelectOnNullParameter="false">
  <SelectParameters><asp:Parameter Name="Option" DefaultValue="Search" /><asp:ControlParameter Name="Search" ControlID="txt_Search" PropertyName="Text" />
  <asp:ControlParameter Name="CurrentStatus" ControlID="rbt_CurrentStatus" PropertyName="SelectedValue" /><asp:ControlParameter Name="Deleted" ControlID="cbx_Deleted" PropertyName="Checked" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_PrimaryDV" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
  SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Get_SOP"
  UpdateCommandType="StoredProcedure" UpdateCommand="[smart].p10_Update_SOP" InsertCommandType="StoredProcedure" InsertCommand="[smart].p10_Update_SOP"
  OnUpdated="sql_PrimaryDV_Updated" OnInserted="sql_PrimaryDV_Inserted">
  <SelectParameters><asp:ControlParameter Name="SOPNo" ControlID="hf_SOPNo" PropertyName="Value" /></SelectParameters>
  <UpdateParameters><asp:Parameter Name="Option" DefaultValue="Update" /><asp:ControlParameter Name="OldSOPNo" ControlID="hf_SOPNo" PropertyName="Value" /><asp:Parameter Name="SOPNo" /><asp:Parameter Name="SOPName" /><asp:Parameter Name="CurrentStatus" /><asp:Parameter Name="Deleted" /><asp:ControlParameter Name="SamUserNo" ControlID="hf_SamUserNo" PropertyName="Value" /></UpdateParameters>
  <InsertParameters><asp:Parameter Name="Option" DefaultValue="Insert" /><asp:Parameter Name="SOPNo" /><asp:Parameter Name="SOPName" /><asp:Parameter Name="CurrentStatus" /><asp:ControlParameter Name="SamUserNo" ControlID="hf_SamUserNo" PropertyName="Value" /></InsertParameters>
</telririx:PhoenixSqlDataSource>
</asp:Content>
