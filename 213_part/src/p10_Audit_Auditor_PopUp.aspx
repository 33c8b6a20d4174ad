<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Auditor_PopUp.aspx.cs" Inherits="p10_Audit_Auditor_PopUp" %>
<html><head runat="server"><title>p10_Audit_Auditor_PopUp</title></head><body>
<form id="form1" runat="server">
<asp:Button ID="btn_Cancel" runat="server" OnClick="btn_Cancel_Click" Text="Cancel" />
<asp:Button ID="btn_Load" runat="server" OnClick="btn_Load_OnClick" Text="Load" />
<asp:Button ID="btn_Save" runat="server" OnClick="btn_Save_Click" Text="Save" />
<asp:Button ID="btn_Search" runat="server" OnClick="btn_Search_Click" Text="Search" />
<asp:DropDownList ID="ddl_BusinessOwner" runat="server" OnSelectedIndexChanged="ddl_BusinessOwner_SelectedIndexChanged" AutoPostBack="true" />
<asp:DropDownList ID="ddl_ErrorLevel" runat="server" OnSelectedIndexChanged="ddl_ErrorLevel_SelectedIndexChanged" AutoPostBack="true" />
<asp:DropDownList ID="ddl_Team" runat="server" OnSelectedIndexChanged="ddl_Team_SelectedIndexChanged" AutoPostBack="true" />
<asp:FileUpload ID="ful_FileUpload" runat="server" OnLoad="ful_FileUpload_Load" />
<asp:GridView ID="dgv_FileList" runat="server" OnDataBound="dgv_FileList_OnDataBound" OnSelectedIndexChanged="dgv_FileList_SelectedIndexChanged" AutoGenerateColumns="false"></asp:GridView>
<asp:GridView ID="dgv_Primary" runat="server" OnDataBound="dgv_Primary_DataBound" OnSelectedIndexChanged="dgv_Primary_SelectedIndexChanged" AutoGenerateColumns="false"></asp:GridView>
<asp:HiddenField ID="hf_QuestionNo" runat="server"  />
<asp:HiddenField ID="hf_SOPUniqueNo" runat="server"  />
<asp:HiddenField ID="hf_SamUserNo" runat="server"  />
<asp:HiddenField ID="hf_StageNo" runat="server"  />
<asp:HiddenField ID="hf_UniqueInstanceNo" runat="server"  />
<asp:Label ID="lbl_ErrorMessage" runat="server"  />
<asp:Label ID="lbl_Message" runat="server"  />
<asp:Label ID="lbl_Question" runat="server"  />
<asp:Label ID="lbl_QuestionNo" runat="server"  />
<asp:Panel ID="pnl_FileList_Spacer" runat="server" ></asp:Panel>
<asp:Panel ID="pnl_SOP" runat="server" ></asp:Panel>
<asp:SqlDataSource ID="sqlFileUpload" runat="server" OnInserting="sqlFileUpload_OnInserting" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="" />
<asp:SqlDataSource ID="sql_FileUpload" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="" />
<asp:SqlDataSource ID="sql_Primary" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="" />
<asp:TextBox ID="txt_Comments" runat="server"  />
<asp:TextBox ID="txt_SOPName" runat="server"  />
<asp:TextBox ID="txt_SOPStep" runat="server"  />
<asp:TextBox ID="txt_Search" runat="server"  />
</form>
</body></html>
