<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AE1000T.aspx.cs" Inherits="AE1000T" %>
<%-- UN1000T: the Transfer popup of UN1001 and UN2001 (UC claim, ST sample type), with AE1000T's code. --%>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>Transfer Claim</title></head>
<body>
<form id="form1" runat="server">
<telririx:PhoenixSqlDataSource ID="sql_TransferClaim" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    UpdateCommand="smart.UN1000T_TransferClaim" UpdateCommandType="StoredProcedure">
    <UpdateParameters>
        <asp:QueryStringParameter Name="UniqueClaimNo" QueryStringField="UC" />
        <asp:ControlParameter Name="AuditorNo" ControlID="dd_Auditor" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="TransferReasonNo" ControlID="clrbl_TransferReason" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="TransferComments" ControlID="tb_TransferComments" PropertyName="Text" />
        <asp:SessionParameter Name="SAMUserNo" SessionField="SAMUserNo" />
    </UpdateParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_ddAuditor" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.UN1000T_ddAuditor" SelectCommandType="StoredProcedure">
    <SelectParameters>
        <asp:QueryStringParameter Name="SampleTypeNo" QueryStringField="ST" />
        <asp:SessionParameter Name="SAMUserNo" SessionField="SAMUserNo" />
    </SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:Panel ID="pn_TransferReasonUpdate" runat="server">
    <asp:Label ID="lb_Auditor" runat="server" Text="Transfer to" />
    <asp:DropDownList ID="dd_Auditor" runat="server" DataSourceID="sql_ddAuditor" DataTextField="UserName" DataValueField="UserNo" />
    <asp:RequiredFieldValidator ID="rfv_Auditor" runat="server" ControlToValidate="dd_Auditor" Text="*" ForeColor="Red" />
    <asp:Panel ID="pn_TransferReason" runat="server">
        <asp:Label ID="lb_TrnasferReason" runat="server" Text="Reason" />
        <asp:RequiredFieldValidator ID="rfv_TransferReason" runat="server" ControlToValidate="clrbl_TransferReason" Text="*" ForeColor="Red" />
        <samctrl:CodeListRadioButtonList ID="clrbl_TransferReason" runat="server" CategoryValue="UN_TransferReason"
            DataTextField="LookupTitle" DataValueField="LookupCode" />
    </asp:Panel>
    <asp:Panel ID="pn_TransferComments" runat="server">
        <asp:Label ID="lbl_TransferComments" runat="server" Text="Comments" />
        <asp:RequiredFieldValidator ID="rfv_TransferComments" runat="server" ControlToValidate="tb_TransferComments" Text="*" ForeColor="Red" />
        <asp:TextBox ID="tb_TransferComments" runat="server" TextMode="MultiLine" Rows="3" Width="500px" />
    </asp:Panel>
    <asp:Button ID="bt_Save" runat="server" Text="Transfer" CommandName="Transfer" OnCommand="bt_Click" />
    <asp:Button ID="bt_Close" runat="server" Text="Close" CausesValidation="False" OnClientClick="parent.document.getElementById('bt_CancelTransfer').click(); return false;" />
</asp:Panel>
</form>
</body>
</html>
