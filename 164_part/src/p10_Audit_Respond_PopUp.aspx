<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p10_Audit_Respond_PopUp.aspx.cs" Inherits="p10_Audit_Respond_PopUp" %>
<%@ Register Src="p10_uc_Activity.ascx" TagPrefix="uc" TagName="p10_uc_Activity" %>
<html><head runat="server"><title>Business Owner Response</title></head><body>
<form id="form1" runat="server">
<asp:HiddenField ID="hf_UniqueInstanceNo" runat="server" /><asp:HiddenField ID="hf_UniqueIssueNo" runat="server" /><asp:HiddenField ID="hf_QuestionNo" runat="server" />
<asp:HiddenField ID="hf_StageNo" runat="server" /><asp:HiddenField ID="hf_SamUserNo" runat="server" Value="0" /><asp:HiddenField ID="hf_TransferReasonNo" runat="server" Value="0" />
<asp:Label ID="lbl_QuestionNo" runat="server" /> <asp:Label ID="lbl_Question" runat="server" />
<asp:Table ID="tbl_CurrentTeam" runat="server"><asp:TableRow><asp:TableCell><asp:Label ID="Label1" runat="server" Text="Charged to" />
  <asp:Label ID="lbl_BusinessOwner" runat="server" /> / <asp:Label ID="lbl_Team" runat="server" /></asp:TableCell></asp:TableRow></asp:Table>
<asp:Table ID="tbl_Error" runat="server"><asp:TableRow><asp:TableCell>
<asp:RadioButtonList ID="rbt_Respond" runat="server" RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="rbt_Respond_SelectedIndexChanged">
  <asp:ListItem Value="2" Text="Transfer" /><asp:ListItem Value="1" Text="Agree" /><asp:ListItem Value="0" Text="Disagree" />
</asp:RadioButtonList>
<asp:Panel ID="pln_Driver" runat="server" Visible="false">
  Error level <asp:DropDownList ID="ddl_ErrorLevel" runat="server" />
  <asp:RequiredFieldValidator ID="rfv_ErrorLevel" runat="server" ControlToValidate="ddl_ErrorLevel" InitialValue="0" ErrorMessage="Please choose the error level." EnableClientScript="false" />
  <asp:CheckBox ID="cbx_CPOwned" runat="server" Text="CP owned" AutoPostBack="true" OnCheckedChanged="cbx_CPOwned_CheckedChanged" />
  Driver <asp:DropDownList ID="ddl_Driver" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddl_Driver_SelectedIndexChanged" />
  <asp:RequiredFieldValidator ID="rfv_Driver" runat="server" ControlToValidate="ddl_Driver" InitialValue="0" ErrorMessage="Please choose the driver." EnableClientScript="false" />
  Root causes <asp:DropDownList ID="ddl_RootCause1" runat="server" Enabled="false" AutoPostBack="true" OnSelectedIndexChanged="ddl_RootCause1_SelectedIndexChanged" />
  <asp:RequiredFieldValidator ID="rfv_RootCause1" runat="server" ControlToValidate="ddl_RootCause1" InitialValue="0" ErrorMessage="Please choose the root cause." EnableClientScript="false" />
  <asp:DropDownList ID="ddl_RootCause2" runat="server" Enabled="false" AutoPostBack="true" OnSelectedIndexChanged="ddl_RootCause2_SelectedIndexChanged" />
  <asp:DropDownList ID="ddl_RootCause3" runat="server" Enabled="false" AutoPostBack="true" OnSelectedIndexChanged="ddl_RootCause3_SelectedIndexChanged" />
</asp:Panel>
<asp:Panel ID="pnl_Transfer" runat="server" Visible="false">
  Business owner <asp:DropDownList ID="ddl_BusinessOwner" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddl_BusinessOwner_SelectedIndexChanged" />
  <asp:RequiredFieldValidator ID="rfv_TransferBO" runat="server" ControlToValidate="ddl_BusinessOwner" InitialValue="0" ErrorMessage="Please choose the business owner." />
  Team <asp:DropDownList ID="ddl_Team" runat="server" Enabled="false" AutoPostBack="true" OnSelectedIndexChanged="ddl_Team_SelectedIndexChanged" />
  <asp:RequiredFieldValidator ID="rfv_TransgerTeam" runat="server" ControlToValidate="ddl_Team" InitialValue="0" ErrorMessage="Please choose the team." />
  <asp:Label ID="lbl_Transfer" runat="server" Text="Reason:" Visible="false" /> <asp:Label ID="lbl_TransferReason" runat="server" />
