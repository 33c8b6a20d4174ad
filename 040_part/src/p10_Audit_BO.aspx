<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p10_Audit_BO.aspx.cs" Inherits="p10_Audit_BO" %>
<%@ Register Src="p10_uc_ClosedCase.ascx" TagPrefix="uc" TagName="p10_uc_ClosedCase" %>
<%@ Register Src="p10_uc_DetailsView.ascx" TagPrefix="uc" TagName="p10_uc_DetailsView" %>
<%@ Register Src="p10_uc_ViewAllQuestions.ascx" TagPrefix="uc" TagName="p10_uc_ViewAllQuestions" %>
<html><head runat="server"><title>Business Owner Review</title></head><body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<asp:Label ID="lbl_MenuTitle" runat="server" /> <asp:Label ID="lbl_Stage" runat="server" /> <asp:Label ID="lbl_UserName" runat="server" /> <asp:Label ID="lbl_Warning" runat="server" ForeColor="Red" />
<asp:HiddenField ID="hf_SamUserNo" runat="server" /><asp:HiddenField ID="hf_AuditTypeNo" runat="server" /><asp:HiddenField ID="hf_BOUserNo" runat="server" />
<asp:HiddenField ID="hf_EvaluationFormNo" runat="server" /><asp:HiddenField ID="hf_IsNew" runat="server" /><asp:HiddenField ID="hf_QuestionNo" runat="server" />
<asp:HiddenField ID="hf_ReportMonth" runat="server" /><asp:HiddenField ID="hf_ReviewLevel" runat="server" /><asp:HiddenField ID="hf_SampleNo" runat="server" />
<asp:HiddenField ID="hf_StageNo" runat="server" /><asp:HiddenField ID="hf_UniqueInstanceNo" runat="server" /><asp:HiddenField ID="hf_UniqueIssueNo" runat="server" />
<asp:Panel ID="pnl_Top" runat="server" Visible="false">
<asp:Menu ID="MenuMain" runat="server" Orientation="Horizontal" OnMenuItemClick="MenuMain_MenuItemClick">
  <Items><asp:MenuItem Text="Inventory" Value="0" Selected="true" /><asp:MenuItem Text="Review" Value="1" /><asp:MenuItem Text="Closed Case" Value="2" /></Items>
