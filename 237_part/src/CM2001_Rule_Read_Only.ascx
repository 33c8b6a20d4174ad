<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="CM2001_Rule_Read_Only.ascx.cs" Inherits="SAM3_Control_CM2001_Rule_Read_Only" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="Sam3_Controls" %>
<telririx:PhoenixSqlDataSource ID="sql_gvRuleLineList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="smart.spCM2001_RuleLine_List" SelectCommandType="StoredProcedure">
    <SelectParameters>
        <asp:SessionParameter Name="SampleNo" SessionField="SampleNo" />
    </SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:Panel ID="pn_RuleLineList" runat="server">
    <asp:Label ID="lbl_RuleLineList" runat="server" Text="Sample Rule" Font-Bold="true" />
    <asp:GridView ID="gv_RuleLineList" runat="server" DataSourceID="sql_gvRuleLineList" DataKeyNames="UniqueNo" AutoGenerateColumns="false"
        OnRowCommand="gvRuleLineList_OnRowCommand" EmptyDataText="No rule lines.">
        <Columns>
            <asp:ButtonField ButtonType="Link" Text="Edit" CommandName="RuleEdit" />
            <asp:BoundField DataField="FieldName" HeaderText="Field" />
            <asp:BoundField DataField="Operator" HeaderText="Operator" />
            <asp:BoundField DataField="ValueToCompare" HeaderText="Value" />
        </Columns>
    </asp:GridView>
</asp:Panel>
<asp:LinkButton ID="lbt_AddNewSampleLine_Hide" runat="server" Style="display:none" />
<asp:Panel ID="pn_AddLine" runat="server">
    <html:HtmlIframe ID="iframe_CM2001L" runat="server" width="520" height="220" frameborder="0" />
    <asp:Button ID="bt_CloseRuleLine" runat="server" Text="Close" CommandName="CloseRuleLine" OnCommand="bt_OnCommand" />
</asp:Panel>
<ajaxToolkit:ModalPopupExtender ID="mpe_pn_SampleLineList" runat="server" TargetControlID="lbt_AddNewSampleLine_Hide" PopupControlID="pn_AddLine" />
