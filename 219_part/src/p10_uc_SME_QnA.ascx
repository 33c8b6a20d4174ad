<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="p10_uc_sme_qna.ascx.42171c55.cs" Inherits="p10_uc_SME_QnA" %>
<asp:GridView ID="dgv_Question_SME" runat="server" OnDataBound="dgv_Question_SME_DataBound" AutoGenerateColumns="false"></asp:GridView>
<asp:HiddenField ID="hf_FileSME" runat="server"  />
<asp:HiddenField ID="hf_RoleTypeNo" runat="server"  />
<asp:HiddenField ID="hf_SamUserNo" runat="server"  />
<asp:HiddenField ID="hf_StageNo" runat="server"  />
<asp:HiddenField ID="hf_UniqueInstanceNo" runat="server"  />
<asp:Panel ID="pnl_Question_SME" runat="server" ></asp:Panel>
<telririx:PhoenixSqlDataSource ID="sql_Question_SME" runat="server"  />
