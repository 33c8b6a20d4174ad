<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CM2001L.cs" Inherits="CM2001L" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server"><title>Sample Rule Line</title></head>
<body>
<form id="form1" runat="server">
    <telririx:PhoenixSqlDataSource ID="sql_Submit" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.spCM2001L_RuleLine" SelectCommandType="StoredProcedure"
        InsertCommand="smart.spCM2001L_RuleLine_Insert" InsertCommandType="StoredProcedure"
        UpdateCommand="smart.spCM2001L_RuleLine_Update" UpdateCommandType="StoredProcedure" CancelSelectOnNullParameter="false">
        <SelectParameters>
            <asp:Parameter Name="Transaction" DefaultValue="LS" />
            <asp:QueryStringParameter Name="UniqueNo" QueryStringField="UN" DefaultValue="0" />
            <asp:ControlParameter Name="FieldNo" ControlID="dd_FieldName" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="Operator" ControlID="cldd_Operator" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="ValueToCompare" ControlID="tb_Value" PropertyName="Text" ConvertEmptyStringToNull="false" />
        </SelectParameters>
        <InsertParameters>
            <asp:SessionParameter Name="SampleNo" SessionField="SampleNo" />
            <asp:ControlParameter Name="FieldNo" ControlID="dd_FieldName" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="Operator" ControlID="cldd_Operator" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="ValueToCompare" ControlID="tb_Value" PropertyName="Text" ConvertEmptyStringToNull="false" />
            <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
        </InsertParameters>
        <UpdateParameters>
            <asp:QueryStringParameter Name="UniqueNo" QueryStringField="UN" />
            <asp:ControlParameter Name="FieldNo" ControlID="dd_FieldName" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="Operator" ControlID="cldd_Operator" PropertyName="SelectedValue" />
            <asp:ControlParameter Name="ValueToCompare" ControlID="tb_Value" PropertyName="Text" ConvertEmptyStringToNull="false" />
            <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
        </UpdateParameters>
    </telririx:PhoenixSqlDataSource>
    <telririx:PhoenixSqlDataSource ID="sql_FieldName" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.spCM2001L_FieldName" SelectCommandType="StoredProcedure" />
    <telririx:PhoenixSqlDataSource ID="sql_FieldInfo" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="smart.spCM2001L_FieldInfo" SelectCommandType="StoredProcedure">
        <SelectParameters>
            <asp:ControlParameter Name="FieldNo" ControlID="dd_FieldName" PropertyName="SelectedValue" />
        </SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:Panel ID="pn_MenuTitle" runat="server">
        <asp:Label ID="lbl_MenuTitle" runat="server" Text="Sample Rule Line" Font-Bold="true" />
        <asp:ImageButton ID="ibt_Close" runat="server" AlternateText="Close" OnClientClick="parent.document.getElementById('bt_ClosePanel').click(); return false;" />
    </asp:Panel>
    <asp:Panel ID="pn_Search" runat="server">
        <asp:Label ID="lbl_Field" runat="server" Text="Field" />
        <asp:DropDownList ID="dd_FieldName" runat="server" DataSourceID="sql_FieldName" DataTextField="FieldName" DataValueField="FieldNo" AutoPostBack="true" />
        <asp:Label ID="lbl_Operator" runat="server" Text="Operator" />
        <samctrl:CodeListDropDown ID="cldd_Operator" runat="server" CategoryValue="CM2001_RuleOperator" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" />
        <asp:FormView ID="fv_FieldInfo" runat="server" DataSourceID="sql_FieldInfo">
            <ItemTemplate><asp:Label ID="lbl_FieldInfo" runat="server" Text='<%# Eval("FieldInfo") %>' /></ItemTemplate>
        </asp:FormView>
        <asp:Label ID="lbl_Value" runat="server" Text="Value" />
        <asp:TextBox ID="tb_Value" runat="server" />
        <asp:CustomValidator ID="cv_FieldNameValue" runat="server" OnServerValidate="cv_FieldNameValue_OnServerValidate" ForeColor="Red"
            ErrorMessage="The value does not fit the field." Text="The value does not fit the field." />
        <asp:Button ID="bt_Add" runat="server" Text="Add" CommandName="Add" OnCommand="bt_OnCommand" />
        <asp:Button ID="bt_Save" runat="server" Text="Save" CommandName="Save" OnCommand="bt_OnCommand" />
    </asp:Panel>
    <asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" EnableViewState="false" /></asp:Panel>
</form>
</body>
</html>
