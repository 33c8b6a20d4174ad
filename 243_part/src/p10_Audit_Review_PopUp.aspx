<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="App_Web_p10_audit_review_popup.aspx.cdcab7d2.cs" Inherits="p10_Audit_Review_PopUp" %>
<%@ Register Src="p10_uc_Activity.ascx" TagPrefix="uc" TagName="p10_uc_Activity" %>
<html><head runat="server"><title>p10_Audit_Review_PopUp</title></head><body>
<form id="form1" runat="server">
<asp:Button ID="btn_Cancel" runat="server" OnClick="btn_Cancel_Click" Text="Cancel" />
<asp:Button ID="btn_Load" runat="server" OnClick="btn_Load_OnClick" Text="Load" />
<asp:Button ID="btn_Save" runat="server" OnClick="btn_Save_Click" Text="Save" />
<asp:CheckBox ID="cbx_CPOwned" runat="server" OnCheckedChanged="cbx_CPOwned_CheckedChanged" AutoPostBack="true" />
<asp:DropDownList ID="ddl_Driver" runat="server" OnSelectedIndexChanged="ddl_Driver_SelectedIndexChanged" AutoPostBack="true" />
<asp:DropDownList ID="ddl_ErrorLevel" runat="server"  />
<asp:DropDownList ID="ddl_ErrorLevel_Remove" runat="server"  />
<asp:DropDownList ID="ddl_RootCause1" runat="server" OnSelectedIndexChanged="ddl_RootCause1_SelectedIndexChanged" AutoPostBack="true" />
<asp:DropDownList ID="ddl_RootCause2" runat="server" OnSelectedIndexChanged="ddl_RootCause2_SelectedIndexChanged" AutoPostBack="true" />
<asp:DropDownList ID="ddl_RootCause3" runat="server" OnSelectedIndexChanged="ddl_RootCause3_SelectedIndexChanged" AutoPostBack="true" />
<asp:FileUpload ID="ful_FileUpload" runat="server" OnLoad="ful_FileUpload_Load" />
<asp:GridView ID="dgv_Error_Reason" runat="server" OnDataBound="dgv_Error_Reason_DataBound" AutoGenerateColumns="false"></asp:GridView>
<asp:GridView ID="dgv_FileList" runat="server" OnDataBound="dgv_FileList_OnDataBound" OnSelectedIndexChanged="dgv_FileList_SelectedIndexChanged" AutoGenerateColumns="false"></asp:GridView>
<asp:HiddenField ID="hf_QAManager" runat="server"  />
<asp:HiddenField ID="hf_QuestionNo" runat="server"  />
<asp:HiddenField ID="hf_SamUserNo" runat="server"  />
<asp:HiddenField ID="hf_StageNo" runat="server"  />
<asp:HiddenField ID="hf_UniqueInstanceNo" runat="server"  />
<asp:HiddenField ID="hf_UniqueIssueNo" runat="server"  />
<asp:Label ID="lbl_ErrorMessage" runat="server"  />
<asp:Label ID="lbl_Message" runat="server"  />
<asp:Label ID="lbl_Question" runat="server"  />
<asp:Label ID="lbl_QuestionNo" runat="server"  />
<asp:Panel ID="pln_Driver" runat="server" ></asp:Panel>
<asp:Panel ID="pln_all" runat="server" ></asp:Panel>
<asp:Panel ID="pnl_Error_Reason_Spacer" runat="server" ></asp:Panel>
<asp:Panel ID="pnl_FileList_Spacer" runat="server" ></asp:Panel>
<asp:Panel ID="pnl_Question_Spacer" runat="server" ></asp:Panel>
<asp:RadioButtonList ID="rbt_Respond" runat="server" OnSelectedIndexChanged="rbt_Respond_SelectedIndexChanged" AutoPostBack="true" />
<asp:SqlDataSource ID="sqlFileUpload" runat="server" OnInserting="sqlFileUpload_OnInserting" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="" />
<asp:SqlDataSource ID="sql_FileUpload" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="" />
<asp:Table ID="tbl_Error" runat="server" ></asp:Table>
<asp:TextBox ID="txt_Comments" runat="server"  />
<uc:p10_uc_Activity ID="uc_Activity" runat="server" />
</form>
</body></html>
