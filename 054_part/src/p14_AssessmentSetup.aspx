<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p14_AssessmentSetup.aspx.cs" Inherits="p14_AssessmentSetup" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Assessment Setup</title></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<asp:HiddenField ID="hf_UserNo" runat="server" />
<asp:HiddenField ID="hf_PlatformList" runat="server" />
<asp:Panel ID="pn_MenuTitle" runat="server"><h2><asp:Label ID="lbl_MenuTitle" runat="server" /></h2> <asp:Label ID="lbl_UserName" runat="server" /></asp:Panel>
<asp:RadioButtonList ID="rbt_SelectStatus" runat="server" RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="rbt_SelectStatus_SelectedIndexChanged">
    <asp:ListItem Text="Active" Value="1" Selected="True" />
    <asp:ListItem Text="Inactive" Value="0" />
</asp:RadioButtonList>
Platform <asp:ListBox ID="lb_Platform" runat="server" SelectionMode="Multiple" Rows="3" />
<asp:Button ID="btn_RefreshSamples" runat="server" Text="Refresh" OnClick="btn_RefreshSamples_Click" />
<asp:Label ID="lbl_PlatformList" runat="server" />
<asp:Button ID="btn_Search" runat="server" Text="Search" OnClick="btn_Search_Click" />
<asp:LinkButton ID="lb_AddNewAssessmentForm" runat="server" Text="Add a new assessment form" OnClick="lb_AddNewAssessmentForm_Click" CausesValidation="false" />
<telririx:PhoenixSqlDataSource ID="sql_dgv_AssessmentFormList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="p14_AssessmentForm_List" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
    <SelectParameters>
        <asp:ControlParameter Name="CurrentStatus" ControlID="rbt_SelectStatus" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="PlatformNo" ControlID="hf_PlatformList" PropertyName="Value" />
    </SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:GridView ID="dgv_AssessmentFormList" runat="server" DataSourceID="sql_dgv_AssessmentFormList" DataKeyNames="AssessmentFormNo" AutoGenerateColumns="false"
    OnSelectedIndexChanged="dgv_AssessmentFormList_SelectedIndexChanged" EmptyDataText="No assessment forms.">
    <Columns>
        <asp:TemplateField HeaderText="Assessment Form"><ItemTemplate><asp:LinkButton ID="lbt_Select" runat="server" CommandName="Select" CausesValidation="false" Text='<%# Eval("AssessmentFormName") %>' /></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="Platforms" HeaderText="Platforms" />
        <asp:BoundField DataField="Questions" HeaderText="Questions" />
        <asp:BoundField DataField="DateEntered" HeaderText="Date Entered" DataFormatString="{0:MM/dd/yyyy}" />
    </Columns>
</asp:GridView>
<telririx:PhoenixSqlDataSource ID="sql_clcbl_Platform" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="SELECT LookupCode, LookupTitle FROM smart.sam_System_CodeList WHERE LookUpCategory = 'p14_Platform' AND Status = 1 ORDER BY SortOrder" />
<telririx:PhoenixSqlDataSource ID="sql_CheckAssessmentFormName" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="p14_AssessmentForm_CheckName" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
    <SelectParameters>
        <asp:Parameter Name="AssessmentFormName" />
        <asp:ControlParameter Name="AssessmentFormNo" ControlID="dv_AssessmentFormDetail" PropertyName="SelectedValue" />
    </SelectParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_dvAssessmentForm1" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    InsertCommand="p14_Assessment_Form_Transaction" InsertCommandType="StoredProcedure" UpdateCommand="p14_Assessment_Form_Transaction" UpdateCommandType="StoredProcedure">
    <InsertParameters>
        <asp:Parameter Name="Transaction" DefaultValue="IP" />
        <asp:Parameter Name="PlatformNo" />
        <asp:ControlParameter Name="UserNo" ControlID="hf_UserNo" PropertyName="Value" />
    </InsertParameters>
    <UpdateParameters>
        <asp:Parameter Name="Transaction" />
        <asp:Parameter Name="PlatformNo" />
        <asp:ControlParameter Name="AssessmentFormNo" ControlID="dgv_AssessmentFormList" PropertyName="SelectedValue" />
    </UpdateParameters>