</asp:Menu>
<asp:MultiView ID="MultiViewMain" runat="server" ActiveViewIndex="0">
<asp:View ID="View0" runat="server">
  Team <asp:DropDownList ID="ddl_Team" runat="server" OnSelectedIndexChanged="ddl_Team_SelectedIndexChanged" AutoPostBack="true" />
  <asp:DropDownList ID="ddl_TeamMember" runat="server" OnSelectedIndexChanged="ddl_TeamMember_SelectedIndexChanged" AutoPostBack="true" />
  <asp:GridView ID="dgv_Primary" runat="server" AutoGenerateColumns="false" DataSourceID="sql_Primary" DataKeyNames="ReportMonth,AuditTypeNo,AuditType,3,6,7,12" ShowFooter="true"
      OnDataBound="dgv_Primary_DataBound" OnRowCommand="dgv_Primary_RowCommand">
    <Columns>
      <asp:BoundField DataField="ReportMonth" HeaderText="Month" DataFormatString="{0:MM/yyyy}" />
      <asp:BoundField DataField="AuditType" HeaderText="Audit Type" />
      <asp:TemplateField HeaderText="New"><ItemTemplate><asp:LinkButton ID="lnk_S2" runat="server" CommandName="2" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("Stage2") %>' /></ItemTemplate></asp:TemplateField>
      <asp:TemplateField HeaderText="On Hold"><ItemTemplate><asp:LinkButton ID="lnk_S3" runat="server" CommandName="3" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("Stage3") %>' /></ItemTemplate></asp:TemplateField>
      <asp:BoundField DataField="Stage4" HeaderText="QA" /><asp:BoundField DataField="Stage5" HeaderText="QA Hold" />
      <asp:TemplateField HeaderText="2nd Review"><ItemTemplate><asp:LinkButton ID="lnk_S6" runat="server" CommandName="6" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("Stage6") %>' /></ItemTemplate></asp:TemplateField>
      <asp:TemplateField HeaderText="2nd Review Hold"><ItemTemplate><asp:LinkButton ID="lnk_S7" runat="server" CommandName="7" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("Stage7") %>' /></ItemTemplate></asp:TemplateField>
      <asp:BoundField DataField="Stage8" HeaderText="S8" /><asp:BoundField DataField="Stage9" HeaderText="S9" />
      <asp:BoundField DataField="Stage10" HeaderText="S10" /><asp:BoundField DataField="Stage11" HeaderText="S11" />
      <asp:BoundField DataField="Stage0" HeaderText="S0" /><asp:BoundField DataField="Stage1" HeaderText="S1" />
      <asp:TemplateField HeaderText="Closed"><ItemTemplate><asp:LinkButton ID="lnk_S12" runat="server" CommandName="12" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("Stage12") %>' /></ItemTemplate></asp:TemplateField>
      <asp:BoundField DataField="Total" HeaderText="Total" />
    </Columns>
  </asp:GridView>
  <asp:SqlDataSource ID="sql_Primary" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Get_Inventory">
    <SelectParameters><asp:Parameter Name="UserType" DefaultValue="B" /><asp:ControlParameter Name="AuditorNo" ControlID="hf_BOUserNo" PropertyName="Value" />
    <asp:ControlParameter Name="BuddyGroupNo" ControlID="ddl_Team" PropertyName="SelectedValue" /></SelectParameters>
  </asp:SqlDataSource>
  <asp:GridView ID="dgv_Tertiary" runat="server" AutoGenerateColumns="false" DataKeyNames="UniqueInstanceNo" ShowFooter="true" OnDataBound="dgv_Tertiary_DataBound" OnRowCommand="dgv_Tertiary_RowCommand">
    <Columns>
      <asp:ButtonField CommandName="Select" Text="Open" />
      <asp:BoundField DataField="AuditID" HeaderText="Audit ID" /><asp:BoundField DataField="ProcessorID" HeaderText="Processor" /><asp:BoundField DataField="SOPName" HeaderText="SOP" />
      <asp:BoundField DataField="AuditDate" HeaderText="Audit Date" DataFormatString="{0:d}" /><asp:BoundField DataField="AuditorName" HeaderText="Auditor" />
      <asp:BoundField DataField="StageName" HeaderText="Status" /><asp:BoundField DataField="UniqueInstanceNo" HeaderText="Case" />
    </Columns>
  </asp:GridView>
