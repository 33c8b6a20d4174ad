<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p10_Audit_Auditor.aspx.cs" Inherits="p10_Audit_Auditor" %>
<%@ Register Src="p10_uc_ClosedCase.ascx" TagPrefix="uc" TagName="p10_uc_ClosedCase" %>
<%@ Register Src="p10_uc_DetailsView.ascx" TagPrefix="uc" TagName="p10_uc_DetailsView" %>
<%@ Register Src="p10_uc_DetailsViewEdit.ascx" TagPrefix="uc" TagName="p10_uc_DetailsViewEdit" %>
<%@ Register Src="p10_uc_History.ascx" TagPrefix="uc" TagName="p10_uc_History" %>
<%@ Register Src="p10_uc_ViewAllQuestions.ascx" TagPrefix="uc" TagName="p10_uc_ViewAllQuestions" %>
<html><head runat="server"><title>QA Review</title></head><body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<asp:Label ID="lbl_MenuTitle" runat="server" /> <asp:Label ID="lbl_Stage" runat="server" /> <asp:Label ID="lbl_UserName" runat="server" /> <asp:Label ID="lbl_Warning" runat="server" ForeColor="Red" />
<asp:HiddenField ID="hf_SamUserNo" runat="server" /><asp:HiddenField ID="hf_AuditTypeNo" runat="server" /><asp:HiddenField ID="hf_AuditorNo" runat="server" />
<asp:HiddenField ID="hf_BuddyGroupNo" runat="server" /><asp:HiddenField ID="hf_EvaluationFormNo" runat="server" /><asp:HiddenField ID="hf_Index" runat="server" />
<asp:HiddenField ID="hf_IssueCount" runat="server" /><asp:HiddenField ID="hf_LostPoint" runat="server" /><asp:HiddenField ID="hf_Point" runat="server" />
<asp:HiddenField ID="hf_QuestionNo" runat="server" /><asp:HiddenField ID="hf_ReportMonth" runat="server" /><asp:HiddenField ID="hf_ReviewLevel" runat="server" />
<asp:HiddenField ID="hf_SampleNo" runat="server" /><asp:HiddenField ID="hf_StageNo" runat="server" /><asp:HiddenField ID="hf_UniqueInstanceNo" runat="server" />
<asp:HiddenField ID="hf_UniqueIssueNo" runat="server" />
<asp:Panel ID="pnl_Top" runat="server" Visible="false">
<asp:Menu ID="MenuMain" runat="server" Orientation="Horizontal" OnMenuItemClick="MenuMain_MenuItemClick">
  <Items><asp:MenuItem Text="Inventory" Value="0" Selected="true" /><asp:MenuItem Text="Audit" Value="1" /><asp:MenuItem Text="Closed Case" Value="2" /><asp:MenuItem Text="History" Value="3" /></Items>
