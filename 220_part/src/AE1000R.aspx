<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AE1000R.aspx.cs" Inherits="AE1000R" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>Error Response</title></head>
<body>
<form id="form1" runat="server">
<telririx:PhoenixSqlDataSource ID="sql_Response" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.AE1000R_Response_Select" SelectCommandType="StoredProcedure"
    UpdateCommand="smart.AE1000R_Response_Update" UpdateCommandType="StoredProcedure">
    <SelectParameters>
        <asp:QueryStringParameter Name="UniqueErrorNo" QueryStringField="UE" />
    </SelectParameters>
    <UpdateParameters>
        <asp:QueryStringParameter Name="UniqueErrorNo" QueryStringField="UE" />
        <asp:QueryStringParameter Name="AuditStageNo" QueryStringField="AS" />
        <asp:ControlParameter Name="Response" ControlID="rbl_Response" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="RemovalReasonNo" ControlID="clrbl_RemovalReason" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="RootCauseNo" ControlID="clrbl_SpecialCommon" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="ErrorTopicNo" ControlID="clrbl_ErrorTopic" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="RootCauseBrief" ControlID="tb_RootCauseBrief" PropertyName="Text" />
        <asp:ControlParameter Name="RootCauseDetail" ControlID="tb_RootCauseDetail" PropertyName="Text" />
        <asp:ControlParameter Name="Comments" ControlID="tb_Comment" PropertyName="Text" />
        <asp:SessionParameter Name="SAMUserNo" SessionField="SAMUserNo" />
        <asp:SessionParameter Name="SAMUserJobTypeNo" SessionField="SAMUserJobTypeNo" />
    </UpdateParameters>
</telririx:PhoenixSqlDataSource>
<table width="100%">
    <tr><td>Team:</td><td><asp:Label ID="lbl_ERTeam" runat="server" /></td></tr>
    <tr><td>Error receiver:</td><td><asp:Label ID="lbl_ErrorReceiver" runat="server" /></td></tr>
    <tr><td>Validation reviewer:</td><td><asp:Label ID="lbl_ErrorValidator" runat="server" /></td></tr>
    <tr><td>Response:</td><td>
        <asp:RadioButtonList ID="rbl_Response" runat="server" RepeatDirection="Horizontal" OnSelectedIndexChanged="rblResponse_OnSelectedIndexChanged">
            <asp:ListItem Value="A" Text="Accept" />
            <asp:ListItem Value="D" Text="Decline" />
        </asp:RadioButtonList>
        <asp:RequiredFieldValidator ID="rfv_Response" runat="server" ControlToValidate="rbl_Response" Text="*" ForeColor="Red" /></td></tr>
</table>
<asp:Panel ID="pn_RemovalReason" runat="server" Visible="false">
    Removal reason:
    <samctrl:CodeListRadioButtonList ID="clrbl_RemovalReason" runat="server" CategoryValue="AERemovalReason"
        DataTextField="LookupTitle" DataValueField="LookupCode" />
</asp:Panel>
<asp:Panel ID="pn_VRRootCauseInput" runat="server" Visible="false">
    Root cause:
    <samctrl:CodeListRadioButtonList ID="clrbl_SpecialCommon" runat="server" CategoryValue="AERootCause"
        DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" />
    Error topic:
    <samctrl:CodeListRadioButtonList ID="clrbl_ErrorTopic" runat="server" CategoryValue="AEErrorTopic"
        DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" />
    Brief: <asp:TextBox ID="tb_RootCauseBrief" runat="server" Width="600px" /><br />
    Detail: <asp:TextBox ID="tb_RootCauseDetail" runat="server" TextMode="MultiLine" Rows="3" Width="600px" />
</asp:Panel>
Comments:<br />
<asp:TextBox ID="tb_Comment" runat="server" TextMode="MultiLine" Rows="4" Width="600px" /><br />
<asp:Button ID="bt_Response" runat="server" Text="Respond" CommandName="Response" OnCommand="bt_Click" />
<asp:Button ID="bt_Close" runat="server" Text="Close" CommandName="Close" OnCommand="bt_Click" CausesValidation="False" />
<asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" />
</form>
</body>
</html>
