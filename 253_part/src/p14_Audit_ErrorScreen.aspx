<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ErrorScreen.aspx.cs" Inherits="p14_Audit_ErrorScreen" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>P14 Error</title></head>
<body>
<form id="form1" runat="server">
<asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" Text="Error" Font-Bold="true" /></asp:Panel>
<telririx:PhoenixSqlDataSource ID="sql_Submit" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
    SelectCommand="p14_Audit_Error_Select" SelectCommandType="StoredProcedure"
    InsertCommand="p14_Audit_Error_Insert" InsertCommandType="StoredProcedure"
    UpdateCommand="p14_Audit_Error_Update" UpdateCommandType="StoredProcedure">
  <SelectParameters><asp:QueryStringParameter Name="UniqueErrorNo" QueryStringField="UE" /></SelectParameters>
  <InsertParameters>
    <asp:QueryStringParameter Name="UniqueClaimNo" QueryStringField="UC" />
    <asp:ControlParameter Name="NHErrorTypeNo" ControlID="clrbt_ErrorType" PropertyName="SelectedValue" />
    <asp:ControlParameter Name="ErrorFlagNo" ControlID="clrbt_ErrorFlag" PropertyName="SelectedValue" />
    <asp:ControlParameter Name="ErrorLevelNo" ControlID="clrbt_ErrorLevel" PropertyName="SelectedValue" />
    <asp:ControlParameter Name="SOPNo" ControlID="hf_SOPUniqueNo" PropertyName="Value" />
    <asp:ControlParameter Name="SOPStep" ControlID="tb_SOPStep" PropertyName="Text" />
    <asp:ControlParameter Name="Driver" ControlID="dd_Driver" PropertyName="SelectedValue" />
    <asp:ControlParameter Name="RootCause1" ControlID="dd_RootCause1" PropertyName="SelectedValue" />
    <asp:ControlParameter Name="RootCause2" ControlID="dd_RootCause2" PropertyName="SelectedValue" />
    <asp:ControlParameter Name="RootCause3" ControlID="dd_RootCause3" PropertyName="SelectedValue" />
    <asp:ControlParameter Name="Comments" ControlID="tb_ErrorComments" PropertyName="Text" />
    <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
    <asp:QueryStringParameter Name="AuditStageNo" QueryStringField="AS" />
  </InsertParameters>
  <UpdateParameters>
    <asp:QueryStringParameter Name="UniqueErrorNo" QueryStringField="UE" />
    <asp:ControlParameter Name="NHErrorTypeNo" ControlID="clrbt_ErrorType" PropertyName="SelectedValue" />
    <asp:ControlParameter Name="ErrorFlagNo" ControlID="clrbt_ErrorFlag" PropertyName="SelectedValue" />
    <asp:ControlParameter Name="ErrorLevelNo" ControlID="clrbt_ErrorLevel" PropertyName="SelectedValue" />
    <asp:ControlParameter Name="SOPNo" ControlID="hf_SOPUniqueNo" PropertyName="Value" />
    <asp:ControlParameter Name="SOPStep" ControlID="tb_SOPStep" PropertyName="Text" />
    <asp:ControlParameter Name="Driver" ControlID="dd_Driver" PropertyName="SelectedValue" />
    <asp:ControlParameter Name="RootCause1" ControlID="dd_RootCause1" PropertyName="SelectedValue" />
    <asp:ControlParameter Name="RootCause2" ControlID="dd_RootCause2" PropertyName="SelectedValue" />
    <asp:ControlParameter Name="RootCause3" ControlID="dd_RootCause3" PropertyName="SelectedValue" />
    <asp:ControlParameter Name="Comments" ControlID="tb_ErrorComments" PropertyName="Text" />
    <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
  </UpdateParameters>
</telririx:PhoenixSqlDataSource>
<table>
<tr><td><asp:Label ID="lbl_ErrorType" runat="server" Text="Error Type" /></td><td>
  <samctrl:CodeListRadioButtonList ID="clrbt_ErrorType" runat="server" CategoryValue="p14_ErrorType" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" />
  <asp:RequiredFieldValidator ID="rfv_ErrorType" runat="server" ControlToValidate="clrbt_ErrorType" ErrorMessage="Choose the error type." EnableClientScript="false" Display="Dynamic" /></td></tr>
