<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p10_SME_Answer.aspx.cs" Inherits="p10_SME_Answer" %>
<html><head runat="server"><title>p10_SME_Answer</title></head><body>
<form id="form1" runat="server">
<asp:Button ID="btn_Cancel" runat="server" OnClick="btn_Cancel_Click" Text="Cancel" />
<asp:Button ID="btn_Close" runat="server" Text="Close" />
<asp:Button ID="btn_Load" runat="server" OnClick="btn_Load_OnClick" Text="Load" />
<asp:Button ID="btn_Submit" runat="server" OnClick="btn_Submit_Click" Text="Submit" />
<asp:DropDownList ID="ddl_SME" runat="server" OnSelectedIndexChanged="ddl_SME_SelectedIndexChanged" AutoPostBack="true" />
<asp:FileUpload ID="ful_FileUpload" runat="server" OnLoad="ful_FileUpload_Load" />
<asp:GridView ID="dgv_FileList" runat="server" OnSelectedIndexChanged="dgv_FileList_SelectedIndexChanged" OnDataBound="dgv_FileList_DataBound" AutoGenerateColumns="false"></asp:GridView>
<asp:GridView ID="dgv_Question" runat="server" OnDataBound="dgv_Question_DataBound" AutoGenerateColumns="false"></asp:GridView>
<asp:HiddenField ID="hf_SamUserNo" runat="server"  />
<asp:HiddenField ID="hf_StageNo" runat="server"  />
<asp:HiddenField ID="hf_UniqueInstanceNo" runat="server"  />
<asp:HiddenField ID="hf_UniqueQANo" runat="server"  />
<asp:Label ID="lbl_ErrorMessage" runat="server"  />
<asp:Label ID="lbl_MenuTitle" runat="server"  />
<asp:Label ID="lbl_Message" runat="server"  />
<asp:Label ID="lbl_comments" runat="server"  />
<asp:Panel ID="pn_MenuTitle" runat="server" ></asp:Panel>
<asp:Panel ID="pnl_FileList_Spacer" runat="server" ></asp:Panel>
<asp:Panel ID="pnl_Question" runat="server" ></asp:Panel>
<telririx:PhoenixSqlDataSource ID="sql_FileUpload" runat="server"  />
<telririx:PhoenixSqlDataSource ID="sql_Filelist" runat="server" OnSelecting="sql_Filelist_Selecting" />
<telririx:PhoenixSqlDataSource ID="sql_Question" runat="server"  />
<asp:RequiredFieldValidator ID="rfv_Question" runat="server"  />
<asp:SqlDataSource ID="sqlFileUpload" runat="server" OnInserting="sqlFileUpload_OnInserting" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="" />
<asp:TextBox ID="txt_Question" runat="server"  />
</form>
</body></html>
