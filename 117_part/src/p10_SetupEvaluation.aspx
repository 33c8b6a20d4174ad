<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p10_SetupEvaluation.aspx.cs" Inherits="p10_SetupEvaluation" %>
<%@ Register Src="p10_uc_History.ascx" TagPrefix="uc" TagName="p10_uc_History" %>
<%@ Register TagPrefix="monofix" Namespace="Sam3_Controls" Assembly="Sam3_Controls" %>
<html><head runat="server"><title>Evaluation Setup</title></head><body>
<form id="form1" runat="server">
<asp:ScriptManager ID="sm_ServiceWorkOrder_Detail" runat="server" />
<asp:Panel ID="pn_MenuTitle" runat="server"><h2><asp:Label ID="lbl_MenuTitle" runat="server" /></h2></asp:Panel>
<asp:HiddenField ID="hf_SamUserNo" runat="server" /><asp:HiddenField ID="hf_EvaluationFormNo" runat="server" />
<asp:Menu ID="MenuMain" runat="server" Orientation="Horizontal" OnMenuItemClick="MenuMain_MenuItemClick"><Items>
  <asp:MenuItem Text="Evaluation Forms" Value="0" Selected="true" /><asp:MenuItem Text="Questions" Value="1" Enabled="false" /><asp:MenuItem Text="History" Value="2" Enabled="false" /></Items></asp:Menu>
<asp:MultiView ID="MultiViewMain" runat="server" ActiveViewIndex="0">
<asp:View ID="View0" runat="server">
<asp:Panel ID="One" runat="server">
<asp:RadioButtonList ID="rbt_CurrentStatus" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow" AutoPostBack="true" OnSelectedIndexChanged="rbt_CurrentStatus_SelectedIndexChanged">
  <asp:ListItem Value="1" Selected="True">Active</asp:ListItem><asp:ListItem Value="0">Inactive</asp:ListItem></asp:RadioButtonList>
<asp:CheckBox ID="cbx_Deleted" runat="server" Text="Deleted" AutoPostBack="true" /><asp:Label ID="lbl_DeletedCount" runat="server" />
<asp:Button ID="btn_Add" runat="server" Text="Add" OnClick="btn_Add_Click" />
</asp:Panel>
<monofix:SelectKeepsBindingGridView ID="dgv_Primary" runat="server" DataSourceID="sql_Primary" AutoGenerateColumns="false" ShowFooter="true" DataKeyNames="EvaluationFormNo,EvaluationName,QuestionCount"
  OnDataBound="dgv_Primary_DataBound" OnRowCommand="dgv_Primary_RowCommand"><Columns>
  <asp:CommandField ShowSelectButton="true" /><asp:BoundField DataField="EvaluationName" HeaderText="Evaluation Form" />
  <asp:TemplateField HeaderText="Questions"><ItemTemplate><asp:LinkButton ID="lbt_QuestionCount" runat="server" CommandName="QuestionCount" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("QuestionCount") %>' /></ItemTemplate></asp:TemplateField>
