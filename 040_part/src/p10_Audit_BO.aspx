<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p10_Audit_BO.aspx.cs" Inherits="p10_Audit_BO" %>
<%@ Register Src="p10_uc_ClosedCase.ascx" TagPrefix="uc" TagName="p10_uc_ClosedCase" %>
<%@ Register Src="p10_uc_DetailsView.ascx" TagPrefix="uc" TagName="p10_uc_DetailsView" %>
<%@ Register Src="p10_uc_ViewAllQuestions.ascx" TagPrefix="uc" TagName="p10_uc_ViewAllQuestions" %>
<html><head runat="server"><title>p10_Audit_BO</title></head><body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<asp:Button ID="btn_CloseQuestion" runat="server" OnClick="btn_CloseQuestion_Click" Text="CloseQuestion" />
<asp:Button ID="btn_GoBack" runat="server" OnClick="btn_GoBack_Click" Text="GoBack" />
<asp:Button ID="btn_Hold" runat="server" OnClick="btn_Hold_Click" Text="Hold" />
<asp:Button ID="btn_Return" runat="server" OnClick="btn_Return_Click" Text="Return" />
<asp:Button ID="btn_SMEQuestion" runat="server" OnClick="btn_SMEQuestion_Click" Text="SMEQuestion" />
<asp:Button ID="btn_SaveQuestion" runat="server" OnClick="btn_SaveQuestion_Click" Text="SaveQuestion" />
<asp:Button ID="btn_SaveSMEQustion" runat="server" OnClick="btn_SaveSMEQustion_Click" Text="SaveSMEQustion" />
<asp:Button ID="btn_Submit" runat="server" OnClick="btn_Submit_Click" Text="Submit" />
<asp:Button ID="btn_Transfer" runat="server" OnClick="btn_Transfer_Click" Text="Transfer" />
<asp:DropDownList ID="ddl_EndSession" runat="server" OnSelectedIndexChanged="ddl_EndSession_SelectedIndexChanged" AutoPostBack="true" />
<asp:DropDownList ID="ddl_Team" runat="server" OnSelectedIndexChanged="ddl_Team_SelectedIndexChanged" AutoPostBack="true" />
<asp:DropDownList ID="ddl_TeamMember" runat="server" OnSelectedIndexChanged="ddl_TeamMember_SelectedIndexChanged" AutoPostBack="true" />
<asp:GridView ID="dgv_Primary" runat="server" OnDataBound="dgv_Primary_DataBound" OnRowCommand="dgv_Primary_RowCommand" AutoGenerateColumns="false"></asp:GridView>
<asp:GridView ID="dgv_Review" runat="server" OnDataBound="dgv_Review_DataBound" OnRowCommand="dgv_Review_RowCommand" AutoGenerateColumns="false"></asp:GridView>
<asp:GridView ID="dgv_Score" runat="server" OnDataBound="dgv_Score_DataBound" AutoGenerateColumns="false"></asp:GridView>
<asp:GridView ID="dgv_Tertiary" runat="server" OnRowCommand="dgv_Tertiary_RowCommand" OnDataBound="dgv_Tertiary_DataBound" OnRowCreated="dgv_Tertiary_RowCreated" AutoGenerateColumns="false"></asp:GridView>
<asp:HiddenField ID="hf_AuditTypeNo" runat="server"  />
<asp:HiddenField ID="hf_BOUserNo" runat="server"  />
<asp:HiddenField ID="hf_EvaluationFormNo" runat="server"  />
<asp:HiddenField ID="hf_IsNew" runat="server"  />
<asp:HiddenField ID="hf_QuestionNo" runat="server"  />
<asp:HiddenField ID="hf_ReportMonth" runat="server"  />
<asp:HiddenField ID="hf_ReviewLevel" runat="server"  />
<asp:HiddenField ID="hf_SamUserNo" runat="server"  />
<asp:HiddenField ID="hf_SampleNo" runat="server"  />
<asp:HiddenField ID="hf_StageNo" runat="server"  />
<asp:HiddenField ID="hf_UniqueInstanceNo" runat="server"  />
<asp:HiddenField ID="hf_UniqueIssueNo" runat="server"  />
<asp:Label ID="lbl_MenuTitle" runat="server"  />
<asp:Label ID="lbl_Stage" runat="server"  />
<asp:Label ID="lbl_UserName" runat="server"  />
<asp:Label ID="lbl_Warning" runat="server"  />
<asp:Menu ID="MenuMain" runat="server" OnMenuItemClick="MenuMain_MenuItemClick"></asp:Menu>
<ajaxToolkit:ModalPopupExtender ID="mpe_iFramePage" runat="server"  />
<asp:MultiView ID="MultiViewMain" runat="server" ></asp:MultiView>
<asp:Panel ID="pnl_Submit" runat="server" ></asp:Panel>
<asp:Panel ID="pnl_Top" runat="server" ></asp:Panel>
<asp:Panel ID="pnl_iframeView" runat="server" ></asp:Panel>
<uc:p10_uc_ClosedCase ID="uc_ClosedCase" runat="server" />
<uc:p10_uc_DetailsView ID="uc_p10_DetailsView" runat="server" />
<uc:p10_uc_ViewAllQuestions ID="uc_p10_ViewAllQuestions" runat="server" />
</form>
</body></html>
