<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p10_SetupTeam.aspx.cs" Inherits="p10_SetupTeam" %>
<html><head runat="server"><title>Team Setup</title></head><body>
<form id="form1" runat="server">
<asp:ScriptManager ID="sm_ServiceWorkOrder_Detail" runat="server" />
<asp:Panel ID="pn_MenuTitle" runat="server"><h2><asp:Label ID="lbl_MenuTitle" runat="server" /></h2></asp:Panel>
<asp:HiddenField ID="hf_SamUserNo" runat="server" /><asp:HiddenField ID="hf_TeamNo" runat="server" /><asp:HiddenField ID="hf_UserNo" runat="server" />
<asp:HiddenField ID="hf_UniqueNo" runat="server" /><asp:HiddenField ID="hf_TeamClassificationNo" runat="server" /><asp:HiddenField ID="hf_Deleted" runat="server" />
<asp:Menu ID="MenuMain" runat="server" Orientation="Horizontal" OnMenuItemClick="MenuMain_MenuItemClick"><Items>
  <asp:MenuItem Text="Teams" Value="0" Selected="true" /><asp:MenuItem Text="Members" Value="1" Enabled="false" /><asp:MenuItem Text="Samples" Value="2" Enabled="false" /></Items></asp:Menu>
<asp:Panel ID="One" runat="server">
Team Classification: <asp:DropDownList ID="ddl_TeamClassification" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddl_TeamClassification_SelectedIndexChanged" />
<asp:Panel ID="pnl_BusinessOwner" runat="server" Visible="false">Business Owner: <asp:DropDownList ID="ddl_BusinessOwner" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddl_BusinessOwner_SelectedIndexChanged" /></asp:Panel>
Role: <asp:DropDownList ID="ddl_RoleType" runat="server" />
</asp:Panel>
<asp:MultiView ID="MultiViewMain" runat="server" ActiveViewIndex="0">
<asp:View ID="View0" runat="server">
<asp:RadioButtonList ID="rbt_CurrentStatus" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow" AutoPostBack="true" OnSelectedIndexChanged="rbt_CurrentStatus_SelectedIndexChanged">
  <asp:ListItem Value="1" Selected="True">Active</asp:ListItem><asp:ListItem Value="0">Inactive</asp:ListItem></asp:RadioButtonList>
<asp:CheckBox ID="cbx_Deleted" runat="server" Text="Deleted" AutoPostBack="true" OnCheckedChanged="cbx_Deleted_CheckedChanged" /><asp:Label ID="lbl_DeletedCount" runat="server" />
<asp:Button ID="btn_AddNew" runat="server" Text="Add Team" Enabled="false" OnClick="btn_AddNew_Click" />
<asp:GridView ID="dgv_Primary" runat="server" DataSourceID="sql_Primary" AutoGenerateColumns="false" ShowFooter="true" DataKeyNames="TeamNo,TeamName"
  OnDataBound="dgv_Primary_DataBound" OnRowCommand="dgv_Primary_RowCommand"><Columns>
  <asp:CommandField ShowSelectButton="true" /><asp:BoundField DataField="TeamName" HeaderText="Team" />
  <asp:TemplateField HeaderText="Members"><ItemTemplate><asp:LinkButton ID="lbt_Count" runat="server" CommandName="Count" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("MemberCount") %>' /></ItemTemplate></asp:TemplateField>