</Columns><EmptyDataTemplate>No records found.</EmptyDataTemplate></monofix:SelectKeepsBindingGridView>
<asp:Panel ID="pnl_Sample" runat="server" Visible="false">
<h3><asp:Label ID="lbl_EvaluationName" runat="server" /></h3>
<asp:DetailsView ID="ddv_Primary" runat="server" DataSourceID="sql_PrimaryDV" AutoGenerateRows="false" DataKeyNames="EvaluationFormNo,IsUsed" EnableViewState="false"
  OnDataBound="ddv_Primary_DataBound" OnItemCommand="ddv_Primary_ItemCommand"><Fields>
  <asp:TemplateField HeaderText="Evaluation Form"><ItemTemplate><asp:Label runat="server" Text='<%# Eval("EvaluationName") %>' /></ItemTemplate>
    <EditItemTemplate><asp:TextBox ID="txt_EvaluationName" runat="server" Text='<%# Bind("EvaluationName") %>' /></EditItemTemplate>
    <InsertItemTemplate><asp:TextBox ID="txt_EvaluationName" runat="server" Text='<%# Bind("EvaluationName") %>' /></InsertItemTemplate></asp:TemplateField>
  <asp:TemplateField HeaderText="Comments"><ItemTemplate><asp:Label runat="server" Text='<%# Eval("Comments") %>' /></ItemTemplate>
    <EditItemTemplate><asp:TextBox ID="txt_Comments" runat="server" Text='<%# Bind("Comments") %>' /></EditItemTemplate>
    <InsertItemTemplate><asp:TextBox ID="txt_Comments" runat="server" Text='<%# Bind("Comments") %>' /></InsertItemTemplate></asp:TemplateField>
  <asp:TemplateField HeaderText="Effective"><ItemTemplate><asp:Label runat="server" Text='<%# Eval("DateEffective", "{0:MM/dd/yyyy}") %>' /></ItemTemplate>
    <EditItemTemplate><asp:TextBox ID="txt_DateEffective" runat="server" Text='<%# Bind("DateEffective", "{0:MM/dd/yyyy}") %>' /><asp:ImageButton ID="ibt_DateEffective" runat="server" ImageUrl="~/images/calendar.gif" OnClientClick="return false;" /><ajaxToolkit:CalendarExtender ID="cal_DateEffective" runat="server" TargetControlID="txt_DateEffective" Format="MM/dd/yyyy" /></EditItemTemplate>
    <InsertItemTemplate><asp:TextBox ID="txt_DateEffective" runat="server" Text='<%# Bind("DateEffective", "{0:MM/dd/yyyy}") %>' /><asp:ImageButton ID="ibt_DateEffective" runat="server" ImageUrl="~/images/calendar.gif" OnClientClick="return false;" /><ajaxToolkit:CalendarExtender ID="cal_DateEffective" runat="server" TargetControlID="txt_DateEffective" Format="MM/dd/yyyy" /></InsertItemTemplate></asp:TemplateField>
  <asp:TemplateField HeaderText="Expires"><ItemTemplate><asp:Label runat="server" Text='<%# Eval("DateExpired", "{0:MM/dd/yyyy}") %>' /></ItemTemplate>
    <EditItemTemplate><asp:TextBox ID="txt_DateExpired" runat="server" Text='<%# Bind("DateExpired", "{0:MM/dd/yyyy}") %>' /><asp:ImageButton ID="ibt_DateExpired" runat="server" ImageUrl="~/images/calendar.gif" OnClientClick="return false;" /><ajaxToolkit:CalendarExtender ID="cal_DateExpired" runat="server" TargetControlID="txt_DateExpired" Format="MM/dd/yyyy" /></EditItemTemplate>
    <InsertItemTemplate><asp:TextBox ID="txt_DateExpired" runat="server" Text='<%# Bind("DateExpired", "{0:MM/dd/yyyy}") %>' /><asp:ImageButton ID="ibt_DateExpired" runat="server" ImageUrl="~/images/calendar.gif" OnClientClick="return false;" /><ajaxToolkit:CalendarExtender ID="cal_DateExpired" runat="server" TargetControlID="txt_DateExpired" Format="MM/dd/yyyy" /></InsertItemTemplate></asp:TemplateField>
  <asp:TemplateField HeaderText="Status"><ItemTemplate><asp:Label runat="server" Text='<%# Eval("CurrentStatusTitle") %>' /></ItemTemplate>
    <EditItemTemplate><telririx:p10_RadioButton ID="rbt_CurrentStatusDV" runat="server" RepeatDirection="Horizontal" DataTable="smart.sam_p10_CodeList" CategoryValue="CurrentStatus" DataTextField="LookupTitle" DataValueField="LookupNo" SelectedValue='<%# Bind("CurrentStatus") %>' /></EditItemTemplate>
    <InsertItemTemplate><telririx:p10_RadioButton ID="rbt_CurrentStatusDV" runat="server" RepeatDirection="Horizontal" DataTable="smart.sam_p10_CodeList" CategoryValue="CurrentStatus" DataTextField="LookupTitle" DataValueField="LookupNo" SelectedValue='<%# Bind("CurrentStatus") %>' /></InsertItemTemplate></asp:TemplateField>
  <asp:TemplateField HeaderText="Deleted" InsertVisible="false"><ItemTemplate><asp:Label runat="server" Text='<%# Eval("Deleted") %>' /></ItemTemplate>
    <EditItemTemplate><asp:CheckBox ID="cbx_Deleted" runat="server" Checked='<%# Bind("Deleted") %>' /><asp:Label ID="lbl_Used" runat="server" Text="In use by a sample: it can't be deleted." /></EditItemTemplate></asp:TemplateField>
  <asp:CommandField ButtonType="Button" ShowEditButton="true" ShowDeleteButton="true" ShowInsertButton="true" ShowSelectButton="true" SelectText="Close" />
