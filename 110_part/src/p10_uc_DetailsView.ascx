<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="uc_DetailsView.ascx.cs" Inherits="p10_uc_DetailsView" %>
<asp:DetailsView ID="ddv_Left" runat="server" OnDataBound="ddv_Left_DataBound" />
<asp:DetailsView ID="ddv_Middle" runat="server"  />
<asp:DetailsView ID="ddv_Right" runat="server"  />
<asp:HiddenField ID="hf_UniqueInstanceNo" runat="server"  />
<asp:ImageButton ID="ibt_Minus" runat="server" OnClick="ibt_Minus_Click" />
<asp:ImageButton ID="ibt_Plus" runat="server" OnClick="ibt_Plus_Click" />
<telririx:PhoenixSqlDataSource ID="sql_Instance" runat="server"  />
<asp:Table ID="tbl_Detail" runat="server" ></asp:Table>
