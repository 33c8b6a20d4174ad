<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AQ1001a.aspx.cs" Inherits="AQ1001a" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>Error charge</title></head>
<body>
<form id="form1" runat="server">
    <asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" Text="Error" Font-Bold="true"></asp:Label></asp:Panel>
    <telririx:PhoenixSqlDataSource ID="sql_Submit" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.sam3_E_Error_Get" SelectCommandType="StoredProcedure"
        InsertCommand="smart.sam3_E_Error_Insert" InsertCommandType="StoredProcedure"
        UpdateCommand="smart.sam3_E_Error_Update" UpdateCommandType="StoredProcedure">
        <SelectParameters><asp:SessionParameter Name="UniqueErrorNo" SessionField="UniqueErrorNo" Type="Int32" /></SelectParameters>
        <InsertParameters>
            <asp:SessionParameter Name="UniqueClaimNo" SessionField="UniqueClaimNo" Type="Int32" />
            <asp:SessionParameter Name="AuditStageNo" SessionField="AuditStageNo" Type="Int32" />
            <asp:ControlParameter Name="ErrorCodeNo" ControlID="lb_ErrorCode" PropertyName="SelectedValue" Type="Int32" />
            <asp:ControlParameter Name="ErrorLevelNo" ControlID="clrbt_ErrorLevel" PropertyName="SelectedValue" Type="Int32" />
            <asp:ControlParameter Name="ErrorFlagNo" ControlID="clrbt_ErrorFlag" PropertyName="SelectedValue" Type="Int32" />
            <asp:QueryStringParameter Name="ErrorReceiverNo" QueryStringField="ErrorReceiverNo" Type="Int32" />
            <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" Type="Int32" />
        </InsertParameters>
        <UpdateParameters>
            <asp:SessionParameter Name="UniqueErrorNo" SessionField="UniqueErrorNo" Type="Int32" />
            <asp:ControlParameter Name="ErrorCodeNo" ControlID="lb_ErrorCode" PropertyName="SelectedValue" Type="Int32" />
            <asp:ControlParameter Name="ErrorLevelNo" ControlID="clrbt_ErrorLevel" PropertyName="SelectedValue" Type="Int32" />
            <asp:ControlParameter Name="ErrorFlagNo" ControlID="clrbt_ErrorFlag" PropertyName="SelectedValue" Type="Int32" />
            <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" Type="Int32" />
        </UpdateParameters>
    </telririx:PhoenixSqlDataSource>
    <table>
        <tr><td><asp:Label ID="lbl_ErrorLevel" runat="server" Text="Error Level"></asp:Label></td>
            <td><samctrl:CodeListRadioButtonList ID="clrbt_ErrorLevel" runat="server" CategoryValue="E_ErrorLevel" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" />
                <asp:RequiredFieldValidator ID="rfv_ErrorLevel" runat="server" ControlToValidate="clrbt_ErrorLevel" ErrorMessage="Select the error level." ValidationGroup="Error" Display="Dynamic" /></td></tr>
        <tr><td><asp:Label ID="lbl_ErrorFlag" runat="server" Text="Error Flag"></asp:Label></td>
            <td><samctrl:CodeListRadioButtonList ID="clrbt_ErrorFlag" runat="server" CategoryValue="E_ErrorFlag" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" />
                <asp:RequiredFieldValidator ID="rfv_clrbtErrorFlag" runat="server" ControlToValidate="clrbt_ErrorFlag" ErrorMessage="Select the error flag." ValidationGroup="Error" Display="Dynamic" /></td></tr>
    </table>
    <asp:Panel ID="pn_ErrorCode" runat="server">
    <asp:Panel ID="pn_Search" runat="server">
        <asp:Label ID="lbl_ErrorCodeSearch" runat="server" Text="Search"></asp:Label>
        <asp:TextBox ID="tb_ErrorCodeSearch" runat="server"></asp:TextBox>
        <asp:Button ID="bt_ErrorCodeSearch" runat="server" Text="Search" OnCommand="bt_OnSearch" CausesValidation="false" />
    </asp:Panel>
    <table>
        <tr><td><asp:Label ID="lbl_Category" runat="server" Text="Category"></asp:Label></td><td><asp:Label ID="lbl_ErrorType" runat="server" Text="Error Type"></asp:Label></td></tr>
        <tr><td><samctrl:CodeListListBox ID="cllb_Category" runat="server" CategoryValue="E_ErrorCategory" DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="True" OnSelectedIndexChanged="cllb_OnSelectedIndexChanged" Rows="6" /></td>
            <td><samctrl:CodeListListBox ID="cllb_ErrorType" runat="server" CategoryValue="E_ErrorType" DataTextField="LookupTitle" DataValueField="LookupCode" AutoPostBack="True" OnSelectedIndexChanged="cllb_OnSelectedIndexChanged" Rows="6" /></td></tr>
    </table>
    <asp:Label ID="lbl_ErrorCode" runat="server" Text="Error Code"></asp:Label>
    <asp:RequiredFieldValidator ID="rfv_lbErrorCode" runat="server" ControlToValidate="lb_ErrorCode" ErrorMessage="Select the error code." ValidationGroup="Error" Display="Dynamic" />
    <asp:Label ID="lbl_ErrorCodeFound" runat="server" Text="No error code found." ForeColor="Red" Visible="false"></asp:Label>
    <telririx:PhoenixSqlDataSource ID="sql_ErrorCode" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" CancelSelectOnNullParameter="false"
        SelectCommand="smart.sam3_E_ErrorCode_List" SelectCommandType="StoredProcedure">
        <SelectParameters>
            <asp:Parameter Name="Transaction" Type="String" DefaultValue="S" />
            <asp:ControlParameter Name="ErrorCode" ControlID="tb_ErrorCodeSearch" PropertyName="Text" Type="String" />
            <asp:ControlParameter Name="CategoryNo" ControlID="cllb_Category" PropertyName="SelectedValue" Type="Int32" />
            <asp:ControlParameter Name="ErrorTypeNo" ControlID="cllb_ErrorType" PropertyName="SelectedValue" Type="Int32" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:ListBox ID="lb_ErrorCode" runat="server" DataSourceID="sql_ErrorCode" DataTextField="ErrorCodeText" DataValueField="ErrorCodeNo" Rows="8" AutoPostBack="True" OnDataBound="lbErrorCode_OnDataBound" />
    <telririx:PhoenixSqlDataSource ID="sql_fvErrorDescription" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.sam3_E_ErrorCode_Get" SelectCommandType="StoredProcedure">
        <SelectParameters><asp:ControlParameter Name="ErrorCodeNo" ControlID="lb_ErrorCode" PropertyName="SelectedValue" Type="Int32" /></SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:FormView ID="fv_ErrorDescription" runat="server" DataSourceID="sql_fvErrorDescription">
        <ItemTemplate><asp:Label ID="lbl_ErrorDescription" runat="server" Text='<%# Eval("ErrorDescription") %>'></asp:Label></ItemTemplate>
    </asp:FormView>
    <asp:Button ID="bt_Save" runat="server" Text="Save" CommandName="Save" OnCommand="bt_OnCommand" ValidationGroup="Error" Visible="false" />
    <asp:Button ID="bt_Update" runat="server" Text="Update" CommandName="Update" OnCommand="bt_OnCommand" ValidationGroup="Error" Visible="false" />
    <asp:Button ID="bt_Close" runat="server" Text="Close" OnClientClick="parent.document.getElementById('bt_ClosePanel').click(); return false;" CausesValidation="false" />
    </asp:Panel>
    <asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red"></asp:Label></asp:Panel>
</form>
</body>
</html>
