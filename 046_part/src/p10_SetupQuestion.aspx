<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p10_SetupQuestion.aspx.cs" Inherits="p10_SetupQuestion" %>
<%@ Register Src="p10_uc_History.ascx" TagPrefix="uc" TagName="p10_uc_History" %>
<html><head runat="server"><title>Question Setup</title></head><body>
<form id="form1" runat="server">
<h2><asp:Label ID="lbl_MenuTitle" runat="server" /></h2>
<asp:HiddenField ID="hf_SamUserNo" runat="server" /><asp:HiddenField ID="hf_Search" runat="server" /><asp:HiddenField ID="hf_QuestionNo" runat="server" />
<asp:Menu ID="MenuMain" runat="server" Orientation="Horizontal" OnMenuItemClick="MenuMain_MenuItemClick"><Items>
  <asp:MenuItem Text="Questions" Value="0" Selected="true" /><asp:MenuItem Text="History" Value="1" Enabled="false" /></Items></asp:Menu>
<asp:MultiView ID="MultiViewMain" runat="server" ActiveViewIndex="0">
<asp:View ID="View0" runat="server">
<asp:TextBox ID="txt_Search" runat="server" /> <asp:Button ID="btn_Search" runat="server" Text="Search" OnClick="btn_Search_Click" />
<asp:RadioButtonList ID="rbt_CurrentStatus" runat="server" RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="rbt_CurrentStatus_SelectedIndexChanged">
  <asp:ListItem Value="1" Selected="True">Active</asp:ListItem><asp:ListItem Value="0">Inactive</asp:ListItem></asp:RadioButtonList>
<asp:CheckBox ID="cbx_Deleted" runat="server" Text="Deleted" AutoPostBack="true" OnCheckedChanged="cbx_Deleted_CheckedChanged" /><asp:Label ID="lbl_DeletedCount" runat="server" />
<asp:Button ID="btn_Add" runat="server" Text="Add" OnClick="btn_Add_Click" />
<asp:GridView ID="dgv_Primary" runat="server" DataSourceID="sql_Primary" AutoGenerateColumns="false" ShowFooter="true" AllowSorting="true" DataKeyNames="QuestionNo,Question"
  OnDataBound="dgv_Primary_DataBound" OnSelectedIndexChanged="dgv_Primary_SelectedIndexChanged" OnSorted="dgv_Primary_Sorted"><Columns>
  <asp:CommandField ShowSelectButton="true" /><asp:BoundField DataField="Question" HeaderText="Question" SortExpression="Question" />
  <asp:BoundField DataField="Point" HeaderText="Point" SortExpression="Point" /><asp:BoundField DataField="QualityArea" HeaderText="Quality Area" />
