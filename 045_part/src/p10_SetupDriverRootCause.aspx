<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p10_setupdriverrootcause.aspx.cs" Inherits="p10_SetupDriverRootCause" %>
<html><head runat="server"><title>Driver &amp; Root Cause Setup</title></head><body>
<form id="form1" runat="server">
<h2><asp:Label ID="lbl_MenuTitle" runat="server" /></h2>
<asp:HiddenField ID="hf_SamUserNo" runat="server" />
Type: <asp:DropDownList ID="ddl_Indicator" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddl_Indicator_SelectedIndexChanged">
  <asp:ListItem>Driver</asp:ListItem><asp:ListItem>Root Cause</asp:ListItem></asp:DropDownList>
<asp:TextBox ID="txt_Search" runat="server" /> <asp:Button ID="btn_Search" runat="server" Text="Search" OnClick="btn_Search_Click" />
<asp:RadioButtonList ID="rbt_CurrentStatus" runat="server" RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="rbt_CurrentStatus_OnSelectedIndexChanged">
  <asp:ListItem Value="1" Selected="True">Active</asp:ListItem><asp:ListItem Value="0">Inactive</asp:ListItem></asp:RadioButtonList>
<asp:Button ID="btn_Add" runat="server" Text="Add" OnClick="btn_Add_OnClick" />
<asp:GridView ID="dgv_Primary" runat="server" DataSourceID="sql_Primary" AutoGenerateColumns="false" ShowFooter="true" DataKeyNames="DriverRootCauseNo"
  OnDataBound="dgv_Primary_DataBound" OnSelectedIndexChanged="dgv_Primary_OnSelectedIndexChanged"><Columns>
  <asp:TemplateField HeaderText="Title"><ItemTemplate><asp:LinkButton ID="lbt_Select" runat="server" CommandName="Select" CausesValidation="false" Text='<%# Eval("Title") %>' /></ItemTemplate></asp:TemplateField>
  <asp:BoundField DataField="Indicator" HeaderText="Type" /><asp:BoundField DataField="Description" HeaderText="Description" />
</Columns><EmptyDataTemplate>No records found.</EmptyDataTemplate></asp:GridView>
<asp:DetailsView ID="ddv_Primary" runat="server" DataSourceID="sql_PrimaryDV" AutoGenerateRows="false" DataKeyNames="DriverRootCauseNo" Visible="false"
  OnDataBound="ddv_Primary_DataBound" OnItemCommand="ddv_Primary_OnItemCommand"><Fields>
  <asp:TemplateField HeaderText="Type">
    <ItemTemplate><asp:Label ID="lbl_IndicatorDV" runat="server" Text='<%# Eval("Indicator") %>' /></ItemTemplate>
    <EditItemTemplate><asp:DropDownList ID="ddl_IndicatorDV" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddl_IndicatorDV_OnSelectedIndexChanged" OnDataBound="ddl_IndicatorDV_OnDataBound"><asp:ListItem>Driver</asp:ListItem><asp:ListItem>Root Cause</asp:ListItem></asp:DropDownList>
      <asp:TextBox ID="txt_IndicatorDV" runat="server" Text='<%# Bind("Indicator") %>' style="display:none" /></EditItemTemplate>
    <InsertItemTemplate><asp:DropDownList ID="ddl_IndicatorDV" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddl_IndicatorDV_OnSelectedIndexChanged" OnDataBound="ddl_IndicatorDV_OnDataBound"><asp:ListItem>Driver</asp:ListItem><asp:ListItem>Root Cause</asp:ListItem></asp:DropDownList>
      <asp:TextBox ID="txt_IndicatorDV" runat="server" Text='<%# Bind("Indicator") %>' style="display:none" /></InsertItemTemplate>
  </asp:TemplateField>
  <asp:BoundField DataField="Title" HeaderText="Title" />
  <asp:BoundField DataField="Description" HeaderText="Description" />
  <asp:CheckBoxField DataField="Active" HeaderText="Active" />
  <asp:CommandField ButtonType="Button" ShowEditButton="true" ShowDeleteButton="true" ShowInsertButton="true" ShowSelectButton="true" SelectText="Close" />
</Fields></asp:DetailsView>
<telririx:PhoenixSqlDataSource ID="sql_Primary" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Search_DriverRootCause" CancelSelectOnNullParameter="false">
  <SelectParameters><asp:ControlParameter Name="Indicator" ControlID="ddl_Indicator" PropertyName="SelectedValue" /><asp:Parameter Name="Search" DefaultValue="" />
  <asp:ControlParameter Name="CurrentStatus" ControlID="rbt_CurrentStatus" PropertyName="SelectedValue" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_PrimaryDV" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
  SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Get_DriverRootCause"
  UpdateCommandType="StoredProcedure" UpdateCommand="[smart].p10_Update_DriverRootCause"
  InsertCommandType="StoredProcedure" InsertCommand="[smart].p10_Update_DriverRootCause"
  DeleteCommandType="StoredProcedure" DeleteCommand="[smart].p10_Update_DriverRootCause"
  OnUpdated="sql_PrimaryDV_OnChange" OnInserted="sql_PrimaryDV_OnChange" OnDeleted="sql_PrimaryDV_OnChange">
  <SelectParameters><asp:ControlParameter Name="DriverRootCauseNo" ControlID="dgv_Primary" PropertyName="SelectedValue" /></SelectParameters>
  <UpdateParameters><asp:Parameter Name="Option" DefaultValue="Update" /><asp:Parameter Name="DriverRootCauseNo" /><asp:Parameter Name="Indicator" /><asp:Parameter Name="Title" /><asp:Parameter Name="Description" /><asp:Parameter Name="Active" /><asp:ControlParameter Name="SamUserNo" ControlID="hf_SamUserNo" PropertyName="Value" /></UpdateParameters>
  <InsertParameters><asp:Parameter Name="Option" DefaultValue="Insert" /><asp:Parameter Name="Indicator" /><asp:Parameter Name="Title" /><asp:Parameter Name="Description" /><asp:Parameter Name="Active" /><asp:ControlParameter Name="SamUserNo" ControlID="hf_SamUserNo" PropertyName="Value" /></InsertParameters>
  <DeleteParameters><asp:Parameter Name="Option" DefaultValue="Delete" /><asp:Parameter Name="DriverRootCauseNo" /><asp:ControlParameter Name="SamUserNo" ControlID="hf_SamUserNo" PropertyName="Value" /></DeleteParameters>
</telririx:PhoenixSqlDataSource>
</form></body></html>
