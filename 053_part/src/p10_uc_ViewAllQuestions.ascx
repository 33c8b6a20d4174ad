<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="p10_uc_ViewAllQuestions.ascx.cs" Inherits="p10_uc_ViewAllQuestions" %>
<asp:HiddenField ID="hf_UniqueInstanceNo" runat="server" />
<asp:Button ID="btn_ViewAllQuestion" runat="server" Text="View All Questions" OnClick="btn_ViewAllQuestion_Click" />
<asp:GridView ID="dgv_ViewAllQuestions" runat="server" DataSourceID="sql_ViewAllQuestions" Visible="false" />
<telririx:PhoenixSqlDataSource ID="sql_ViewAllQuestions" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Get_AllQuestions">
  <SelectParameters><asp:ControlParameter Name="UniqueInstanceNo" ControlID="hf_UniqueInstanceNo" PropertyName="Value" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
