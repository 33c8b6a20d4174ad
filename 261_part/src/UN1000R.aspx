<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UN1000R.aspx.cs" Inherits="UN1000R" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>Error Response</title>
</head>
<body>
    <form id="form1" runat="server">
        <telririx:PhoenixSqlDataSource ID="sql_rblResponse" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="sam3_Audit_Response_List" SelectCommandType="StoredProcedure">
            <SelectParameters>
                <asp:SessionParameter Name="JobTypeNo" SessionField="SAMUserJobTypeNo" />
            </SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <telririx:PhoenixSqlDataSource ID="sql_Response" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="sam3_Audit_Error_Response_Select" SelectCommandType="StoredProcedure"
            UpdateCommand="sam3_Audit_Error_Response_Update" UpdateCommandType="StoredProcedure">
            <SelectParameters>
                <asp:QueryStringParameter Name="UniqueErrorNo" QueryStringField="UE" DefaultValue="0" />
            </SelectParameters>
            <UpdateParameters>
                <asp:QueryStringParameter Name="UniqueErrorNo" QueryStringField="UE" />
                <asp:ControlParameter Name="Response" ControlID="rbl_Response" PropertyName="SelectedValue" />
                <asp:ControlParameter Name="RemovalReasonNo" ControlID="clrbl_RemovalReason" PropertyName="SelectedValue" />
                <asp:ControlParameter Name="CPAgreeReasonNo" ControlID="clrbl_CPAgreeReason" PropertyName="SelectedValue" />
                <asp:ControlParameter Name="RootCauseNo" ControlID="clrbl_SpecialCommon" PropertyName="SelectedValue" />
                <asp:ControlParameter Name="ErrorTopicNo" ControlID="clrbl_ErrorTopic" PropertyName="SelectedValue" />
                <asp:ControlParameter Name="RootCauseBrief" ControlID="tb_RootCauseBrief" PropertyName="Text" />
                <asp:ControlParameter Name="RootCauseDetail" ControlID="tb_RootCauseDetail" PropertyName="Text" />
                <asp:ControlParameter Name="Comments" ControlID="tb_Comment" PropertyName="Text" />
                <asp:SessionParameter Name="ResponderNo" SessionField="SAMUserNo" />
            </UpdateParameters>
        </telririx:PhoenixSqlDataSource>
        <table>
            <tr><td>Team</td><td><asp:Label ID="lbl_ERTeam" runat="server" /></td></tr>
            <tr><td>Error Receiver</td><td><asp:Label ID="lbl_ErrorReceiver" runat="server" /></td></tr>
            <tr><td>Validation Reviewer</td><td><asp:Label ID="lbl_ErrorValidator" runat="server" /></td></tr>
        </table>
        <asp:RadioButtonList ID="rbl_Response" runat="server" DataSourceID="sql_rblResponse" DataTextField="ResponseTitle" DataValueField="ResponseCode"
            RepeatDirection="Horizontal" OnSelectedIndexChanged="rblResponse_OnSelectedIndexChanged" />
        <asp:RequiredFieldValidator ID="rfv_Response" runat="server" ControlToValidate="rbl_Response" ErrorMessage="Choose a response." Display="Dynamic" />
        <asp:Panel ID="pn_RemovalReason" runat="server" Visible="false">
            Removal Reason
            <samctrl:CodeListRadioButtonList ID="clrbl_RemovalReason" runat="server" CategoryValue="RemovalReason" DataTextField="LookupTitle" DataValueField="LookupCode" />
        </asp:Panel>
        <asp:Panel ID="pn_CPAgreeReason" runat="server" Visible="false">
            Agree Reason
            <samctrl:CodeListRadioButtonList ID="clrbl_CPAgreeReason" runat="server" CategoryValue="CPAgreeReason" DataTextField="LookupTitle" DataValueField="LookupCode" />
        </asp:Panel>
        <asp:Panel ID="pn_VRRootCauseInput" runat="server" Visible="false">
            Root Cause
            <samctrl:CodeListRadioButtonList ID="clrbl_SpecialCommon" runat="server" CategoryValue="RootCause" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" />
            Error Topic
            <samctrl:CodeListRadioButtonList ID="clrbl_ErrorTopic" runat="server" CategoryValue="ErrorTopic" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" />
            Brief <asp:TextBox ID="tb_RootCauseBrief" runat="server" />
            Detail <asp:TextBox ID="tb_RootCauseDetail" runat="server" TextMode="MultiLine" />
        </asp:Panel>
        Comment<br />
        <asp:TextBox ID="tb_Comment" runat="server" TextMode="MultiLine" Columns="80" Rows="4" /><br />
        <asp:Button ID="bt_Save" runat="server" Text="Save" CommandName="Response" OnCommand="bt_Click" />
        <asp:Panel ID="pn_ErrorMessage" runat="server">
            <asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" />
        </asp:Panel>
    </form>
</body>
</html>