</Fields></asp:DetailsView>
</asp:Panel>
<asp:Button ID="btn_History" runat="server" Text="History" Visible="false" OnClick="btn_History_Click" />
</asp:View>
<asp:View ID="View1" runat="server">
<h3><asp:Label ID="lbl_Evaluation_Title" runat="server" /></h3>
<asp:Button ID="btn_Add_Question" runat="server" Text="Add Question" OnClick="btn_Add_Question_Click" />
<asp:CheckBox ID="cbx_Removed" runat="server" Text="Removed questions" AutoPostBack="true" OnCheckedChanged="cbx_Removed_CheckedChanged" />
<asp:Panel ID="pnl_Secondary" runat="server">
<asp:Label ID="lbl_Questions" runat="server" Text="Questions of the form" />
<monofix:SelectKeepsBindingGridView ID="dgv_Secondary" runat="server" DataSourceID="sql_Secondary" AutoGenerateColumns="false" ShowFooter="true" DataKeyNames="QuestionNo,Question,Removed"
  OnDataBound="dgv_Secondary_DataBound" OnSelectedIndexChanged="dgv_Secondary_SelectedIndexChanged"><Columns>
  <asp:CommandField ShowSelectButton="true" /><asp:BoundField DataField="Question" HeaderText="Question" /><asp:BoundField DataField="Points" HeaderText="Points" />
  <asp:BoundField DataField="Status" HeaderText="Status" /><asp:BoundField DataField="Removed" HeaderText="Removed" /><asp:BoundField DataField="SortOrder" HeaderText="Order" />
</Columns></monofix:SelectKeepsBindingGridView>
</asp:Panel>
<asp:Panel ID="pnl_Remove" runat="server" Visible="false">
<asp:Label ID="txt_QuestionTitle" runat="server" /> <asp:Button ID="btn_Remove" runat="server" Text="Remove Question" OnClick="btn_Remove_Question" />
<asp:Panel ID="pnl_SortOrder" runat="server" Visible="false">Order: <asp:DropDownList ID="ddl_SortOrder" runat="server" /> <asp:Button ID="btn_SortOrder" runat="server" Text="Change Order" OnClick="btn_SortOrder_Click" /></asp:Panel>
</asp:Panel>
<asp:Panel ID="pnl_Search" runat="server" Visible="false">
<asp:TextBox ID="txt_Search" runat="server" /> <asp:Button ID="btn_Search" runat="server" Text="Search" OnClick="btn_Search_Click" />
<asp:Button ID="btn_Cancel_Add_Question" runat="server" Text="Cancel" OnClick="btn_Cancel_Add_Question_Click" />
<asp:GridView ID="dgv_Tertiary" runat="server" DataSourceID="sql_Tertiary" AutoGenerateColumns="false" ShowFooter="true" DataKeyNames="QuestionNo"
  OnDataBound="dgv_Tertiary_DataBound" OnRowCommand="dgv_Tertiary_RowCommand"><Columns>
  <asp:ButtonField CommandName="AddQuestion" Text="Add" /><asp:BoundField DataField="Question" HeaderText="Question" /><asp:BoundField DataField="Points" HeaderText="Points" />
