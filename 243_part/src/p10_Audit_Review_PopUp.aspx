<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p10_Audit_Review_PopUp.aspx.cs" Inherits="p10_Audit_Review_PopUp" %>
<%@ Register Src="p10_uc_Activity.ascx" TagPrefix="uc" TagName="p10_uc_Activity" %>
<html><head runat="server"><title>Review Response</title></head><body>
<form id="form1" runat="server">
<asp:HiddenField ID="hf_UniqueInstanceNo" runat="server" /><asp:HiddenField ID="hf_UniqueIssueNo" runat="server" /><asp:HiddenField ID="hf_SamUserNo" runat="server" Value="0" />
<asp:HiddenField ID="hf_QuestionNo" runat="server" /><asp:HiddenField ID="hf_StageNo" runat="server" /><asp:HiddenField ID="hf_QAManager" runat="server" Value="0" />
<asp:Label ID="lbl_QuestionNo" runat="server" /> <asp:Label ID="lbl_Question" runat="server" />
<asp:Panel ID="pln_all" runat="server">
<asp:Table ID="tbl_Error" runat="server"><asp:TableRow><asp:TableCell>
<asp:RadioButtonList ID="rbt_Respond" runat="server" RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="rbt_Respond_SelectedIndexChanged">
  <asp:ListItem Value="1" Text="Uphold" /><asp:ListItem Value="0" Text="Remove" />
</asp:RadioButtonList>
<asp:RequiredFieldValidator ID="rfv_Respond" runat="server" ControlToValidate="rbt_Respond" ErrorMessage="Please uphold or remove the error." EnableClientScript="false" />
<asp:DropDownList ID="ddl_ErrorLevel_Remove" runat="server" />
<asp:Panel ID="pln_Driver" runat="server" Visible="false">
  Error level <asp:DropDownList ID="ddl_ErrorLevel" runat="server" />
  <asp:CheckBox ID="cbx_CPOwned" runat="server" Text="CP owned" AutoPostBack="true" OnCheckedChanged="cbx_CPOwned_CheckedChanged" />
  Driver <asp:DropDownList ID="ddl_Driver" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddl_Driver_SelectedIndexChanged" />
  Root causes <asp:DropDownList ID="ddl_RootCause1" runat="server" Enabled="false" AutoPostBack="true" OnSelectedIndexChanged="ddl_RootCause1_SelectedIndexChanged" />
  <asp:DropDownList ID="ddl_RootCause2" runat="server" Enabled="false" AutoPostBack="true" OnSelectedIndexChanged="ddl_RootCause2_SelectedIndexChanged" />
  <asp:DropDownList ID="ddl_RootCause3" runat="server" Enabled="false" AutoPostBack="true" OnSelectedIndexChanged="ddl_RootCause3_SelectedIndexChanged" />
</asp:Panel>
Comments <asp:TextBox ID="txt_Comments" runat="server" TextMode="MultiLine" />
<asp:RequiredFieldValidator ID="rfv_Comments" runat="server" ControlToValidate="txt_Comments" ErrorMessage="Please enter the comments." EnableClientScript="false" />
</asp:TableCell></asp:TableRow></asp:Table>
<asp:Panel ID="pnl_Question_Spacer" runat="server" />
</asp:Panel>
<uc:p10_uc_Activity ID="uc_Activity" runat="server" />
<asp:GridView ID="dgv_Error_Reason" runat="server" DataSourceID="sql_Error_Reason" Visible="false" OnDataBound="dgv_Error_Reason_DataBound" />
<asp:Panel ID="pnl_Error_Reason_Spacer" runat="server" Visible="false" />
<asp:GridView ID="dgv_FileList" runat="server" AutoGenerateColumns="false" DataSourceID="sql_Filelist" DataKeyNames="UniqueFileNo" OnDataBound="dgv_FileList_OnDataBound" OnSelectedIndexChanged="dgv_FileList_SelectedIndexChanged">
  <Columns>
    <asp:BoundField DataField="UploadedByNo" HeaderText="By" /><asp:CommandField ShowSelectButton="true" SelectText="Open" /><asp:BoundField DataField="FileName" HeaderText="File" />
    <asp:BoundField DataField="StageNo" HeaderText="" />
    <asp:TemplateField><ItemTemplate><asp:Button ID="btn_Delete" runat="server" Text="Remove" CommandName="Delete" /></ItemTemplate></asp:TemplateField>
  </Columns>
</asp:GridView>
<asp:Panel ID="pnl_FileList_Spacer" runat="server" />
<asp:FileUpload ID="ful_FileUpload" runat="server" OnLoad="ful_FileUpload_Load" />
<asp:Button ID="btn_Load" runat="server" Text="Attach" OnClick="btn_Load_OnClick" CausesValidation="false" />
<asp:Label ID="lbl_Message" runat="server" /><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" />
<asp:Button ID="btn_Save" runat="server" Text="Save" OnClick="btn_Save_Click" CausesValidation="false" />
<asp:Button ID="btn_Cancel" runat="server" Text="Cancel" OnClick="btn_Cancel_Click" CausesValidation="false" />
<telririx:PhoenixSqlDataSource ID="sql_Activity" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Get_Activity">
  <SelectParameters><asp:ControlParameter Name="UniqueInstanceNo" ControlID="hf_UniqueInstanceNo" PropertyName="Value" /><asp:ControlParameter Name="UniqueIssueNo" ControlID="hf_UniqueIssueNo" PropertyName="Value" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_Error_Reason" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Get_ErrorReason">
  <SelectParameters><asp:ControlParameter Name="UniqueIssueNo" ControlID="hf_UniqueIssueNo" PropertyName="Value" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_Filelist" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Get_InstanceFiles" DeleteCommandType="StoredProcedure" DeleteCommand="[smart].p10_Delete_File">
  <SelectParameters><asp:ControlParameter Name="UniqueInstanceNo" ControlID="hf_UniqueInstanceNo" PropertyName="Value" /></SelectParameters>
  <DeleteParameters><asp:Parameter Name="UniqueFileNo" /></DeleteParameters>
</telririx:PhoenixSqlDataSource>
<asp:SqlDataSource ID="sql_FileUpload" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Get_File" InsertCommandType="StoredProcedure" InsertCommand="[smart].p10_Insert_File" OnInserting="sqlFileUpload_OnInserting">
  <SelectParameters><asp:Parameter Name="UniqueFileNo" DefaultValue="0" /></SelectParameters>
  <InsertParameters><asp:ControlParameter Name="UniqueInstanceNo" ControlID="hf_UniqueInstanceNo" PropertyName="Value" /><asp:ControlParameter Name="UploadedByNo" ControlID="hf_SamUserNo" PropertyName="Value" />
  <asp:ControlParameter Name="UniqueIssueNo" ControlID="hf_UniqueIssueNo" PropertyName="Value" /><asp:Parameter Name="SourceID" /><asp:Parameter Name="FileName" /><asp:Parameter Name="FileSize" Type="Int32" /><asp:Parameter Name="FileContent" DbType="Binary" /></InsertParameters>
</asp:SqlDataSource>
</form>
</body></html>
