<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p10_SME_Answer.aspx.cs" Inherits="p10_SME_Answer" %>
<html><head runat="server"><title>SME Answer</title></head><body>
<form id="form1" runat="server">
<asp:HiddenField ID="hf_UniqueInstanceNo" runat="server" /><asp:HiddenField ID="hf_SamUserNo" runat="server" /><asp:HiddenField ID="hf_StageNo" runat="server" /><asp:HiddenField ID="hf_UniqueQANo" runat="server" />
<asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" /></asp:Panel>
<asp:GridView ID="dgv_Question" runat="server" AutoGenerateColumns="false" DataSourceID="sql_Question" OnDataBound="dgv_Question_DataBound">
  <Columns><asp:BoundField DataField="AskedBy" HeaderText="Asked By" /><asp:BoundField DataField="Question" HeaderText="Question" /><asp:BoundField DataField="Answer" HeaderText="Answer" /></Columns>
</asp:GridView>
<asp:Panel ID="pnl_Question" runat="server">
  <asp:Label ID="lbl_comments" runat="server" Text="Answer" />
  <asp:TextBox ID="txt_Question" runat="server" TextMode="MultiLine" />
  <asp:RequiredFieldValidator ID="rfv_Question" runat="server" ControlToValidate="txt_Question" ErrorMessage="Please enter the answer." EnableClientScript="false" />
</asp:Panel>
<asp:GridView ID="dgv_FileList" runat="server" AutoGenerateColumns="false" DataSourceID="sql_Filelist" DataKeyNames="UniqueFileNo" ShowFooter="true" OnSelectedIndexChanged="dgv_FileList_SelectedIndexChanged" OnDataBound="dgv_FileList_DataBound">
  <Columns>
    <asp:BoundField DataField="UploadedByNo" HeaderText="By" /><asp:CommandField ShowSelectButton="true" SelectText="Open" /><asp:BoundField DataField="FileName" HeaderText="File" />
    <asp:BoundField DataField="FileSize" HeaderText="Size" /><asp:BoundField DataField="UploadDate" HeaderText="Uploaded" /><asp:CommandField ShowDeleteButton="true" DeleteText="Remove" /><asp:BoundField DataField="Status" HeaderText="Status" />
  </Columns>
</asp:GridView>
<asp:Panel ID="pnl_FileList_Spacer" runat="server" />
<asp:FileUpload ID="ful_FileUpload" runat="server" OnLoad="ful_FileUpload_Load" />
<asp:Button ID="btn_Load" runat="server" Text="Attach" OnClick="btn_Load_OnClick" CausesValidation="false" />
<asp:Label ID="lbl_Message" runat="server" /><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" />
<asp:Button ID="btn_Submit" runat="server" Text="Submit" OnClick="btn_Submit_Click" />
<asp:Button ID="btn_Close" runat="server" Text="Close" OnClick="btn_Cancel_Click" CausesValidation="false" />
<telririx:PhoenixSqlDataSource ID="sql_Question" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Get_SMEQA">
  <SelectParameters><asp:ControlParameter Name="UniqueQANo" ControlID="hf_UniqueQANo" PropertyName="Value" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_Filelist" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Get_InstanceFiles" DeleteCommandType="StoredProcedure" DeleteCommand="[smart].p10_Delete_File" OnSelecting="sql_Filelist_Selecting">
  <SelectParameters><asp:ControlParameter Name="UniqueInstanceNo" ControlID="hf_UniqueInstanceNo" PropertyName="Value" /></SelectParameters>
  <DeleteParameters><asp:Parameter Name="UniqueFileNo" /></DeleteParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_FileUpload" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Get_File" InsertCommandType="StoredProcedure" InsertCommand="[smart].p10_Insert_File" OnInserting="sqlFileUpload_OnInserting">
  <SelectParameters><asp:Parameter Name="UniqueFileNo" DefaultValue="0" /></SelectParameters>
  <InsertParameters><asp:ControlParameter Name="UniqueInstanceNo" ControlID="hf_UniqueInstanceNo" PropertyName="Value" /><asp:ControlParameter Name="UploadedByNo" ControlID="hf_SamUserNo" PropertyName="Value" />
  <asp:Parameter Name="FileName" /><asp:Parameter Name="FileSize" Type="Int32" /><asp:Parameter Name="FileContent" DbType="Binary" /></InsertParameters>
</telririx:PhoenixSqlDataSource>
</form>
</body></html>