</Columns><EmptyDataTemplate>No question found.</EmptyDataTemplate></asp:GridView>
</asp:Panel>
<asp:Panel ID="pnl_StagedChanges" runat="server">
<asp:Panel ID="pnl_StageChanges_Spacer" runat="server"><br /></asp:Panel>
<asp:Label ID="lbl_StagedChanges" runat="server" Text="Staged changes" />
<asp:GridView ID="dgv_StagedChanges" runat="server" DataSourceID="sql_StagedChanges" AutoGenerateColumns="false" OnDataBound="dgv_StagedChanges_DataBound"><Columns>
  <asp:BoundField DataField="DateEffective" HeaderText="Effective" DataFormatString="{0:MM/dd/yyyy}" /><asp:BoundField DataField="FieldName" HeaderText="Field" /><asp:BoundField DataField="NewValue" HeaderText="New Value" />
</Columns></asp:GridView>
</asp:Panel>
</asp:View>
<asp:View ID="View2" runat="server"><h3><asp:Label ID="lbl_Evaluation" runat="server" /></h3><uc:p10_uc_History ID="uc_p10_History" runat="server" Option="Setup" TableName="sam_p10_EvaluationForm" /></asp:View>
</asp:MultiView>
<telririx:PhoenixSqlDataSource ID="sql_Primary" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Update_EvaluationForm" CancelSelectOnNullParameter="false">
  <SelectParameters><asp:Parameter Name="Option" DefaultValue="Search" /><asp:ControlParameter Name="CurrentStatus" ControlID="rbt_CurrentStatus" PropertyName="SelectedValue" /><asp:ControlParameter Name="Deleted" ControlID="cbx_Deleted" PropertyName="Checked" Type="String" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_PrimaryDV" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
  SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Update_EvaluationForm"
  UpdateCommandType="StoredProcedure" UpdateCommand="[smart].p10_Update_EvaluationForm" InsertCommandType="StoredProcedure" InsertCommand="[smart].p10_Update_EvaluationForm"
  OnUpdated="sql_PrimaryDV_Updated" OnInserted="sql_PrimaryDV_Inserted">
  <SelectParameters><asp:Parameter Name="Option" DefaultValue="Get" /><asp:ControlParameter Name="EvaluationFormNo" ControlID="hf_EvaluationFormNo" PropertyName="Value" /></SelectParameters>
  <UpdateParameters><asp:Parameter Name="Option" DefaultValue="Update" /><asp:ControlParameter Name="SamUserNo" ControlID="hf_SamUserNo" PropertyName="Value" /></UpdateParameters>
  <InsertParameters><asp:Parameter Name="Option" DefaultValue="Insert" /><asp:ControlParameter Name="SamUserNo" ControlID="hf_SamUserNo" PropertyName="Value" /></InsertParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_Secondary" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_List_EvaluationQuestion" OnSelected="sql_Secondary_Selected">
  <SelectParameters><asp:Parameter Name="Option" DefaultValue="List" /><asp:ControlParameter Name="EvaluationFormNo" ControlID="hf_EvaluationFormNo" PropertyName="Value" /><asp:ControlParameter Name="Removed" ControlID="cbx_Removed" PropertyName="Checked" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_Tertiary" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_List_EvaluationQuestion" CancelSelectOnNullParameter="false">
  <SelectParameters><asp:Parameter Name="Option" DefaultValue="Search" /><asp:ControlParameter Name="EvaluationFormNo" ControlID="hf_EvaluationFormNo" PropertyName="Value" /><asp:ControlParameter Name="Search" ControlID="txt_Search" PropertyName="Text" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_StagedChanges" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Get_StagedChanges">
  <SelectParameters><asp:Parameter Name="TableName" DefaultValue="EvaluationForm" /><asp:ControlParameter Name="PrimaryKeyNo" ControlID="hf_EvaluationFormNo" PropertyName="Value" /></SelectParameters></telririx:PhoenixSqlDataSource>
</form></body></html>
