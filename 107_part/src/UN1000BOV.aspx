<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UN1000BOV.aspx.cs" Inherits="UN1000BOV" %>
<%@ Register Src="UN1000e_AttachedBOV.ascx" TagPrefix="uc" TagName="UN1000e_AttachedBOV" %>
<%@ Register Src="SAM3_Control_UN1000e_AttachedBOV_UniqueBOVNo.ascx" TagPrefix="uc" TagName="UN1000e_AttachedBOV_UniqueBOVNo" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>BO Validation</title>
    <script type="text/javascript">
        function ShowUNDetail(uniqueClaimNo) { window.open('A1000a.aspx?UniqueClaimNo=' + uniqueClaimNo); }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <telririx:PhoenixSqlDataSource ID="sql_gvBOValidationList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="sam3_Audit_BOV_List" SelectCommandType="StoredProcedure">
            <SelectParameters>
                <asp:QueryStringParameter Name="UniqueClaimNo" QueryStringField="UC" DefaultValue="0" />
            </SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <asp:ImageButton ID="img_Control" runat="server" AlternateText="Show/Hide list" OnClick="img_Control_Click" CausesValidation="false" />
        <asp:Panel ID="pn_BOValidationList" runat="server">
            <samctrl:KeyedGridView ID="gv_BOValidationList" runat="server" DataSourceID="sql_gvBOValidationList" DataKeyNames="UniqueBOVNo" AutoGenerateColumns="False"
                OnSelectedIndexChanged="gv_BOValidationList_SelectedIndexChanged">
                <EmptyDataTemplate>No BO validations.</EmptyDataTemplate>
                <Columns>
                    <asp:TemplateField HeaderText="Subject"><ItemTemplate><asp:LinkButton ID="lbt_Select" runat="server" CommandName="Select" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("ErrorSubject") %>' CausesValidation="false" /></ItemTemplate></asp:TemplateField>
                    <asp:BoundField DataField="BOTeam" HeaderText="BO Team" />
                    <asp:BoundField DataField="CreatedBy" HeaderText="Created By" />
                    <asp:BoundField DataField="DateEntered" HeaderText="Date" />
                </Columns>
            </samctrl:KeyedGridView>
        </asp:Panel>
        <asp:Panel ID="pn_AddNewBOValidation" runat="server">
            <asp:LinkButton ID="lbt_AddBOValidation" runat="server" Text="Add BO Validation" CommandName="BOValidation_New" OnCommand="bt_OnCommand" CausesValidation="false" />
        </asp:Panel>
        <asp:Panel ID="pn_Detail" runat="server" Visible="false">
            <telririx:PhoenixSqlDataSource ID="sql_dvBOValidation" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                SelectCommand="sam3_Audit_Open_Header" SelectCommandType="StoredProcedure">
                <SelectParameters>
                    <asp:QueryStringParameter Name="UniqueClaimNo" QueryStringField="UC" DefaultValue="0" />
                </SelectParameters>
            </telririx:PhoenixSqlDataSource>
            <samctrl:KeyedDetailsView ID="dv_BOValidation" runat="server" DataSourceID="sql_dvBOValidation" DataKeyNames="UniqueClaimNo" AutoGenerateRows="False"
                OnDataBound="dv_BOValidation_DataBound">
                <Fields>
                    <asp:TemplateField HeaderText="Claim ID">
                        <ItemTemplate><asp:LinkButton ID="lbt_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>' /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:BoundField DataField="PaidAmount" HeaderText="Paid Amount" DataFormatString="{0:N2}" />
                </Fields>
            </samctrl:KeyedDetailsView>
            <telririx:PhoenixSqlDataSource ID="sql_ddBOTeam" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                SelectCommand="sam3_SMETeam_List" SelectCommandType="StoredProcedure" />
            <telririx:PhoenixSqlDataSource ID="sql_BOName" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                SelectCommand="sam3_TeamMember_List" SelectCommandType="StoredProcedure">
                <SelectParameters>
                    <asp:ControlParameter Name="TeamNo" ControlID="dd_BOTeam" PropertyName="SelectedValue" DefaultValue="0" />
                </SelectParameters>
            </telririx:PhoenixSqlDataSource>
            <telririx:PhoenixSqlDataSource ID="sql_SubmitBOValidationInfo" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                InsertCommand="sam3_Audit_BOV_Insert" InsertCommandType="StoredProcedure" OnInserted="sql_SubmitBOValidationInfo_Inserted">
                <InsertParameters>
                    <asp:QueryStringParameter Name="UniqueClaimNo" QueryStringField="UC" />
                    <asp:ControlParameter Name="BOTeamNo" ControlID="dd_BOTeam" PropertyName="SelectedValue" />
                    <asp:Parameter Name="ValidationBOs" />
                    <asp:ControlParameter Name="ErrorSubject" ControlID="tb_ErrorSubject" PropertyName="Text" />
                    <asp:ControlParameter Name="Comments" ControlID="tb_CACErrorComments" PropertyName="Text" />
                    <asp:ControlParameter Name="OverpaidAmount" ControlID="tb_OverpaidAmount" PropertyName="Text" DefaultValue="0" />
                    <asp:ControlParameter Name="UnderpaidAmount" ControlID="tb_UnderpaidAmount" PropertyName="Text" DefaultValue="0" />
                    <asp:SessionParameter Name="CreatedByNo" SessionField="SAMUserNo" />
                    <asp:Parameter Name="ReturnUniqueBOVNo" Direction="Output" Type="Int32" Size="20" />
                </InsertParameters>
            </telririx:PhoenixSqlDataSource>
            <table>
                <tr><td>BO Team</td>
                    <td><asp:DropDownList ID="dd_BOTeam" runat="server" DataSourceID="sql_ddBOTeam" DataTextField="TeamName" DataValueField="TeamNo"
                            AppendDataBoundItems="true" AutoPostBack="true" OnSelectedIndexChanged="dd_BOTeam_SelectedIndexChanged">
                            <asp:ListItem Value="0" Text="-- Select --" />
                        </asp:DropDownList>
                        <asp:Button ID="bt_SelectAllBO" runat="server" Text="Select All" OnClick="bt_SelectAllBO_Click" CausesValidation="false" /></td></tr>
                <tr><td>BO</td>
                    <td><asp:CheckBoxList ID="clcbl_BOName" runat="server" DataSourceID="sql_BOName" DataTextField="UserName" DataValueField="UserNo" RepeatColumns="3" />
                        <asp:CustomValidator ID="cv_clcbl_BOName" runat="server" OnServerValidate="cv_clcbl_BOName_ServerValidate" ErrorMessage="Choose at least one BO." Display="Dynamic" /></td></tr>
                <tr><td>Subject</td>
                    <td><asp:TextBox ID="tb_ErrorSubject" runat="server" Width="400px" />
                        <asp:RequiredFieldValidator ID="rfv_tb_ErrorSubject" runat="server" ControlToValidate="tb_ErrorSubject" ErrorMessage="Enter a subject." Display="Dynamic" /></td></tr>
                <tr><td>Comments</td><td><asp:TextBox ID="tb_CACErrorComments" runat="server" TextMode="MultiLine" Columns="60" Rows="4" /></td></tr>
                <tr><td>Over Paid</td><td><asp:TextBox ID="tb_OverpaidAmount" runat="server" /></td></tr>
                <tr><td>Under Paid</td><td><asp:TextBox ID="tb_UnderpaidAmount" runat="server" /></td></tr>
            </table>
            <uc:UN1000e_AttachedBOV ID="uc_BOVAttached" runat="server" />
            <asp:Button ID="bt_Send" runat="server" Text="Send" CommandName="Submit_NewBOV" OnCommand="bt_OnCommand" />
            <asp:Button ID="bt_Cancel" runat="server" Text="Cancel" CommandName="Cancel" OnCommand="bt_OnCommand" CausesValidation="false" />
        </asp:Panel>
        <asp:Panel ID="pn_DetailReadOnly" runat="server" Visible="false">
            <telririx:PhoenixSqlDataSource ID="sql_dvBOValidationReadOnly" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                SelectCommand="sam3_Audit_BOV_Select" SelectCommandType="StoredProcedure">
                <SelectParameters>
                    <asp:ControlParameter Name="UniqueBOVNo" ControlID="gv_BOValidationList" PropertyName="SelectedValue" DefaultValue="0" />
                </SelectParameters>
            </telririx:PhoenixSqlDataSource>
            <samctrl:KeyedDetailsView ID="dv_BOValidationReadOnly" runat="server" DataSourceID="sql_dvBOValidationReadOnly" DataKeyNames="UniqueClaimNo" AutoGenerateRows="False"
                OnDataBound="dv_BOValidationReadOnly_DataBound">
                <Fields>
                    <asp:TemplateField HeaderText="Claim ID">
                        <ItemTemplate><asp:LinkButton ID="lbt_ClaimID" runat="server" Text='<%# Eval("ClaimID") %>' /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:BoundField DataField="ErrorSubject" HeaderText="Subject" />
                    <asp:BoundField DataField="BOTeam" HeaderText="BO Team" />
                    <asp:BoundField DataField="ValidationBONames" HeaderText="BO" />
                    <asp:BoundField DataField="Comments" HeaderText="Comments" />
                    <asp:BoundField DataField="OverpaidAmount" HeaderText="Over Paid" DataFormatString="{0:N2}" />
                    <asp:BoundField DataField="UnderpaidAmount" HeaderText="Under Paid" DataFormatString="{0:N2}" />
                </Fields>
            </samctrl:KeyedDetailsView>
            <uc:UN1000e_AttachedBOV_UniqueBOVNo ID="uc_BOVAttached1" runat="server" />
        </asp:Panel>
        <asp:Button ID="bt_Close" runat="server" Text="Close" CommandName="Close" OnCommand="bt_OnCommand" CausesValidation="false" />
    </form>
</body>
</html>