</asp:Panel>
<asp:Label ID="lbl_Comments" runat="server" Text="Comments" />
<asp:TextBox ID="txt_Comments" runat="server" TextMode="MultiLine" />
<asp:RequiredFieldValidator ID="rfv_Comments" runat="server" ControlToValidate="txt_Comments" ErrorMessage="Please enter the comments." EnableClientScript="false" />
</asp:TableCell></asp:TableRow></asp:Table>
<uc:p10_uc_Activity ID="uc_Activity" runat="server" />
<asp:GridView ID="dgv_Error_Reason" runat="server" DataSourceID="sql_Error_Reason" Visible="false" OnDataBound="dgv_Error_Reason_DataBound" />
<asp:Panel ID="pnl_Error_Reason_Spacer" runat="server" Visible="false" />
<asp:Panel ID="pnl_Filelist" runat="server">
<asp:GridView ID="dgv_FileList" runat="server" AutoGenerateColumns="false" DataSourceID="sql_Filelist" DataKeyNames="UniqueFileNo" OnDataBound="dgv_FileList_OnDataBound" OnSelectedIndexChanged="dgv_FileList_SelectedIndexChanged">
  <Columns>
    <asp:BoundField DataField="UploadedByNo" HeaderText="By" /><asp:CommandField ShowSelectButton="true" SelectText="Open" /><asp:BoundField DataField="FileName" HeaderText="File" />
    <asp:BoundField DataField="FileSize" HeaderText="Size" /><asp:BoundField DataField="UploadDate" HeaderText="Uploaded" /><asp:BoundField DataField="Status" HeaderText="Status" />
    <asp:TemplateField><ItemTemplate><asp:Button ID="btn_Delete" runat="server" Text="Remove" CommandName="Delete" /></ItemTemplate></asp:TemplateField>
    <asp:BoundField DataField="StageNo" HeaderText="" />
  </Columns>
</asp:GridView>
<asp:Panel ID="pnl_FileList_Spacer" runat="server" />
<asp:FileUpload ID="ful_FileUpload" runat="server" OnLoad="ful_FileUpload_Load" />
<asp:Button ID="btn_Load" runat="server" Text="Attach" OnClick="btn_Load_OnClick" CausesValidation="false" />
</asp:Panel>
<asp:Label ID="lbl_Message" runat="server" /><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" />
<asp:Button ID="btn_Save" runat="server" Text="Save" OnClick="btn_Save_Click" CausesValidation="false" />
<asp:Button ID="btn_Transfer" runat="server" Text="Transfer" OnClick="btn_Transfer_Click" Visible="false" />
<asp:Button ID="btn_Cancel" runat="server" Text="Cancel" OnClick="btn_Cancel_Click" CausesValidation="false" />
<telririx:PhoenixSqlDataSource ID="sql_Activity" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Get_Activity">
  <SelectParameters><asp:ControlParameter Name="UniqueInstanceNo" ControlID="hf_UniqueInstanceNo" PropertyName="Value" /><asp:ControlParameter Name="UniqueIssueNo" ControlID="hf_UniqueIssueNo" PropertyName="Value" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_Error_Reason" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Get_ErrorReason">
  <SelectParameters><asp:ControlParameter Name="UniqueIssueNo" ControlID="hf_UniqueIssueNo" PropertyName="Value" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_Filelist" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Get_InstanceFiles" DeleteCommandType="StoredProcedure" DeleteCommand="[smart].p10_Delete_File" OnSelecting="sql_Filelist_Selecting">
  <SelectParameters><asp:ControlParameter Name="UniqueInstanceNo" ControlID="hf_UniqueInstanceNo" PropertyName="Value" /></SelectParameters>
  <DeleteParameters><asp:Parameter Name="UniqueFileNo" /></DeleteParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_FileUpload" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Get_File" InsertCommandType="StoredProcedure" InsertCommand="[smart].p10_Insert_File" OnInserting="sqlFileUpload_OnInserting">
  <SelectParameters><asp:Parameter Name="UniqueFileNo" DefaultValue="0" /></SelectParameters>
  <InsertParameters><asp:ControlParameter Name="UniqueInstanceNo" ControlID="hf_UniqueInstanceNo" PropertyName="Value" /><asp:ControlParameter Name="UploadedByNo" ControlID="hf_SamUserNo" PropertyName="Value" />
  <asp:ControlParameter Name="UniqueIssueNo" ControlID="hf_UniqueIssueNo" PropertyName="Value" /><asp:Parameter Name="FileName" /><asp:Parameter Name="FileSize" Type="Int32" /><asp:Parameter Name="FileContent" DbType="Binary" /></InsertParameters>
</telririx:PhoenixSqlDataSource>
</form>
</body></html>
