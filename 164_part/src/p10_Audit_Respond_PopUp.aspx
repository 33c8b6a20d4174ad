<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p10_Audit_Respond_PopUp.aspx.cs" Inherits="p10_Audit_Respond_PopUp" %>
<%@ Register Src="p10_uc_Activity.ascx" TagPrefix="uc" TagName="p10_uc_Activity" %>
<html><head runat="server"><title>p10_Audit_Respond_PopUp</title></head><body>
<form id="form1" runat="server">
<asp:Button ID="btn_Cancel" runat="server" OnClick="btn_Cancel_Click" Text="Cancel" />
<asp:Button ID="btn_Load" runat="server" OnClick="btn_Load_OnClick" Text="Load" />
<asp:Button ID="btn_Save" runat="server" OnClick="btn_Save_Click" Text="Save" />
<asp:Button ID="btn_Transfer" runat="server" OnClick="btn_Transfer_Click" Text="Transfer" />
<asp:CheckBox ID="cbx_CPOwned" runat="server" OnCheckedChanged="cbx_CPOwned_CheckedChanged" AutoPostBack="true" />
<asp:DropDownList ID="ddl_BusinessOwner" runat="server" OnSelectedIndexChanged="ddl_BusinessOwner_SelectedIndexChanged" AutoPostBack="true" />
<asp:DropDownList ID="ddl_Driver" runat="server" OnSelectedIndexChanged="ddl_Driver_SelectedIndexChanged" AutoPostBack="true" />
<asp:DropDownList ID="ddl_ErrorLevel" runat="server"  />
<asp:DropDownList ID="ddl_RootCause1" runat="server" OnSelectedIndexChanged="ddl_RootCause1_SelectedIndexChanged" AutoPostBack="true" />
<asp:DropDownList ID="ddl_RootCause2" runat="server" OnSelectedIndexChanged="ddl_RootCause2_SelectedIndexChanged" AutoPostBack="true" />
<asp:DropDownList ID="ddl_RootCause3" runat="server" OnSelectedIndexChanged="ddl_RootCause3_SelectedIndexChanged" AutoPostBack="true" />
<asp:DropDownList ID="ddl_Team" runat="server" OnSelectedIndexChanged="ddl_Team_SelectedIndexChanged" AutoPostBack="true" />
<asp:FileUpload ID="ful_FileUpload" runat="server" OnLoad="ful_FileUpload_Load" />
<asp:GridView ID="dgv_Error_Reason" runat="server" OnDataBound="dgv_Error_Reason_DataBound" AutoGenerateColumns="false"></asp:GridView>
<asp:GridView ID="dgv_FileList" runat="server" OnDataBound="dgv_FileList_OnDataBound" OnSelectedIndexChanged="dgv_FileList_SelectedIndexChanged" AutoGenerateColumns="false"></asp:GridView>
<asp:HiddenField ID="hf_QuestionNo" runat="server"  />
<asp:HiddenField ID="hf_SamUserNo" runat="server"  />
<asp:HiddenField ID="hf_StageNo" runat="server"  />
<asp:HiddenField ID="hf_TransferReasonNo" runat="server"  />
<asp:HiddenField ID="hf_UniqueInstanceNo" runat="server"  />
<asp:HiddenField ID="hf_UniqueIssueNo" runat="server"  />
<asp:Label ID="Label1" runat="server"  />
<asp:Label ID="lbl_BusinessOwner" runat="server"  />
<asp:Label ID="lbl_Comments" runat="server"  />
<asp:Label ID="lbl_ErrorMessage" runat="server"  />
<asp:Label ID="lbl_Message" runat="server"  />
<asp:Label ID="lbl_Question" runat="server"  />
<asp:Label ID="lbl_QuestionNo" runat="server"  />
<asp:Label ID="lbl_Team" runat="server"  />
<asp:Label ID="lbl_Transfer" runat="server"  />
<asp:Label ID="lbl_TransferReason" runat="server"  />
<asp:Panel ID="pln_Driver" runat="server" ></asp:Panel>
<asp:Panel ID="pnl_Error_Reason_Spacer" runat="server" ></asp:Panel>
<asp:Panel ID="pnl_FileList_Spacer" runat="server" ></asp:Panel>
<asp:Panel ID="pnl_Filelist" runat="server" ></asp:Panel>
<asp:Panel ID="pnl_Transfer" runat="server" ></asp:Panel>
<telririx:PhoenixSqlDataSource ID="sql_Activity" runat="server"  />
<telririx:PhoenixSqlDataSource ID="sql_Error_Reason" runat="server"  />
<telririx:PhoenixSqlDataSource ID="sql_FileUpload" runat="server"  />
<telririx:PhoenixSqlDataSource ID="sql_Filelist" runat="server" OnSelecting="sql_Filelist_Selecting" />
<asp:RadioButtonList ID="rbt_Respond" runat="server" OnSelectedIndexChanged="rbt_Respond_SelectedIndexChanged" AutoPostBack="true" />
<asp:RequiredFieldValidator ID="rfv_Comments" runat="server"  />
<asp:RequiredFieldValidator ID="rfv_Driver" runat="server"  />
<asp:RequiredFieldValidator ID="rfv_ErrorLevel" runat="server"  />
<asp:RequiredFieldValidator ID="rfv_RootCause1" runat="server"  />
<asp:RequiredFieldValidator ID="rfv_TransferBO" runat="server"  />
<asp:RequiredFieldValidator ID="rfv_TransgerTeam" runat="server"  />
<asp:SqlDataSource ID="sqlFileUpload" runat="server" OnInserting="sqlFileUpload_OnInserting" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="" />
<asp:Table ID="tbl_CurrentTeam" runat="server" ></asp:Table>
<asp:Table ID="tbl_Error" runat="server" ></asp:Table>
<asp:TextBox ID="txt_Comments" runat="server"  />
<uc:p10_uc_Activity ID="uc_Activity" runat="server" />
</form>
</body></html>
