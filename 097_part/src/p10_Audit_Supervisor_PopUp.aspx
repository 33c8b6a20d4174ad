<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Supervisor_PopUp.aspx.cs" Inherits="p10_Audit_Supervisor_PopUp" %>
<html><head runat="server"><title>p10_Audit_Supervisor_PopUp</title></head><body>
<form id="form1" runat="server">
<asp:Button ID="btn_Cancel" runat="server" OnClick="btn_Cancel_Click" Text="Cancel" />
<asp:Button ID="btn_Save" runat="server" OnClick="btn_Save_Click" Text="Save" />
<asp:GridView ID="dgv_Error_Reason" runat="server" OnDataBound="dgv_Error_Reason_DataBound" AutoGenerateColumns="false"></asp:GridView>
<asp:GridView ID="dgv_FileList" runat="server" OnDataBound="dgv_FileList_OnDataBound" OnSelectedIndexChanged="dgv_FileList_SelectedIndexChanged" AutoGenerateColumns="false"></asp:GridView>
<asp:HiddenField ID="hf_QuestionNo" runat="server"  />
<asp:HiddenField ID="hf_UniqueInstanceNo" runat="server"  />
<asp:HiddenField ID="hf_UniqueIssueNo" runat="server"  />
<asp:Label ID="lbl_Question" runat="server"  />
<asp:Label ID="lbl_QuestionNo" runat="server"  />
<asp:Panel ID="pnl_All" runat="server" ></asp:Panel>
<asp:Panel ID="pnl_Error_Reason_Spacer" runat="server" ></asp:Panel>
<asp:Panel ID="pnl_FileList_Spacer" runat="server" ></asp:Panel>
<asp:RadioButtonList ID="rbt_Respond" runat="server"  />
<asp:SqlDataSource ID="sql_FileUpload" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="" />
<asp:TextBox ID="txt_Comments" runat="server"  />
</form>
</body></html>
