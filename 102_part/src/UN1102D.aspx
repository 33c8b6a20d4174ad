<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UN1102D.aspx.cs" Inherits="UN1102D" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>UN1102D</title>
</head>
<body>
<form id="form1" runat="server">
    <telririx:PhoenixSqlDataSource ID="sql_Submit" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        UpdateCommand="sam3_Audit_Reopen_UNe_Transaction" UpdateCommandType="StoredProcedure" OnUpdating="SqlSubmit_OnUpdating">
        <UpdateParameters>
            <asp:QueryStringParameter Name="UniqueClaimNo" QueryStringField="UniqueClaimNo" />
            <asp:Parameter Name="Transaction" DefaultValue="DC" />
            <asp:ControlParameter Name="DeleteClaimReasonNo" ControlID="ccrbl_DeleteReason" PropertyName="SelectedValue" />
            <asp:SessionParameter Name="AdminNo" SessionField="SAMUserNo" />
            <asp:ControlParameter Name="ReplacementRequired" ControlID="rbl_ReplacementRequired" PropertyName="SelectedValue" />
            <asp:Parameter Name="UniqueNo" />
            <asp:QueryStringParameter Name="IntakeNo" QueryStringField="IN" />
        </UpdateParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:Label ID="lbl_DeleteReason" runat="server" Text="Delete reason:" />
    <samctrl:CodeListRadioButtonList ID="ccrbl_DeleteReason" runat="server" CategoryValue="UNe_DeleteReason"
        DataTextField="LookupTitle" DataValueField="LookupCode" />
    <asp:RequiredFieldValidator ID="rfv_ccrbl_DeleteReason" runat="server" Display="Dynamic" EnableClientScript="false" ControlToValidate="ccrbl_DeleteReason" ErrorMessage="Select a delete reason." ForeColor="Red" />
    <asp:Label ID="lbl_ReplacementRequired" runat="server" Text="Replacement required:" />
    <asp:RadioButtonList ID="rbl_ReplacementRequired" runat="server" AutoPostBack="True" RepeatDirection="Horizontal"
        OnSelectedIndexChanged="rbl_ReplacementRequired_OnSelectedIndexChanged">
        <asp:ListItem Value="1" Text="Yes" />
        <asp:ListItem Value="0" Text="No" />
    </asp:RadioButtonList>
    <asp:RequiredFieldValidator ID="rfv_rbl_ReplacementRequired" runat="server" Display="Dynamic" EnableClientScript="false" ControlToValidate="rbl_ReplacementRequired" ErrorMessage="Choose whether a replacement is required." ForeColor="Red" />
    <asp:Panel ID="pn_SearchClaim" runat="server" Visible="False">
        <asp:Label ID="lbl_SearchClaim" runat="server" Text="Replacement claim:" />
        <asp:TextBox ID="tb_SearchedClaim" runat="server" />
        <asp:Button ID="bt_Search" runat="server" Text="Search" CausesValidation="False" OnClick="bt_Search_OnClick" />
        <telririx:PhoenixSqlDataSource ID="sql_lbSearchClaim" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
            SelectCommand="sam3_Audit_Open_UNe_SearchReplacement" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="False">
            <SelectParameters>
                <asp:QueryStringParameter Name="UniqueClaimNo" QueryStringField="UniqueClaimNo" />
                <asp:QueryStringParameter Name="IntakeNo" QueryStringField="IN" />
                <asp:ControlParameter Name="SearchText" ControlID="tb_SearchedClaim" PropertyName="Text" />
            </SelectParameters>
        </telririx:PhoenixSqlDataSource>
        <asp:ListBox ID="lb_SearchedClaim" runat="server" DataSourceID="sql_lbSearchClaim" DataTextField="VendorSampleID" DataValueField="UniqueClaimNo" Rows="6" />
        <asp:RequiredFieldValidator ID="rfv_lbSearchedClaim" runat="server" Display="Dynamic" EnableClientScript="false" ControlToValidate="lb_SearchedClaim" ErrorMessage="Select the replacement claim." ForeColor="Red" />
    </asp:Panel>
    <asp:Button ID="bt_Submit" runat="server" Text="Submit" CommandName="Submit" OnCommand="bt_OnCommand" />
    <asp:Button ID="bt_Close" runat="server" Text="Close" CommandName="Close" CausesValidation="False" OnCommand="bt_OnCommand" />
</form>
</body>
</html>
