<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="A1000r.aspx.cs" Inherits="A1000r" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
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
                <asp:ControlParameter Name="RemovalMiscComments" ControlID="tb_MiscComment" PropertyName="Text" />
                <asp:SessionParameter Name="ResponderNo" SessionField="SAMUserNo" />
            </UpdateParameters>
        </telririx:PhoenixSqlDataSource>
        <asp:Panel ID="pn_Response" runat="server">
            <asp:Label ID="lbl_Response" runat="server" Text="Response" />
            <asp:RequiredFieldValidator ID="rfv_Response" runat="server" ControlToValidate="rbl_Response" ErrorMessage="Choose a response." Display="Dynamic" />
            <asp:RadioButtonList ID="rbl_Response" runat="server" DataSourceID="sql_rblResponse" DataTextField="ResponseTitle" DataValueField="ResponseCode"
                RepeatDirection="Horizontal" OnSelectedIndexChanged="rblResponse_OnSelectedIndexChanged" />
            <asp:Panel ID="pn_RemovalReason" runat="server" Visible="false">
                <asp:Label ID="lbl_RemovalReason" runat="server" Text="Removal Reason" />
                <asp:RequiredFieldValidator ID="rfv_Reason" runat="server" ControlToValidate="clrbl_RemovalReason" ErrorMessage="Choose a reason." Display="Dynamic" />
                <samctrl:CodeListRadioButtonList ID="clrbl_RemovalReason" runat="server" CategoryValue="RemovalReason" DataTextField="LookupTitle" DataValueField="LookupCode"
                    AutoPostBack="true" OnSelectedIndexChanged="clrblRemovalReason_OnSelectedIndexChanged" />
            </asp:Panel>
            <asp:Panel ID="pn_MiscComment" runat="server" Visible="false">
                <asp:Label ID="lbl_MiscComment" runat="server" Text="Comment" />
                <asp:RequiredFieldValidator ID="rfv_MiscComment" runat="server" ControlToValidate="tb_MiscComment" ErrorMessage="Enter a comment." Display="Dynamic" />
                <asp:TextBox ID="tb_MiscComment" runat="server" TextMode="MultiLine" />
            </asp:Panel>
            <asp:Button ID="bt_Save" runat="server" Text="Save" CommandName="Response" OnCommand="bt_Click" />
            <asp:Button ID="bt_Close" runat="server" Text="Close" CommandName="Close" OnCommand="bt_Click" CausesValidation="false" />
        </asp:Panel>
        <asp:Panel ID="pn_ErrorMessage" runat="server">
            <asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" />
        </asp:Panel>
    </form>
</body>
</html>
