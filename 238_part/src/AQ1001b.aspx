<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AQ1001b.aspx.cs" Inherits="AQ1001b" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>Change claim information</title></head>
<body>
<form id="form1" runat="server">
    <asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" Text="Change claim information" Font-Bold="true"></asp:Label></asp:Panel>
    <telririx:PhoenixSqlDataSource ID="sql_ChangInfo" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        InsertCommand="smart.sam3_E_ChangeClaimInfo" InsertCommandType="StoredProcedure" OnInserted="sqlChangeInfo_OnInserted">
        <InsertParameters>
            <asp:SessionParameter Name="UniqueClaimNo" SessionField="UniqueClaimNo" Type="Int32" />
            <asp:ControlParameter Name="ChangeTypeNo" ControlID="clrbt_Replace" PropertyName="SelectedValue" Type="Int32" />
            <asp:Parameter Name="OldValue" Type="String" />
            <asp:Parameter Name="NewValue" Type="String" />
            <asp:Parameter Name="ClaimActionReasonNo" Type="Int32" />
            <asp:Parameter Name="ReplacedValue" Type="String" />
            <asp:ControlParameter Name="Comments" ControlID="tb_ReplaceComment" PropertyName="Text" Type="String" />
            <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" Type="Int32" />
            <asp:Parameter Name="KeepAudit" Type="Int32" Direction="Output" DefaultValue="0" />
        </InsertParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:Panel ID="pn_Replace" runat="server">
        <asp:Label ID="lbl_ChangeOption" runat="server" Text="Change"></asp:Label>
        <samctrl:CodeListRadioButtonList ID="clrbt_Replace" runat="server" CategoryValue="E_ChangeClaimInfo" DataTextField="LookupTitle" DataValueField="LookupCode"
            RepeatDirection="Horizontal" AutoPostBack="True" OnSelectedIndexChanged="clrbtReplace_OnSelectedIndexChanged" />
        <asp:MultiView ID="mv_Action" runat="server" ActiveViewIndex="0">
            <asp:View ID="mvv_BillCorrection" runat="server">
                <table>
                    <tr><td><asp:Label ID="lbl_CPaidAmountH" runat="server" Text="Current paid amount"></asp:Label></td><td><asp:Label ID="lbl_CpaidAmount" runat="server"></asp:Label></td></tr>
                    <tr><td><asp:Label ID="lbl_NPaidAmount" runat="server" Text="New paid amount"></asp:Label></td>
                        <td><asp:TextBox ID="tb_NPaidAmount" runat="server"></asp:TextBox>
                            <asp:RequiredFieldValidator ID="rfv_tbNPaidAmount" runat="server" ControlToValidate="tb_NPaidAmount" ErrorMessage="Enter the new paid amount." Display="Dynamic" ValidationGroup="Replace" /></td></tr>
                    <tr><td><asp:Label ID="lbl_ReasonCode" runat="server" Text="Reason"></asp:Label></td>
                        <td><samctrl:CodeListRadioButtonList ID="clrbtl_ClaimActionReason" runat="server" CategoryValue="E_ClaimActionReason" DataTextField="LookupTitle" DataValueField="LookupCode" />
                            <asp:RequiredFieldValidator ID="rfv_clrbtlClaimActionReason" runat="server" ControlToValidate="clrbtl_ClaimActionReason" ErrorMessage="Select the reason." Display="Dynamic" ValidationGroup="Replace" /></td></tr>
                </table>
            </asp:View>
            <asp:View ID="mvv_ChangeOffice" runat="server">
                <table>
                    <tr><td><asp:Label ID="lbl_OldOfficeH" runat="server" Text="Current office"></asp:Label></td><td><asp:Label ID="lbl_OldOffice" runat="server"></asp:Label><asp:Label ID="lbl_OldOfficeNo" runat="server" Visible="false"></asp:Label></td></tr>
                    <tr><td><asp:Label ID="lbl_NewOffice" runat="server" Text="New office"></asp:Label></td>
                        <td><samctrl:DataDropDownList ID="ddd_NewOffice" runat="server" DataTable="smart.sam_Master_Office" DataTextField="OfficeName" DataValueField="OfficeNo" HeaderText="-- Select --" />
                            <asp:RequiredFieldValidator ID="rfv_NewOffice" runat="server" ControlToValidate="ddd_NewOffice" InitialValue="-1" ErrorMessage="Select the new office." Display="Dynamic" ValidationGroup="Replace" /></td></tr>
                </table>
            </asp:View>
            <asp:View ID="mvv_Replace" runat="server">
                <table>
                    <tr><td><asp:Label ID="lbl_CurrentAdjTypeH" runat="server" Text="Current adjudication"></asp:Label></td><td><asp:Label ID="lbl_CurrentAdjType" runat="server"></asp:Label><asp:Label ID="lbl_CurrentAdjTypeNo" runat="server" Visible="false"></asp:Label></td></tr>
                    <tr><td><asp:Label ID="lbl_NewAdjType" runat="server" Text="New adjudication"></asp:Label></td>
                        <td><samctrl:CodeListRadioButtonList ID="clrbt_AdjudicationType" runat="server" CategoryValue="E_AdjudicationType" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" OnDataBound="clrbtAdjudicationType_OnDataBound" />
                            <asp:RequiredFieldValidator ID="rfv_AdjudicationType" runat="server" ControlToValidate="clrbt_AdjudicationType" ErrorMessage="Select the adjudication type." Display="Dynamic" ValidationGroup="Replace" /></td></tr>
                    <tr id="tr_NewLoginID" runat="server"><td><asp:Label ID="lbl_NewLoginID" runat="server" Text="New processor login"></asp:Label></td>
                        <td><asp:TextBox ID="tb_NewLoginID" runat="server"></asp:TextBox>
                            <asp:RequiredFieldValidator ID="rfv_tbNewLoginID" runat="server" ControlToValidate="tb_NewLoginID" ErrorMessage="Enter the login." Display="Dynamic" ValidationGroup="Replace" />
                            <asp:Button ID="bt_CheckLoginID" runat="server" Text="Check" OnClick="bt_OnCommand" CausesValidation="false" />
                            <telririx:PhoenixSqlDataSource ID="sql_CheckLoginID" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
                                SelectCommand="smart.sam3_E_CheckLoginID" SelectCommandType="StoredProcedure" OnSelected="sqlCheckLoginID_OnSelected" CancelSelectOnNullParameter="false">
                                <SelectParameters>
                                    <asp:ControlParameter Name="LoginID" ControlID="tb_NewLoginID" PropertyName="Text" Type="String" />
                                    <asp:Parameter Name="ReturnMessage" Type="String" Direction="Output" Size="200" DefaultValue="" />
                                </SelectParameters>
                            </telririx:PhoenixSqlDataSource>
                            <asp:Label ID="lbl_Message" runat="server"></asp:Label></td></tr>
                </table>
            </asp:View>
        </asp:MultiView>
        <asp:Label ID="lbl_ReplaceComment" runat="server" Text="Comment"></asp:Label>
        <asp:TextBox ID="tb_ReplaceComment" runat="server" TextMode="MultiLine" Rows="3" Columns="60"></asp:TextBox>
        <asp:RequiredFieldValidator ID="rfv_tbComment" runat="server" ControlToValidate="tb_ReplaceComment" ErrorMessage="Enter a comment." Display="Dynamic" ValidationGroup="Replace" />
        <asp:Button ID="bt_Replace" runat="server" Text="Change" OnClick="bt_Click" ValidationGroup="Replace" />
        <asp:Button ID="bt_Close" runat="server" Text="Close" OnClientClick="parent.document.getElementById('bt_ClosePanel').click(); return false;" CausesValidation="false" />
    </asp:Panel>
    <asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red"></asp:Label></asp:Panel>
</form>
</body>
</html>