</asp:Menu>
<asp:MultiView ID="MultiViewMain" runat="server" ActiveViewIndex="0">
<asp:View ID="View0" runat="server">
  Buddy group <asp:DropDownList ID="ddl_BuddyGroup" runat="server" OnSelectedIndexChanged="ddl_BuddyGroup_SelectedIndexChanged" AutoPostBack="true" />
  <asp:DropDownList ID="ddl_BuddyGroupAuditor" runat="server" OnSelectedIndexChanged="ddl_BuddyGroupAuditor_SelectedIndexChanged" AutoPostBack="true" />
  <asp:CheckBox ID="cbx_SampleLevel" runat="server" Text="By sample" OnCheckedChanged="cbx_SampleLevel_CheckedChanged" AutoPostBack="true" />
  <asp:GridView ID="dgv_Primary" runat="server" AutoGenerateColumns="false" DataSourceID="sql_Primary" DataKeyNames="ReportMonth,AuditTypeNo,AuditType" ShowFooter="true"
      OnDataBound="dgv_Primary_DataBound" OnRowCommand="dgv_Primary_RowCommand">
    <Columns>
      <asp:BoundField DataField="ReportMonth" HeaderText="Month" DataFormatString="{0:MM/yyyy}" />
      <asp:BoundField DataField="AuditType" HeaderText="Audit Type" />
      <asp:TemplateField HeaderText="New"><ItemTemplate><asp:LinkButton ID="lnk_S0" runat="server" CommandName="0" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("Stage0") %>' /></ItemTemplate></asp:TemplateField>
      <asp:TemplateField HeaderText="On Hold"><ItemTemplate><asp:LinkButton ID="lnk_S1" runat="server" CommandName="1" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("Stage1") %>' /></ItemTemplate></asp:TemplateField>
      <asp:BoundField DataField="Stage2" HeaderText="BO" />
      <asp:BoundField DataField="Stage3" HeaderText="BO Hold" />
      <asp:TemplateField HeaderText="2nd Review"><ItemTemplate><asp:LinkButton ID="lnk_S4" runat="server" CommandName="4" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("Stage4") %>' /></ItemTemplate></asp:TemplateField>
      <asp:TemplateField HeaderText="2nd Review Hold"><ItemTemplate><asp:LinkButton ID="lnk_S5" runat="server" CommandName="5" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("Stage5") %>' /></ItemTemplate></asp:TemplateField>
      <asp:BoundField DataField="Stage6" HeaderText="S6" /><asp:BoundField DataField="Stage7" HeaderText="S7" />
      <asp:BoundField DataField="Stage8" HeaderText="S8" /><asp:BoundField DataField="Stage9" HeaderText="S9" />
      <asp:BoundField DataField="Stage10" HeaderText="S10" /><asp:BoundField DataField="Stage11" HeaderText="S11" />
      <asp:TemplateField HeaderText="Closed"><ItemTemplate><asp:LinkButton ID="lnk_S12" runat="server" CommandName="12" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("Stage12") %>' /></ItemTemplate></asp:TemplateField>
      <asp:BoundField DataField="Total" HeaderText="Total" />
    </Columns>
  </asp:GridView>
  <asp:GridView ID="dgv_Secondary" runat="server" AutoGenerateColumns="false" DataKeyNames="ReportMonth,SampleNo" ShowFooter="true" OnDataBound="dgv_Secondary_DataBound" OnRowCommand="dgv_Secondary_RowCommand">
    <Columns>
      <asp:ButtonField CommandName="Select" DataTextField="SampleName" HeaderText="Sample" />
      <asp:BoundField DataField="SampleNo" HeaderText="No" /><asp:BoundField DataField="Cases" HeaderText="Cases" /><asp:BoundField DataField="AuditorName" HeaderText="Auditor" />
    </Columns>
  </asp:GridView>
  <asp:GridView ID="dgv_Tertiary" runat="server" AutoGenerateColumns="false" DataKeyNames="UniqueInstanceNo,EvaluationFormNo,BuddyGroupNo" ShowFooter="true"
      OnDataBound="dgv_Tertiary_DataBound" OnRowCommand="dgv_Tertiary_RowCommand" OnRowCreated="dgv_Tertiary_RowCreated">
    <Columns>
      <asp:ButtonField CommandName="Select" Text="Open" />
      <asp:BoundField DataField="AuditID" HeaderText="Audit ID" /><asp:BoundField DataField="ProcessorID" HeaderText="Processor" />
      <asp:BoundField DataField="SOPName" HeaderText="SOP" /><asp:BoundField DataField="StageName" HeaderText="Stage" /><asp:BoundField DataField="AuditDate" HeaderText="Audit Date" DataFormatString="{0:d}" />
      <asp:BoundField DataField="Questions" HeaderText="Asked" /><asp:BoundField DataField="Answered" HeaderText="Answered" /><asp:ButtonField CommandName="SME" Text="Ask" />
      <asp:BoundField DataField="IssueCount" HeaderText="Issues" /><asp:BoundField DataField="ErrorCount" HeaderText="Errors" />
      <asp:BoundField DataField="UniqueInstanceNo" HeaderText="Case" />
    </Columns>
  </asp:GridView>
  <asp:SqlDataSource ID="sql_Primary" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Get_Inventory">
    <SelectParameters><asp:Parameter Name="UserType" DefaultValue="A" /><asp:ControlParameter Name="AuditorNo" ControlID="hf_AuditorNo" PropertyName="Value" />
    <asp:ControlParameter Name="BuddyGroupNo" ControlID="ddl_BuddyGroup" PropertyName="SelectedValue" /></SelectParameters>
  </asp:SqlDataSource>
