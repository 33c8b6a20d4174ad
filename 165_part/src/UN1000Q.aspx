<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UN1000Q.aspx.cs" Inherits="UN1000Q" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>Questions to SME</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="sm_QAPanel" runat="server" />
        <asp:Panel ID="pn_QAListHeader" runat="server">
            <asp:Image ID="img_Control" runat="server" AlternateText="+/-" />
            <asp:Label ID="lbl_QAList" runat="server" Text="Questions" Font-Bold="true" />
        </asp:Panel>
        <asp:Panel ID="pn_QAList" runat="server">
            <telririx:PhoenixSqlDataSource ID="sql_gvQAList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                SelectCommand="sam3_Audit_QA_List" SelectCommandType="StoredProcedure">
                <SelectParameters>
                    <asp:QueryStringParameter Name="UniqueClaimNo" QueryStringField="UC" DefaultValue="0" />
                </SelectParameters>
            </telririx:PhoenixSqlDataSource>
            <asp:Panel ID="pn_AddNewQuestion" runat="server" Visible="false">
                <asp:ImageButton ID="ibt_AddQuestion" runat="server" AlternateText="+" CommandName="SMEQA_New" OnCommand="bt_OnCommand" CausesValidation="false" />
                <asp:LinkButton ID="lbt_AddQuestion" runat="server" Text="Add Question" CommandName="SMEQA_New" OnCommand="bt_OnCommand" CausesValidation="false" />
            </asp:Panel>
            <samctrl:KeyedGridView ID="gv_QAList" runat="server" DataSourceID="sql_gvQAList" DataKeyNames="UniqueQANo,Title" AutoGenerateColumns="False">
                <EmptyDataTemplate>No questions.</EmptyDataTemplate>
                <Columns>
                    <asp:TemplateField HeaderText="Title"><ItemTemplate><asp:LinkButton ID="lbt_Select" runat="server" CommandName="Select" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("Title") %>' CausesValidation="false" /></ItemTemplate></asp:TemplateField>
                    <asp:BoundField DataField="AskedBy" HeaderText="Asked By" />
                    <asp:BoundField DataField="AskedTo" HeaderText="Asked To" />
                    <asp:BoundField DataField="DateAsked" HeaderText="Date" />
                    <asp:BoundField DataField="CommentCount" HeaderText="Comments" />
                </Columns>
            </samctrl:KeyedGridView>
        </asp:Panel>
        <asp:Panel ID="pn_QADetailHeader" runat="server">
            <asp:Image ID="img_Control2" runat="server" AlternateText="+/-" />
            <asp:Label ID="lbl_QADetail" runat="server" Text="Detail" Font-Bold="true" />
        </asp:Panel>
        <asp:Panel ID="pn_Detail" runat="server">
            <asp:MultiView ID="mv_Detail" runat="server" ActiveViewIndex="0">
                <asp:View ID="mvv_Detail" runat="server">
                    <telririx:PhoenixSqlDataSource ID="sql_gvComments" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                        SelectCommand="sam3_Audit_QA_Comment_List" SelectCommandType="StoredProcedure">
                        <SelectParameters>
                            <asp:ControlParameter Name="UniqueQANo" ControlID="gv_QAList" PropertyName="SelectedValue" DefaultValue="0" />
                        </SelectParameters>
                    </telririx:PhoenixSqlDataSource>
                    <asp:Panel ID="pn_Reply" runat="server">
                        <asp:ImageButton ID="ibt_Reply" runat="server" AlternateText="Reply" CommandName="SMEQA_Reply" OnCommand="bt_OnCommand" CausesValidation="false" />
                        <asp:LinkButton ID="lbt_Reply" runat="server" Text="Reply" CommandName="SMEQA_Reply" OnCommand="bt_OnCommand" CausesValidation="false" />
                    </asp:Panel>
                    <samctrl:KeyedGridView ID="gv_Comments" runat="server" DataSourceID="sql_gvComments" AutoGenerateColumns="False">
                        <Columns>
                            <asp:BoundField DataField="CommentBy" HeaderText="By" />
                            <asp:BoundField DataField="DateEntered" HeaderText="Date" />
                            <asp:BoundField DataField="Comments" HeaderText="Comments" />
                        </Columns>
                    </samctrl:KeyedGridView>
                    <asp:Panel ID="pn_AttachFile" runat="server">
                        <asp:Label ID="lbl_attachedfilelist" runat="server" Text="Attached Files" />
                        <telririx:PhoenixSqlDataSource ID="sql_gvFilelist" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                            SelectCommand="sam3_Audit_AttachedFile_List" SelectCommandType="StoredProcedure">
                            <SelectParameters>
                                <asp:QueryStringParameter Name="UniqueClaimNo" QueryStringField="UC" DefaultValue="0" />
                            </SelectParameters>
                        </telririx:PhoenixSqlDataSource>
                        <telririx:PhoenixSqlDataSource ID="sql_FileUpload" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                            SelectCommand="sam3_Audit_AttachedFile_Content" SelectCommandType="StoredProcedure">
                            <SelectParameters>
                                <asp:ControlParameter Name="UniqueFileNo" ControlID="gv_Filelist" PropertyName="SelectedValue" DefaultValue="0" />
                            </SelectParameters>
                        </telririx:PhoenixSqlDataSource>
                        <samctrl:KeyedGridView ID="gv_Filelist" runat="server" DataSourceID="sql_gvFilelist" DataKeyNames="UniqueFileNo" AutoGenerateColumns="False"
                            OnSelectedIndexChanged="gvFilelist_OnSelectedIndexChanged">
                            <Columns>
                                <asp:TemplateField HeaderText="File"><ItemTemplate><asp:LinkButton ID="lbt_Select" runat="server" CommandName="Select" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("FileName") %>' CausesValidation="false" /></ItemTemplate></asp:TemplateField>
                                <asp:BoundField DataField="FileSize" HeaderText="Size" />
                            </Columns>
                        </samctrl:KeyedGridView>
                    </asp:Panel>
                </asp:View>
                <asp:View ID="mvv_Question" runat="server">
                    <telririx:PhoenixSqlDataSource ID="sql_SubmitNewQuestion" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                        InsertCommand="sam3_Audit_QA_Insert" InsertCommandType="StoredProcedure">
                        <InsertParameters>
                            <asp:QueryStringParameter Name="UniqueClaimNo" QueryStringField="UC" />
                            <asp:QueryStringParameter Name="AuditStageNo" QueryStringField="AS" />
                            <asp:ControlParameter Name="TeamNo" ControlID="lb_Team" PropertyName="SelectedValue" />
                            <asp:ControlParameter Name="ToUserNo" ControlID="lb_UserName" PropertyName="SelectedValue" />
                            <asp:ControlParameter Name="Title" ControlID="tb_Title" PropertyName="Text" />
                            <asp:ControlParameter Name="Comments" ControlID="tb_Comments" PropertyName="Text" />
                            <asp:SessionParameter Name="AskedByNo" SessionField="SAMUserNo" />
                        </InsertParameters>
                    </telririx:PhoenixSqlDataSource>
                    <telririx:PhoenixSqlDataSource ID="sql_lb_SMETeam" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                        SelectCommand="sam3_SMETeam_List" SelectCommandType="StoredProcedure" />
                    <telririx:PhoenixSqlDataSource ID="sql_lb_TeamMember" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                        SelectCommand="sam3_TeamMember_List" SelectCommandType="StoredProcedure">
                        <SelectParameters>
                            <asp:ControlParameter Name="TeamNo" ControlID="lb_Team" PropertyName="SelectedValue" DefaultValue="0" />
                        </SelectParameters>
                    </telririx:PhoenixSqlDataSource>
                    <table>
                        <tr><td><asp:Label ID="lbl_Team" runat="server" Text="Team" /></td>
                            <td><asp:ListBox ID="lb_Team" runat="server" DataSourceID="sql_lb_SMETeam" DataTextField="TeamName" DataValueField="TeamNo" AutoPostBack="true" Rows="4" />
                                <asp:RequiredFieldValidator ID="rfv_lb_Team" runat="server" ControlToValidate="lb_Team" ErrorMessage="Choose a team." Display="Dynamic" ValidationGroup="Question" /></td></tr>
                        <tr><td><asp:Label ID="lbl_User" runat="server" Text="To" /></td>
                            <td><asp:ListBox ID="lb_UserName" runat="server" DataSourceID="sql_lb_TeamMember" DataTextField="UserName" DataValueField="UserNo" Rows="4" />
                                <asp:RequiredFieldValidator ID="rfv_lb_UserName" runat="server" ControlToValidate="lb_UserName" ErrorMessage="Choose a person." Display="Dynamic" ValidationGroup="Question" /></td></tr>
                        <tr><td><asp:Label ID="lbl_Title" runat="server" Text="Title" /></td>
                            <td><asp:TextBox ID="tb_Title" runat="server" Width="400px" />
                                <ajaxToolkit:TextBoxWatermarkExtender ID="tbw_tb_Title" runat="server" TargetControlID="tb_Title" WatermarkText="Title of the question" />
                                <asp:RequiredFieldValidator ID="rfv_tb_Title" runat="server" ControlToValidate="tb_Title" ErrorMessage="Enter a title." Display="Dynamic" ValidationGroup="Question" /></td></tr>
                        <tr><td><asp:Label ID="lbl_Comments" runat="server" Text="Question" /></td>
                            <td><asp:TextBox ID="tb_Comments" runat="server" TextMode="MultiLine" Columns="60" Rows="5" />
                                <asp:RequiredFieldValidator ID="rfv_tb_Comments" runat="server" ControlToValidate="tb_Comments" ErrorMessage="Enter the question." Display="Dynamic" ValidationGroup="Question" /></td></tr>
                    </table>
                    <asp:Button ID="bt_Send" runat="server" Text="Send" CommandName="Submit_NewQuestion" OnCommand="bt_OnCommand" ValidationGroup="Question" />
                    <asp:Button ID="bt_Cancel" runat="server" Text="Cancel" CommandName="Cancel" OnCommand="bt_OnCommand" CausesValidation="false" />
                </asp:View>
                <asp:View ID="mvv_Reply" runat="server">
                    <telririx:PhoenixSqlDataSource ID="sql_ReplayQuestion" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                        InsertCommand="sam3_Audit_QA_Reply" InsertCommandType="StoredProcedure">
                        <InsertParameters>
                            <asp:ControlParameter Name="UniqueQANo" ControlID="gv_QAList" PropertyName="SelectedValue" />
                            <asp:ControlParameter Name="Comments" ControlID="tb_ReplyComments" PropertyName="Text" />
                            <asp:SessionParameter Name="CommentByNo" SessionField="SAMUserNo" />
                        </InsertParameters>
                    </telririx:PhoenixSqlDataSource>
                    <asp:Label ID="lbl_ReplyTitleH" runat="server" Text="Title" />
                    <asp:TextBox ID="tb_ReplyTitle" runat="server" ReadOnly="true" Width="400px" /><br />
                    <asp:Label ID="lb_ReplyComments" runat="server" Text="Reply" />
                    <asp:TextBox ID="tb_ReplyComments" runat="server" TextMode="MultiLine" Columns="60" Rows="5" />
                    <asp:RequiredFieldValidator ID="rfv_tb_ReplyComments" runat="server" ControlToValidate="tb_ReplyComments" ErrorMessage="Enter the reply." Display="Dynamic" ValidationGroup="Reply" /><br />
                    <asp:Button ID="bt_Reply" runat="server" Text="Reply" CommandName="Submit_Reply" OnCommand="bt_OnCommand" ValidationGroup="Reply" />
                    <asp:Button ID="bt_CancelReply" runat="server" Text="Cancel" CommandName="Cancel" OnCommand="bt_OnCommand" CausesValidation="false" />
                </asp:View>
            </asp:MultiView>
        </asp:Panel>
        <asp:Button ID="bt_Closed" runat="server" Text="Close" CommandName="Close" OnCommand="bt_OnCommand" CausesValidation="false" />
        <asp:Panel ID="pn_ErrorMessage" runat="server">
            <asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" />
        </asp:Panel>
        <ajaxToolkit:CollapsiblePanelExtender ID="cpe_QAList" runat="server" TargetControlID="pn_QAList" CollapseControlID="pn_QAListHeader" ExpandControlID="pn_QAListHeader" />
        <ajaxToolkit:CollapsiblePanelExtender ID="cpe_QADetail" runat="server" TargetControlID="pn_Detail" CollapseControlID="pn_QADetailHeader" ExpandControlID="pn_QADetailHeader" />
    </form>
</body>
</html>
