<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p10_sme_question.aspx.cs" Inherits="p10_SME_Question" %>
<html><head runat="server"><title>SME Question</title></head><body>
<form id="form1" runat="server">
<asp:HiddenField ID="hf_UniqueInstanceNo" runat="server" /><asp:HiddenField ID="hf_SamUserNo" runat="server" /><asp:HiddenField ID="hf_StageNo" runat="server" /><asp:HiddenField ID="hf_RecordType" runat="server" />
<asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" /></asp:Panel>
<asp:Panel ID="pnl_Question" runat="server">
<asp:GridView ID="dgv_QAList" runat="server" AutoGenerateColumns="false" DataSourceID="sql_QAList" ShowFooter="true" OnDataBound="dgv_QAList_DataBound">
  <Columns>
    <asp:BoundField DataField="RecordType" HeaderText="" /><asp:BoundField DataField="UniqueQANo" HeaderText="No" /><asp:BoundField DataField="RecordDate" HeaderText="Date" />
    <asp:BoundField DataField="UserName" HeaderText="By" /><asp:BoundField DataField="RecordText" HeaderText="Question / Answer" /><asp:BoundField DataField="TeamName" HeaderText="Team" />
    <asp:TemplateField><ItemTemplate><asp:CheckBox ID="cbx_Confirmed" runat="server" Checked='<%# Eval("Confirmed").ToString() == "1" %>' /><asp:Label ID="lbl_Confirmed" runat="server" Text="Confirmed" Visible="false" /></ItemTemplate></asp:TemplateField>
    <asp:ButtonField ButtonType="Button" CommandName="Confirm" Text="Confirm" />
  </Columns>
</asp:GridView>
<asp:Panel ID="pnl_Button" runat="server">
  SME team <asp:DropDownList ID="ddl_Team" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddl_Team_SelectedIndexChanged" />
  <asp:RequiredFieldValidator ID="rfv_Team" runat="server" ControlToValidate="ddl_Team" InitialValue="0" ErrorMessage="Please choose the SME team." EnableClientScript="false" />
  SME <asp:DropDownList ID="ddl_SME" runat="server" Enabled="false" AutoPostBack="true" OnSelectedIndexChanged="ddl_SME_SelectedIndexChanged" />
  <asp:RequiredFieldValidator ID="rfv_SME" runat="server" ControlToValidate="ddl_SME" InitialValue="0" ErrorMessage="Please choose the SME." EnableClientScript="false" />
</asp:Panel>
<asp:Label ID="lbl_comments" runat="server" Text="Question" />
<asp:TextBox ID="txt_Question" runat="server" TextMode="MultiLine" />
<asp:RequiredFieldValidator ID="rfv_Question" runat="server" ControlToValidate="txt_Question" ErrorMessage="Please enter the question." EnableClientScript="false" />
<asp:Panel ID="pnl_Question_Spacer" runat="server" />
</asp:Panel>
<asp:GridView ID="dgv_FileList" runat="server" AutoGenerateColumns="false" DataSourceID="sql_Filelist" DataKeyNames="UniqueFileNo" ShowFooter="true"
    OnSelectedIndexChanged="dgv_FileList_SelectedIndexChanged" OnDataBound="dgv_FileList_DataBound">
  <Columns>
    <asp:CommandField ShowSelectButton="true" SelectText="Open" /><asp:BoundField DataField="FileName" HeaderText="File" /><asp:BoundField DataField="FileSize" HeaderText="Size" />
    <asp:BoundField DataField="UploadDate" HeaderText="Uploaded" /><asp:CommandField ShowDeleteButton="true" DeleteText="Remove" /><asp:BoundField DataField="Status" HeaderText="Status" />
    <asp:BoundField DataField="UploadedByNo" HeaderText="By" />
  </Columns>
</asp:GridView>
<asp:Panel ID="pnl_FileList_Spacer" runat="server" />
<asp:Label ID="lbl_Message" runat="server" /><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" />
<asp:Button ID="btn_Submit" runat="server" Text="Submit" OnClick="btn_Submit_Click" />
<asp:Button ID="btn_Close" runat="server" Text="Close" OnClick="btn_Cancel_Click" CausesValidation="false" />
<telririx:PhoenixSqlDataSource ID="sql_QAList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Get_QAList">
  <SelectParameters><asp:ControlParameter Name="UniqueInstanceNo" ControlID="hf_UniqueInstanceNo" PropertyName="Value" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_Filelist" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Get_InstanceFiles" DeleteCommandType="StoredProcedure" DeleteCommand="[smart].p10_Delete_File">
  <SelectParameters><asp:ControlParameter Name="UniqueInstanceNo" ControlID="hf_UniqueInstanceNo" PropertyName="Value" /></SelectParameters>
  <DeleteParameters><asp:Parameter Name="UniqueFileNo" /></DeleteParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_FileUpload" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Get_File">
  <SelectParameters><asp:Parameter Name="UniqueFileNo" DefaultValue="0" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
</form>
</body></html>