</Columns><EmptyDataTemplate>No records found.</EmptyDataTemplate></asp:GridView>
<asp:Panel ID="pnl_Secondary" runat="server" Visible="false">
<h3><asp:Label ID="lbl_Question" runat="server" /></h3>
<asp:Label ID="lbl_UpdateMessage" runat="server" Text="Edit the question, then Update." Visible="false" />
<asp:DetailsView ID="ddv_Primary" runat="server" DataSourceID="sql_PrimaryDV" AutoGenerateRows="false" DataKeyNames="QuestionNo,IsUsed,QualityArea" EnableViewState="false"
  OnDataBound="ddv_Primary_DataBound" OnItemCommand="ddv_Primary_ItemCommand"><Fields>
  <asp:TemplateField HeaderText="Question"><ItemTemplate><asp:Label runat="server" Text='<%# Eval("Question") %>' /></ItemTemplate>
    <EditItemTemplate><asp:TextBox ID="txt_Question" runat="server" TextMode="MultiLine" Text='<%# Bind("Question") %>' /></EditItemTemplate>
    <InsertItemTemplate><asp:TextBox ID="txt_Question" runat="server" TextMode="MultiLine" Text='<%# Bind("Question") %>' /></InsertItemTemplate></asp:TemplateField>
  <asp:TemplateField HeaderText="Point"><ItemTemplate><asp:Label runat="server" Text='<%# Eval("Point") %>' /></ItemTemplate>
    <EditItemTemplate><telririx:p10_DropDown ID="ddl_Point" runat="server" DataTable="smart.sam_p10_CodeList" CategoryValue="Point" DataTextField="LookupTitle" DataValueField="LookupNo" SelectedValue='<%# Bind("Point") %>' /></EditItemTemplate>
    <InsertItemTemplate><telririx:p10_DropDown ID="ddl_Point" runat="server" DataTable="smart.sam_p10_CodeList" CategoryValue="Point" DataTextField="LookupTitle" DataValueField="LookupNo" SelectedValue='<%# Bind("Point") %>' /></InsertItemTemplate></asp:TemplateField>
  <asp:TemplateField HeaderText="Main Quality Area"><ItemTemplate><asp:Label runat="server" Text='<%# Eval("MainQualityArea") %>' /></ItemTemplate>
    <EditItemTemplate><telririx:p10_DropDown ID="ddl_QualityArea" runat="server" DataTable="smart.sam_p10_CodeList" CategoryValue="QualityArea" DataTextField="LookupTitle" DataValueField="LookupNo" SelectedValue='<%# Bind("QualityAreaNo") %>' /></EditItemTemplate>
    <InsertItemTemplate><telririx:p10_DropDown ID="ddl_QualityArea" runat="server" DataTable="smart.sam_p10_CodeList" CategoryValue="QualityArea" DataTextField="LookupTitle" DataValueField="LookupNo" SelectedValue='<%# Bind("QualityAreaNo") %>' /></InsertItemTemplate></asp:TemplateField>
  <asp:TemplateField HeaderText="Quality Areas"><ItemTemplate><asp:Label runat="server" Text='<%# Eval("QualityArea") %>' /></ItemTemplate>
    <EditItemTemplate><asp:CheckBoxList ID="cbx_QualityArea" runat="server" DataSourceID="sql_QualityArea" DataTextField="LookupTitle" DataValueField="LookupNo" RepeatDirection="Horizontal" AutoPostBack="true" OnDataBound="cbx_QualityArea_DataBound" OnSelectedIndexChanged="cbx_QualityArea_SelectedIndexChanged" /></EditItemTemplate>
    <InsertItemTemplate><asp:CheckBoxList ID="cbx_QualityArea" runat="server" DataSourceID="sql_QualityArea" DataTextField="LookupTitle" DataValueField="LookupNo" RepeatDirection="Horizontal" AutoPostBack="true" OnDataBound="cbx_QualityArea_DataBound" OnSelectedIndexChanged="cbx_QualityArea_SelectedIndexChanged" /></InsertItemTemplate></asp:TemplateField>
  <asp:TemplateField HeaderText="Comments"><ItemTemplate><asp:Label runat="server" Text='<%# Eval("Comments") %>' /></ItemTemplate>
    <EditItemTemplate><asp:TextBox ID="txt_Comments" runat="server" Text='<%# Bind("Comments") %>' /></EditItemTemplate>
    <InsertItemTemplate><asp:TextBox ID="txt_Comments" runat="server" Text='<%# Bind("Comments") %>' /></InsertItemTemplate></asp:TemplateField>
  <asp:TemplateField HeaderText="Effective"><ItemTemplate><asp:Label runat="server" Text='<%# Eval("DateEffective", "{0:MM/dd/yyyy}") %>' /></ItemTemplate>
    <EditItemTemplate><asp:TextBox ID="txt_DateEffective" runat="server" Text='<%# Bind("DateEffective", "{0:MM/dd/yyyy}") %>' /></EditItemTemplate>
    <InsertItemTemplate><asp:TextBox ID="txt_DateEffective" runat="server" Text='<%# Bind("DateEffective", "{0:MM/dd/yyyy}") %>' /></InsertItemTemplate></asp:TemplateField>
  <asp:TemplateField HeaderText="Expires"><ItemTemplate><asp:Label runat="server" Text='<%# Eval("DateExpired", "{0:MM/dd/yyyy}") %>' /></ItemTemplate>
    <EditItemTemplate><asp:TextBox ID="txt_DateExpired" runat="server" Text='<%# Bind("DateExpired", "{0:MM/dd/yyyy}") %>' /></EditItemTemplate>
    <InsertItemTemplate><asp:TextBox ID="txt_DateExpired" runat="server" Text='<%# Bind("DateExpired", "{0:MM/dd/yyyy}") %>' /></InsertItemTemplate></asp:TemplateField>
  <asp:TemplateField HeaderText="Status"><ItemTemplate><asp:Label runat="server" Text='<%# Eval("CurrentStatusTitle") %>' /></ItemTemplate>
    <EditItemTemplate><asp:RadioButtonList ID="rbt_Status" runat="server" RepeatDirection="Horizontal" SelectedValue='<%# Bind("CurrentStatus") %>'><asp:ListItem Value="1">Active</asp:ListItem><asp:ListItem Value="0">Inactive</asp:ListItem></asp:RadioButtonList></EditItemTemplate>
    <InsertItemTemplate><asp:RadioButtonList ID="rbt_Status" runat="server" RepeatDirection="Horizontal" SelectedValue='<%# Bind("CurrentStatus") %>'><asp:ListItem Value="1" Selected="True">Active</asp:ListItem><asp:ListItem Value="0">Inactive</asp:ListItem></asp:RadioButtonList></InsertItemTemplate></asp:TemplateField>
  <asp:TemplateField HeaderText="Deleted" InsertVisible="false"><ItemTemplate><asp:Label runat="server" Text='<%# Eval("Deleted") %>' /></ItemTemplate>
    <EditItemTemplate><asp:CheckBox ID="cbx_Deleted" runat="server" Checked='<%# Bind("Deleted") %>' /><asp:Label ID="lbl_Used" runat="server" Text="In use by an evaluation: it can't be deleted." /></EditItemTemplate></asp:TemplateField>
  <asp:CommandField ButtonType="Button" ShowEditButton="true" ShowDeleteButton="true" ShowInsertButton="true" ShowSelectButton="true" SelectText="Close" />
