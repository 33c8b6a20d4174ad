<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UN2000TBO.aspx.cs" Inherits="UN2000TBO" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server"><title>Transfer</title></head>
<body>
<form id="form1" runat="server">
    <telririx:PhoenixSqlDataSource ID="sql_TransferClaim" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        UpdateCommand="smart.sam4_UN2000_TransferBO_Update" UpdateCommandType="StoredProcedure">
        <UpdateParameters>
            <asp:QueryStringParameter Name="UniqueErrorNo" QueryStringField="UE" />
            <asp:QueryStringParameter Name="UniqueClaimNo" QueryStringField="UC" />
            <asp:ControlParameter Name="BusinessOrgNo" ControlID="lb_BO" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="BOTeamNo" ControlID="lb_TeamName" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="TransferReasonNo" ControlID="clrbl_TransferReason" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="TransferComments" ControlID="tb_TransferComments" PropertyName="Text" />
            <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
        </UpdateParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_lbBO" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.sam4_UN2000_BusinessOrg_List" SelectCommandType="StoredProcedure" />
    <telririx:PhoenixSqlDataSource ID="sql_lbTeamName" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.sam4_UN2000_BOTeam_List" SelectCommandType="StoredProcedure">
        <SelectParameters>
            <asp:ControlParameter Name="BusinessOrgNo" ControlID="lb_BO" PropertyName="SelectedValue" DefaultValue="-1" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:Panel ID="pn_TransferReasonUpdate" runat="server">
        <asp:Panel ID="pn_BO" runat="server">
            <table>
                <tr><td><asp:Label ID="lbl_BusinessOrg" runat="server" Text="Business Org" /></td>
                    <td><asp:ListBox ID="lb_BO" runat="server" DataSourceID="sql_lbBO" DataTextField="BusinessOrgName" DataValueField="BusinessOrgNo"
                        AutoPostBack="true" Rows="4" Width="250px" /></td>
                    <td><asp:Label ID="lbl_BusinessOwner" runat="server" Text="Team" /></td>
                    <td><asp:ListBox ID="lb_TeamName" runat="server" DataSourceID="sql_lbTeamName" DataTextField="TeamName" DataValueField="BOTeamNo"
                        Rows="4" Width="250px" />
                        <asp:RequiredFieldValidator ID="rfv_lbTeamName" runat="server" ControlToValidate="lb_TeamName" ErrorMessage="Required" Display="Dynamic" /></td></tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="pn_TransferReason" runat="server">
            <asp:Label ID="lb_TrnasferReason" runat="server" Text="Transfer Reason" />
            <samctrl:CodeListRadioButtonList ID="clrbl_TransferReason" runat="server" CategoryValue="UN2000TransferReason"
                DataTextField="LookupTitle" DataValueField="LookupCode" />
            <asp:RequiredFieldValidator ID="rfv_TransferReason" runat="server" ControlToValidate="clrbl_TransferReason" ErrorMessage="Required" Display="Dynamic" />
        </asp:Panel>
        <asp:Panel ID="pn_TransferComments" runat="server">
            <asp:Label ID="lbl_TransferComments" runat="server" Text="Comments" />
            <asp:TextBox ID="tb_TransferComments" runat="server" TextMode="MultiLine" Rows="3" Width="400px" />
            <asp:RequiredFieldValidator ID="rfv_TransferComments" runat="server" ControlToValidate="tb_TransferComments" ErrorMessage="Required" Display="Dynamic" />
        </asp:Panel>
        <asp:Button ID="bt_Save" runat="server" Text="Transfer" CommandName="Save" OnCommand="bt_Click" />
        <asp:Button ID="bt_Close" runat="server" Text="Close" CausesValidation="false"
            OnClientClick="parent.document.getElementById('bt_CloseChangeBO').click(); return false;" />
    </asp:Panel>
</form>
</body>
</html>