<tr><td><asp:Label ID="lbl_ErrorFlag" runat="server" Text="Error Flag" /></td><td>
  <samctrl:CodeListRadioButtonList ID="clrbt_ErrorFlag" runat="server" CategoryValue="p14_ErrorFlag" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" />
  <asp:RequiredFieldValidator ID="rfv_clrbtErrorFlag" runat="server" ControlToValidate="clrbt_ErrorFlag" ErrorMessage="Choose the error flag." EnableClientScript="false" Display="Dynamic" /></td></tr>
<tr><td><asp:Label ID="lbl_ErrorLevel" runat="server" Text="Error Level" /></td><td>
  <samctrl:CodeListRadioButtonList ID="clrbt_ErrorLevel" runat="server" CategoryValue="p14_ErrorLevel" DataTextField="LookupTitle" DataValueField="LookupCode" RepeatDirection="Horizontal" />
  <asp:RequiredFieldValidator ID="rfv_clrbt_ErrorLevel" runat="server" ControlToValidate="clrbt_ErrorLevel" ErrorMessage="Choose the error level." EnableClientScript="false" Display="Dynamic" /></td></tr>
</table>
<asp:Panel ID="pn_SOP" runat="server">
  <asp:Panel ID="pn_SOPSearch" runat="server">
    <asp:Panel ID="pn_Search" runat="server">
      <asp:TextBox ID="tb_SearchSOP" runat="server" />
      <asp:Button ID="bt_SearchSOP" runat="server" Text="Search SOP" OnClick="bt_SearchSOP_Click" CausesValidation="false" />
    </asp:Panel>
    <telririx:PhoenixSqlDataSource ID="sql_SOPList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="p14_Audit_SOPSearch" SelectCommandType="StoredProcedure">
      <SelectParameters><asp:ControlParameter Name="SOPName" ControlID="tb_SearchSOP" PropertyName="Text" ConvertEmptyStringToNull="false" /></SelectParameters>
    </telririx:PhoenixSqlDataSource>
    <asp:Panel ID="pn_SOPList" runat="server" Visible="false">
      <asp:GridView ID="dgv_SOPList" runat="server" DataSourceID="sql_SOPList" DataKeyNames="SOPNo,SOPName" AutoGenerateColumns="false" Visible="false"
          OnSelectedIndexChanged="dgv_SOPList_SelectedIndexChanged">
        <EmptyDataTemplate>No SOP found.</EmptyDataTemplate>
        <Columns><asp:TemplateField HeaderText="SOP"><ItemTemplate><asp:LinkButton ID="lbt_Select" runat="server" CommandName="Select" CausesValidation="false" Text='<%# Eval("SOPName") %>' /></ItemTemplate></asp:TemplateField></Columns>
      </asp:GridView>
    </asp:Panel>
  </asp:Panel>
  <asp:HiddenField ID="hf_SOPUniqueNo" runat="server" />
  <asp:Label ID="lbl_SOPName" runat="server" Text="SOP" /> <asp:TextBox ID="tb_SOPName" runat="server" ReadOnly="true" />
  <asp:RequiredFieldValidator ID="rfv_SOPName" runat="server" ControlToValidate="tb_SOPName" ErrorMessage="Choose the SOP." EnableClientScript="false" Display="Dynamic" />
  <asp:Label ID="lbl_SOPStep" runat="server" Text="SOP Step" /> <asp:TextBox ID="tb_SOPStep" runat="server" />
  <asp:RequiredFieldValidator ID="rfv_SOPStep" runat="server" ControlToValidate="tb_SOPStep" ErrorMessage="Enter the SOP step." EnableClientScript="false" Display="Dynamic" />
