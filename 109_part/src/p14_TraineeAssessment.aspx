<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p14_traineeassessment.aspx.cs" Inherits="p14_TraineeAssessment" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Trainee Assessment</title></head>
<body>
<form id="form1" runat="server">
<asp:HiddenField ID="hf_UserNo" runat="server" />
<asp:HiddenField ID="hf_UniqueAssessmentNo" runat="server" />
<asp:Panel ID="pn_MenuTitle" runat="server"><h2><asp:Label ID="lbl_MenuTitle" runat="server" /></h2> <asp:Label ID="lbl_UserName" runat="server" /></asp:Panel>
<telririx:PhoenixSqlDataSource ID="sql_mn_AuditScreen" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="p14_MenuTab" SelectCommandType="StoredProcedure">
    <SelectParameters><asp:Parameter Name="Screen" DefaultValue="TraineeAssessment" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:Panel ID="pn_Menu" runat="server">
    <asp:Menu ID="mn_TraineeAssessment" runat="server" Orientation="Horizontal" OnMenuItemClick="mn_TraineeAssessment_MenuItemClick" />
</asp:Panel>
<asp:Panel ID="pn_Screen" runat="server">
<asp:MultiView ID="mv_Assessment" runat="server" ActiveViewIndex="0">
    <asp:View ID="mvv_InProgress" runat="server">
        <asp:Panel ID="pn_SelectUncompletedAssessment" runat="server">
            Class <asp:DropDownList ID="ddl_UncompletedAssessmentClass" runat="server" AutoPostBack="true" />
            <telririx:PhoenixSqlDataSource ID="sql_ddl_UncompletedAssessmentForm" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                SelectCommand="p14_TraineeAssessment" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
                <SelectParameters>
                    <asp:Parameter Name="Transaction" DefaultValue="GetUncompletedForms" />
                    <asp:ControlParameter Name="UserNo" ControlID="hf_UserNo" PropertyName="Value" />
                    <asp:ControlParameter Name="ClassNo" ControlID="ddl_UncompletedAssessmentClass" PropertyName="SelectedValue" />
                </SelectParameters>
            </telririx:PhoenixSqlDataSource>
            Assessment <asp:DropDownList ID="ddl_UncompletedAssessmentForm" runat="server" AutoPostBack="true" DataSourceID="sql_ddl_UncompletedAssessmentForm" DataTextField="LookupTitle" DataValueField="LookupCode" />
            <asp:CompareValidator ID="cv_ddl_UncompletedAssessmentForm" runat="server" ControlToValidate="ddl_UncompletedAssessmentForm" Operator="NotEqual" ValueToCompare="0"
                ValidationGroup="Uncompleted" EnableClientScript="false" ErrorMessage="* Choose an assessment" />
            <asp:Button ID="btn_UncompletedGo" runat="server" Text="Go" ValidationGroup="Uncompleted" OnClick="btn_UncompletedGo_Click" />
        </asp:Panel>
        <asp:Label ID="Label1" runat="server" Text="Choose one response a question; Save keeps them, Submit hands the assessment in." />
        <telririx:PhoenixSqlDataSource ID="sql_GetUncompletedQuestions" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="p14_TraineeAssessment" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
            <SelectParameters>
                <asp:Parameter Name="Transaction" DefaultValue="GetUncompletedQuestions" />
                <asp:ControlParameter Name="UserNo" ControlID="hf_UserNo" PropertyName="Value" />
                <asp:ControlParameter Name="ClassNo" ControlID="ddl_UncompletedAssessmentClass" PropertyName="SelectedValue" />
                <asp:ControlParameter Name="AssessmentFormNo" ControlID="ddl_UncompletedAssessmentForm" PropertyName="SelectedValue" />
            </SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <telririx:PhoenixSqlDataSource ID="sql_GetUncompletedResponses" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            UpdateCommand="p14_TraineeAssessment" UpdateCommandType="StoredProcedure">
            <UpdateParameters>
                <asp:Parameter Name="Transaction" /><asp:Parameter Name="UniqueAssessmentNo" /><asp:Parameter Name="QuestionNo" /><asp:Parameter Name="AnswerNo" />
            </UpdateParameters>
        </telririx:PhoenixSqlDataSource>
        <asp:GridView ID="gv_UncompletedAssessment" runat="server" DataSourceID="sql_GetUncompletedQuestions" DataKeyNames="UniqueAssessmentNo,UniqueQuestionNo"
            AutoGenerateColumns="false" Visible="false" OnDataBound="gv_UncompletedAssessment_DataBound">
            <Columns>
                <asp:BoundField DataField="QuestionName" HeaderText="Question" />
                <asp:TemplateField HeaderText="Response">
                    <ItemTemplate>
                        <asp:RadioButtonList ID="rb_Response" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rb_Response_SelectedIndexChanged">
                            <asp:ListItem Text="" Value="" />
                        </asp:RadioButtonList>
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
        <asp:Panel ID="pn_Action" runat="server" Visible="false">
            <telririx:PhoenixButton ID="btn_Save" runat="server" Text="Save" CommandName="Save" OnCommand="bt_OnCommand" CausesValidation="false" />
            <telririx:PhoenixButton ID="btn_Submit" runat="server" Text="Submit" CommandName="Submit" OnCommand="bt_OnCommand" CausesValidation="false" />
        </asp:Panel>
    </asp:View>
    <asp:View ID="mvv_Completed" runat="server">
        <asp:Panel ID="pn_SelectCompletedAssessment" runat="server" Visible="false">
            Class <asp:DropDownList ID="ddl_CompletedAssessmentClass" runat="server" AutoPostBack="true" />
            <telririx:PhoenixSqlDataSource ID="sql_ddl_CompletedAssessmentForm" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                SelectCommand="p14_TraineeAssessment" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
                <SelectParameters>
                    <asp:Parameter Name="Transaction" DefaultValue="GetCompletedForms" />
                    <asp:ControlParameter Name="UserNo" ControlID="hf_UserNo" PropertyName="Value" />
                    <asp:ControlParameter Name="ClassNo" ControlID="ddl_CompletedAssessmentClass" PropertyName="SelectedValue" />
                </SelectParameters>
            </telririx:PhoenixSqlDataSource>
            Assessment <asp:DropDownList ID="ddl_CompletedAssessmentForm" runat="server" AutoPostBack="true" DataSourceID="sql_ddl_CompletedAssessmentForm" DataTextField="LookupTitle" DataValueField="LookupCode" />
            <asp:CompareValidator ID="cv_ddl_CompletedAssessmentForm" runat="server" ControlToValidate="ddl_CompletedAssessmentForm" Operator="NotEqual" ValueToCompare="0"
                ValidationGroup="Completed" EnableClientScript="false" ErrorMessage="* Choose an assessment" />
            <asp:Button ID="btn_CompletedGo" runat="server" Text="Go" ValidationGroup="Completed" OnClick="btn_CompletedGo_Click" />
        </asp:Panel>
        <telririx:PhoenixSqlDataSource ID="sql_GetCompletedQuestions" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="p14_TraineeAssessment" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
            <SelectParameters>
                <asp:Parameter Name="Transaction" DefaultValue="GetCompletedQuestions" />
                <asp:ControlParameter Name="UserNo" ControlID="hf_UserNo" PropertyName="Value" />
                <asp:ControlParameter Name="ClassNo" ControlID="ddl_CompletedAssessmentClass" PropertyName="SelectedValue" />
                <asp:ControlParameter Name="AssessmentFormNo" ControlID="ddl_CompletedAssessmentForm" PropertyName="SelectedValue" />
            </SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <telririx:PhoenixSqlDataSource ID="sql_GetCompletedResponses" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" />
        <asp:GridView ID="gv_CompletedAssessment" runat="server" DataSourceID="sql_GetCompletedQuestions" DataKeyNames="UniqueAssessmentNo,UniqueQuestionNo"
            AutoGenerateColumns="false" Visible="false" OnDataBound="gv_CompletedAssessment_DataBound" OnRowDataBound="gv_CompletedAssessment_RowDataBound">
            <Columns>
                <asp:BoundField DataField="QuestionName" HeaderText="Question" />
                <asp:TemplateField HeaderText="Your Response">
                    <ItemTemplate>
                        <asp:RadioButtonList ID="rb_Response" runat="server" Enabled="false">
                            <asp:ListItem Text="" Value="" />
                        </asp:RadioButtonList>
                    </ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="Response" HeaderText="Response" />
                <asp:BoundField DataField="Result" HeaderText="Result" />
            </Columns>
        </asp:GridView>
    </asp:View>
</asp:MultiView>
</asp:Panel>
</form>
</body>
</html>