</Columns><EmptyDataTemplate>No records found.</EmptyDataTemplate></asp:GridView>
<asp:Panel ID="pnl_ddv_Primary" runat="server" Visible="false">
<asp:DetailsView ID="ddv_Primary" runat="server" DataSourceID="sql_PrimaryDV" AutoGenerateRows="false" DataKeyNames="TeamNo,IsUsed" EnableViewState="false"
  OnDataBound="ddv_Primary_DataBound" OnItemCommand="ddv_Primary_ItemCommand"><Fields>
  <asp:TemplateField HeaderText="Team"><ItemTemplate><asp:Label runat="server" Text='<%# HttpUtility.HtmlEncode(Convert.ToString(Eval("TeamName"))) %>' /></ItemTemplate>
    <EditItemTemplate><asp:TextBox ID="txt_TeamName" runat="server" Text='<%# Bind("TeamName") %>' /></EditItemTemplate>
    <InsertItemTemplate><asp:TextBox ID="txt_TeamName" runat="server" Text='<%# Bind("TeamName") %>' /></InsertItemTemplate></asp:TemplateField>
  <asp:BoundField DataField="Description" HeaderText="Description" />
  <asp:TemplateField HeaderText="Status"><ItemTemplate><asp:Label runat="server" Text='<%# Eval("CurrentStatusTitle") %>' /></ItemTemplate>
    <EditItemTemplate><telririx:p10_RadioButton ID="rbt_CurrentStatusDV" runat="server" RepeatDirection="Horizontal" DataTable="smart.sam_p10_CodeList" CategoryValue="CurrentStatus" DataTextField="LookupTitle" DataValueField="LookupNo" SelectedValue='<%# Bind("CurrentStatus") %>' /></EditItemTemplate>
    <InsertItemTemplate><telririx:p10_RadioButton ID="rbt_CurrentStatusDV" runat="server" RepeatDirection="Horizontal" DataTable="smart.sam_p10_CodeList" CategoryValue="CurrentStatus" DataTextField="LookupTitle" DataValueField="LookupNo" SelectedValue='<%# Bind("CurrentStatus") %>' /></InsertItemTemplate></asp:TemplateField>
  <asp:TemplateField HeaderText="Deleted" InsertVisible="false"><ItemTemplate><asp:Label runat="server" Text='<%# Eval("Deleted") %>' /></ItemTemplate>
    <EditItemTemplate><asp:CheckBox ID="cbx_Deleted" runat="server" Checked='<%# Bind("Deleted") %>' /><asp:Label ID="lbl_Used" runat="server" Text="The team has members: it can't be deleted." /></EditItemTemplate></asp:TemplateField>
  <asp:CommandField ButtonType="Button" ShowEditButton="true" ShowDeleteButton="true" ShowInsertButton="true" ShowSelectButton="true" SelectText="Close" />
</Fields></asp:DetailsView>
</asp:Panel>
</asp:View>
<asp:View ID="view1" runat="server">
<h3><asp:Label ID="lbl_Team" runat="server" /></h3>
<asp:CheckBox ID="cbx_MemberDeleted" runat="server" Text="Removed members" AutoPostBack="true" OnCheckedChanged="cbx_MemberDeleted_CheckedChanged" /> (<asp:Label ID="lbl_MemberDeleted" runat="server" />)
<asp:Panel ID="pnl_dgv_Secondary" runat="server">
<asp:GridView ID="dgv_Secondary" runat="server" DataSourceID="sql_Secondary" AutoGenerateColumns="false" ShowFooter="true" DataKeyNames="UniqueNo,TeamNo,UserNo"
  OnDataBound="dgv_Secondary_DataBound" OnRowDataBound="dgv_Secondary_RowDataBound" OnRowCommand="dgv_Secondary_RowCommand"><Columns>
  <asp:TemplateField><ItemTemplate><asp:Button ID="bt_Select" runat="server" Text="Select" CommandName="Select" CommandArgument='<%# Container.DataItemIndex %>' OnCommand="bt_OnCommand" /></ItemTemplate></asp:TemplateField>
  <asp:BoundField DataField="FullName" HeaderText="Member" /><asp:BoundField DataField="RoleType" HeaderText="Role" />
  <asp:BoundField DataField="DateEffective" HeaderText="Effective" DataFormatString="{0:MM/dd/yyyy}" /><asp:BoundField DataField="SME" HeaderText="SME" />
  <asp:BoundField DataField="Status" HeaderText="Status" />
  <asp:TemplateField><ItemTemplate><asp:Button ID="bt_Delete" runat="server" Text="Remove" CommandName="Delete" CommandArgument='<%# Container.DataItemIndex %>' OnCommand="bt_OnCommand" /></ItemTemplate></asp:TemplateField>
