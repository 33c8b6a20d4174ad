<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="p10_uc_Activity.ascx.cs" Inherits="p10_uc_Activity" %>
<asp:GridView ID="dgv_Activity" runat="server" OnDataBound="dgv_Activity_DataBound" AutoGenerateColumns="false"></asp:GridView>
<asp:ImageButton ID="btn_ToggleRolledBack" runat="server" OnClick="btn_ToggleRolledBack_Click" />
<asp:Label ID="lbl_Activity" runat="server"  />
<asp:Panel ID="pnl_Activity_Spacer" runat="server" ></asp:Panel>
