<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p14_questionsetup.aspx.cs" Inherits="p14_QuestionSetup" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Question Setup</title></head>
<body>
<form id="form1" runat="server">
<asp:HiddenField ID="hf_UserNo" runat="server" />
<h2><asp:Label ID="lbl_MenuTitle" runat="server" /></h2> <asp:Label ID="lbl_UserName" runat="server" />
<asp:RadioButtonList ID="rbt_SelectStatus" runat="server" RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="rbt_SelectStatus_SelectedIndexChanged">
    <asp:ListItem Text="Active" Value="1" Selected="True" />
    <asp:ListItem Text="Inactive" Value="0" />
</asp:RadioButtonList>
<asp:Button ID="btn_Search" runat="server" Text="Search" OnClick="btn_Search_Click" CausesValidation="false" />
<asp:LinkButton ID="lb_AddNewQuestion" runat="server" Text="Add a new question" OnClick="lb_AddNewQuestion_Click" CausesValidation="false" />
<telririx:PhoenixSqlDataSource ID="sql_dgvQuestionList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="p14_Question_List" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
    <SelectParameters><asp:ControlParameter Name="CurrentStatus" ControlID="rbt_SelectStatus" PropertyName="SelectedValue" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:GridView ID="dgv_QuestionList" runat="server" DataSourceID="sql_dgvQuestionList" DataKeyNames="QuestionNo" AutoGenerateColumns="false"
    OnSelectedIndexChanged="dgv_QuestionList_SelectedIndexChanged" EmptyDataText="No questions.">
    <Columns>
        <asp:TemplateField HeaderText="Question"><ItemTemplate><asp:LinkButton ID="lbt_Select" runat="server" CommandName="Select" CausesValidation="false" Text='<%# Eval("QuestionName") %>' /></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="Category" HeaderText="Category" />
        <asp:BoundField DataField="Answer" HeaderText="Answer" />
        <asp:BoundField DataField="Forms" HeaderText="Forms" />
    </Columns>