</asp:View>
<asp:View ID="View1" runat="server">
  <uc:p10_uc_DetailsViewEdit ID="uc_p10_DetailsViewEdit" runat="server" />
  <uc:p10_uc_DetailsView ID="uc_p10_DetailsView" runat="server" />
  <asp:Label ID="lbl_EvaluationFormName" runat="server" />
  <asp:GridView ID="dgv_Evaluation" runat="server" AutoGenerateColumns="false" DataSourceID="sql_Evaluation" DataKeyNames="QuestionNo,Question,NotApplicable,EvaluationName" ShowFooter="true"
      OnDataBound="dgv_Evaluation_DataBound" OnRowCommand="dgv_Evaluation_RowCommand">
    <Columns>
      <asp:BoundField DataField="QuestionNo" HeaderText="No" /><asp:BoundField DataField="Question" HeaderText="Question" />
      <asp:BoundField DataField="Points" HeaderText="Points" /><asp:BoundField DataField="LostPoints" HeaderText="Lost" />
      <asp:BoundField DataField="BusinessOwnerNo" HeaderText="BO" /><asp:BoundField DataField="TeamNo" HeaderText="Team" />
      <asp:BoundField DataField="ErrorLevelNo" HeaderText="Level" /><asp:BoundField DataField="SOPNo" HeaderText="SOP" />
      <asp:BoundField DataField="SOPStep" HeaderText="Step" /><asp:BoundField DataField="Comments" HeaderText="Comments" />
      <asp:BoundField DataField="Selected" HeaderText="" />
      <asp:TemplateField>
        <ItemTemplate>
          <asp:Label ID="lbl_SOPName" runat="server" /> <asp:Label ID="lbl_BusinessOwner" runat="server" /> <asp:Label ID="lbl_SubTeam" runat="server" />
          <asp:CheckBox ID="cb_NA" runat="server" Text="N/A" AutoPostBack="true" OnCheckedChanged="cb_NA_CheckedChanged" />
          <asp:Button ID="btn_Edit" runat="server" Text="Error" CommandName="iframe" CommandArgument='<%# Container.DataItemIndex %>' />
          <asp:Button ID="btn_Reset" runat="server" Text="Reset" CommandName="Reset" CommandArgument='<%# Container.DataItemIndex %>' />
        </ItemTemplate>
      </asp:TemplateField>
    </Columns>
  </asp:GridView>
  <asp:SqlDataSource ID="sql_Evaluation" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Get_Evaluation" OnSelected="sql_Evaluation_Selected">
    <SelectParameters><asp:ControlParameter Name="UniqueInstanceNo" ControlID="hf_UniqueInstanceNo" PropertyName="Value" /><asp:ControlParameter Name="EvaluationFormNo" ControlID="hf_EvaluationFormNo" PropertyName="Value" /></SelectParameters>
  </asp:SqlDataSource>
  <asp:GridView ID="dgv_Review" runat="server" AutoGenerateColumns="false" DataSourceID="sql_Review" DataKeyNames="UniqueIssueNo,QuestionNo,Question" ShowFooter="true"
      OnDataBound="dgv_Review_DataBound" OnRowCommand="dgv_Review_RowCommand">
    <Columns>
      <asp:BoundField DataField="UniqueIssueNo" HeaderText="Issue" /><asp:BoundField DataField="QuestionNo" HeaderText="No" />
      <asp:BoundField DataField="Question" HeaderText="Question" /><asp:BoundField DataField="LostPoints" HeaderText="Lost" /><asp:BoundField DataField="Points" HeaderText="Points" />
      <asp:TemplateField>
        <ItemTemplate>
          <asp:Label ID="lbl_Rebuttal" runat="server" Text='<%# Eval("Rebuttal") %>' /> <asp:Label ID="lbl_Response" runat="server" Text='<%# Eval("Response") %>' />
          <asp:Label ID="lbl_Comments" runat="server" Text='<%# Eval("Comments") %>' /> <asp:Label ID="lbl_ErrorLevel" runat="server" Text='<%# Eval("ErrorLevel") %>' />
          <asp:Label ID="lbl_Selected" runat="server" />
          <asp:Button ID="btn_Edit" runat="server" Text="Respond" CommandName="iframe" CommandArgument='<%# Container.DataItemIndex %>' />
          <asp:Button ID="btn_Reset" runat="server" Text="Reset" CommandName="Reset" CommandArgument='<%# Container.DataItemIndex %>' />
        </ItemTemplate>
      </asp:TemplateField>
    </Columns>
  </asp:GridView>
  <asp:SqlDataSource ID="sql_Review" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Get_Review" OnSelected="sql_Review_Selected">
    <SelectParameters><asp:ControlParameter Name="UniqueInstanceNo" ControlID="hf_UniqueInstanceNo" PropertyName="Value" /><asp:ControlParameter Name="StageNo" ControlID="hf_StageNo" PropertyName="Value" /></SelectParameters>
  </asp:SqlDataSource>
  <asp:GridView ID="dgv_Score" runat="server" AutoGenerateColumns="false" ShowFooter="true">
    <Columns>
      <asp:TemplateField HeaderText="Issues"><ItemTemplate><asp:Label ID="lbl_IssueCount" runat="server" Text='<%# Eval("IssueCount") %>' /></ItemTemplate></asp:TemplateField>
      <asp:TemplateField HeaderText="Points Possible"><ItemTemplate><asp:Label ID="lbl_PointsPossible" runat="server" Text='<%# Eval("PointsPossible") %>' /></ItemTemplate></asp:TemplateField>
      <asp:TemplateField HeaderText="Points Earned"><ItemTemplate><asp:Label ID="lbl_PointsEarned" runat="server" Text='<%# Eval("PointsEarned") %>' /></ItemTemplate></asp:TemplateField>
      <asp:TemplateField HeaderText="Score"><ItemTemplate><asp:Label ID="lbl_OverallScore" runat="server" Text='<%# Eval("OverallScore") %>' /></ItemTemplate></asp:TemplateField>
    </Columns>
  </asp:GridView>
  <asp:Label ID="lbl_Message" runat="server" Text="Every question is not applicable." Visible="false" />
  <asp:Panel ID="pnl_Submit" runat="server">
    <asp:Panel ID="pnl_Buttons" runat="server">
      <asp:Button ID="btn_Submit" runat="server" OnClick="btn_Submit_Click" Text="Submit" />
      <asp:Button ID="btn_Hold" runat="server" OnClick="btn_Hold_Click" Text="Hold" />
      <asp:Button ID="btn_NoError" runat="server" OnClick="btn_NoError_Click" Text="No Error" />
      <asp:Button ID="btn_SMEQuestion" runat="server" OnClick="btn_SMEQuestion_Click" Text="Ask SME" />
    </asp:Panel>
    <asp:Panel ID="pnl_Transfer" runat="server">
      Transfer to <asp:DropDownList ID="ddl_Auditor" runat="server" /> Reason <asp:TextBox ID="txt_TranferReason" runat="server" />
      <asp:Button ID="btn_Transfer" runat="server" OnClick="btn_Transfer_Click" Text="Transfer" />
    </asp:Panel>
    <asp:Panel ID="pnl_Notes" runat="server" Visible="false">
      Case notes <asp:TextBox ID="txt_CaseNotes" runat="server" TextMode="MultiLine" />
      <asp:Button ID="btn_Save" runat="server" OnClick="btn_Save_Click" Text="Save" />
      <asp:Button ID="btn_Cancel" runat="server" OnClick="btn_Cancel_Click" Text="Cancel" />
    </asp:Panel>
    <asp:Button ID="btn_Return" runat="server" OnClick="btn_Return_Click" Text="Return" />
    End session <asp:DropDownList ID="ddl_EndSession" runat="server" OnSelectedIndexChanged="ddl_EndSession_SelectedIndexChanged" AutoPostBack="true" />
  </asp:Panel>
  <uc:p10_uc_ViewAllQuestions ID="uc_p10_ViewAllQuestions" runat="server" />
