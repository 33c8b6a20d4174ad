<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="p10_uc_history.ascx.cs" Inherits="p10_uc_History" %>
<asp:GridView ID="dgv_History" runat="server" OnDataBound="dgv_History_DataBound" AutoGenerateColumns="false"></asp:GridView>
<asp:HiddenField ID="hf_Option" runat="server"  />
<asp:HiddenField ID="hf_PrimaryKeyNo" runat="server"  />
<asp:HiddenField ID="hf_TableName" runat="server"  />
<telririx:PhoenixSqlDataSource ID="sql_History" runat="server"  />
