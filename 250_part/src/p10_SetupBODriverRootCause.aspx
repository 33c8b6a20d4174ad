<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="P10_SetupBODriverRootCause.aspx.cs" Inherits="p10_SetupBODriverRootCause" %>
<html><head runat="server"><title>BO Driver &amp; Root Cause Setup</title></head><body>
<form id="form1" runat="server">
<h2><asp:Label ID="lbl_MenuTitle" runat="server" /></h2>
<asp:HiddenField ID="hf_SamUserNo" runat="server" />
Business Owner: <asp:DropDownList ID="ddl_BusinessOwner" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddl_BusinessOwner_OnSelectedIndexChanged" />
Level: <asp:DropDownList ID="ddl_CauseLevel" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddl_CauseLevel_SelectedIndexChanged">
  <asp:ListItem Value="0">Driver</asp:ListItem><asp:ListItem Value="1">Root Cause</asp:ListItem></asp:DropDownList>
<asp:TextBox ID="txt_Search" runat="server" /> <asp:Button ID="btn_Search" runat="server" Text="Search" OnClick="btn_Search_Click" />
<asp:CheckBox ID="cbx_Deleted" runat="server" Text="Deleted" AutoPostBack="true" OnCheckedChanged="cbx_Deleted_OnCheckedChanged" />
<asp:Button ID="btn_Add" runat="server" Text="Add" OnClick="btn_Add_OnClick" />
<asp:GridView ID="dgv_Primary" runat="server" DataSourceID="sql_Primary" AutoGenerateColumns="false" ShowFooter="true" DataKeyNames="BODriverRootCauseNo"
  OnDataBound="dgv_Primary_DataBound" OnSelectedIndexChanged="dgv_Primary_OnSelectedIndexChanged"><Columns>
  <asp:TemplateField HeaderText="Driver / Root Cause"><ItemTemplate><asp:LinkButton ID="lbt_Select" runat="server" CommandName="Select" CausesValidation="false" Text='<%# Eval("IndicatorTitle") %>' /></ItemTemplate></asp:TemplateField>
  <asp:BoundField DataField="CauseLevel" HeaderText="Level" /><asp:BoundField DataField="BusinessOwner" HeaderText="Business Owner" />
</Columns><EmptyDataTemplate>No records found.</EmptyDataTemplate></asp:GridView>
<asp:DetailsView ID="ddv_Primary" runat="server" DataSourceID="sql_PrimaryDV" AutoGenerateRows="false" DataKeyNames="BODriverRootCauseNo" Visible="false"
  OnDataBound="ddv_Primary_DataBound" OnItemCommand="ddv_Primary_OnItemCommand"><Fields>
  <asp:TemplateField HeaderText="Level">
    <ItemTemplate><asp:Label runat="server" Text='<%# Eval("CauseLevel") %>' /></ItemTemplate>
    <EditItemTemplate><asp:DropDownList ID="ddl_CauseLevelDV" runat="server" AutoPostBack="true" OnSelectedIndexChanged="sub_GetIndicatorList" SelectedValue='<%# Bind("CauseLevelNo") %>'><asp:ListItem Value="0">Driver</asp:ListItem><asp:ListItem Value="1">Root Cause</asp:ListItem></asp:DropDownList></EditItemTemplate>
    <InsertItemTemplate><asp:DropDownList ID="ddl_CauseLevelDV" runat="server" AutoPostBack="true" OnSelectedIndexChanged="sub_GetIndicatorList" SelectedValue='<%# Bind("CauseLevelNo") %>'><asp:ListItem Value="">-- Select --</asp:ListItem><asp:ListItem Value="0">Driver</asp:ListItem><asp:ListItem Value="1">Root Cause</asp:ListItem></asp:DropDownList></InsertItemTemplate>
  </asp:TemplateField>
  <asp:TemplateField HeaderText="Driver / Root Cause">
    <ItemTemplate><asp:Label runat="server" Text='<%# Eval("IndicatorTitle") %>' /></ItemTemplate>
    <EditItemTemplate><asp:DropDownList ID="ddl_IndicatorList" runat="server" DataTextField="LookupTitle" DataValueField="LookupNo" AutoPostBack="true" OnSelectedIndexChanged="ddl_IndicatorList_OnSelectedIndexChanged" OnDataBound="ddl_IndicatorList_OnDataBound" />
      <asp:TextBox ID="txt_IndicatorList" runat="server" Text='<%# Bind("LookupNo") %>' style="display:none" /></EditItemTemplate>
    <InsertItemTemplate><asp:DropDownList ID="ddl_IndicatorList" runat="server" DataTextField="LookupTitle" DataValueField="LookupNo" AutoPostBack="true" OnSelectedIndexChanged="ddl_IndicatorList_OnSelectedIndexChanged" OnDataBound="ddl_IndicatorList_OnDataBound" />
      <asp:TextBox ID="txt_IndicatorList" runat="server" Text='<%# Bind("LookupNo") %>' style="display:none" /></InsertItemTemplate>
  </asp:TemplateField>
  <asp:TemplateField HeaderText="Business Owners">
    <ItemTemplate><asp:Label runat="server" Text='<%# Eval("BusinessOwner") %>' /></ItemTemplate>
    <EditItemTemplate><asp:CheckBoxList ID="cbx_BusinessOwners" runat="server" DataSourceID="sql_BusinessOwners" DataTextField="LookupTitle" DataValueField="LookupNo" AutoPostBack="true" OnSelectedIndexChanged="cbx_BusinessOwners_OnSelectedIndexChanged" OnDataBound="cbx_BusinessOwners_OnDataBound" />
      <asp:TextBox ID="txt_BusinessOwners" runat="server" Text='<%# Bind("BusinessOwners") %>' style="display:none" />
      <telririx:PhoenixSqlDataSource ID="sql_BusinessOwners" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_List_LookupCode">
        <SelectParameters><asp:Parameter Name="Option" DefaultValue="LookupWithOutSelect" /><asp:Parameter Name="LookupCategory" DefaultValue="BusinessOwner" /></SelectParameters></telririx:PhoenixSqlDataSource></EditItemTemplate>
    <InsertItemTemplate><asp:CheckBoxList ID="cbx_BusinessOwners" runat="server" DataSourceID="sql_BusinessOwners" DataTextField="LookupTitle" DataValueField="LookupNo" AutoPostBack="true" OnSelectedIndexChanged="cbx_BusinessOwners_OnSelectedIndexChanged" OnDataBound="cbx_BusinessOwners_OnDataBound" />
      <asp:TextBox ID="txt_BusinessOwners" runat="server" Text='<%# Bind("BusinessOwners") %>' style="display:none" />
      <telririx:PhoenixSqlDataSource ID="sql_BusinessOwners" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_List_LookupCode">
        <SelectParameters><asp:Parameter Name="Option" DefaultValue="LookupWithOutSelect" /><asp:Parameter Name="LookupCategory" DefaultValue="BusinessOwner" /></SelectParameters></telririx:PhoenixSqlDataSource></InsertItemTemplate>
  </asp:TemplateField>
  <asp:CheckBoxField DataField="Deleted" HeaderText="Deleted" />
  <asp:CommandField ButtonType="Button" ShowEditButton="true" ShowDeleteButton="true" ShowInsertButton="true" ShowSelectButton="true" SelectText="Close" />
