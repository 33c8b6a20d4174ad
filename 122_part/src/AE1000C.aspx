<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AE1000C.aspx.cs" Inherits="AE1000C" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>Change Claim Info</title></head>
<body>
<form id="form1" runat="server">
<telririx:PhoenixSqlDataSource ID="sql_ChangeClaimInfo" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.AE1000C_dvClaimInfo" SelectCommandType="StoredProcedure"
    InsertCommand="smart.AE1000C_ChangeClaimInfo" InsertCommandType="StoredProcedure" OnInserted="sql_ChangeClaimInfo_OnInserted">
    <SelectParameters>
        <asp:QueryStringParameter Name="UniqueClaimNo" QueryStringField="UC" />
    </SelectParameters>
    <InsertParameters>
        <asp:QueryStringParameter Name="UniqueClaimNo" QueryStringField="UC" />
        <asp:ControlParameter Name="ActionViewIndex" ControlID="mv_Action" PropertyName="ActiveViewIndex" />
        <asp:ControlParameter Name="NewPaidAmount" ControlID="tb_NPaidAmount" PropertyName="Text" />
        <asp:ControlParameter Name="ClaimActionReasonNo" ControlID="clrbtl_ClaimActionReason" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="AdjudicationType" ControlID="clrbt_AdjudicationType" PropertyName="SelectedValue" />
        <asp:ControlParameter Name="NewLoginID" ControlID="tb_NewLoginID" PropertyName="Text" />
        <asp:ControlParameter Name="Comments" ControlID="tb_Comment" PropertyName="Text" />
        <asp:SessionParameter Name="SAMUserNo" SessionField="SAMUserNo" />
        <asp:Parameter Name="KeepAudit" Type="Int32" Size="10" Direction="Output" />
    </InsertParameters>
</telririx:PhoenixSqlDataSource>
<asp:Menu ID="mn_AuditAction" runat="server" Orientation="Horizontal" OnMenuItemClick="mn_AuditAction_OnMenuItemClick">
    <Items>
        <asp:MenuItem Text="Bill Correction" Value="1" Selected="True" />
        <asp:MenuItem Text="Replace Processor" Value="3" />
    </Items>
</asp:Menu>
<asp:MultiView ID="mv_Action" runat="server" ActiveViewIndex="0">
    <asp:View ID="mvv_BillCorrection" runat="server">
        <asp:DetailsView ID="dv_BillCorrection" runat="server" DataSourceID="sql_ChangeClaimInfo" AutoGenerateRows="False">
            <Fields>
                <asp:BoundField HeaderText="Claim No" DataField="ClaimNo" />
                <asp:BoundField HeaderText="Paid Amount" DataField="PaidAmount" DataFormatString="{0:N2}" />
            </Fields>
        </asp:DetailsView>
        <asp:Panel ID="pn_ClaimInfo1" runat="server">
            <asp:Label ID="lbl_NewPaidTitle" runat="server" Text="New claim info" Font-Bold="True" /><br />
            <asp:Label ID="lbl_NPaidAmount" runat="server" Text="New paid amount" />
            <asp:RequiredFieldValidator ID="rfv_tbNPaidAmount" runat="server" ControlToValidate="tb_NPaidAmount" Text="*" ForeColor="Red" ValidationGroup="Save" />
            <asp:TextBox ID="tb_NPaidAmount" runat="server" /><br />
            <asp:Label ID="lbl_ReasonCode" runat="server" Text="Reason" />
            <asp:RequiredFieldValidator ID="rfv_clrbtlClaimActionReason" runat="server" ControlToValidate="clrbtl_ClaimActionReason" Text="*" ForeColor="Red" ValidationGroup="Save" />
            <samctrl:CodeListRadioButtonList ID="clrbtl_ClaimActionReason" runat="server" CategoryValue="AEClaimActionReason"
                DataTextField="LookupTitle" DataValueField="LookupCode" />
        </asp:Panel>
    </asp:View>
    <asp:View ID="mvv_Replace" runat="server">
        <asp:DetailsView ID="dv_AdjudicationType" runat="server" DataSourceID="sql_ChangeClaimInfo" AutoGenerateRows="False">
            <Fields>
                <asp:BoundField HeaderText="Processor ID" DataField="ProcessorID" />
                <asp:BoundField HeaderText="Adjudication Type" DataField="AdjudicationType" />
            </Fields>
        </asp:DetailsView>
        <asp:Panel ID="pn_ClaimInfo2" runat="server">
            <asp:Label ID="lbl_NewProcessorTitle" runat="server" Text="New processor" Font-Bold="True" /><br />
            <asp:Label ID="lbl_NewAdjType" runat="server" Text="Adjudication type" />
            <asp:RequiredFieldValidator ID="rfv_AdjudicationType" runat="server" ControlToValidate="clrbt_AdjudicationType" Text="*" ForeColor="Red" />
            <samctrl:CodeListRadioButtonList ID="clrbt_AdjudicationType" runat="server" CategoryValue="AEAdjudicationType"
                DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" />
            <table>
                <tr id="tr_NewLoginID" runat="server">
                    <td><asp:Label ID="lbl_NewLoginID" runat="server" Text="Processor login ID" />
                        <asp:RequiredFieldValidator ID="rfv_tbNewLoginID" runat="server" ControlToValidate="tb_NewLoginID" Text="*" ForeColor="Red" ValidationGroup="Login" /></td>
                    <td><asp:TextBox ID="tb_NewLoginID" runat="server" />
                        <asp:Button ID="bt_CheckLoginID" runat="server" Text="Check" CommandName="Check_LoginID" OnCommand="bt_OnCommand" ValidationGroup="Login" />
                        <telririx:PhoenixSqlDataSource ID="sql_CheckLoginID" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                            SelectCommand="smart.AE1000C_CheckLoginID" SelectCommandType="StoredProcedure" CancelSelectOnNullParameter="false" DataSourceMode="DataReader" OnSelected="sqlCheckLoginID_OnSelected">
                            <SelectParameters>
                                <asp:ControlParameter Name="LoginID" ControlID="tb_NewLoginID" PropertyName="Text" />
                                <asp:Parameter Name="ReturnMessage" Type="String" Size="200" Direction="Output" />
                            </SelectParameters>
                        </telririx:PhoenixSqlDataSource>
                        <asp:Label ID="lbl_Message" runat="server" ForeColor="Blue" /></td>
                </tr>
            </table>
        </asp:Panel>
    </asp:View>
</asp:MultiView>
<asp:Panel ID="pn_Action" runat="server">
    <asp:Label ID="lbl_Comments" runat="server" Text="Comments" />
    <asp:RequiredFieldValidator ID="rfv_tbComment" runat="server" ControlToValidate="tb_Comment" Text="*" ForeColor="Red" ValidationGroup="Save" />
    <asp:TextBox ID="tb_Comment" runat="server" TextMode="MultiLine" Rows="3" Width="500px" /><br />
    <asp:Button ID="bt_Replace" runat="server" Text="Save" CommandName="Save" OnCommand="bt_OnCommand" ValidationGroup="Save" />
    <asp:Button ID="bt_Close" runat="server" Text="Close" CausesValidation="False" OnClientClick="parent.document.getElementById('bt_CloseChangeClaimInfo').click(); return false;" />
</asp:Panel>
</form>
</body>
</html>
