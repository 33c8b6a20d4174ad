<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CM1006_Assessment.aspx.cs" Inherits="CM1006_Assessment" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>CM1006_Assessment</title></head>
<body>
<form id="form1" runat="server">
    <asp:Button ID="bt_AddNewAssessment" runat="server" Text="Add New Assessment" CommandName="AddNewAssessment" OnCommand="bt_OnCommand" />
    <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_gvAssessment" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.cm1006_Assessment_List" SelectCommandType="StoredProcedure">
        <SelectParameters>
            <asp:SessionParameter Name="GroupNo" SessionField="SelectedGroupNo" Type="Int32" />
            <asp:Parameter Name="Active" Type="Boolean" DefaultValue="true" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:GridView ID="gv_Assessment" runat="server" DataSourceID="sql_gvAssessment" DataKeyNames="AssignmentNo" AutoGenerateColumns="false"
        OnSelectedIndexChanged="gvAssessment_OnSelectedIndexChanged">
        <Columns>
            <asp:CommandField ShowSelectButton="true" />
            <asp:BoundField DataField="AssessmentForm" HeaderText="Assessment" />
            <asp:BoundField DataField="DateEntered" HeaderText="Assigned" DataFormatString="{0:MM/dd/yyyy}" />
        </Columns>
        <EmptyDataTemplate>No assessments assigned.</EmptyDataTemplate>
    </asp:GridView>
    <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_dvassignment" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.cm1006_Assessment_Detail" SelectCommandType="StoredProcedure"
        InsertCommand="smart.cm1006_Assessment_Insert" InsertCommandType="StoredProcedure" OnInserting="sqldvassignment_OnInserting"
        DeleteCommand="smart.cm1006_Assessment_Delete" DeleteCommandType="StoredProcedure">
        <SelectParameters>
            <asp:ControlParameter Name="AssignmentNo" ControlID="gv_Assessment" PropertyName="SelectedValue" Type="Int32" />
        </SelectParameters>
        <InsertParameters>
            <asp:SessionParameter Name="GroupNo" SessionField="SelectedGroupNo" Type="Int32" />
            <asp:Parameter Name="AssessmentFormNo" Type="Int32" />
            <asp:SessionParameter Name="AdminNo" SessionField="SAMUserNo" Type="Int32" />
        </InsertParameters>
        <DeleteParameters>
            <asp:SessionParameter Name="AdminNo" SessionField="SAMUserNo" Type="Int32" />
        </DeleteParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:DetailsView ID="dv_assignment" runat="server" DataSourceID="sql_dvassignment" DataKeyNames="AssignmentNo" AutoGenerateRows="false"
        OnDataBound="dvassignment_OnDataBound" OnItemInserted="gvAssessment_Reset" OnItemDeleted="gvAssessment_Reset">
        <Fields>
            <asp:TemplateField>
                <HeaderTemplate><asp:Label ID="lbl_dvHeader" runat="server" Text="Assessment" /></HeaderTemplate>
                <ItemTemplate><%# Eval("AssessmentForm") %></ItemTemplate>
                <InsertItemTemplate>
                    <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_lbAssessment" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                        SelectCommand="smart.cm1006_AssessmentForm_List" SelectCommandType="StoredProcedure" />
                    <asp:ListBox ID="lb_SearchedAssessment" runat="server" DataSourceID="sql_lbAssessment" DataTextField="AssessmentForm" DataValueField="AssessmentFormNo" Rows="6" />
                </InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField ShowHeader="false">
                <ItemTemplate>
                    <asp:Button ID="bt_Delete" runat="server" Text="Remove" CommandName="Delete" />
                    <asp:Button ID="bt_Close" runat="server" Text="Close" CommandName="Close_Assessment" OnCommand="bt_OnCommand" />
                </ItemTemplate>
                <InsertItemTemplate>
                    <asp:Button ID="bt_Insert" runat="server" Text="Add" CommandName="Insert" />
                    <asp:Button ID="bt_Close" runat="server" Text="Cancel" CommandName="Close_Assessment" OnCommand="bt_OnCommand" />
                </InsertItemTemplate>
            </asp:TemplateField>
        </Fields>
    </asp:DetailsView>
    <h4>History</h4>
    <telririx:PhoenixSqlDataSource CancelSelectOnNullParameter="false" ID="sql_gvHistory" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.cm1006_Assessment_List" SelectCommandType="StoredProcedure">
        <SelectParameters>
            <asp:SessionParameter Name="GroupNo" SessionField="SelectedGroupNo" Type="Int32" />
            <asp:Parameter Name="Active" Type="Boolean" DefaultValue="false" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:GridView ID="gv_History" runat="server" DataSourceID="sql_gvHistory" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="AssessmentForm" HeaderText="Assessment" />
            <asp:BoundField DataField="DateEntered" HeaderText="Assigned" DataFormatString="{0:MM/dd/yyyy}" />
            <asp:BoundField DataField="DateRemoved" HeaderText="Removed" DataFormatString="{0:MM/dd/yyyy}" />
        </Columns>
    </asp:GridView>
</form>
</body>
</html>
