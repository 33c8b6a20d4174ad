<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p10_sme_question.aspx.cs" Inherits="p10_SME_Question" %>
<html><head runat="server"><title>p10_SME_Question</title></head><body>
<form id="form1" runat="server">
<asp:Button ID="btn_Cancel" runat="server" OnClick="btn_Cancel_Click" Text="Cancel" />
<asp:Button ID="btn_Close" runat="server" Text="Close" />
<asp:Button ID="btn_Submit" runat="server" OnClick="btn_Submit_Click" Text="Submit" />
<asp:DropDownList ID="ddl_SME" runat="server" OnSelectedIndexChanged="ddl_SME_SelectedIndexChanged" AutoPostBack="true" />
<asp:DropDownList ID="ddl_Team" runat="server" OnSelectedIndexChanged="ddl_Team_SelectedIndexChanged" AutoPostBack="true" />
<asp:GridView ID="dgv_FileList" runat="server" OnSelectedIndexChanged="dgv_FileList_SelectedIndexChanged" OnDataBound="dgv_FileList_DataBound" AutoGenerateColumns="false"></asp:GridView>
<asp:GridView ID="dgv_QAList" runat="server" OnDataBound="dgv_QAList_DataBound" AutoGenerateColumns="false"></asp:GridView>
<asp:HiddenField ID="hf_RecordType" runat="server"  />
<asp:HiddenField ID="hf_SamUserNo" runat="server"  />
<asp:HiddenField ID="hf_StageNo" runat="server"  />
<asp:HiddenField ID="hf_UniqueInstanceNo" runat="server"  />
<asp:Label ID="lbl_ErrorMessage" runat="server"  />
<asp:Label ID="lbl_MenuTitle" runat="server"  />
<asp:Label ID="lbl_Message" runat="server"  />
<asp:Label ID="lbl_comments" runat="server"  />
<asp:Panel ID="pn_MenuTitle" runat="server" ></asp:Panel>
<asp:Panel ID="pnl_Button" runat="server" ></asp:Panel>
<asp:Panel ID="pnl_FileList_Spacer" runat="server" ></asp:Panel>
<asp:Panel ID="pnl_Question" runat="server" ></asp:Panel>
<asp:Panel ID="pnl_Question_Spacer" runat="server" ></asp:Panel>
<telririx:PhoenixSqlDataSource ID="sql_FileUpload" runat="server"  />
<telririx:PhoenixSqlDataSource ID="sql_Filelist" runat="server"  />
<telririx:PhoenixSqlDataSource ID="sql_QAList" runat="server"  />
<asp:RequiredFieldValidator ID="rfv_Question" runat="server"  />
<asp:RequiredFieldValidator ID="rfv_SME" runat="server"  />
<asp:RequiredFieldValidator ID="rfv_Team" runat="server"  />
<asp:TextBox ID="txt_Question" runat="server"  />
</form>
</body></html>
