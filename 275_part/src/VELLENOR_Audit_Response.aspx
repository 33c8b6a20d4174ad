<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="vellenor_audit_response.aspx.cs" Inherits="VELLENOR_Audit_Response" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>VELLENOR Error Response</title></head>
<body>
<form id="form1" runat="server">
<telririx:PhoenixSqlDataSource ID="sql_Response" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.VELLENOR_Audit_Response_Select" SelectCommandType="StoredProcedure"
    UpdateCommand="smart.VELLENOR_Audit_Response_Update" UpdateCommandType="StoredProcedure">
    <SelectParameters>
        <asp:QueryStringParameter Name="UniqueErrorNo" QueryStringField="UE" />
    </SelectParameters>
    <UpdateParameters>
        <asp:QueryStringParameter Name="UniqueErrorNo" QueryStringField="UE" />
        <asp:ControlParameter Name="Response" ControlID="rbl_Response" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="RemovalReasonNo" ControlID="clrbl_RemovalReason" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="Comments" ControlID="tb_Comment" PropertyName="Text" />
        <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
    </UpdateParameters>
</telririx:PhoenixSqlDataSource>
<asp:Panel ID="pn_Response" runat="server">
    <asp:Label ID="lbl_Response" runat="server" Text="Response" />
    <asp:RadioButtonList ID="rbl_Response" runat="server" AutoPostBack="true" RepeatDirection="Horizontal"
        OnSelectedIndexChanged="rblResponse_OnSelectedIndexChanged" OnDataBound="rblResponse_OnDataBound">
        <asp:ListItem Value="A" Text="Accept" />
        <asp:ListItem Value="D" Text="Decline" />
    </asp:RadioButtonList>
    <asp:RequiredFieldValidator ID="rfv_Response" runat="server" ControlToValidate="rbl_Response" ErrorMessage="Choose a response." EnableClientScript="false" Display="Dynamic" />
    <asp:Panel ID="pn_RemovalReason" runat="server" Visible="false">
        <asp:Label ID="lbl_RemovalReason" runat="server" Text="Removal reason" />
        <samctrl:CodeListRadioButtonList ID="clrbl_RemovalReason" runat="server" CategoryValue="RemovalReason" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" />
        <asp:RequiredFieldValidator ID="rfv_Reason" runat="server" ControlToValidate="clrbl_RemovalReason" ErrorMessage="Choose a removal reason." EnableClientScript="false" Display="Dynamic" />
    </asp:Panel>
    <asp:Label ID="lbl_Comment" runat="server" Text="Comments" />
    <asp:TextBox ID="tb_Comment" runat="server" TextMode="MultiLine" Rows="4" Columns="60" />
    <asp:RequiredFieldValidator ID="rfv_tb_Comment" runat="server" ControlToValidate="tb_Comment" ErrorMessage="Comments are required." EnableClientScript="false" Display="Dynamic" />
    <asp:Button ID="bt_Save" runat="server" Text="Save" CommandName="Response" OnCommand="bt_Click" />
    <asp:Button ID="bt_Close" runat="server" Text="Close" CommandName="Close" OnCommand="bt_Click" CausesValidation="false" />
</asp:Panel>
<asp:Panel ID="pn_ErrorMessage" runat="server">
    <asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" /><asp:Label ID="lbl_ErrorMessage1" runat="server" />
</asp:Panel>
</form>
</body>
</html>
