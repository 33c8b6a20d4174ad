<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p10_SME_QA_Journal.aspx.cs" Inherits="p10_SME_QA_Journal" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="Sam3_Controls" %>
<%@ Register Src="p10_uc_DetailsView.ascx" TagPrefix="uc" TagName="p10_uc_DetailsView" %>
<html><head runat="server"><title>SME QA Journal</title></head><body>
<form id="form1" runat="server">
<asp:ScriptManager ID="sm_Audit_Dashboard" runat="server" />
<asp:HiddenField ID="hf_SamUserNo" runat="server" /><asp:HiddenField ID="hf_StartDate" runat="server" /><asp:HiddenField ID="hf_EndDate" runat="server" />
<asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" /> <asp:Label ID="lbl_UserName" runat="server" /></asp:Panel>
<asp:Panel ID="pnl_Top" runat="server" Visible="false">
<asp:Menu ID="MenuMain" runat="server" Orientation="Horizontal" OnMenuItemClick="MenuMain_MenuItemClick">
  <Items><asp:MenuItem Text="Journal" Value="0" Selected="true" /><asp:MenuItem Text="Case" Value="1" Enabled="false" /></Items>
</asp:Menu>
<asp:MultiView ID="MultiViewMain" runat="server" ActiveViewIndex="0">
<asp:View ID="View0" runat="server">
<asp:Panel ID="One" runat="server">
  <asp:RadioButtonList ID="rbt_QuestionStatus" runat="server" RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="rbt_QuestionStatus_SelectedIndexChanged">
    <asp:ListItem Value="0" Text="All questions" Selected="true" /><asp:ListItem Value="1" Text="My questions" />
  </asp:RadioButtonList>
  <asp:Label ID="lbl_Question" runat="server" Text="Open Questions" />
  <asp:ImageButton ID="ibt_Excel" runat="server" ImageUrl="~/images/excel.gif" OnClick="ibt_Excel_Click" />
  <asp:GridView ID="dgv_Question" runat="server" AutoGenerateColumns="false" DataSourceID="sql_Question" DataKeyNames="UniqueInstanceNo,UniqueQANo,StageNo"
      OnRowCommand="common_RowCommand" OnRowDataBound="dgv_Question_RowDataBound">
    <Columns>
      <asp:CommandField ShowSelectButton="true" />
      <asp:BoundField DataField="UniqueInstanceNo" HeaderText="Case" /><asp:BoundField DataField="AuditID" HeaderText="Audit ID" /><asp:BoundField DataField="AskedBy" HeaderText="Asked By" /><asp:BoundField DataField="AskedDate" HeaderText="Asked" DataFormatString="{0:d}" /><asp:BoundField DataField="Question" HeaderText="Question" />
      <asp:TemplateField><ItemTemplate><asp:Button ID="btn_Edit" runat="server" CommandArgument='<%# Container.DataItemIndex %>' /></ItemTemplate></asp:TemplateField>
    </Columns>
  </asp:GridView>
  <asp:Label ID="lbl_Answer" runat="server" Text="Answered Questions" />
  From <asp:TextBox ID="txt_StartDate" runat="server" /><asp:ImageButton ID="ibt_StartDate" runat="server" ImageUrl="~/images/calendar.gif" />
  <ajaxToolkit:CalendarExtender ID="cal_StartDate" runat="server" TargetControlID="txt_StartDate" />
  To <asp:TextBox ID="txt_EndDate" runat="server" /><asp:ImageButton ID="ibt_EndDate" runat="server" ImageUrl="~/images/calendar.gif" />
  <ajaxToolkit:CalendarExtender ID="cal_EndDate" runat="server" TargetControlID="txt_EndDate" />
  <asp:Button ID="btn_Go" runat="server" Text="Go" OnClick="btn_Go_Click" />
  <asp:ImageButton ID="ibt_Excel2" runat="server" ImageUrl="~/images/excel.gif" OnClick="ibt_Excel_Click2" />
  <asp:GridView ID="dgv_Answer" runat="server" AutoGenerateColumns="false" DataSourceID="sql_Answer" DataKeyNames="UniqueInstanceNo,UniqueQANo,StageNo" OnRowCommand="common_RowCommand">
    <Columns>
      <asp:CommandField ShowSelectButton="true" />
      <asp:BoundField DataField="UniqueInstanceNo" HeaderText="Case" /><asp:BoundField DataField="AuditID" HeaderText="Audit ID" /><asp:BoundField DataField="AskedBy" HeaderText="Asked By" /><asp:BoundField DataField="AskedDate" HeaderText="Asked" DataFormatString="{0:d}" /><asp:BoundField DataField="Question" HeaderText="Question" />
      <asp:BoundField DataField="Answer" HeaderText="Answer" />
      <asp:ButtonField ButtonType="Button" CommandName="View" Text="View" />
    </Columns>
  </asp:GridView>
