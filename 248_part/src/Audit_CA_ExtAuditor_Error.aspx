<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Audit_CA_ExtAuditor_Error.aspx.cs" Inherits="Audit_CA_ExtAuditor_Error" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>External Auditor Error</title></head>
<body>
<form id="form1" runat="server">
    <asp:HiddenField ID="hf_Mode" runat="server" />
    <asp:HiddenField ID="hf_UniqueErrorNo" runat="server" />
    <table>
        <tr><td>Overpaid</td><td><asp:TextBox ID="tb_Overpaid" runat="server" /></td></tr>
        <tr><td>Underpaid</td><td><asp:TextBox ID="tb_Underpaid" runat="server" /></td></tr>
        <tr><td>Error Comments</td><td><asp:TextBox ID="tb_ErrorComments" runat="server" TextMode="MultiLine" /></td></tr>
        <tr><td>Solrario Comments</td><td><asp:TextBox ID="tb_SolrarioComments" runat="server" TextMode="MultiLine" /></td></tr>
        <tr><td>Inquiry</td><td><asp:CheckBox ID="cb_Inquiry" runat="server" /></td></tr>
        <tr id="tr_ErrorDisp" runat="server"><td>Disposition</td><td><samctrl:CodeListDropDown ID="cldd_ErrorDisp" runat="server" CategoryValue="M2_ExtADisp" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="" /></td></tr>
        <tr id="tr_ErrorDisp2" runat="server"><td colspan="2">The disposition answers the auditor's returned error.</td></tr>
    </table>
    <asp:Button ID="bt_Submit" runat="server" Text="Submit" CommandName="Submit" OnCommand="bt_OnCommand" />
    <asp:SqlDataSource ID="sql_Submit" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
        SelectCommand="ca_ExtAuditor_Error_Select" SelectCommandType="StoredProcedure"
        InsertCommand="ca_ExtAuditor_Error_Submit" InsertCommandType="StoredProcedure" OnInserted="sql_Submit_OnInserted">
        <SelectParameters><asp:ControlParameter Name="UniqueErrorNo" ControlID="hf_UniqueErrorNo" PropertyName="Value" /></SelectParameters>
        <InsertParameters>
            <asp:QueryStringParameter Name="UniqueClaimNo" QueryStringField="UC" />
            <asp:ControlParameter Name="UniqueErrorNo" ControlID="hf_UniqueErrorNo" PropertyName="Value" />
            <asp:ControlParameter Name="Mode" ControlID="hf_Mode" PropertyName="Value" />
            <asp:ControlParameter Name="OverPaidAmount" ControlID="tb_Overpaid" PropertyName="Text" />
            <asp:ControlParameter Name="UnderPaidAmount" ControlID="tb_Underpaid" PropertyName="Text" />
            <asp:ControlParameter Name="Comments" ControlID="tb_ErrorComments" PropertyName="Text" />
            <asp:ControlParameter Name="SolrarioComments" ControlID="tb_SolrarioComments" PropertyName="Text" />
            <asp:ControlParameter Name="Inquiry" ControlID="cb_Inquiry" PropertyName="Checked" />
            <asp:ControlParameter Name="ExtADispNo" ControlID="cldd_ErrorDisp" PropertyName="SelectedValue" />
            <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
            <asp:Parameter Name="ReturnErrorNo" Direction="Output" Type="String" Size="20" />
        </InsertParameters>
    </asp:SqlDataSource>
</form>
</body>
</html>
