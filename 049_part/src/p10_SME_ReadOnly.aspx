<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p10_SME_ReadOnly.aspx.cs" Inherits="p10_SME_ReadOnly" %>
<html><head runat="server"><title>SME Answer</title></head><body>
<form id="form1" runat="server">
<asp:HiddenField ID="hf_UniqueInstanceNo" runat="server" /><asp:HiddenField ID="hf_SamUserNo" runat="server" /><asp:HiddenField ID="hf_StageNo" runat="server" /><asp:HiddenField ID="hf_UniqueQANo" runat="server" />
<asp:Label ID="lbl_MenuTitle" runat="server" />
<asp:GridView ID="dgv_Question" runat="server" AutoGenerateColumns="false" DataSourceID="sql_Question">
  <Columns><asp:BoundField DataField="AskedBy" HeaderText="Asked By" /><asp:BoundField DataField="Question" HeaderText="Question" /><asp:BoundField DataField="Answer" HeaderText="Answer" /></Columns>
</asp:GridView>
<asp:GridView ID="dgv_FileList" runat="server" AutoGenerateColumns="false" DataSourceID="sql_Filelist" DataKeyNames="UniqueFileNo" ShowFooter="true" OnSelectedIndexChanged="dgv_FileList_SelectedIndexChanged">
  <Columns>
    <asp:BoundField DataField="UploadedByNo" HeaderText="By" /><asp:CommandField ShowSelectButton="true" SelectText="Open" /><asp:BoundField DataField="FileName" HeaderText="File" />
    <asp:BoundField DataField="FileSize" HeaderText="Size" /><asp:BoundField DataField="UploadDate" HeaderText="Uploaded" /><asp:BoundField DataField="Status" HeaderText="" Visible="false" /><asp:BoundField DataField="Status" HeaderText="Status" />
  </Columns>
</asp:GridView>
<asp:Button ID="btn_Cancel" runat="server" OnClick="btn_Cancel_Click" Text="Close" />
<telririx:PhoenixSqlDataSource ID="sql_Question" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Get_SMEQA">
  <SelectParameters><asp:ControlParameter Name="UniqueQANo" ControlID="hf_UniqueQANo" PropertyName="Value" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_Filelist" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Get_InstanceFiles" DeleteCommandType="StoredProcedure" DeleteCommand="[smart].p10_Delete_File">
  <SelectParameters><asp:ControlParameter Name="UniqueInstanceNo" ControlID="hf_UniqueInstanceNo" PropertyName="Value" /></SelectParameters>
  <DeleteParameters><asp:Parameter Name="UniqueFileNo" /></DeleteParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_FileUpload" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Get_File" InsertCommandType="StoredProcedure" InsertCommand="[smart].p10_Insert_File">
  <SelectParameters><asp:Parameter Name="UniqueFileNo" DefaultValue="0" /></SelectParameters>
  <InsertParameters><asp:ControlParameter Name="UniqueInstanceNo" ControlID="hf_UniqueInstanceNo" PropertyName="Value" /><asp:ControlParameter Name="UploadedByNo" ControlID="hf_SamUserNo" PropertyName="Value" />
  <asp:Parameter Name="FileName" /><asp:Parameter Name="FileSize" Type="Int32" /><asp:Parameter Name="FileContent" DbType="Binary" /></InsertParameters>
</telririx:PhoenixSqlDataSource>
</form>
</body></html>
