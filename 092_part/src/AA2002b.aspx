<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="aa2002b.aspx.cs" Inherits="AA2002b" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>Error update</title></head>
<body>
<form id="form1" runat="server">
    <telririx:PhoenixSqlDataSource ID="sql_Submit" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.sam3_E_Error_Get" SelectCommandType="StoredProcedure"
        UpdateCommand="smart.sam3_E_Error_Change" UpdateCommandType="StoredProcedure">
        <SelectParameters><asp:SessionParameter Name="UniqueErrorNo" SessionField="UniqueErrorNo" Type="Int32" /></SelectParameters>
        <UpdateParameters>
            <asp:SessionParameter Name="UniqueErrorNo" SessionField="UniqueErrorNo" Type="Int32" />
            <asp:ControlParameter Name="ErrorCodeNo" ControlID="lb_ErrorCode" PropertyName="SelectedValue" Type="Int32" />
            <asp:ControlParameter Name="ErrorStatus" ControlID="clrbt_ErrorStatus" PropertyName="SelectedValue" Type="String" />
            <asp:ControlParameter Name="ErrorLevelNo" ControlID="clrbt_ErrorLevel" PropertyName="SelectedValue" Type="Int32" />
            <asp:ControlParameter Name="ErrorFlagNo" ControlID="clrbt_ErrorFlag" PropertyName="SelectedValue" Type="Int32" />
            <asp:ControlParameter Name="Internal" ControlID="cb_Internal" PropertyName="Checked" Type="Boolean" />
            <asp:ControlParameter Name="OverPaidAmount" ControlID="tb_OverPaid" PropertyName="Text" Type="Decimal" />
            <asp:ControlParameter Name="UnderPaidAmount" ControlID="tb_UnderPaid" PropertyName="Text" Type="Decimal" />
            <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" Type="Int32" />
        </UpdateParameters>
    </telririx:PhoenixSqlDataSource>
    <table>
        <tr><td>Error Status</td><td><samctrl:CodeListRadioButtonList ID="clrbt_ErrorStatus" runat="server" CategoryValue="E_ErrorStatus" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" /></td></tr>
        <tr><td><asp:Label ID="lbl_ErrorLevel" runat="server" Text="Error Level" Visible="false"></asp:Label></td>
            <td><samctrl:CodeListRadioButtonList ID="clrbt_ErrorLevel" runat="server" CategoryValue="E_ErrorLevel" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" Visible="false" />
                <asp:RequiredFieldValidator ID="rfv_ErrorLevel" runat="server" ControlToValidate="clrbt_ErrorLevel" ErrorMessage="Select the error level." Enabled="false" Display="Dynamic" /></td></tr>
        <tr><td>Error Flag</td><td><samctrl:CodeListRadioButtonList ID="clrbt_ErrorFlag" runat="server" CategoryValue="E_ErrorFlag" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" /></td></tr>
        <tr><td>Internal</td><td><asp:CheckBox ID="cb_Internal" runat="server" /></td></tr>
        <tr><td>Over paid</td><td><asp:TextBox ID="tb_OverPaid" runat="server"></asp:TextBox>
            <asp:CustomValidator ID="cv_tb_CheckUnderOver" runat="server" OnServerValidate="cv_tb_CheckUnderOver_OnServerValidate" ErrorMessage="An internal error takes no over or under paid amount." Display="Dynamic" /></td></tr>
        <tr><td>Under paid</td><td><asp:TextBox ID="tb_UnderPaid" runat="server"></asp:TextBox></td></tr>
    </table>
    <asp:TextBox ID="tb_ErrorCodeSearch" runat="server"></asp:TextBox>
    <asp:Button ID="bt_ErrorCodeSearch" runat="server" Text="Search" OnCommand="bt_OnSearch" CausesValidation="false" />
    <asp:Label ID="lbl_ErrorCodeFound" runat="server" Text="No error code found." ForeColor="Red" Visible="false"></asp:Label>
    <telririx:PhoenixSqlDataSource ID="sql_ErrorCode" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" CancelSelectOnNullParameter="false"
        SelectCommand="smart.sam3_E_ErrorCode_List" SelectCommandType="StoredProcedure">
        <SelectParameters>
            <asp:Parameter Name="Transaction" Type="String" DefaultValue="T" />
            <asp:ControlParameter Name="ErrorCode" ControlID="tb_ErrorCodeSearch" PropertyName="Text" Type="String" DefaultValue=" " />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:ListBox ID="lb_ErrorCode" runat="server" DataSourceID="sql_ErrorCode" DataTextField="ErrorCodeText" DataValueField="ErrorCodeNo" Rows="6" AutoPostBack="True" OnDataBound="lbErrorCode_OnDataBound" />
    <telririx:PhoenixSqlDataSource ID="sql_fvErrorDescription" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.sam3_E_ErrorCode_Get" SelectCommandType="StoredProcedure">
        <SelectParameters><asp:ControlParameter Name="ErrorCodeNo" ControlID="lb_ErrorCode" PropertyName="SelectedValue" Type="Int32" /></SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:FormView ID="fv_ErrorDescription" runat="server" DataSourceID="sql_fvErrorDescription">
        <ItemTemplate><asp:Label ID="lbl_ErrorDescription" runat="server" Text='<%# Eval("ErrorDescription") %>'></asp:Label></ItemTemplate>
    </asp:FormView>
    <asp:Button ID="bt_Update" runat="server" Text="Update" CommandName="Update" OnCommand="bt_OnCommand" />
    <asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red"></asp:Label>
</form>
</body>
</html>