</telririx:PhoenixSqlDataSource>
<asp:Panel ID="pn_AssessmentFormRight" runat="server" Visible="false">
    <asp:Label ID="lbl_AssessmentFormDetail" runat="server" Text="Assessment Form" />
    <telririx:PhoenixSqlDataSource ID="sql_dvAssessmentForm" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="p14_AssessmentForm_Detail" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false"
        InsertCommand="p14_AssessmentForm_Insert" InsertCommandType="StoredProcedure" UpdateCommand="p14_AssessmentForm_Update" UpdateCommandType="StoredProcedure"
        OnInserted="sql_dvAssessmentForm_Inserted" OnUpdated="sql_dvAssessmentForm_Updated">
        <SelectParameters><asp:ControlParameter Name="AssessmentFormNo" ControlID="dgv_AssessmentFormList" PropertyName="SelectedValue" /></SelectParameters>
        <InsertParameters>
            <asp:Parameter Name="AssessmentFormName" />
            <asp:ControlParameter Name="Status" ControlID="dv_AssessmentFormDetail$cb_Status" PropertyName="Checked" Type="Boolean" />
            <asp:ControlParameter Name="UserNo" ControlID="hf_UserNo" PropertyName="Value" />
        </InsertParameters>
        <UpdateParameters><asp:Parameter Name="AssessmentFormNo" /><asp:Parameter Name="AssessmentFormName" /><asp:Parameter Name="Status" Type="Boolean" /></UpdateParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:DetailsView ID="dv_AssessmentFormDetail" runat="server" DataSourceID="sql_dvAssessmentForm" DataKeyNames="AssessmentFormNo" AutoGenerateRows="false"
        OnDataBound="dv_AssessmentForm_DataBound">
        <Fields>
            <asp:TemplateField HeaderText="Assessment Form">
                <ItemTemplate><asp:Label ID="lbl_AssessmentFormName" runat="server" Text='<%# Eval("AssessmentFormName") %>' /></ItemTemplate>
                <EditItemTemplate>
                    <asp:TextBox ID="tb_AssessmentFormName" runat="server" Text='<%# Bind("AssessmentFormName") %>' />
                    <asp:CustomValidator ID="cv_AssessmentFormName" runat="server" EnableClientScript="false" OnServerValidate="cv_AssessmentFormName_ServerValidate" ErrorMessage="* An active form has this name" />
                </EditItemTemplate>
                <InsertItemTemplate>
                    <asp:TextBox ID="tb_AssessmentFormName" runat="server" Text='<%# Bind("AssessmentFormName") %>' />
                    <asp:CustomValidator ID="cv_AssessmentFormName" runat="server" EnableClientScript="false" OnServerValidate="cv_AssessmentFormName_ServerValidate" ErrorMessage="* An active form has this name" />
                </InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Entered By">
                <ItemTemplate><asp:Label ID="lbl_EnteredBy" runat="server" Text='<%# Eval("EnteredBy") %>' /></ItemTemplate>
                <EditItemTemplate><asp:Label ID="lbl_EnteredBy" runat="server" Text='<%# Eval("EnteredBy") %>' /></EditItemTemplate>
                <InsertItemTemplate></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Platforms">
                <ItemTemplate>
                    <asp:CheckBoxList ID="clcbl_Platform" runat="server" DataSourceID="sql_clcbl_Platform" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" Enabled="false" OnDataBound="clcblJobType_OnDataBound" />
                </ItemTemplate>
                <EditItemTemplate>
                    <asp:CheckBoxList ID="clcbl_Platform" runat="server" DataSourceID="sql_clcbl_Platform" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" OnDataBound="clcblJobType_OnDataBound" />
                    <asp:CheckBoxList ID="clcbl_Platform_BackUp" runat="server" DataSourceID="sql_clcbl_Platform" DataTextField="LookupTitle" DataValueField="LookupCode" Style="display:none" OnDataBound="clcblJobType_OnDataBound" />
                    <asp:CustomValidator ID="cv_clcbl_Platform" runat="server" EnableClientScript="false" OnServerValidate="cv_clcbl_Platform_ServerValidate" ErrorMessage="* Choose a platform" />
                </EditItemTemplate>
                <InsertItemTemplate>
                    <asp:CheckBoxList ID="clcbl_Platform" runat="server" DataSourceID="sql_clcbl_Platform" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" />
                    <asp:CustomValidator ID="cv_clcbl_Platform" runat="server" EnableClientScript="false" OnServerValidate="cv_clcbl_Platform_ServerValidate" ErrorMessage="* Choose a platform" />
                </InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Questions">
                <ItemTemplate><asp:Label ID="lbl_Questions" runat="server" Text='<%# Eval("Questions") %>' /></ItemTemplate>
                <EditItemTemplate><asp:Label ID="lbl_Questions" runat="server" Text='<%# Eval("Questions") %>' /></EditItemTemplate>
                <InsertItemTemplate></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Date Entered">
                <ItemTemplate><asp:Label ID="lbl_DateEntered" runat="server" Text='<%# Eval("DateEntered", "{0:MM/dd/yyyy}") %>' /></ItemTemplate>
                <EditItemTemplate><asp:Label ID="lbl_DateEntered" runat="server" Text='<%# Eval("DateEntered", "{0:MM/dd/yyyy}") %>' /></EditItemTemplate>
                <InsertItemTemplate></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Active">
                <ItemTemplate><asp:CheckBox ID="cb_Status" runat="server" Checked='<%# Eval("Status") %>' Enabled="false" /></ItemTemplate>
                <EditItemTemplate><asp:CheckBox ID="cb_Status" runat="server" Checked='<%# Bind("Status") %>' /></EditItemTemplate>
                <InsertItemTemplate><asp:CheckBox ID="cb_Status" runat="server" /></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField>
                <ItemTemplate><asp:LinkButton ID="bt_Edit" runat="server" CommandName="Edit" Text="Edit" CausesValidation="false" /></ItemTemplate>
                <EditItemTemplate>
                    <asp:LinkButton ID="bt_Update" runat="server" CommandName="Update" Text="Update" />
                    <asp:LinkButton ID="bt_CancelEdit" runat="server" CommandName="Cancel" Text="Cancel" CausesValidation="false" />
                </EditItemTemplate>
                <InsertItemTemplate>
                    <asp:LinkButton ID="bt_Insert" runat="server" CommandName="Insert" Text="Insert" />
                    <asp:LinkButton ID="bt_Cancel1" runat="server" Text="Cancel" CausesValidation="false" OnClick="bt_Cancel1_Click" />
                </InsertItemTemplate>
            </asp:TemplateField>
        </Fields>
    </asp:DetailsView>
    <asp:Panel ID="pn_Questions" runat="server">
        <asp:Label ID="lbl_Questions" runat="server" Text="Questions on the form" />
        <telririx:PhoenixSqlDataSource ID="sql_dgv_QuestionAssignment" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="p14_AssessmentForm_Questions" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
            <SelectParameters>
                <asp:ControlParameter Name="AssessmentFormNo" ControlID="dgv_AssessmentFormList" PropertyName="SelectedValue" />
                <asp:Parameter Name="Assigned" DefaultValue="true" />
            </SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <asp:GridView ID="gv_Questions" runat="server" DataSourceID="sql_dgv_QuestionAssignment" DataKeyNames="QuestionNo" AutoGenerateColumns="false" EmptyDataText="No questions on the form.">
            <Columns>
                <asp:BoundField DataField="QuestionName" HeaderText="Question" />
                <asp:BoundField DataField="Category" HeaderText="Category" />
                <asp:BoundField DataField="Answer" HeaderText="Answer" />
            </Columns>
        </asp:GridView>
        <telririx:PhoenixSqlDataSource ID="sql_gv_NotassignedQuestions" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="p14_AssessmentForm_Questions" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false"
            InsertCommand="p14_Assessment_Form_Transaction" InsertCommandType="StoredProcedure" OnInserted="sql_gv_NotassignedQuestions_Updated">
            <SelectParameters>
                <asp:ControlParameter Name="AssessmentFormNo" ControlID="dgv_AssessmentFormList" PropertyName="SelectedValue" />
                <asp:Parameter Name="Assigned" DefaultValue="false" />
            </SelectParameters>
            <InsertParameters>
                <asp:Parameter Name="Transaction" DefaultValue="QA" />
                <asp:ControlParameter Name="AssessmentFormNo" ControlID="dgv_AssessmentFormList" PropertyName="SelectedValue" />
                <asp:ControlParameter Name="QuestionNo" ControlID="gv_NotassignedQuestions" PropertyName="SelectedValue" />
            </InsertParameters>
        </telririx:PhoenixSqlDataSource>
        <asp:GridView ID="gv_NotassignedQuestions" runat="server" DataSourceID="sql_gv_NotassignedQuestions" DataKeyNames="QuestionNo" AutoGenerateColumns="false"
            OnSelectedIndexChanged="gv_NotassignedQuestions_SelectedIndexChanged" EmptyDataText="No other active questions.">
            <Columns>
                <asp:TemplateField><ItemTemplate><asp:LinkButton ID="lbt_Assign" runat="server" CommandName="Select" Text="Add" CausesValidation="false" /></ItemTemplate></asp:TemplateField>
                <asp:BoundField DataField="QuestionName" HeaderText="Question not on the form" />
                <asp:BoundField DataField="Category" HeaderText="Category" />
            </Columns>
        </asp:GridView>
    </asp:Panel>
</asp:Panel>
<asp:Table ID="tbl_Category" runat="server" />
</form>
</body>
</html>