</asp:GridView>
<telririx:PhoenixSqlDataSource ID="sql_CheckQuestionName" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="p14_Question_CheckName" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
    <SelectParameters>
        <asp:Parameter Name="QuestionName" />
        <asp:ControlParameter Name="QuestionNo" ControlID="dv_QuestionDetail" PropertyName="SelectedValue" />
    </SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:Panel ID="pnl_Secondary" runat="server" Visible="false">
    <asp:Menu ID="MenuMain" runat="server" Orientation="Horizontal" OnMenuItemClick="MenuMain_MenuItemClick">
        <Items>
            <asp:MenuItem Text="Question" Value="0" Selected="true" />
            <asp:MenuItem Text="History" Value="1" />
        </Items>
    </asp:Menu>
    <asp:MultiView ID="MultiViewMain" runat="server" ActiveViewIndex="0">
        <asp:View ID="v_Question" runat="server">
            <telririx:PhoenixSqlDataSource ID="sql_dvQuestion" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                SelectCommand="p14_Question_Detail" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false"
                InsertCommand="p14_Question_Save" InsertCommandType="StoredProcedure" UpdateCommand="p14_Question_Save" UpdateCommandType="StoredProcedure"
                OnInserted="sql_dvQuestion_Inserted">
                <SelectParameters><asp:ControlParameter Name="QuestionNo" ControlID="dgv_QuestionList" PropertyName="SelectedValue" /></SelectParameters>
                <InsertParameters>
                    <asp:Parameter Name="QuestionName" /><asp:Parameter Name="TextBox1" /><asp:Parameter Name="TextBox2" /><asp:Parameter Name="TextBox3" />
                    <asp:Parameter Name="TextBox4" /><asp:Parameter Name="TextBox5" />
                    <asp:ControlParameter Name="Answer1" ControlID="dv_QuestionDetail$rb_Answer1" PropertyName="Checked" Type="Boolean" />
                    <asp:ControlParameter Name="Answer2" ControlID="dv_QuestionDetail$rb_Answer2" PropertyName="Checked" Type="Boolean" />
                    <asp:ControlParameter Name="Answer3" ControlID="dv_QuestionDetail$rb_Answer3" PropertyName="Checked" Type="Boolean" />
                    <asp:ControlParameter Name="Answer4" ControlID="dv_QuestionDetail$rb_Answer4" PropertyName="Checked" Type="Boolean" />
                    <asp:ControlParameter Name="Answer5" ControlID="dv_QuestionDetail$rb_Answer5" PropertyName="Checked" Type="Boolean" />
                    <asp:Parameter Name="CategoryNo" />
                    <asp:ControlParameter Name="Status" ControlID="dv_QuestionDetail$cb_Status" PropertyName="Checked" Type="Boolean" />
                    <asp:ControlParameter Name="UserNo" ControlID="hf_UserNo" PropertyName="Value" />
                </InsertParameters>
                <UpdateParameters>
                    <asp:Parameter Name="QuestionNo" /><asp:Parameter Name="QuestionName" /><asp:Parameter Name="TextBox1" /><asp:Parameter Name="TextBox2" />
                    <asp:Parameter Name="TextBox3" /><asp:Parameter Name="TextBox4" /><asp:Parameter Name="TextBox5" />
                    <asp:Parameter Name="Answer1" Type="Boolean" /><asp:Parameter Name="Answer2" Type="Boolean" /><asp:Parameter Name="Answer3" Type="Boolean" />
                    <asp:Parameter Name="Answer4" Type="Boolean" /><asp:Parameter Name="Answer5" Type="Boolean" />
                    <asp:Parameter Name="CategoryNo" /><asp:Parameter Name="Status" Type="Boolean" />
                    <asp:ControlParameter Name="UserNo" ControlID="hf_UserNo" PropertyName="Value" />
                </UpdateParameters>
            </telririx:PhoenixSqlDataSource>
            <asp:DetailsView ID="dv_QuestionDetail" runat="server" DataSourceID="sql_dvQuestion" DataKeyNames="QuestionNo" AutoGenerateRows="false"
                OnDataBound="dv_QuestionDetail_DataBound" Visible="false">
                <Fields>
                    <asp:TemplateField HeaderText="Question">
                        <ItemTemplate><asp:Label ID="lbl_QuestionName" runat="server" Text='<%# Eval("QuestionName") %>' /></ItemTemplate>
                        <EditItemTemplate>
                            <asp:TextBox ID="tb_QuestionName" runat="server" TextMode="MultiLine" Text='<%# Bind("QuestionName") %>' />
                            <asp:CustomValidator ID="cv_QuestionName" runat="server" EnableClientScript="false" OnServerValidate="cv_QuestionName_ServerValidate" ErrorMessage="* An active question has this name" />
                        </EditItemTemplate>
                        <InsertItemTemplate>
                            <asp:TextBox ID="tb_QuestionName" runat="server" TextMode="MultiLine" Text='<%# Bind("QuestionName") %>' />
                            <asp:CustomValidator ID="cv_QuestionName" runat="server" EnableClientScript="false" OnServerValidate="cv_QuestionName_ServerValidate" ErrorMessage="* An active question has this name" />
                        </InsertItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Responses (check the answer)">
                        <ItemTemplate>
                            <asp:RadioButton ID="rb_Answer1" runat="server" GroupName="Answer" Enabled="false" Checked='<%# Eval("Answer1") %>' /><asp:Label ID="lbl_TextBox1" runat="server" Text='<%# Eval("TextBox1") %>' /><br />
                            <asp:RadioButton ID="rb_Answer2" runat="server" GroupName="Answer" Enabled="false" Checked='<%# Eval("Answer2") %>' /><asp:Label ID="lbl_TextBox2" runat="server" Text='<%# Eval("TextBox2") %>' /><br />
                            <asp:RadioButton ID="rb_Answer3" runat="server" GroupName="Answer" Enabled="false" Checked='<%# Eval("Answer3") %>' /><asp:Label ID="lbl_TextBox3" runat="server" Text='<%# Eval("TextBox3") %>' /><br />
                            <asp:RadioButton ID="rb_Answer4" runat="server" GroupName="Answer" Enabled="false" Checked='<%# Eval("Answer4") %>' /><asp:Label ID="lbl_TextBox4" runat="server" Text='<%# Eval("TextBox4") %>' /><br />
                            <asp:RadioButton ID="rb_Answer5" runat="server" GroupName="Answer" Enabled="false" Checked='<%# Eval("Answer5") %>' /><asp:Label ID="lbl_TextBox5" runat="server" Text='<%# Eval("TextBox5") %>' />
                        </ItemTemplate>
                        <EditItemTemplate>
                            <asp:RadioButton ID="rb_Answer1" runat="server" GroupName="Answer" Checked='<%# Bind("Answer1") %>' /><asp:TextBox ID="tb_TextBox1" runat="server" Text='<%# Bind("TextBox1") %>' /><br />
                            <asp:RadioButton ID="rb_Answer2" runat="server" GroupName="Answer" Checked='<%# Bind("Answer2") %>' /><asp:TextBox ID="tb_TextBox2" runat="server" Text='<%# Bind("TextBox2") %>' /><br />
                            <asp:RadioButton ID="rb_Answer3" runat="server" GroupName="Answer" Checked='<%# Bind("Answer3") %>' /><asp:TextBox ID="tb_TextBox3" runat="server" Text='<%# Bind("TextBox3") %>' /><br />
                            <asp:RadioButton ID="rb_Answer4" runat="server" GroupName="Answer" Checked='<%# Bind("Answer4") %>' /><asp:TextBox ID="tb_TextBox4" runat="server" Text='<%# Bind("TextBox4") %>' /><br />
                            <asp:RadioButton ID="rb_Answer5" runat="server" GroupName="Answer" Checked='<%# Bind("Answer5") %>' /><asp:TextBox ID="tb_TextBox6" runat="server" Text='<%# Bind("TextBox5") %>' />
                            <asp:CustomValidator ID="customValidator1" runat="server" EnableClientScript="false" OnServerValidate="ServerValidation" />
                        </EditItemTemplate>
                        <InsertItemTemplate>
                            <asp:RadioButton ID="rb_Answer1" runat="server" GroupName="Answer" /><asp:TextBox ID="tb_TextBox1" runat="server" Text='<%# Bind("TextBox1") %>' /><br />
                            <asp:RadioButton ID="rb_Answer2" runat="server" GroupName="Answer" /><asp:TextBox ID="tb_TextBox2" runat="server" Text='<%# Bind("TextBox2") %>' /><br />
                            <asp:RadioButton ID="rb_Answer3" runat="server" GroupName="Answer" /><asp:TextBox ID="tb_TextBox3" runat="server" Text='<%# Bind("TextBox3") %>' /><br />
                            <asp:RadioButton ID="rb_Answer4" runat="server" GroupName="Answer" /><asp:TextBox ID="tb_TextBox4" runat="server" Text='<%# Bind("TextBox4") %>' /><br />
                            <asp:RadioButton ID="rb_Answer5" runat="server" GroupName="Answer" /><asp:TextBox ID="tb_TextBox6" runat="server" Text='<%# Bind("TextBox5") %>' />
                            <asp:CustomValidator ID="customValidator1" runat="server" EnableClientScript="false" OnServerValidate="ServerValidation" />
                        </InsertItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Category">
                        <ItemTemplate><asp:Label ID="lbl_Category" runat="server" Text='<%# Eval("Category") %>' /></ItemTemplate>
                        <EditItemTemplate>
                            <samctrl:CodeListDropDown ID="cldd_Category" runat="server" CategoryValue="p14_QuestionCategory" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="" SelectedValue='<%# Bind("CategoryNo") %>' />
                        </EditItemTemplate>
                        <InsertItemTemplate>
                            <samctrl:CodeListDropDown ID="cldd_Category" runat="server" CategoryValue="p14_QuestionCategory" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="" SelectedValue='<%# Bind("CategoryNo") %>' />
                        </InsertItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Active">
                        <ItemTemplate><asp:CheckBox ID="cb_Status" runat="server" Enabled="false" Checked='<%# Eval("Status") %>' /></ItemTemplate>
                        <EditItemTemplate><asp:CheckBox ID="cb_Status" runat="server" Checked='<%# Bind("Status") %>' /></EditItemTemplate>
                        <InsertItemTemplate><asp:CheckBox ID="cb_Status" runat="server" /></InsertItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField>
                        <ItemTemplate><asp:LinkButton ID="bt_Edit" runat="server" CommandName="Edit" Text="Edit" CausesValidation="false" /></ItemTemplate>
                        <EditItemTemplate>
                            <asp:LinkButton ID="bt_Update" runat="server" CommandName="Update" Text="Update" />
                            <asp:LinkButton ID="bt_CancelUpdate" runat="server" Text="Cancel" CausesValidation="false" OnClick="bt_CancelUpdate_Click" />
                        </EditItemTemplate>
                        <InsertItemTemplate>
                            <asp:LinkButton ID="bt_Insert" runat="server" CommandName="Insert" Text="Insert" />
                            <asp:LinkButton ID="bt_CancelInsert" runat="server" Text="Cancel" CausesValidation="false" OnClick="bt_CancelInsert_Click" />
                        </InsertItemTemplate>
                    </asp:TemplateField>
                </Fields>
            </asp:DetailsView>
            <asp:Button ID="btn_History" runat="server" Text="History" Visible="false" OnClick="btn_History_Click" CausesValidation="false" />
            <asp:Label ID="lbl_Secondary" runat="server" Text="Forms with this question" Visible="false" />
            <telririx:PhoenixSqlDataSource ID="sql_dgvAssessmentFormList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                SelectCommand="p14_Question_Forms" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
                <SelectParameters><asp:ControlParameter Name="QuestionNo" ControlID="dgv_QuestionList" PropertyName="SelectedValue" /></SelectParameters>
            </telririx:PhoenixSqlDataSource>
            <asp:GridView ID="dgv_AssessmentFormList" runat="server" DataSourceID="sql_dgvAssessmentFormList" AutoGenerateColumns="false" OnDataBound="dgv_AssessmentFormList_DataBound">
                <Columns>
                    <asp:BoundField DataField="AssessmentFormName" HeaderText="Assessment Form" />
                    <asp:BoundField DataField="Status" HeaderText="Status" />
                </Columns>
            </asp:GridView>
        </asp:View>
        <asp:View ID="v_History" runat="server">
            <telririx:PhoenixSqlDataSource ID="sql_dgvHistory" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                SelectCommand="p14_Question_History" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
                <SelectParameters><asp:ControlParameter Name="QuestionNo" ControlID="dgv_QuestionList" PropertyName="SelectedValue" /></SelectParameters>
            </telririx:PhoenixSqlDataSource>
            <asp:GridView ID="dgv_History" runat="server" DataSourceID="sql_dgvHistory" AutoGenerateColumns="false" OnDataBound="dgv_History_DataBound" EmptyDataText="No changes.">
                <Columns>
                    <asp:BoundField DataField="DateChanged" HeaderText="Changed On" />
                    <asp:BoundField DataField="ChangedBy" HeaderText="Changed By" />
                    <asp:BoundField DataField="QuestionName" HeaderText="Question (before)" />
                    <asp:BoundField DataField="Answer" HeaderText="Answer (before)" />
                    <asp:BoundField DataField="Status" HeaderText="Status (before)" />
                </Columns>
            </asp:GridView>
        </asp:View>
    </asp:MultiView>
</asp:Panel>
</form>
</body>
</html>
