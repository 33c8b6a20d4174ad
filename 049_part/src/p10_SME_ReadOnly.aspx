<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p10_SME_SME_ReadOnly.aspx.cs" Inherits="p10_SME_ReadOnly" %>
<html><head runat="server"><title>p10_SME_ReadOnly</title></head><body>
<form id="form1" runat="server">
<asp:Button ID="btn_Cancel" runat="server" OnClick="btn_Cancel_Click" Text="Cancel" />
<asp:GridView ID="dgv_FileList" runat="server" OnSelectedIndexChanged="dgv_FileList_SelectedIndexChanged" AutoGenerateColumns="false"></asp:GridView>
<asp:HiddenField ID="hf_SamUserNo" runat="server"  />
<asp:HiddenField ID="hf_StageNo" runat="server"  />
<asp:HiddenField ID="hf_UniqueInstanceNo" runat="server"  />
<asp:HiddenField ID="hf_UniqueQANo" runat="server"  />
<asp:Label ID="lbl_MenuTitle" runat="server"  />
<asp:SqlDataSource ID="sql_FileUpload" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="" />
</form>
</body></html>
