<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p10_find_instance.aspx.cs" Inherits="p10_Find_Instance" %>
<%@ Register Src="p10_uc_FindCase.ascx" TagPrefix="uc" TagName="p10_uc_FindCase" %>
<%@ Register Src="p10_uc_SME_QnA.ascx" TagPrefix="uc" TagName="p10_uc_SME_QnA" %>
<html><head runat="server"><title>p10_Find_Instance</title></head><body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<asp:Button ID="btn_AduitID" runat="server" OnClick="btn_AduitID_Click" Text="AduitID" />
<asp:Button ID="btn_AuditorID" runat="server" OnClick="btn_AuditorID_Click" Text="AuditorID" />
<asp:Button ID="btn_CloseQuestion" runat="server" OnClick="btn_CloseQuestion_Click" Text="CloseQuestion" />
<asp:Button ID="btn_ConfirmDeleteCase" runat="server" OnClick="btn_ConfirmDeleteCase_Click" Text="ConfirmDeleteCase" />
<asp:Button ID="btn_ConfirmRollBackCase" runat="server" OnClick="btn_ConfirmRollBackCase_Click" Text="ConfirmRollBackCase" />
<asp:Button ID="btn_Delete" runat="server" OnClick="btn_Delete_Click" Text="Delete" />
<asp:Button ID="btn_Edit" runat="server" OnClick="btn_Edit_Click" Text="Edit" />
<asp:Button ID="btn_ProcessorID" runat="server" OnClick="btn_ProcessorID_Click" Text="ProcessorID" />
<asp:Button ID="btn_Return" runat="server" OnClick="btn_Return_Click" Text="Return" />
<asp:Button ID="btn_RollBack" runat="server" OnClick="btn_RollBack_Click" Text="RollBack" />
<asp:Button ID="btn_SaveQuestion" runat="server" OnClick="btn_SaveQuestion_Click" Text="SaveQuestion" />
<asp:DropDownList ID="ddl_StageNo" runat="server" OnSelectedIndexChanged="ddl_StageNo_SelectedIndexChanged" AutoPostBack="true" />
<asp:GridView ID="dgv_Primary" runat="server" OnDataBound="dgv_Primary_DataBound" OnSelectedIndexChanged="dgv_Primary_SelectedIndexChanged" AutoGenerateColumns="false"></asp:GridView>
<asp:HiddenField ID="hf_FileSME" runat="server"  />
<asp:HiddenField ID="hf_QAManager" runat="server"  />
<asp:HiddenField ID="hf_SamUserNo" runat="server"  />
<asp:HiddenField ID="hf_StageNo" runat="server"  />
<asp:HiddenField ID="hf_UniqueInstanceNo" runat="server"  />
<asp:Label ID="lbl_MenuTitle" runat="server"  />
<asp:Label ID="lbl_UserName" runat="server"  />
<asp:Label ID="lbl_Warning" runat="server"  />
<asp:Menu ID="MenuMain" runat="server" OnMenuItemClick="MenuMain_MenuItemClick"></asp:Menu>
<ajaxToolkit:ModalPopupExtender ID="mpe_iFramePage" runat="server"  />
<asp:MultiView ID="MultiViewMain" runat="server" ></asp:MultiView>
<asp:Panel ID="pnl_Buttons" runat="server" ></asp:Panel>
<asp:Panel ID="pnl_DeletedCase" runat="server" ></asp:Panel>
<asp:Panel ID="pnl_RollbackCase" runat="server" ></asp:Panel>
<asp:Panel ID="pnl_Top" runat="server" ></asp:Panel>
<asp:Panel ID="pnl_iframeView" runat="server" ></asp:Panel>
<asp:TextBox ID="txt_AuditID" runat="server" OnTextChanged="txt_AuditID_TextChanged" />
<asp:TextBox ID="txt_AuditorID" runat="server"  />
<asp:TextBox ID="txt_CommentsDeleteCase" runat="server"  />
<asp:TextBox ID="txt_CommentsRollback" runat="server"  />
<asp:TextBox ID="txt_EndDate" runat="server"  />
<asp:TextBox ID="txt_ProcessorID" runat="server"  />
<asp:TextBox ID="txt_StartDate" runat="server"  />
<uc:p10_uc_FindCase ID="uc_FindCase" runat="server" />
<uc:p10_uc_SME_QnA ID="uc_SME_QnA" runat="server" />
</form>
</body></html>
