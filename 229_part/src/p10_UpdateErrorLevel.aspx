<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p10_updateerrorlevel.aspx.cs" Inherits="p10_UpdateErrorLevel" %>
<html><head runat="server"><title>p10_UpdateErrorLevel</title></head><body>
<form id="form1" runat="server">
<asp:Button ID="btn_Cancel" runat="server" OnClick="btn_Cancel_Click" Text="Cancel" />
<asp:Button ID="btn_Save" runat="server" OnClick="btn_Save_Click" Text="Save" />
<asp:DropDownList ID="ddl_ErrorLevel" runat="server"  />
<asp:GridView ID="dgv_Issue" runat="server" OnSelectedIndexChanged="dgv_Issue_SelectedIndexChanged" AutoGenerateColumns="false"></asp:GridView>
<asp:HiddenField ID="hf_SamUserNo" runat="server"  />
<asp:HiddenField ID="hf_UniqueInstanceNo" runat="server"  />
<asp:HiddenField ID="hf_UniqueIssueNo" runat="server"  />
<asp:Label ID="lbl_Question" runat="server"  />
<asp:Panel ID="pnl_ErrorLevel" runat="server" ></asp:Panel>
<asp:TextBox ID="txt_Comments" runat="server"  />
</form>
</body></html>