</Fields></asp:DetailsView>
<asp:Button ID="btn_History" runat="server" Text="History" OnClick="btn_History_Click" />
<asp:Panel ID="pnl_StageChanges_Spacer" runat="server"><br /></asp:Panel>
<asp:Label ID="lbl_StagedChanges" runat="server" Text="Staged changes" />
<asp:GridView ID="dgv_StagedChanges" runat="server" DataSourceID="sql_StagedChanges" AutoGenerateColumns="false" OnDataBound="dgv_StagedChanges_DataBound"><Columns>
  <asp:BoundField DataField="DateEffective" HeaderText="Effective" DataFormatString="{0:MM/dd/yyyy}" /><asp:BoundField DataField="FieldName" HeaderText="Field" /><asp:BoundField DataField="NewValue" HeaderText="New Value" />
</Columns></asp:GridView>
<asp:Label ID="lbl_Secondary" runat="server" Text="Evaluations using this question" />
<asp:GridView ID="dgv_Secondary" runat="server" DataSourceID="sql_Secondary" AutoGenerateColumns="false" ShowFooter="true" OnDataBound="dgv_Secondary_DataBound"><Columns>
  <asp:BoundField DataField="EvaluationFormNo" HeaderText="No" /><asp:BoundField DataField="EvaluationName" HeaderText="Evaluation" /><asp:BoundField DataField="Status" HeaderText="Status" />
</Columns></asp:GridView>
</asp:Panel>
</asp:View>
<asp:View ID="View1" runat="server"><uc:p10_uc_History ID="uc_p10_History" runat="server" Option="Setup" TableName="sam_p10_Question" /></asp:View>
</asp:MultiView>
<telririx:PhoenixSqlDataSource ID="sql_Primary" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Search_Question" CancelSelectOnNullParameter="false">
  <SelectParameters><asp:Parameter Name="Option" DefaultValue="Search" /><asp:ControlParameter Name="Search" ControlID="hf_Search" PropertyName="Value" />
  <asp:ControlParameter Name="CurrentStatus" ControlID="rbt_CurrentStatus" PropertyName="SelectedValue" /><asp:ControlParameter Name="Deleted" ControlID="cbx_Deleted" PropertyName="Checked" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_PrimaryDV" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
  SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Get_Question"
  UpdateCommandType="StoredProcedure" UpdateCommand="[smart].p10_Update_Question" InsertCommandType="StoredProcedure" InsertCommand="[smart].p10_Update_Question"
  OnUpdated="sql_PrimaryDV_Updated" OnInserted="sql_PrimaryDV_Updated">
  <SelectParameters><asp:ControlParameter Name="QuestionNo" ControlID="hf_QuestionNo" PropertyName="Value" /></SelectParameters>
  <UpdateParameters><asp:Parameter Name="Option" DefaultValue="Update" /><asp:Parameter Name="QuestionNo" /><asp:Parameter Name="IsUsed" /><asp:Parameter Name="QualityArea" /><asp:Parameter Name="Question" /><asp:Parameter Name="Point" /><asp:Parameter Name="QualityAreaNo" /><asp:Parameter Name="QualityArea2" />
    <asp:Parameter Name="Comments" /><asp:Parameter Name="DateEffective" /><asp:Parameter Name="DateExpired" /><asp:Parameter Name="CurrentStatus" /><asp:Parameter Name="Deleted" /><asp:ControlParameter Name="SamUserNo" ControlID="hf_SamUserNo" PropertyName="Value" /></UpdateParameters>
  <InsertParameters><asp:Parameter Name="Option" DefaultValue="Insert" /><asp:Parameter Name="Question" /><asp:Parameter Name="Point" /><asp:Parameter Name="QualityAreaNo" /><asp:Parameter Name="QualityArea2" />
    <asp:Parameter Name="Comments" /><asp:Parameter Name="DateEffective" /><asp:Parameter Name="DateExpired" /><asp:Parameter Name="CurrentStatus" /><asp:ControlParameter Name="SamUserNo" ControlID="hf_SamUserNo" PropertyName="Value" /></InsertParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_QualityArea" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_List_CodeList">
  <SelectParameters><asp:Parameter Name="LookUpCategory" DefaultValue="QualityArea" /></SelectParameters></telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_Secondary" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Search_Question">
  <SelectParameters><asp:Parameter Name="Option" DefaultValue="Evaluation" /><asp:ControlParameter Name="QuestionNo" ControlID="hf_QuestionNo" PropertyName="Value" /></SelectParameters></telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_StagedChanges" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Get_StagedChanges">
  <SelectParameters><asp:Parameter Name="TableName" DefaultValue="Question" /><asp:ControlParameter Name="PrimaryKeyNo" ControlID="hf_QuestionNo" PropertyName="Value" /></SelectParameters></telririx:PhoenixSqlDataSource>
</form></body></html>
