<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="p10_uc_ViewAllQuestions.ascx.cs" Inherits="p10_uc_ViewAllQuestions" %>
<asp:Button ID="btn_ViewAllQuestion" runat="server" OnClick="btn_ViewAllQuestion_Click" Text="ViewAllQuestion" />
<asp:GridView ID="dgv_ViewAllQuestions" runat="server" AutoGenerateColumns="false"></asp:GridView>
<asp:HiddenField ID="hf_UniqueInstanceNo" runat="server"  />
<telririx:PhoenixSqlDataSource ID="sql_ViewAllQuestions" runat="server"  />
