<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p10_Update_Instance.aspx.cs" Inherits="p10_Update_Instance" %>
<%@ Register Src="p10_uc_FindCase.ascx" TagPrefix="uc" TagName="p10_uc_FindCase" %>
<html><head runat="server"><title>p10_Update_Instance</title></head><body>
<form id="form1" runat="server">
<asp:Button ID="btn_AccountNo" runat="server" OnClick="btn_AccountNo_Click" Text="AccountNo" />
<asp:Button ID="btn_AuditID" runat="server" OnClick="btn_AuditID_Click" Text="AuditID" />
<asp:Button ID="btn_ConfirmAuditor" runat="server" OnClick="btn_ConfirmAuditor_Click" Text="ConfirmAuditor" />
<asp:Button ID="btn_EscalateAuditor" runat="server" OnClick="btn_EscalateAuditor_Click" Text="EscalateAuditor" />
<asp:Button ID="btn_ProcessorID" runat="server" OnClick="btn_ProcessorID_Click" Text="ProcessorID" />
<asp:Button ID="btn_Return" runat="server" OnClick="btn_Return_Click" Text="Return" />
<asp:DropDownList ID="ddl_Auditor" runat="server"  />
<asp:DropDownList ID="ddl_QualityTeam" runat="server" OnSelectedIndexChanged="ddl_QualityTeam_SelectedIndexChanged" AutoPostBack="true" />
<asp:GridView ID="dgv_Primary" runat="server" OnDataBound="dgv_Primary_DataBound" OnSelectedIndexChanged="dgv_Primary_SelectedIndexChanged" AutoGenerateColumns="false"></asp:GridView>
<asp:HiddenField ID="hf_AuditTypeNo" runat="server"  />
<asp:HiddenField ID="hf_BuddyGroupNo" runat="server"  />
<asp:HiddenField ID="hf_QAManager" runat="server"  />
<asp:HiddenField ID="hf_SamUserNo" runat="server"  />
<asp:HiddenField ID="hf_StageNo" runat="server"  />
<asp:HiddenField ID="hf_UniqueInstanceNo" runat="server"  />
<asp:Label ID="lbl_MenuTitle" runat="server"  />
<asp:Label ID="lbl_UserName" runat="server"  />
<asp:Label ID="lbl_Warning" runat="server"  />
<asp:Menu ID="MenuMain" runat="server" ></asp:Menu>
<asp:MultiView ID="MultiViewMain" runat="server" ></asp:MultiView>
<asp:Panel ID="pnl_Buttons" runat="server" ></asp:Panel>
<asp:Panel ID="pnl_Top" runat="server" ></asp:Panel>
<asp:TextBox ID="txt_AccountNo" runat="server"  />
<asp:TextBox ID="txt_AuditID" runat="server" OnTextChanged="txt_AuditID_TextChanged" />
<asp:TextBox ID="txt_EndDate" runat="server"  />
<asp:TextBox ID="txt_ProcessorID" runat="server"  />
<asp:TextBox ID="txt_StartDate" runat="server"  />
<uc:p10_uc_FindCase ID="uc_FindCase" runat="server" />
</form>
</body></html>
