<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="p10_uc_SME_QnA.ascx.cs" Inherits="p10_uc_SME_QnA" %>
<asp:HiddenField ID="hf_UniqueInstanceNo" runat="server" /><asp:HiddenField ID="hf_SamUserNo" runat="server" />
<asp:HiddenField ID="hf_StageNo" runat="server" /><asp:HiddenField ID="hf_RoleTypeNo" runat="server" /><asp:HiddenField ID="hf_FileSME" runat="server" />
<asp:Panel ID="pnl_Question_SME" runat="server">
<asp:GridView ID="dgv_Question_SME" runat="server" DataSourceID="sql_Question_SME" ShowFooter="true" OnDataBound="dgv_Question_SME_DataBound" />
</asp:Panel>
<telririx:PhoenixSqlDataSource ID="sql_Question_SME" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Get_SMEQuestion_Instance">
  <SelectParameters><asp:ControlParameter Name="UniqueInstanceNo" ControlID="hf_UniqueInstanceNo" PropertyName="Value" /><asp:ControlParameter Name="FileSME" ControlID="hf_FileSME" PropertyName="Value" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
