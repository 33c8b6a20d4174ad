<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="p10_uc_Activity.ascx.cs" Inherits="p10_uc_Activity" %>
<asp:Label ID="lbl_Activity" runat="server" Text="Activity" />
<asp:ImageButton ID="btn_ToggleRolledBack" runat="server" ImageUrl="~/images/lines/minus.gif" OnClick="btn_ToggleRolledBack_Click" />
<asp:GridView ID="dgv_Activity" runat="server" AutoGenerateColumns="false" DataSourceID="sql_Activity" DataKeyNames="RolledBack" OnDataBound="dgv_Activity_DataBound">
  <Columns>
    <asp:BoundField DataField="ActivityDate" HeaderText="Date" />
    <asp:BoundField DataField="StageName" HeaderText="Stage" />
    <asp:BoundField DataField="UserName" HeaderText="By" />
    <asp:BoundField DataField="Activity" HeaderText="Activity" />
    <asp:BoundField DataField="Comments" HeaderText="Comments" />
    <asp:CheckBoxField DataField="RolledBack" HeaderText="Rolled Back" />
  </Columns>
</asp:GridView>
<asp:Panel ID="pnl_Activity_Spacer" runat="server" />
