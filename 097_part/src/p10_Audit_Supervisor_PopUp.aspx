<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Supervisor_PopUp.aspx.cs" Inherits="p10_Audit_Supervisor_PopUp" %>
<html><head runat="server"><title>Supervisor Acknowledgement</title></head><body>
<form id="form1" runat="server">
<asp:HiddenField ID="hf_UniqueInstanceNo" runat="server" /><asp:HiddenField ID="hf_UniqueIssueNo" runat="server" /><asp:HiddenField ID="hf_QuestionNo" runat="server" />
<asp:Label ID="lbl_QuestionNo" runat="server" /> <asp:Label ID="lbl_Question" runat="server" />
<asp:Panel ID="pnl_All" runat="server">
  <asp:RadioButtonList ID="rbt_Respond" runat="server" RepeatDirection="Horizontal">
    <asp:ListItem Value="7" Text="Knowledge Gap" /><asp:ListItem Value="8" Text="Oversight" /><asp:ListItem Value="9" Text="Correction Only" />
  </asp:RadioButtonList>
  <asp:RequiredFieldValidator ID="rfv_Respond" runat="server" ControlToValidate="rbt_Respond" ErrorMessage="Please choose the cause." EnableClientScript="false" />
  Comments <asp:TextBox ID="txt_Comments" runat="server" TextMode="MultiLine" />
  <asp:RequiredFieldValidator ID="rfv_Comments" runat="server" ControlToValidate="txt_Comments" ErrorMessage="Please enter the comments." EnableClientScript="false" />
</asp:Panel>
<asp:GridView ID="dgv_Error_Reason" runat="server" DataSourceID="sql_Error_Reason" OnDataBound="dgv_Error_Reason_DataBound" />
<asp:Panel ID="pnl_Error_Reason_Spacer" runat="server" />
<asp:GridView ID="dgv_FileList" runat="server" AutoGenerateColumns="false" DataSourceID="sql_Filelist" DataKeyNames="UniqueFileNo" OnDataBound="dgv_FileList_OnDataBound" OnSelectedIndexChanged="dgv_FileList_SelectedIndexChanged">
  <Columns><asp:CommandField ShowSelectButton="true" SelectText="Open" /><asp:BoundField DataField="FileName" HeaderText="File" /></Columns>
</asp:GridView>
<asp:Panel ID="pnl_FileList_Spacer" runat="server" />
<asp:Button ID="btn_Save" runat="server" Text="Save" OnClick="btn_Save_Click" />
<asp:Button ID="btn_Cancel" runat="server" Text="Cancel" OnClick="btn_Cancel_Click" CausesValidation="false" />
<telririx:PhoenixSqlDataSource ID="sql_Error_Reason" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Get_ErrorReason">
  <SelectParameters><asp:ControlParameter Name="UniqueIssueNo" ControlID="hf_UniqueIssueNo" PropertyName="Value" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_Filelist" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Get_FileList">
  <SelectParameters><asp:ControlParameter Name="UniqueIssueNo" ControlID="hf_UniqueIssueNo" PropertyName="Value" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_FileUpload" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Get_File">
  <SelectParameters><asp:Parameter Name="UniqueFileNo" DefaultValue="0" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
</form>
</body></html>
