<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p10_SME_QA_Journal.aspx.cs" Inherits="p10_SME_QA_Journal" %>
<%@ Register Src="p10_uc_DetailsView.ascx" TagPrefix="uc" TagName="p10_uc_DetailsView" %>
<html><head runat="server"><title>p10_SME_QA_Journal</title></head><body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<asp:Button ID="btn_CloseQuestion" runat="server" OnClick="btn_CloseQuestion_Click" Text="CloseQuestion" />
<asp:Button ID="btn_Go" runat="server" OnClick="btn_Go_Click" Text="Go" />
<asp:Button ID="btn_GoBack" runat="server" Text="GoBack" />
<asp:Button ID="btn_Return" runat="server" OnClick="btn_Return_Click" Text="Return" />
<ajaxToolkit:CalendarExtender ID="cal_EndDate" runat="server"  />
<ajaxToolkit:CalendarExtender ID="cal_StartDate" runat="server"  />
<asp:GridView ID="dgv_Answer" runat="server" AutoGenerateColumns="false"></asp:GridView>
<asp:GridView ID="dgv_Question" runat="server" OnRowDataBound="dgv_Question_RowDataBound" AutoGenerateColumns="false"></asp:GridView>
<asp:HiddenField ID="hf_EndDate" runat="server"  />
<asp:HiddenField ID="hf_SamUserNo" runat="server"  />
<asp:HiddenField ID="hf_StartDate" runat="server"  />
<asp:ImageButton ID="ibt_EndDate" runat="server"  />
<asp:ImageButton ID="ibt_Excel" runat="server" OnClick="ibt_Excel_Click" OnClick2="ibt_Excel_Click2" />
<asp:ImageButton ID="ibt_StartDate" runat="server"  />
<asp:Label ID="lbl_Answer" runat="server"  />
<asp:Label ID="lbl_MenuTitle" runat="server"  />
<asp:Label ID="lbl_Question" runat="server"  />
<asp:Label ID="lbl_UserName" runat="server"  />
<asp:LinkButton ID="lb_iFramePage" runat="server"  />
<asp:Menu ID="MenuMain" runat="server" OnMenuItemClick="MenuMain_MenuItemClick"></asp:Menu>
<ajaxToolkit:ModalPopupExtender ID="mpe_iFramePage" runat="server"  />
<asp:MultiView ID="MultiViewMain" runat="server" ></asp:MultiView>
<asp:Panel ID="One" runat="server" ></asp:Panel>
<asp:Panel ID="pn_MenuTitle" runat="server" ></asp:Panel>
<asp:Panel ID="pnl_Top" runat="server" ></asp:Panel>
<asp:Panel ID="pnl_iFramePage" runat="server" ></asp:Panel>
<asp:Panel ID="pnl_iframeView" runat="server" ></asp:Panel>
<telririx:PhoenixSqlDataSource ID="sql_Answer" runat="server"  />
<telririx:PhoenixSqlDataSource ID="sql_MyAnswer" runat="server"  />
<telririx:PhoenixSqlDataSource ID="sql_MyQuestion" runat="server"  />
<telririx:PhoenixSqlDataSource ID="sql_Question" runat="server"  />
<asp:RadioButtonList ID="rbt_QuestionStatus" runat="server" OnSelectedIndexChanged="rbt_QuestionStatus_SelectedIndexChanged" AutoPostBack="true" />
<asp:Table ID="tbl_Return" runat="server" ></asp:Table>
<asp:TextBox ID="txt_EndDate" runat="server"  />
<asp:TextBox ID="txt_StartDate" runat="server"  />
<asp:View ID="View0" runat="server"  />
<asp:View ID="View1" runat="server"  />
<uc:p10_uc_DetailsView ID="uc_p10_DetailsView" runat="server" />
</form>
</body></html>