</asp:View>
<asp:View ID="View2" runat="server">
  <asp:Button ID="btn_GoBack" runat="server" OnClick="btn_GoBack_Click" Text="Return" />
  <uc:p10_uc_ClosedCase ID="uc_ClosedCase" runat="server" />
</asp:View>
<asp:View ID="View3" runat="server">
  <uc:p10_uc_History ID="uc_p10_History" runat="server" />
</asp:View>
</asp:MultiView>
</asp:Panel>
<asp:Button ID="btn_ShowPopup" runat="server" Style="display:none" />
<asp:Panel ID="pnl_iframeView" runat="server">
  <iframe id="ifm_Child" runat="server" width="900" height="500"></iframe>
  <asp:Button ID="btn_SaveQuestion" runat="server" OnClick="btn_SaveQuestion_Click" Style="display:none" />
  <asp:Button ID="btn_CloseQuestion" runat="server" OnClick="btn_CloseQuestion_Click" Style="display:none" />
  <asp:Button ID="btn_SaveSMEQustion" runat="server" OnClick="btn_SaveSMEQustion_Click" Style="display:none" />
</asp:Panel>
<ajaxToolkit:ModalPopupExtender ID="mpe_iFramePage" runat="server" TargetControlID="btn_ShowPopup" PopupControlID="pnl_iframeView" />
</form>
</body></html>