</asp:Panel>
<asp:Panel ID="pn_RootCauseInput" runat="server">
  <telririx:PhoenixSqlDataSource ID="sql_ddDriver" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="p14_Audit_RootCause" SelectCommandType="StoredProcedure">
    <SelectParameters><asp:Parameter Name="Level" DefaultValue="Driver" /></SelectParameters></telririx:PhoenixSqlDataSource>
  <telririx:PhoenixSqlDataSource ID="sql_ddRootCause1" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="p14_Audit_RootCause" SelectCommandType="StoredProcedure">
    <SelectParameters><asp:Parameter Name="Level" DefaultValue="RootCause" /></SelectParameters></telririx:PhoenixSqlDataSource>
  <telririx:PhoenixSqlDataSource ID="sql_ddRootCause2" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="p14_Audit_RootCause" SelectCommandType="StoredProcedure">
    <SelectParameters><asp:Parameter Name="Level" DefaultValue="RootCause" /></SelectParameters></telririx:PhoenixSqlDataSource>
  <telririx:PhoenixSqlDataSource ID="sql_ddRootCause3" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="p14_Audit_RootCause" SelectCommandType="StoredProcedure">
    <SelectParameters><asp:Parameter Name="Level" DefaultValue="RootCause" /></SelectParameters></telririx:PhoenixSqlDataSource>
  <asp:Label ID="lbl_Driver" runat="server" Text="Driver" />
  <asp:DropDownList ID="dd_Driver" runat="server" DataSourceID="sql_ddDriver" DataTextField="LookupTitle" DataValueField="LookupCode" AppendDataBoundItems="true">
    <asp:ListItem Value="-1" Text="-- Select --" /></asp:DropDownList>
  <asp:CompareValidator ID="cv_cldd_Driver" runat="server" ControlToValidate="dd_Driver" ValueToCompare="-1" Operator="NotEqual" ErrorMessage="Choose the driver." EnableClientScript="false" Display="Dynamic" />
  <asp:Label ID="lbl_RootCause1" runat="server" Text="Root Cause 1" />
  <asp:DropDownList ID="dd_RootCause1" runat="server" DataSourceID="sql_ddRootCause1" DataTextField="LookupTitle" DataValueField="LookupCode" AppendDataBoundItems="true">
    <asp:ListItem Value="-1" Text="-- Select --" /></asp:DropDownList>
  <asp:CompareValidator ID="cv_cldd_RootCause1" runat="server" ControlToValidate="dd_RootCause1" ValueToCompare="-1" Operator="NotEqual" ErrorMessage="Choose the first root cause." EnableClientScript="false" Display="Dynamic" />
  <asp:Label ID="lbl_RootCause2" runat="server" Text="Root Cause 2" />
  <asp:DropDownList ID="dd_RootCause2" runat="server" DataSourceID="sql_ddRootCause2" DataTextField="LookupTitle" DataValueField="LookupCode" AppendDataBoundItems="true">
    <asp:ListItem Value="" Text="" /></asp:DropDownList>
  <asp:CustomValidator ID="cv_dd_RootCause2" runat="server" OnServerValidate="cv_dd_RootCause2_ServerValidate" ErrorMessage="Choose the second root cause before the third." EnableClientScript="false" Display="Dynamic" />
  <asp:Label ID="lbl_RootCause3" runat="server" Text="Root Cause 3" />
  <asp:DropDownList ID="dd_RootCause3" runat="server" DataSourceID="sql_ddRootCause3" DataTextField="LookupTitle" DataValueField="LookupCode" AppendDataBoundItems="true">
    <asp:ListItem Value="" Text="" /></asp:DropDownList>
</asp:Panel>
<asp:Label ID="lbl_Comments" runat="server" Text="Comments" />
<asp:TextBox ID="tb_ErrorComments" runat="server" TextMode="MultiLine" Rows="4" Columns="60" />
<asp:RequiredFieldValidator ID="rfv_Comments" runat="server" ControlToValidate="tb_ErrorComments" ErrorMessage="Comments are required." EnableClientScript="false" Display="Dynamic" />
<asp:Button ID="bt_Save" runat="server" Text="Save" CommandName="Save" OnCommand="bt_OnCommand" Visible="false" />
<asp:Button ID="bt_Update" runat="server" Text="Update" CommandName="Update" OnCommand="bt_OnCommand" Visible="false" />
<asp:Button ID="bt_Close" runat="server" Text="Close" CausesValidation="false" OnClientClick="parent.document.querySelector('[id$=bt_CloseError]').click(); return false;" />
<asp:Panel ID="pn_ErrorMessage" runat="server"><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" /></asp:Panel>
</form>
</body>
</html>
