<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="p10_uc_detailsviewedit.ascx.cs" Inherits="p10_uc_DetailsViewEdit" %>
<asp:DetailsView ID="ddv_Left" runat="server" OnDataBound="ddv_Left_DataBound" />
<asp:DetailsView ID="ddv_Middle" runat="server"  />
<asp:DetailsView ID="ddv_Right" runat="server"  />
<asp:HiddenField ID="hf_SamUserNo" runat="server"  />
<asp:HiddenField ID="hf_UniqueInstanceNo" runat="server"  />
<asp:ImageButton ID="ibt_Minus" runat="server" OnClick="ibt_Minus_Click" />
<asp:ImageButton ID="ibt_Plus" runat="server" OnClick="ibt_Plus_Click" />
<asp:Label ID="lbl_UniqueInsanceNo" runat="server"  />
<telririx:PhoenixSqlDataSource ID="sql_Instance_Left" runat="server"  />
<telririx:PhoenixSqlDataSource ID="sql_Instance_Middle" runat="server"  />
<telririx:PhoenixSqlDataSource ID="sql_Instance_Right" runat="server"  />
<asp:SqlDataSource ID="sql_Instance" runat="server" OnUpdated="sql_Instance_Updated" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="" />
<asp:Table ID="tbl_Detail" runat="server" ></asp:Table>