</asp:Panel>
</asp:View>
<asp:View ID="View1" runat="server">
  <asp:Table ID="tbl_Return" runat="server"><asp:TableRow><asp:TableCell><asp:Button ID="btn_GoBack" runat="server" Text="Return" OnClick="btn_Return_Click" /></asp:TableCell></asp:TableRow></asp:Table>
  <uc:p10_uc_DetailsView ID="uc_p10_DetailsView" runat="server" />
</asp:View>
</asp:MultiView>
</asp:Panel>
<telririx:PhoenixSqlDataSource ID="sql_Question" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Get_SMEJournal">
  <SelectParameters><asp:Parameter Name="Option" DefaultValue="Question" /><asp:ControlParameter Name="SamUserNo" ControlID="hf_SamUserNo" PropertyName="Value" />
  <asp:ControlParameter Name="StartDate" ControlID="hf_StartDate" PropertyName="Value" /><asp:ControlParameter Name="EndDate" ControlID="hf_EndDate" PropertyName="Value" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_Answer" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Get_SMEJournal">
  <SelectParameters><asp:Parameter Name="Option" DefaultValue="Answer" /><asp:ControlParameter Name="SamUserNo" ControlID="hf_SamUserNo" PropertyName="Value" />
  <asp:ControlParameter Name="StartDate" ControlID="hf_StartDate" PropertyName="Value" /><asp:ControlParameter Name="EndDate" ControlID="hf_EndDate" PropertyName="Value" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_MyQuestion" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Get_SMEJournal">
  <SelectParameters><asp:Parameter Name="Option" DefaultValue="MyQuestion" /><asp:ControlParameter Name="SamUserNo" ControlID="hf_SamUserNo" PropertyName="Value" />
  <asp:ControlParameter Name="StartDate" ControlID="hf_StartDate" PropertyName="Value" /><asp:ControlParameter Name="EndDate" ControlID="hf_EndDate" PropertyName="Value" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_MyAnswer" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Get_SMEJournal">
  <SelectParameters><asp:Parameter Name="Option" DefaultValue="MyAnswer" /><asp:ControlParameter Name="SamUserNo" ControlID="hf_SamUserNo" PropertyName="Value" />
  <asp:ControlParameter Name="StartDate" ControlID="hf_StartDate" PropertyName="Value" /><asp:ControlParameter Name="EndDate" ControlID="hf_EndDate" PropertyName="Value" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:LinkButton ID="lb_iFramePage" runat="server" />
<asp:Panel ID="pnl_iFramePage" runat="server">
<asp:Panel ID="pnl_iframeView" runat="server" Visible="false">
  <html:HtmlIframe ID="ifm_Child" runat="server" width="900" height="500" />
  <asp:Button ID="btn_CloseQuestion" runat="server" OnClick="btn_CloseQuestion_Click" Text="Close" Style="display:none" />
</asp:Panel>
</asp:Panel>
<ajaxToolkit:ModalPopupExtender ID="mpe_iFramePage" runat="server" TargetControlID="lb_iFramePage" PopupControlID="pnl_iFramePage" />
</form>
</body></html>
