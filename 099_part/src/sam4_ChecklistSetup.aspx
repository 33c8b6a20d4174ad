<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="sam4_checklistsetup.aspx.cs" Inherits="sam4_ChecklistSetup" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>Checklist Setup</title></head>
<body>
<form id="form1" runat="server">
    <asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true" /> <asp:Label ID="lbl_UserName" runat="server" />
    <asp:HiddenField ID="hf_UserNo" runat="server" />
    <asp:HiddenField ID="hf_AuditTypeNo" runat="server" />
    <asp:HiddenField ID="hf_ChecklistTypeNo" runat="server" />
    <asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" />
    Audit Type <samctrl:CodeListDropDown ID="ddl_AuditType" runat="server" CategoryValue="M2_AuditType" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="-- All --" />
    Checklist Type <samctrl:CodeListDropDown ID="ddl_ChecklistType" runat="server" CategoryValue="M2_ChecklistType" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="" />
    <asp:RadioButtonList ID="rbt_SelectStatus" runat="server" RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="rbt_SelectStatus_SelectedIndexChanged">
        <asp:ListItem Text="Active" Value="1" Selected="True" /><asp:ListItem Text="Outdated" Value="0" />
    </asp:RadioButtonList>
    <asp:Button ID="btn_Search" runat="server" Text="Search" OnClick="btn_Search_Click" />
    <asp:LinkButton ID="lb_AddNewChecklist" runat="server" Text="Add New Checklist" OnClick="lb_AddNewChecklist_Click" />
    <asp:GridView ID="dgv_Checklist" runat="server" DataSourceID="sql_dgv_Checklist" AutoGenerateColumns="false" DataKeyNames="ChecklistNo" OnSelectedIndexChanged="dgv_Checklist_SelectedIndexChanged">
        <Columns>
            <asp:CommandField ShowSelectButton="true" />
            <asp:BoundField DataField="ChecklistTitle" HeaderText="Checklist" />
            <asp:BoundField DataField="AuditType" HeaderText="Audit Type" />
            <asp:BoundField DataField="ChecklistType" HeaderText="Checklist Type" />
        </Columns>
    </asp:GridView>
    <asp:SqlDataSource ID="sql_dgv_Checklist" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="sam4_Checklist_List" SelectCommandType="StoredProcedure">
        <SelectParameters>
            <asp:Parameter Name="AuditTypeNo" DefaultValue="0" />
            <asp:Parameter Name="ChecklistTypeNo" DefaultValue="0" />
            <asp:ControlParameter Name="Status" ControlID="rbt_SelectStatus" PropertyName="SelectedValue" />
        </SelectParameters>
    </asp:SqlDataSource>
    <asp:Panel ID="pn_ChecklistRight" runat="server" Visible="false">
        <asp:Table ID="tbl_ChecklistDetailsHeader" runat="server"><asp:TableRow><asp:TableCell>Checklist Details
            <asp:ImageButton ID="ibt_ExcelChecklistDetails" runat="server" AlternateText="Excel" OnClick="ibt_ExcelChecklistDetails_OnClick" /></asp:TableCell></asp:TableRow></asp:Table>
        <asp:DetailsView ID="dv_ChecklistDetail" runat="server" DataSourceID="sql_dv_ChecklistDetail" AutoGenerateRows="false" DataKeyNames="ChecklistNo" OnDataBound="dv_ChecklistDetail_DataBound" OnModeChanging="dv_ChecklistDetail_ModeChanging">
            <Fields>
                <asp:TemplateField HeaderText="No"><ItemTemplate><%# Eval("ChecklistNo") %></ItemTemplate><InsertItemTemplate>(new)</InsertItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="Title">
                    <ItemTemplate><asp:Label ID="lbl_ChecklistTitle" runat="server" Text='<%# Eval("ChecklistTitle") %>' /></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="txt_CheckListTitle" runat="server" Text='<%# Bind("ChecklistTitle") %>' /></EditItemTemplate>
                    <InsertItemTemplate><asp:TextBox ID="txt_CheckListTitle" runat="server" Text='<%# Bind("ChecklistTitle") %>' />
                        <asp:CustomValidator ID="cv_ChecklistTitle" runat="server" OnServerValidate="cv_ChecklistTitle_OnServerValidate" ErrorMessage="An active checklist with this title exists" EnableClientScript="false" Display="Dynamic" /></InsertItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="Audit Type">
                    <ItemTemplate><%# Eval("AuditType") %></ItemTemplate>
                    <InsertItemTemplate><samctrl:CodeListDropDown ID="ddl_dvAuditType" runat="server" CategoryValue="M2_AuditType" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="" SelectedValue='<%# Bind("AuditTypeNo") %>' /></InsertItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="Checklist Type">
                    <ItemTemplate><%# Eval("ChecklistType") %></ItemTemplate>
                    <InsertItemTemplate><samctrl:CodeListDropDown ID="ddl_dvChecklistType" runat="server" CategoryValue="M2_ChecklistType" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="" SelectedValue='<%# Bind("ChecklistTypeNo") %>' /></InsertItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="Active">
                    <ItemTemplate><asp:CheckBox ID="cb_StatusView" runat="server" Checked='<%# Eval("Status") %>' Enabled="false" /></ItemTemplate>
                    <EditItemTemplate><asp:CheckBox ID="cb_Status" runat="server" Checked='<%# Bind("Status") %>' /></EditItemTemplate>
                    <InsertItemTemplate><asp:CheckBox ID="cb_Status" runat="server" Checked='<%# Bind("Status") %>' /></InsertItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField>
                    <ItemTemplate><asp:LinkButton ID="lb_Edit" runat="server" CommandName="Edit" Text="Edit" /></ItemTemplate>
                    <EditItemTemplate><asp:LinkButton ID="lb_Update" runat="server" CommandName="Update" Text="Update" /> <asp:LinkButton ID="lb_CancelEdit" runat="server" CommandName="Cancel" Text="Cancel" /></EditItemTemplate>
                    <InsertItemTemplate><asp:LinkButton ID="lb_Insert" runat="server" CommandName="Insert" Text="Insert" /> <asp:LinkButton ID="bt_CancelInsert" runat="server" CausesValidation="false" Text="Cancel" OnClick="bt_CancelInsert_Click" /></InsertItemTemplate>
                </asp:TemplateField>
            </Fields>
        </asp:DetailsView>
        <asp:SqlDataSource ID="sql_dv_ChecklistDetail" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="sam4_Checklist_Detail" SelectCommandType="StoredProcedure"
            InsertCommand="sam4_Checklist_Insert" InsertCommandType="StoredProcedure" UpdateCommand="sam4_Checklist_Update" UpdateCommandType="StoredProcedure"
            OnInserted="sql_dv_ChecklistDetail_Inserted" OnUpdated="sql_dv_ChecklistDetail_Updated">
            <SelectParameters><asp:ControlParameter Name="ChecklistNo" ControlID="dgv_Checklist" PropertyName="SelectedValue" /></SelectParameters>
            <InsertParameters>
                <asp:Parameter Name="ChecklistTitle" /><asp:Parameter Name="AuditTypeNo" /><asp:Parameter Name="ChecklistTypeNo" /><asp:Parameter Name="Status" />
                <asp:ControlParameter Name="UserNo" ControlID="hf_UserNo" PropertyName="Value" />
            </InsertParameters>
            <UpdateParameters>
                <asp:Parameter Name="ChecklistNo" /><asp:Parameter Name="ChecklistTitle" /><asp:Parameter Name="Status" />
                <asp:ControlParameter Name="UserNo" ControlID="hf_UserNo" PropertyName="Value" />
            </UpdateParameters>
        </asp:SqlDataSource>
        <asp:SqlDataSource ID="sql_CheckChecklistTitle" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="sam4_Checklist_CheckTitle" SelectCommandType="StoredProcedure">
            <SelectParameters><asp:Parameter Name="ChecklistTitle" /></SelectParameters>
        </asp:SqlDataSource>
    </asp:Panel>
    <asp:Panel ID="pn_Topics" runat="server" Visible="false">
        <asp:Table ID="tbl_AssingedTopicsHeader" runat="server"><asp:TableRow><asp:TableCell>Assigned Topics
            <asp:ImageButton ID="ibt_ExcelTopics" runat="server" AlternateText="Excel" OnClick="ibt_ExcelTopics_OnClick" />
            <asp:Button ID="btn_SearchTopic" runat="server" Text="Refresh Topics" OnClick="btn_SearchTopic_Click" /></asp:TableCell></asp:TableRow></asp:Table>
        <asp:GridView ID="gv_AssignedTopics" runat="server" DataSourceID="sql_gv_AssignedTopics" AutoGenerateColumns="false" DataKeyNames="TopicNo">
            <Columns>
                <asp:BoundField DataField="TopicNo" HeaderText="No" />
                <asp:BoundField DataField="OrderNo" HeaderText="Order" />
                <asp:BoundField DataField="Topic" HeaderText="Topic" />
                <asp:CommandField ShowDeleteButton="true" DeleteText="-" />
            </Columns>
        </asp:GridView>
        <asp:SqlDataSource ID="sql_gv_AssignedTopics" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="sam4_Checklist_Topics" SelectCommandType="StoredProcedure"
            DeleteCommand="sam4_Checklist_TopicRemove" DeleteCommandType="StoredProcedure" OnDeleted="sql_gv_UnassignedTopics_Updated">
            <SelectParameters><asp:ControlParameter Name="ChecklistNo" ControlID="dgv_Checklist" PropertyName="SelectedValue" /><asp:Parameter Name="Assigned" DefaultValue="1" /></SelectParameters>
            <DeleteParameters><asp:ControlParameter Name="ChecklistNo" ControlID="dgv_Checklist" PropertyName="SelectedValue" /><asp:Parameter Name="TopicNo" /></DeleteParameters>
        </asp:SqlDataSource>
        <asp:Panel ID="pnl_UnassignedTopics" runat="server">Unassigned Topics
            <asp:GridView ID="gv_UnassignedTopics" runat="server" DataSourceID="sql_gv_UnassignedTopics" AutoGenerateColumns="false" DataKeyNames="TopicNo" OnSelectedIndexChanged="gv_UnassignedTopics_SelectedIndexChanged">
                <Columns>
                    <asp:BoundField DataField="TopicNo" HeaderText="No" />
                    <asp:BoundField DataField="OrderNo" HeaderText="Order" />
                    <asp:BoundField DataField="Topic" HeaderText="Topic" />
                    <asp:CommandField ShowSelectButton="true" SelectText="+" />
                </Columns>
            </asp:GridView>
            <asp:SqlDataSource ID="sql_gv_UnassignedTopics" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="sam4_Checklist_Topics" SelectCommandType="StoredProcedure"
                InsertCommand="sam4_Checklist_TopicAdd" InsertCommandType="StoredProcedure" OnInserted="sql_gv_UnassignedTopics_Updated">
                <SelectParameters><asp:ControlParameter Name="ChecklistNo" ControlID="dgv_Checklist" PropertyName="SelectedValue" /><asp:Parameter Name="Assigned" DefaultValue="0" /></SelectParameters>
                <InsertParameters><asp:ControlParameter Name="ChecklistNo" ControlID="dgv_Checklist" PropertyName="SelectedValue" /><asp:ControlParameter Name="TopicNo" ControlID="gv_UnassignedTopics" PropertyName="SelectedValue" /><asp:ControlParameter Name="UserNo" ControlID="hf_UserNo" PropertyName="Value" /></InsertParameters>
            </asp:SqlDataSource>
        </asp:Panel>
    </asp:Panel>
</form>
</body>
</html>