</Fields></asp:DetailsView>
<telririx:PhoenixSqlDataSource ID="sql_Primary" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Search_BODriverRootCause" CancelSelectOnNullParameter="false">
  <SelectParameters><asp:ControlParameter Name="BusinessOwnerNo" ControlID="ddl_BusinessOwner" PropertyName="SelectedValue" /><asp:ControlParameter Name="CauseLevelNo" ControlID="ddl_CauseLevel" PropertyName="SelectedValue" />
  <asp:Parameter Name="Search" DefaultValue="" /><asp:ControlParameter Name="Deleted" ControlID="cbx_Deleted" PropertyName="Checked" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_PrimaryDV" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
  SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Get_BODriverRootCause"
  UpdateCommandType="StoredProcedure" UpdateCommand="[smart].p10_Update_BODriverRootCause"
  InsertCommandType="StoredProcedure" InsertCommand="[smart].p10_Update_BODriverRootCause"
  DeleteCommandType="StoredProcedure" DeleteCommand="[smart].p10_Update_BODriverRootCause"
  OnUpdated="sql_PrimaryDV_OnChange" OnInserted="sql_PrimaryDV_OnChange" OnDeleted="sql_PrimaryDV_OnChange">
  <SelectParameters><asp:ControlParameter Name="BODriverRootCauseNo" ControlID="dgv_Primary" PropertyName="SelectedValue" /></SelectParameters>
  <UpdateParameters><asp:Parameter Name="Option" DefaultValue="Update" /><asp:Parameter Name="BODriverRootCauseNo" /><asp:Parameter Name="CauseLevelNo" /><asp:Parameter Name="LookupNo" /><asp:Parameter Name="BusinessOwners" /><asp:Parameter Name="Deleted" /><asp:ControlParameter Name="SamUserNo" ControlID="hf_SamUserNo" PropertyName="Value" /></UpdateParameters>
  <InsertParameters><asp:Parameter Name="Option" DefaultValue="Insert" /><asp:Parameter Name="CauseLevelNo" /><asp:Parameter Name="LookupNo" /><asp:Parameter Name="BusinessOwners" /><asp:Parameter Name="Deleted" /><asp:ControlParameter Name="SamUserNo" ControlID="hf_SamUserNo" PropertyName="Value" /></InsertParameters>
  <DeleteParameters><asp:Parameter Name="Option" DefaultValue="Delete" /><asp:Parameter Name="BODriverRootCauseNo" /><asp:ControlParameter Name="SamUserNo" ControlID="hf_SamUserNo" PropertyName="Value" /></DeleteParameters>
</telririx:PhoenixSqlDataSource>
</form></body></html>