</asp:View>
<asp:View ID="View1" runat="server">
  <uc:p10_uc_DetailsView ID="uc_p10_DetailsView" runat="server" />
  <asp:GridView ID="dgv_Review" runat="server" AutoGenerateColumns="false" DataSourceID="sql_Review" DataKeyNames="UniqueIssueNo,QuestionNo,Question" ShowFooter="true"
      OnDataBound="dgv_Review_DataBound" OnRowCommand="dgv_Review_RowCommand">
    <Columns>
      <asp:BoundField DataField="UniqueIssueNo" HeaderText="Issue" /><asp:BoundField DataField="QuestionNo" HeaderText="No" /><asp:BoundField DataField="Question" HeaderText="Question" />
      <asp:BoundField DataField="Points" HeaderText="Points" /><asp:BoundField DataField="LostPoints" HeaderText="Lost" /><asp:BoundField DataField="SOPName" HeaderText="SOP" />
      <asp:BoundField DataField="SOPStep" HeaderText="Step" /><asp:BoundField DataField="ErrorLevel" HeaderText="Level" /><asp:BoundField DataField="AuditorComments" HeaderText="Auditor Comments" />
      <asp:BoundField DataField="ResponseCode" HeaderText="Response" /><asp:BoundField DataField="BusinessOwner" HeaderText="BO" /><asp:BoundField DataField="TeamName" HeaderText="Team" />
      <asp:BoundField DataField="Driver" HeaderText="Driver" /><asp:BoundField DataField="RootCause" HeaderText="Root Cause" /><asp:BoundField DataField="CPOwned" HeaderText="CP" />
      <asp:BoundField DataField="RespondedBy" HeaderText="By" /><asp:BoundField DataField="RespondDate" HeaderText="Date" /><asp:BoundField DataField="Rebuttal" HeaderText="SME" />
      <asp:BoundField DataField="MyTeamName" HeaderText="Owner" />
      <asp:TemplateField>
        <ItemTemplate>
          <asp:Label ID="lbl_Status" runat="server" /> <asp:Label ID="lbl_Rebuttal" runat="server" Text='<%# Eval("Rebuttal") %>' />
          <asp:Label ID="lbl_MyTeam" runat="server" Text='<%# Eval("MyTeam") %>' Visible="false" /><asp:Label ID="lbl_Submitted" runat="server" Text='<%# Eval("Submitted") %>' Visible="false" />
          <asp:Label ID="lbl_Response" runat="server" Text='<%# Eval("Response") %>' /> <asp:Label ID="lbl_Comments" runat="server" Text='<%# Eval("Comments") %>' />
          <asp:Label ID="lbl_ErrorLevelNo" runat="server" Text='<%# Eval("ErrorLevelNo") %>' Visible="false" /><asp:Label ID="lbl_DriverNo" runat="server" Text='<%# Eval("DriverNo") %>' Visible="false" />
          <asp:Label ID="lbl_RootCause1No" runat="server" Text='<%# Eval("RootCause1No") %>' Visible="false" /><asp:Label ID="lbl_RootCause2No" runat="server" Text='<%# Eval("RootCause2No") %>' Visible="false" />
          <asp:Label ID="lbl_RootCause3No" runat="server" Text='<%# Eval("RootCause3No") %>' Visible="false" /><asp:Label ID="lbl_CPOwned" runat="server" Text='<%# Eval("CPOwnedValue") %>' Visible="false" />
          <asp:Label ID="lbl_Selected" runat="server" />
          <asp:Button ID="btn_Edit" runat="server" Text="Respond" CommandName="iframe" CommandArgument='<%# Container.DataItemIndex %>' />
          <asp:Button ID="btn_Reset" runat="server" Text="Reset" CommandName="Reset" CommandArgument='<%# Container.DataItemIndex %>' />
        </ItemTemplate>
      </asp:TemplateField>
    </Columns>
  </asp:GridView>
  <asp:SqlDataSource ID="sql_Review" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Get_ReviewBO">
    <SelectParameters><asp:ControlParameter Name="UniqueInstanceNo" ControlID="hf_UniqueInstanceNo" PropertyName="Value" /><asp:ControlParameter Name="UserNo" ControlID="hf_SamUserNo" PropertyName="Value" /></SelectParameters>
  </asp:SqlDataSource>
  <asp:GridView ID="dgv_Score" runat="server" />
  <asp:Panel ID="pnl_Submit" runat="server">
    <asp:Button ID="btn_Submit" runat="server" OnClick="btn_Submit_Click" Text="Submit" />
    <asp:Button ID="btn_Hold" runat="server" OnClick="btn_Hold_Click" Text="Hold" />
    <asp:Button ID="btn_SMEQuestion" runat="server" OnClick="btn_SMEQuestion_Click" Text="Ask SME" />
    <asp:Button ID="btn_Return" runat="server" OnClick="btn_Return_Click" Text="Return" />
    End session <asp:DropDownList ID="ddl_EndSession" runat="server" OnSelectedIndexChanged="ddl_EndSession_SelectedIndexChanged" AutoPostBack="true" />
  </asp:Panel>
  <uc:p10_uc_ViewAllQuestions ID="uc_p10_ViewAllQuestions" runat="server" />
</asp:View>
<asp:View ID="View2" runat="server">
  <uc:p10_uc_ClosedCase ID="uc_ClosedCase" runat="server" />
</asp:View>
</asp:MultiView>
</asp:Panel>
<asp:Button ID="btn_ShowPopup" runat="server" Style="display:none" />
<asp:Panel ID="pnl_iframeView" runat="server">
  <iframe id="ifm_Child" runat="server" width="900" height="500"></iframe>
  <asp:Button ID="btn_SaveQuestion" runat="server" OnClick="btn_SaveQuestion_Click" Style="display:none" />
  <asp:Button ID="btn_CloseQuestion" runat="server" OnClick="btn_CloseQuestion_Click" Style="display:none" />
  <asp:Button ID="btn_SaveSMEQustion" runat="server" OnClick="btn_SaveSMEQustion_Click" Style="display:none" />
  <asp:Button ID="btn_Transfer" runat="server" OnClick="btn_Transfer_Click" Style="display:none" />
</asp:Panel>
<ajaxToolkit:ModalPopupExtender ID="mpe_iFramePage" runat="server" TargetControlID="btn_ShowPopup" PopupControlID="pnl_iframeView" />
</form>
</body></html>
