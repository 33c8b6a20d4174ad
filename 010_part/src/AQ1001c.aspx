<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AQ1001c.aspx.cs" Inherits="AQ1001c" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>Questions to SME</title></head>
<body>
<form id="form1" runat="server">
    <asp:LinkButton ID="lbt_AddQuestion" runat="server" Text="Ask a new question" CommandName="NewQuestion" OnCommand="bt_OnCommand" Visible="false" CausesValidation="false" />
    <asp:TextBox ID="tb_SMEList" runat="server" Visible="false"></asp:TextBox>
    <telririx:PhoenixSqlDataSource ID="sql_gvQAList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.sam3_E_SME_List" SelectCommandType="StoredProcedure">
        <SelectParameters><asp:SessionParameter Name="UniqueClaimNo" SessionField="UniqueClaimNo" Type="Int32" /></SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:GridView ID="gv_QAList" runat="server" DataSourceID="sql_gvQAList" AutoGenerateColumns="False" DataKeyNames="QANo"
        OnDataBound="gvQAList_OnDataBound" OnSelectedIndexChanged="gvQAList_OnSelectedIndexChanged">
        <EmptyDataTemplate>No question on this claim.</EmptyDataTemplate>
        <Columns>
            <asp:CommandField ShowSelectButton="True" SelectText="Open" />
            <asp:TemplateField>
                <ItemTemplate>
                    <asp:CheckBox ID="cb_Closed" runat="server" Checked='<%# Eval("Closed") %>' Visible="false" />
                    <asp:Image ID="img_Closed" runat="server" AlternateText="Closed" Visible="false" />
                    <asp:Image ID="img_Open" runat="server" AlternateText="Open" Visible="false" />
                </ItemTemplate>
            </asp:TemplateField>
            <asp:BoundField DataField="Question" HeaderText="Question" />
            <asp:BoundField DataField="SMEName" HeaderText="SME" />
            <asp:BoundField DataField="DateEntered" HeaderText="Asked" />
        </Columns>
    </asp:GridView>
    <asp:Button ID="bt_Close" runat="server" Text="Close" CommandName="Close_QADetail" OnCommand="bt_OnCommand" Visible="false" CausesValidation="false" />
    <asp:Panel ID="pn_QADetail" runat="server" Visible="false">
        <telririx:PhoenixSqlDataSource ID="sql_dvDetail" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="smart.sam3_E_SME_Get" SelectCommandType="StoredProcedure"
            InsertCommand="smart.sam3_E_SME_Insert" InsertCommandType="StoredProcedure" OnInserting="sqldvDetail_OnInserting">
            <SelectParameters><asp:ControlParameter Name="QANo" ControlID="gv_QAList" PropertyName="SelectedValue" Type="Int32" /></SelectParameters>
            <InsertParameters>
                <asp:SessionParameter Name="UniqueClaimNo" SessionField="UniqueClaimNo" Type="Int32" />
                <asp:SessionParameter Name="AuditStageNo" SessionField="AuditStageNo" Type="Int32" />
                <asp:SessionParameter Name="JobGroupNo" SessionField="JobGroupNo" Type="Int32" />
                <asp:SessionParameter Name="SenderNo" SessionField="SAMUserNo" Type="Int32" />
                <asp:Parameter Name="SMENo" Type="Int32" />
                <asp:Parameter Name="SMETeamNo" Type="Int32" />
                <asp:Parameter Name="Question" Type="String" />
            </InsertParameters>
        </telririx:PhoenixSqlDataSource>
        <asp:DetailsView ID="dv_Detail" runat="server" DataSourceID="sql_dvDetail" AutoGenerateRows="False"
            OnDataBound="dvDetail_OnDataBound" OnItemInserted="dvDetail_OnItemInserted">
            <Fields>
                <asp:TemplateField HeaderText="Question">
                    <ItemTemplate><asp:Label ID="lbl_Question" runat="server" Text='<%# Eval("Question") %>'></asp:Label></ItemTemplate>
                    <InsertItemTemplate><asp:TextBox ID="tb_Question" runat="server" TextMode="MultiLine" Rows="4" Columns="60" Text='<%# Bind("Question") %>'></asp:TextBox>
                        <asp:RequiredFieldValidator ID="rfv_tbQuestion" runat="server" ControlToValidate="tb_Question" ErrorMessage="Enter the question." ValidationGroup="Question" Display="Dynamic" /></InsertItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="SME">
                    <ItemTemplate><asp:Label ID="lbl_SME" runat="server" Text='<%# Eval("SMETeam") + " / " + Eval("SMEName") %>'></asp:Label></ItemTemplate>
                    <InsertItemTemplate>
                        <telririx:PhoenixSqlDataSource ID="sql_ddTeam" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="smart.sam3_E_SME_TeamList" SelectCommandType="StoredProcedure">
                            <SelectParameters><asp:SessionParameter Name="JobGroupNo" SessionField="JobGroupNo" Type="Int32" /></SelectParameters>
                        </telririx:PhoenixSqlDataSource>
                        <asp:DropDownList ID="dd_Team" runat="server" DataSourceID="sql_ddTeam" DataTextField="TeamName" DataValueField="TeamNo" AutoPostBack="True" />
                        <telririx:PhoenixSqlDataSource ID="sql_ddTeamMember" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="smart.sam3_E_SME_TeamMemberList" SelectCommandType="StoredProcedure">
                            <SelectParameters><asp:ControlParameter Name="TeamNo" ControlID="dd_Team" PropertyName="SelectedValue" Type="Int32" /></SelectParameters>
                        </telririx:PhoenixSqlDataSource>
                        <asp:DropDownList ID="dd_TeamMember" runat="server" DataSourceID="sql_ddTeamMember" DataTextField="UserName" DataValueField="UserNo" />
                    </InsertItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField>
                    <ItemTemplate></ItemTemplate>
                    <InsertItemTemplate>
                        <asp:Button ID="bt_Insert" runat="server" Text="Send" CommandName="Insert" ValidationGroup="Question" />
                        <asp:Button ID="bt_CancelNewQuestion" runat="server" Text="Cancel" CommandName="Cancel_NewQuestion" OnCommand="bt_OnCommand" CausesValidation="false" />
                    </InsertItemTemplate>
                </asp:TemplateField>
            </Fields>
        </asp:DetailsView>
    </asp:Panel>
    <asp:Panel ID="pn_Comments" runat="server" Visible="false">
        <telririx:PhoenixSqlDataSource ID="sql_gvComments" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="smart.sam3_E_SME_CommentList" SelectCommandType="StoredProcedure">
            <SelectParameters><asp:ControlParameter Name="QANo" ControlID="gv_QAList" PropertyName="SelectedValue" Type="Int32" /></SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <asp:GridView ID="gv_Comments" runat="server" DataSourceID="sql_gvComments" AutoGenerateColumns="False">
            <EmptyDataTemplate>No answer yet.</EmptyDataTemplate>
            <Columns>
                <asp:BoundField DataField="UserName" HeaderText="By" />
                <asp:BoundField DataField="Comments" HeaderText="Comments" />
                <asp:BoundField DataField="DateEntered" HeaderText="Date" />
            </Columns>
        </asp:GridView>
    </asp:Panel>
</form>
</body>
</html>
