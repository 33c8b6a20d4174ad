<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UN1101_Reopen.aspx.cs" Inherits="UN1101_Reopen" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>UN1101 Reopen</title>
</head>
<body>
<form id="form1" runat="server">
    <telririx:PhoenixSqlDataSource ID="sql_ReopenClaim" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        UpdateCommand="sam3_Audit_Reopen_UNe_Transaction" UpdateCommandType="StoredProcedure">
        <UpdateParameters>
            <asp:Parameter Name="UniqueClaimNo" />
            <asp:Parameter Name="Transaction" DefaultValue="RO" />
            <asp:ControlParameter Name="ReopenReasonNo" ControlID="clrbl_ReopenReason" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="RemovalReasonNo" ControlID="clrbl_RemovalReason" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="ReopenComments" ControlID="tb_ReopenComments" PropertyName="Text" />
            <asp:SessionParameter Name="AdminNo" SessionField="SAMUserNo" />
        </UpdateParameters>
    </telririx:PhoenixSqlDataSource>
    <p>Reopen reason:</p>
    <samctrl:CodeListRadioButtonList ID="clrbl_ReopenReason" runat="server" CategoryValue="UNe_ReopenReason"
        DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="True" OnSelectedIndexChanged="clrbl_ReopenReason_SelectedIndexChanged" />
    <asp:RequiredFieldValidator ID="rfv_clrbl_ReopenReason" runat="server" Display="Dynamic" EnableClientScript="false" ControlToValidate="clrbl_ReopenReason" ErrorMessage="Select a reopen reason." ForeColor="Red" />
    <asp:Label ID="lbl_RemovalReason" runat="server" Text="Removal reason:" Visible="False" />
    <samctrl:CodeListRadioButtonList ID="clrbl_RemovalReason" runat="server" CategoryValue="UNe_RemovalReason"
        DataTextField="LookupTitle" DataValueField="LookupCode" Visible="False" />
    <asp:RequiredFieldValidator ID="rfv_clrbl_RemovalReason" runat="server" Display="Dynamic" EnableClientScript="false" ControlToValidate="clrbl_RemovalReason" Enabled="False"
        ErrorMessage="Select a removal reason." ForeColor="Red" />
    <p>Comments:</p>
    <asp:TextBox ID="tb_ReopenComments" runat="server" TextMode="MultiLine" />
    <asp:CustomValidator ID="cv_tb_ReopenComments" runat="server" Display="Dynamic" EnableClientScript="false" ErrorMessage="Comments are required." ForeColor="Red"
        OnServerValidate="cv_tb_ReopenComments_ServerValidate" />
    <asp:Button ID="bt_Save" runat="server" Text="Save" CommandName="SaveReopen" OnCommand="bt_OnCommand" />
</form>
</body>
</html>