</Columns><EmptyDataTemplate>No members.</EmptyDataTemplate></asp:GridView>
</asp:Panel>
<asp:Panel ID="pnl_Member" runat="server" Visible="false">
<asp:DetailsView ID="ddv_Member" runat="server" DataSourceID="sql_Member" AutoGenerateRows="false" DataKeyNames="UniqueNo" EnableViewState="false"
  OnDataBound="ddv_Member_DataBound" OnItemCommand="ddv_Member_ItemCommand"><Fields>
  <asp:BoundField DataField="FullName" HeaderText="Member" ReadOnly="true" />
  <asp:TemplateField HeaderText="Role"><ItemTemplate><asp:Label ID="lbl_Role" runat="server" Text='<%# Eval("RoleType") %>' /></ItemTemplate>
    <EditItemTemplate><asp:Label ID="lbl_Role" runat="server" Text='<%# Eval("RoleType") %>' Visible="false" /><asp:DropDownList ID="ddl_Role" runat="server" SelectedValue='<%# Bind("RoleTypeNo") %>' /></EditItemTemplate></asp:TemplateField>
  <asp:TemplateField HeaderText="SME"><ItemTemplate><asp:Label runat="server" Text='<%# Eval("SME") %>' /></ItemTemplate>
    <EditItemTemplate><asp:CheckBox ID="cb_SME" runat="server" Checked='<%# Bind("IsSME") %>' /></EditItemTemplate></asp:TemplateField>
  <samctrl:SteadyBoundField DataField="DateEffective" HeaderText="Effective" DataFormatString="{0:MM/dd/yyyy}" ApplyFormatInEditMode="true" />
  <samctrl:SteadyBoundField DataField="DateExpired" HeaderText="Expires" DataFormatString="{0:MM/dd/yyyy}" ApplyFormatInEditMode="true" />
  <asp:TemplateField ShowHeader="false"><ItemTemplate><asp:Button ID="btn_EditMember" runat="server" CommandName="Edit" Text="Edit" /> <asp:Button ID="btn_CloseMember" runat="server" CommandName="Close_Member" Text="Close" /></ItemTemplate>
    <EditItemTemplate><asp:Button ID="btn_UpdateMember" runat="server" CommandName="Update" Text="Update" /> <asp:Button ID="btn_CancelMember" runat="server" CommandName="Cancel" Text="Cancel" /></EditItemTemplate></asp:TemplateField>
</Fields></asp:DetailsView>
</asp:Panel>
<asp:Panel ID="pnl_btn_SearchMember" runat="server">
<asp:Label ID="lbl_MemberList" runat="server" Text="Add a member:" /> <asp:TextBox ID="txt_Member" runat="server" /> <asp:Button ID="btn_Member" runat="server" Text="Find" OnClick="btn_Member_Click" />
</asp:Panel>
<asp:GridView ID="dgv_Tertiary" runat="server" DataSourceID="sql_Tertiary" AutoGenerateColumns="false" ShowFooter="true" DataKeyNames="UserNo,FullName" Visible="false"
  OnDataBound="dgv_Tertiary_DataBound" OnRowCommand="dgv_Tertiary_RowCommand"><Columns>
  <asp:ButtonField CommandName="Pick" Text="Pick" /><asp:BoundField DataField="FullName" HeaderText="Name" /><asp:BoundField DataField="NTID" HeaderText="ID" />
</Columns><EmptyDataTemplate>No user found.</EmptyDataTemplate></asp:GridView>
<h4><asp:Label ID="lbl_Member" runat="server" Visible="false" /></h4>
<asp:Panel ID="pnl_DateEffective" runat="server" Visible="false">
<asp:Label ID="lbl_DateEffective" runat="server" Text="Effective:" /> <asp:TextBox ID="txt_DateEffective" runat="server" /><asp:ImageButton ID="ibt_DateEffective" runat="server" ImageUrl="~/images/calendar.gif" OnClientClick="return false;" />
<ajaxToolkit:CalendarExtender ID="cal_DateEffective" runat="server" TargetControlID="txt_DateEffective" Format="MM/dd/yyyy" />
<asp:Button ID="btn_AddMember" runat="server" Text="Add Member" OnClick="btn_AddMember_Click" />
</asp:Panel>
</asp:View>
<asp:View ID="view2" runat="server">
<h3><asp:Label ID="lbl_Team2" runat="server" /></h3>
<asp:GridView ID="dgv_Sample" runat="server" DataSourceID="sql_Sample" AutoGenerateColumns="false" ShowFooter="true" OnDataBound="dgv_Sample_DataBound"><Columns>
  <asp:BoundField DataField="SampleNo" HeaderText="No" /><asp:BoundField DataField="SampleName" HeaderText="Sample" /><asp:BoundField DataField="SampleSize" HeaderText="Size" />
