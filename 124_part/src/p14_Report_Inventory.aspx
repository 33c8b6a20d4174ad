<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p14_Report_Inventory.aspx.cs" Inherits="p14_Report_Inventory" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Assessment Report</title></head>
<body>
<form id="form1" runat="server">
<h2><asp:Label ID="lbl_MenuTitle" runat="server" /></h2>
<asp:HiddenField ID="hf_ClassNo" runat="server" />
<asp:HiddenField ID="hf_ExcelName" runat="server" />
<asp:HiddenField ID="hf_AssessmentList" runat="server" />
<asp:HiddenField ID="hf_ClassList" runat="server" />
<asp:CheckBox ID="cb_Active" runat="server" Text="Active" Checked="true" AutoPostBack="true" OnCheckedChanged="cb_Active_CheckedChanged" />
Assessment <asp:ListBox ID="lb_Assessment" runat="server" SelectionMode="Multiple" Rows="4" />
<asp:Button ID="btn_RefreshAssessments" runat="server" Text="Refresh" OnClick="btn_RefreshAssessments_Click" />
<asp:Label ID="lbl_AssessmenteList" runat="server" />
Class <asp:ListBox ID="lb_Class" runat="server" SelectionMode="Multiple" Rows="4" />
<asp:Button ID="btn_RefreshClasses" runat="server" Text="Refresh" OnClick="btn_RefreshClasses_Click" />
<asp:Label ID="lbl_ClassList" runat="server" />
<asp:ImageButton ID="ibt_Excel" runat="server" AlternateText="Excel" OnClick="ibtExcel_OnClick" />
<asp:MultiView ID="mvv_Report_Inventory" runat="server" ActiveViewIndex="0">
    <asp:View ID="v_Main" runat="server">
        <telririx:PhoenixSqlDataSource ID="sql_gv_Report_Inventory" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="p14_Report_Assessment_Summary" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
            <SelectParameters>
                <asp:ControlParameter Name="AssessmentList" ControlID="hf_AssessmentList" PropertyName="Value" />
                <asp:ControlParameter Name="ClassList" ControlID="hf_ClassList" PropertyName="Value" />
            </SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <asp:Panel ID="pn_Main" runat="server">
            <asp:GridView ID="gv_Report_Inventory" runat="server" DataSourceID="sql_gv_Report_Inventory" DataKeyNames="GroupNo" AutoGenerateColumns="false" ShowFooter="true"
                OnRowCommand="gv_Report_Inventory_RowCommand" OnDataBound="gv_Report_Inventory_DataBound" EmptyDataText="No submitted assessments.">
                <Columns>
                    <asp:BoundField DataField="ClassTitle" HeaderText="Class" FooterText="Total" />
                    <asp:BoundField DataField="Assessments" HeaderText="Assessment" />
                    <asp:TemplateField HeaderText="Trainees"><ItemTemplate><asp:LinkButton ID="lbt_NumberOfTrainees" runat="server" CommandName="NumberOfTrainees" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("NumberOfTrainees") %>' /></ItemTemplate></asp:TemplateField>
                    <asp:TemplateField HeaderText="Questions"><ItemTemplate><asp:LinkButton ID="lbt_NumberOfQuestions" runat="server" CommandName="NumberOfQuestions" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("NumberOfQuestions") %>' /></ItemTemplate></asp:TemplateField>
                    <asp:BoundField DataField="Correct" HeaderText="Correct" />
                    <asp:BoundField DataField="Incorrect" HeaderText="Incorrect" />
                    <asp:BoundField DataField="Score" HeaderText="Score" />
                </Columns>
            </asp:GridView>
        </asp:Panel>
    </asp:View>
    <asp:View ID="v_Trainee" runat="server">
        <asp:LinkButton ID="lbt_BackFromTrainee" runat="server" Text="Back to the list" CommandName="BackTotheList" OnCommand="bt_OnCommand" />
        <telririx:PhoenixSqlDataSource ID="sql_gv_Trainee" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="p14_Report_Assessment_Trainee" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
            <SelectParameters>
                <asp:ControlParameter Name="ClassNo" ControlID="hf_ClassNo" PropertyName="Value" />
                <asp:ControlParameter Name="AssessmentList" ControlID="hf_AssessmentList" PropertyName="Value" />
            </SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <telririx:PhoenixSqlDataSource ID="sql_gv_Trainee_Question" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="p14_Report_Assessment_Answers" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
            <SelectParameters>
                <asp:ControlParameter Name="ClassNo" ControlID="hf_ClassNo" PropertyName="Value" />
                <asp:ControlParameter Name="AssessmentList" ControlID="hf_AssessmentList" PropertyName="Value" />
                <asp:ControlParameter Name="UserNo" ControlID="gv_Trainee" PropertyName="SelectedValue" />
            </SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <asp:Panel ID="pn_Trainee" runat="server">
            <asp:GridView ID="gv_Trainee" runat="server" DataSourceID="sql_gv_Trainee" DataKeyNames="UserNo" AutoGenerateColumns="false" ShowFooter="true"
                OnSelectedIndexChanged="gv_Trainee_SelectedIndexChanged" OnDataBound="gv_Trainee_DataBound">
                <Columns>
                    <asp:TemplateField HeaderText="Trainee" FooterText="Total"><ItemTemplate><asp:LinkButton ID="lbt_Trainee" runat="server" CommandName="Select" Text='<%# Eval("Trainee") %>' /></ItemTemplate></asp:TemplateField>
                    <asp:BoundField DataField="Correct" HeaderText="Correct" />
                    <asp:BoundField DataField="Incorrect" HeaderText="Incorrect" />
                    <asp:BoundField DataField="Score" HeaderText="Score" />
                </Columns>
            </asp:GridView>
            <asp:GridView ID="gv_Trainee_Question" runat="server" DataSourceID="sql_gv_Trainee_Question" AutoGenerateColumns="false" Visible="false">
                <Columns>
                    <asp:BoundField DataField="QuestionName" HeaderText="Question" />
                    <asp:BoundField DataField="Response" HeaderText="Response" />
                    <asp:BoundField DataField="CorrectAnswer" HeaderText="Answer" />
                    <asp:BoundField DataField="Result" HeaderText="Result" />
                </Columns>
            </asp:GridView>
        </asp:Panel>
    </asp:View>
    <asp:View ID="v_Question" runat="server">
        <asp:LinkButton ID="lbt_BackFromQuestion" runat="server" Text="Back to the list" CommandName="BackTotheList" OnCommand="bt_OnCommand" />
        <telririx:PhoenixSqlDataSource ID="sql_gv_Question" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="p14_Report_Assessment_Question" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
            <SelectParameters>
                <asp:ControlParameter Name="ClassNo" ControlID="hf_ClassNo" PropertyName="Value" />
                <asp:ControlParameter Name="AssessmentList" ControlID="hf_AssessmentList" PropertyName="Value" />
            </SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <telririx:PhoenixSqlDataSource ID="sql_gv_Question_Trainee" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="p14_Report_Assessment_Answers" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
            <SelectParameters>
                <asp:ControlParameter Name="ClassNo" ControlID="hf_ClassNo" PropertyName="Value" />
                <asp:ControlParameter Name="AssessmentList" ControlID="hf_AssessmentList" PropertyName="Value" />
                <asp:ControlParameter Name="QuestionNo" ControlID="gv_Question" PropertyName="SelectedValue" />
            </SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <asp:Panel ID="pn_Question" runat="server">
            <asp:GridView ID="gv_Question" runat="server" DataSourceID="sql_gv_Question" DataKeyNames="QuestionNo" AutoGenerateColumns="false"
                OnSelectedIndexChanged="gv_Question_SelectedIndexChanged">
                <Columns>
                    <asp:TemplateField HeaderText="Question"><ItemTemplate><asp:LinkButton ID="lbt_Question" runat="server" CommandName="Select" Text='<%# Eval("QuestionName") %>' /></ItemTemplate></asp:TemplateField>
                    <asp:BoundField DataField="Correct" HeaderText="Correct" />
                    <asp:BoundField DataField="Incorrect" HeaderText="Incorrect" />
                    <asp:BoundField DataField="Score" HeaderText="Score" />
                </Columns>
            </asp:GridView>
            <asp:GridView ID="gv_Question_Trainee" runat="server" DataSourceID="sql_gv_Question_Trainee" AutoGenerateColumns="false" Visible="false">
                <Columns>
                    <asp:BoundField DataField="Trainee" HeaderText="Trainee" />
                    <asp:BoundField DataField="Response" HeaderText="Response" />
                    <asp:BoundField DataField="Result" HeaderText="Result" />
                </Columns>
            </asp:GridView>
        </asp:Panel>
    </asp:View>
</asp:MultiView>
<asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" />
</form>
</body>
</html>
