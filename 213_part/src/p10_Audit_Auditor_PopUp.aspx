<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Auditor_PopUp.aspx.cs" Inherits="p10_Audit_Auditor_PopUp" %>
<html><head runat="server"><title>Error Charged</title></head><body>
<form id="form1" runat="server">
<asp:HiddenField ID="hf_UniqueInstanceNo" runat="server" /><asp:HiddenField ID="hf_SamUserNo" runat="server" Value="0" /><asp:HiddenField ID="hf_QuestionNo" runat="server" />
<asp:HiddenField ID="hf_StageNo" runat="server" /><asp:HiddenField ID="hf_SOPUniqueNo" runat="server" />
<asp:Label ID="lbl_QuestionNo" runat="server" /> <asp:Label ID="lbl_Question" runat="server" />
Business owner <asp:DropDownList ID="ddl_BusinessOwner" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddl_BusinessOwner_SelectedIndexChanged" />
<asp:RequiredFieldValidator ID="rfv_BusinessOwner" runat="server" ControlToValidate="ddl_BusinessOwner" InitialValue="0" ValidationGroup="ErrorCharged" ErrorMessage="Please choose the business owner." EnableClientScript="false" />
Team <asp:DropDownList ID="ddl_Team" runat="server" Enabled="false" AutoPostBack="true" OnSelectedIndexChanged="ddl_Team_SelectedIndexChanged" />
Error level <asp:DropDownList ID="ddl_ErrorLevel" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddl_ErrorLevel_SelectedIndexChanged" />
SOP <asp:TextBox ID="txt_Search" runat="server" /><asp:Button ID="btn_Search" runat="server" Text="Search" OnClick="btn_Search_Click" CausesValidation="false" />
<asp:Panel ID="pnl_SOP" runat="server" Visible="false">
  <asp:GridView ID="dgv_Primary" runat="server" AutoGenerateColumns="false" DataSourceID="sql_Primary" DataKeyNames="SOPNo,SOPName" ShowFooter="true"
      OnDataBound="dgv_Primary_DataBound" OnSelectedIndexChanged="dgv_Primary_SelectedIndexChanged">
    <Columns><asp:CommandField ShowSelectButton="true" /><asp:BoundField DataField="SOPNo" HeaderText="SOP No" /><asp:BoundField DataField="SOPName" HeaderText="SOP" /></Columns>
  </asp:GridView>
</asp:Panel>
<asp:SqlDataSource ID="sql_Primary" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Get_SOPList">
  <SelectParameters><asp:Parameter Name="Search" DefaultValue="" ConvertEmptyStringToNull="false" /></SelectParameters>
</asp:SqlDataSource>
<asp:TextBox ID="txt_SOPName" runat="server" ReadOnly="true" /> Step <asp:TextBox ID="txt_SOPStep" runat="server" />
<asp:CustomValidator ID="cv_SOP" runat="server" OnServerValidate="ValidateSOP" ValidationGroup="ErrorCharged" ErrorMessage="Please choose the SOP." EnableClientScript="false" />
Comments <asp:TextBox ID="txt_Comments" runat="server" TextMode="MultiLine" />
<asp:RequiredFieldValidator ID="rfv_Comments" runat="server" ControlToValidate="txt_Comments" ValidationGroup="ErrorCharged" ErrorMessage="Please enter the comments." EnableClientScript="false" />
<asp:GridView ID="dgv_FileList" runat="server" AutoGenerateColumns="false" DataSourceID="sql_Filelist" DataKeyNames="UniqueFileNo" ShowFooter="true"
    OnDataBound="dgv_FileList_OnDataBound" OnSelectedIndexChanged="dgv_FileList_SelectedIndexChanged">
  <Columns><asp:CommandField ShowSelectButton="true" SelectText="Open" /><asp:BoundField DataField="FileName" HeaderText="File" /><asp:BoundField DataField="Status" HeaderText="Status" /></Columns>
</asp:GridView>
<asp:Panel ID="pnl_FileList_Spacer" runat="server" />
<asp:FileUpload ID="ful_FileUpload" runat="server" OnLoad="ful_FileUpload_Load" />
<asp:Button ID="btn_Load" runat="server" Text="Attach" OnClick="btn_Load_OnClick" CausesValidation="false" />
<asp:Label ID="lbl_Message" runat="server" /><asp:Label ID="lbl_ErrorMessage" runat="server" ForeColor="Red" />
<asp:Button ID="btn_Save" runat="server" Text="Save" OnClick="btn_Save_Click" ValidationGroup="ErrorCharged" />
<asp:Button ID="btn_Cancel" runat="server" Text="Cancel" OnClick="btn_Cancel_Click" CausesValidation="false" />
<telririx:PhoenixSqlDataSource ID="sql_Filelist" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Get_InstanceFiles">
  <SelectParameters><asp:ControlParameter Name="UniqueInstanceNo" ControlID="hf_UniqueInstanceNo" PropertyName="Value" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:SqlDataSource ID="sql_FileUpload" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Get_File" InsertCommandType="StoredProcedure" InsertCommand="[smart].p10_Insert_File" OnInserting="sqlFileUpload_OnInserting">
  <SelectParameters><asp:Parameter Name="UniqueFileNo" DefaultValue="0" /></SelectParameters>
  <InsertParameters><asp:ControlParameter Name="UniqueInstanceNo" ControlID="hf_UniqueInstanceNo" PropertyName="Value" /><asp:Parameter Name="UploadedByNo" />
  <asp:Parameter Name="QuestionNo" /><asp:Parameter Name="FileName" /><asp:Parameter Name="FileSize" Type="Int32" /><asp:Parameter Name="FileContent" DbType="Binary" /></InsertParameters>
</asp:SqlDataSource>
</form>
</body></html>