</Columns><EmptyDataTemplate>No samples.</EmptyDataTemplate></asp:GridView>
</asp:View>
</asp:MultiView>
<telririx:PhoenixSqlDataSource ID="sql_Primary" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Search_Team" CancelSelectOnNullParameter="false">
  <SelectParameters><asp:Parameter Name="Option" DefaultValue="Search" /><asp:ControlParameter Name="TeamClassificationNo" ControlID="ddl_TeamClassification" PropertyName="SelectedValue" />
  <asp:ControlParameter Name="BusinessOwnerNo" ControlID="ddl_BusinessOwner" PropertyName="SelectedValue" /><asp:ControlParameter Name="CurrentStatus" ControlID="rbt_CurrentStatus" PropertyName="SelectedValue" />
  <asp:ControlParameter Name="Deleted" ControlID="cbx_Deleted" PropertyName="Checked" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_PrimaryDV" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
  SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Update_Team" UpdateCommandType="StoredProcedure" UpdateCommand="[smart].p10_Update_Team"
  InsertCommandType="StoredProcedure" InsertCommand="[smart].p10_Update_Team" DeleteCommandType="StoredProcedure" DeleteCommand="[smart].p10_Update_Team"
  OnUpdated="sql_PrimaryDV_Updated" OnInserted="sql_PrimaryDV_Inserted" OnDeleted="sql_PrimaryDV_Updated">
  <SelectParameters><asp:Parameter Name="Option" DefaultValue="Get" /><asp:ControlParameter Name="TeamNo" ControlID="hf_TeamNo" PropertyName="Value" /></SelectParameters>
  <UpdateParameters><asp:Parameter Name="Option" DefaultValue="Update" /><asp:ControlParameter Name="SamUserNo" ControlID="hf_SamUserNo" PropertyName="Value" /></UpdateParameters>
  <InsertParameters><asp:Parameter Name="Option" DefaultValue="Insert" /><asp:ControlParameter Name="TeamClassificationNo" ControlID="ddl_TeamClassification" PropertyName="SelectedValue" />
    <asp:ControlParameter Name="BusinessOwnerNo" ControlID="ddl_BusinessOwner" PropertyName="SelectedValue" /><asp:ControlParameter Name="SamUserNo" ControlID="hf_SamUserNo" PropertyName="Value" /></InsertParameters>
  <DeleteParameters><asp:Parameter Name="Option" DefaultValue="Delete" /><asp:ControlParameter Name="SamUserNo" ControlID="hf_SamUserNo" PropertyName="Value" /></DeleteParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_Secondary" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_List_Member"
  DeleteCommandType="StoredProcedure" DeleteCommand="[smart].p10_List_Member" OnDeleted="sql_Member_Deleted">
  <SelectParameters><asp:Parameter Name="Option" DefaultValue="List" /><asp:ControlParameter Name="TeamNo" ControlID="hf_TeamNo" PropertyName="Value" /><asp:ControlParameter Name="Deleted" ControlID="cbx_MemberDeleted" PropertyName="Checked" /></SelectParameters>
  <DeleteParameters><asp:Parameter Name="Option" DefaultValue="Remove" /><asp:ControlParameter Name="SamUserNo" ControlID="hf_SamUserNo" PropertyName="Value" /></DeleteParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_Member" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_List_Member"
  UpdateCommandType="StoredProcedure" UpdateCommand="[smart].p10_List_Member" OnUpdated="sql_Member_Updated">
  <SelectParameters><asp:Parameter Name="Option" DefaultValue="Get" /><asp:ControlParameter Name="UniqueNo" ControlID="hf_UniqueNo" PropertyName="Value" /></SelectParameters>
  <UpdateParameters><asp:Parameter Name="Option" DefaultValue="Update" /><asp:ControlParameter Name="SamUserNo" ControlID="hf_SamUserNo" PropertyName="Value" /></UpdateParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_Tertiary" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_List_Member" CancelSelectOnNullParameter="false">
  <SelectParameters><asp:Parameter Name="Option" DefaultValue="Search" /><asp:ControlParameter Name="TeamNo" ControlID="hf_TeamNo" PropertyName="Value" /><asp:ControlParameter Name="Search" ControlID="txt_Member" PropertyName="Text" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_Sample" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Search_Team">
  <SelectParameters><asp:Parameter Name="Option" DefaultValue="Sample" /><asp:ControlParameter Name="TeamNo" ControlID="hf_TeamNo" PropertyName="Value" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
</form></body></html>
