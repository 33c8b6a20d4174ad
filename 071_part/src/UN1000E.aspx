<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UN1000E.aspx.cs" Inherits="UN1000E" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>Error Entry</title>
</head>
<body>
    <form id="form1" runat="server">
        <telririx:PhoenixSqlDataSource ID="sql_Submit" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="sam3_Audit_Error_UN_Select" SelectCommandType="StoredProcedure"
            InsertCommand="sam3_Audit_Error_UN_Insert" InsertCommandType="StoredProcedure"
            UpdateCommand="sam3_Audit_Error_UN_Update" UpdateCommandType="StoredProcedure">
            <SelectParameters>
                <asp:QueryStringParameter Name="UniqueErrorNo" QueryStringField="UE" DefaultValue="0" />
            </SelectParameters>
            <InsertParameters>
                <asp:QueryStringParameter Name="UniqueClaimNo" QueryStringField="UC" />
                <asp:ControlParameter Name="ErrorCodeNo" ControlID="lb_ErrorCode" PropertyName="SelectedValue" />
                <asp:ControlParameter Name="ErrorLevelNo" ControlID="clrbt_ErrorLevel" PropertyName="SelectedValue" />
                <asp:ControlParameter Name="ErrorFlagNo" ControlID="clrbt_ErrorFlag" PropertyName="SelectedValue" />
                <asp:ControlParameter Name="Vantive" ControlID="tb_Vantive" PropertyName="Text" />
                <asp:ControlParameter Name="SOPNo" ControlID="lb_SOPName" PropertyName="SelectedValue" />
                <asp:ControlParameter Name="SOPStep" ControlID="tb_SOPStep" PropertyName="Text" />
                <asp:ControlParameter Name="Comments" ControlID="tb_ErrorComments" PropertyName="Text" />
                <asp:ControlParameter Name="Internal" ControlID="cb_Internal" PropertyName="Checked" />
                <asp:ControlParameter Name="OverPaidAmount" ControlID="tb_Overpaid" PropertyName="Text" DefaultValue="0" />
                <asp:ControlParameter Name="UnderPaidAmount" ControlID="tb_Underpaid" PropertyName="Text" DefaultValue="0" />
                <asp:ControlParameter Name="ERTeamNo" ControlID="lb_TeamName" PropertyName="SelectedValue" />
                <asp:QueryStringParameter Name="AuditStageNo" QueryStringField="AS" />
                <asp:SessionParameter Name="AuditorNo" SessionField="SAMUserNo" />
            </InsertParameters>
            <UpdateParameters>
                <asp:QueryStringParameter Name="UniqueErrorNo" QueryStringField="UE" />
                <asp:ControlParameter Name="ErrorCodeNo" ControlID="lb_ErrorCode" PropertyName="SelectedValue" />
                <asp:ControlParameter Name="ErrorLevelNo" ControlID="clrbt_ErrorLevel" PropertyName="SelectedValue" />
                <asp:ControlParameter Name="ErrorFlagNo" ControlID="clrbt_ErrorFlag" PropertyName="SelectedValue" />
                <asp:ControlParameter Name="Vantive" ControlID="tb_Vantive" PropertyName="Text" />
                <asp:ControlParameter Name="SOPNo" ControlID="lb_SOPName" PropertyName="SelectedValue" />
                <asp:ControlParameter Name="SOPStep" ControlID="tb_SOPStep" PropertyName="Text" />
                <asp:ControlParameter Name="Comments" ControlID="tb_ErrorComments" PropertyName="Text" />
                <asp:ControlParameter Name="Internal" ControlID="cb_Internal" PropertyName="Checked" />
                <asp:ControlParameter Name="OverPaidAmount" ControlID="tb_Overpaid" PropertyName="Text" DefaultValue="0" />
                <asp:ControlParameter Name="UnderPaidAmount" ControlID="tb_Underpaid" PropertyName="Text" DefaultValue="0" />
                <asp:ControlParameter Name="ERTeamNo" ControlID="lb_TeamName" PropertyName="SelectedValue" />
                <asp:SessionParameter Name="AuditorNo" SessionField="SAMUserNo" />
            </UpdateParameters>
        </telririx:PhoenixSqlDataSource>
        <telririx:PhoenixSqlDataSource ID="sql_ErrorCode" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="sam3_ErrorCode_List" SelectCommandType="StoredProcedure">
            <SelectParameters>
                <asp:Parameter Name="Transaction" DefaultValue="S" />
                <asp:ControlParameter Name="ErrorCode" ControlID="tb_ErrorCodeSearch" PropertyName="Text" DefaultValue=" " ConvertEmptyStringToNull="false" />
                <asp:ControlParameter Name="CategoryNo" ControlID="cllb_Category" PropertyName="SelectedValue" DefaultValue="0" />
                <asp:ControlParameter Name="ErrorTypeNo" ControlID="cllb_ErrorType" PropertyName="SelectedValue" DefaultValue="0" />
            </SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <telririx:PhoenixSqlDataSource ID="sql_ErrorDescription" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="sam3_ErrorCode_Description" SelectCommandType="StoredProcedure">
            <SelectParameters>
                <asp:ControlParameter Name="ErrorCodeNo" ControlID="lb_ErrorCode" PropertyName="SelectedValue" DefaultValue="0" />
            </SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <telririx:PhoenixSqlDataSource ID="sql_SOPName" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="sam3_SOP_List" SelectCommandType="StoredProcedure">
            <SelectParameters>
                <asp:ControlParameter Name="SOPTopicNo" ControlID="cllb_SOPTopic" PropertyName="SelectedValue" DefaultValue="0" />
            </SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <telririx:PhoenixSqlDataSource ID="sql_TeamSearch" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="sam3_ERTeam_List" SelectCommandType="StoredProcedure">
            <SelectParameters>
                <asp:Parameter Name="SampleTypeNo" DefaultValue="0" />
            </SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <table>
            <tr>
                <td>Error Level</td>
                <td><samctrl:CodeListRadioButtonList ID="clrbt_ErrorLevel" runat="server" CategoryValue="ErrorLevel" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" />
                    <asp:RequiredFieldValidator ID="rfv_clrbt_ErrorLevel" runat="server" ControlToValidate="clrbt_ErrorLevel" ErrorMessage="Choose the error level." Display="Dynamic" /></td>
            </tr>
            <tr>
                <td>Error Flag</td>
                <td><samctrl:CodeListRadioButtonList ID="clrbt_ErrorFlag" runat="server" CategoryValue="ErrorFlag" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" OnInit="clrbt_ErrorFlag_OnInit" />
                    <asp:RequiredFieldValidator ID="rfv_clrbt_ErrorFlag" runat="server" ControlToValidate="clrbt_ErrorFlag" ErrorMessage="Choose the error flag." Display="Dynamic" /></td>
            </tr>
            <tr>
                <td>Category / Type</td>
                <td><samctrl:CodeListListBox ID="cllb_Category" runat="server" CategoryValue="ErrorCategory" DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="true" OnSelectedIndexChanged="cllb_OnSelectedIndexChanged" Rows="4" />
                    <samctrl:CodeListListBox ID="cllb_ErrorType" runat="server" CategoryValue="ErrorType" DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="true" OnSelectedIndexChanged="cllb_OnSelectedIndexChanged" Rows="4" /></td>
            </tr>
            <tr>
                <td>Error Code</td>
                <td><asp:TextBox ID="tb_ErrorCodeSearch" runat="server" />
                    <asp:Button ID="bt_Search" runat="server" Text="Search" OnCommand="bt_OnSearch" CausesValidation="false" /><br />
                    <asp:ListBox ID="lb_ErrorCode" runat="server" DataSourceID="sql_ErrorCode" DataTextField="ErrorCode" DataValueField="ErrorCodeNo" Rows="5"
                        AutoPostBack="true" OnDataBound="lbErrorCode_OnDataBound" />
                    <asp:RequiredFieldValidator ID="rfv_lb_ErrorCode" runat="server" ControlToValidate="lb_ErrorCode" ErrorMessage="Choose an error code." Display="Dynamic" />
                    <asp:FormView ID="fv_ErrorDescription" runat="server" DataSourceID="sql_ErrorDescription">
                        <ItemTemplate><asp:Label ID="lbl_ErrorDescription" runat="server" Text='<%# Eval("ErrorDescription") %>' /></ItemTemplate>
                    </asp:FormView></td>
            </tr>
            <tr>
                <td>Vantive</td>
                <td><asp:TextBox ID="tb_Vantive" runat="server" /></td>
            </tr>
        </table>
        <asp:Panel ID="pn_SOP" runat="server" Visible="false">
            SOP Topic <samctrl:CodeListListBox ID="cllb_SOPTopic" runat="server" CategoryValue="SOPTopic" DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="true" Rows="4" />
            SOP <asp:ListBox ID="lb_SOPName" runat="server" DataSourceID="sql_SOPName" DataTextField="SOPName" DataValueField="SOPNo" Rows="4" />
            Step <asp:TextBox ID="tb_SOPStep" runat="server" />
        </asp:Panel>
        <asp:Panel ID="pn_BO" runat="server" Visible="false">
            Team <asp:ListBox ID="lb_TeamName" runat="server" DataSourceID="sql_TeamSearch" DataTextField="TeamName" DataValueField="ERTeamNo" Rows="4" />
        </asp:Panel>
        <table>
            <tr>
                <td>Over Paid</td><td><asp:TextBox ID="tb_Overpaid" runat="server" /></td>
                <td>Under Paid</td><td><asp:TextBox ID="tb_Underpaid" runat="server" /></td>
                <td><asp:CheckBox ID="cb_Internal" runat="server" Text="Internal" /></td>
            </tr>
        </table>
        <asp:CustomValidator ID="cv_tb_CheckUnderOver" runat="server" OnServerValidate="cv_tb_CheckUnderOver_OnServerValidate"
            ErrorMessage="Enter either an over paid or an under paid amount (not both, and none for an internal error)." Display="Dynamic" />
        Comments<br />
        <asp:TextBox ID="tb_ErrorComments" runat="server" TextMode="MultiLine" Columns="80" Rows="4" /><br />
        <asp:Button ID="bt_Save" runat="server" Text="Save" CommandName="Save" OnCommand="bt_OnCommand" Visible="false" />
        <asp:Button ID="bt_Update" runat="server" Text="Update" CommandName="Update" OnCommand="bt_OnCommand" Visible="false" />
    </form>
</body>
</html>
