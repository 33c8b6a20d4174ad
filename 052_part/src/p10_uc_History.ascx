<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="p10_uc_history.ascx.cs" Inherits="p10_uc_History" %>
<asp:HiddenField ID="hf_Option" runat="server" Value="Instance" /><asp:HiddenField ID="hf_TableName" runat="server" Value="sam_p10_Instance" /><asp:HiddenField ID="hf_PrimaryKeyNo" runat="server" />
<asp:GridView ID="dgv_History" runat="server" AutoGenerateColumns="false" DataSourceID="sql_History" ShowFooter="true" OnDataBound="dgv_History_DataBound">
  <Columns>
    <asp:BoundField DataField="ActivityDate" HeaderText="Date" /><asp:BoundField DataField="UserName" HeaderText="By" />
    <asp:BoundField DataField="Activity" HeaderText="Change" /><asp:BoundField DataField="Comments" HeaderText="Comments" />
  </Columns>
</asp:GridView>
<telririx:PhoenixSqlDataSource ID="sql_History" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Get_History">
  <SelectParameters><asp:ControlParameter Name="Option" ControlID="hf_Option" PropertyName="Value" /><asp:ControlParameter Name="TableName" ControlID="hf_TableName" PropertyName="Value" />
  <asp:ControlParameter Name="PrimaryKeyNo" ControlID="hf_PrimaryKeyNo" PropertyName="Value" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
