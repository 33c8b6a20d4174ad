<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p10_Audit_QAManager.aspx.cs" Inherits="p10_Audit_QAManager" %>
<%@ Register Src="p10_uc_ClosedCase.ascx" TagPrefix="uc" TagName="p10_uc_ClosedCase" %>
<%@ Register Src="p10_uc_DetailsView.ascx" TagPrefix="uc" TagName="p10_uc_DetailsView" %>
<%@ Register Src="p10_uc_History.ascx" TagPrefix="uc" TagName="p10_uc_History" %>
<%@ Register Src="p10_uc_ViewAllQuestions.ascx" TagPrefix="uc" TagName="p10_uc_ViewAllQuestions" %>
<html><head runat="server"><title>Quality Manager</title></head><body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<asp:Label ID="lbl_MenuTitle" runat="server" /> <asp:Label ID="lbl_Stage" runat="server" /> <asp:Label ID="lbl_UserName" runat="server" />
<asp:HiddenField ID="hf_SamUserNo" runat="server" /><asp:HiddenField ID="hf_AuditTypeNo" runat="server" /><asp:HiddenField ID="hf_EvaluationFormNo" runat="server" />
<asp:HiddenField ID="hf_Index" runat="server" /><asp:HiddenField ID="hf_IssueCount" runat="server" /><asp:HiddenField ID="hf_LostPoint" runat="server" />
<asp:HiddenField ID="hf_NewSample" runat="server" /><asp:HiddenField ID="hf_Point" runat="server" /><asp:HiddenField ID="hf_QuestionNo" runat="server" />
<asp:HiddenField ID="hf_ReportMonth" runat="server" /><asp:HiddenField ID="hf_SampleNo" runat="server" /><asp:HiddenField ID="hf_StageNo" runat="server" />
<asp:HiddenField ID="hf_UniqueInstanceNo" runat="server" /><asp:HiddenField ID="hf_UniqueIssueNo" runat="server" />
<asp:Panel ID="pnl_Top" runat="server" Visible="false">
<asp:Menu ID="MenuMain" runat="server" Orientation="Horizontal" OnMenuItemClick="MenuMain_MenuItemClick">
  <Items><asp:MenuItem Text="Inventory" Value="0" Selected="true" /><asp:MenuItem Text="Review" Value="1" /><asp:MenuItem Text="Closed Case" Value="2" /><asp:MenuItem Text="History" Value="3" /></Items>
</asp:Menu>
<asp:MultiView ID="MultiViewMain" runat="server" ActiveViewIndex="0">
<asp:View ID="View0" runat="server">
  Buddy group <asp:DropDownList ID="ddl_BuddyGroup" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddl_BuddyGroup_SelectedIndexChanged" />
  <asp:CheckBox ID="cbx_SampleLevel" runat="server" Text="By sample" AutoPostBack="true" OnCheckedChanged="cbx_SampleLevel_CheckedChanged" />
  <asp:GridView ID="dgv_Primary" runat="server" AutoGenerateColumns="false" DataSourceID="sql_Primary" DataKeyNames="ReportMonth,AuditTypeNo,AuditType" ShowFooter="true"
      OnDataBound="dgv_Primary_DataBound" OnRowCommand="dgv_Primary_RowCommand">
    <Columns>
      <asp:BoundField DataField="ReportMonth" HeaderText="Month" DataFormatString="{0:MM/yyyy}" />
      <asp:BoundField DataField="AuditType" HeaderText="Audit Type" />
      <asp:TemplateField HeaderText="New"><ItemTemplate><asp:LinkButton ID="lnk_S0" runat="server" CommandName="0" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("Stage0") %>' /></ItemTemplate></asp:TemplateField> <asp:TemplateField HeaderText="Auditor Hold"><ItemTemplate><asp:LinkButton ID="lnk_S1" runat="server" CommandName="1" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("Stage1") %>' /></ItemTemplate></asp:TemplateField>
      <asp:BoundField DataField="Stage2" HeaderText="BO" />
      <asp:TemplateField HeaderText="BO Hold"><ItemTemplate><asp:LinkButton ID="lnk_S3" runat="server" CommandName="3" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("Stage3") %>' /></ItemTemplate></asp:TemplateField> <asp:TemplateField HeaderText="2nd Review"><ItemTemplate><asp:LinkButton ID="lnk_S4" runat="server" CommandName="4" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("Stage4") %>' /></ItemTemplate></asp:TemplateField> <asp:TemplateField HeaderText="2nd Review Hold"><ItemTemplate><asp:LinkButton ID="lnk_S5" runat="server" CommandName="5" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("Stage5") %>' /></ItemTemplate></asp:TemplateField> <asp:TemplateField HeaderText="BO 2nd"><ItemTemplate><asp:LinkButton ID="lnk_S6" runat="server" CommandName="6" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("Stage6") %>' /></ItemTemplate></asp:TemplateField> <asp:TemplateField HeaderText="BO 2nd Hold"><ItemTemplate><asp:LinkButton ID="lnk_S7" runat="server" CommandName="7" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("Stage7") %>' /></ItemTemplate></asp:TemplateField> <asp:TemplateField HeaderText="Supervisor"><ItemTemplate><asp:LinkButton ID="lnk_S8" runat="server" CommandName="8" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("Stage8") %>' /></ItemTemplate></asp:TemplateField> <asp:TemplateField HeaderText="Supervisor Hold"><ItemTemplate><asp:LinkButton ID="lnk_S9" runat="server" CommandName="9" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("Stage9") %>' /></ItemTemplate></asp:TemplateField>
      <asp:BoundField DataField="Stage10" HeaderText="S10" /><asp:BoundField DataField="Stage11" HeaderText="S11" />
      <asp:TemplateField HeaderText="Closed"><ItemTemplate><asp:LinkButton ID="lnk_S12" runat="server" CommandName="12" CommandArgument='<%# Container.DataItemIndex %>' Text='<%# Eval("Stage12") %>' /></ItemTemplate></asp:TemplateField>
      <asp:BoundField DataField="Total" HeaderText="Total" />
    </Columns>
  </asp:GridView>
  <asp:SqlDataSource ID="sql_Primary" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Get_Inventory">
    <SelectParameters><asp:Parameter Name="UserRole" DefaultValue="M" /></SelectParameters>
  </asp:SqlDataSource>
  <asp:GridView ID="dgv_Secondary" runat="server" AutoGenerateColumns="false" DataKeyNames="ReportMonth,SampleNo" ShowFooter="true" OnDataBound="dgv_Secondary_DataBound" OnRowCommand="dgv_Secondary_RowCommand">
    <Columns><asp:BoundField DataField="SampleNo" HeaderText="No" /><asp:BoundField DataField="Cases" HeaderText="Cases" /><asp:ButtonField CommandName="Select" Text="Select" />
    <asp:ButtonField CommandName="Sample" DataTextField="SampleName" HeaderText="Sample" /></Columns>
  </asp:GridView>
  <asp:GridView ID="dgv_Tertiary" runat="server" AutoGenerateColumns="false" DataKeyNames="UniqueInstanceNo,EvaluationFormNo" ShowFooter="true"
      OnDataBound="dgv_Tertiary_DataBound" OnRowCommand="dgv_Tertiary_RowCommand" OnRowCreated="dgv_Tertiary_RowCreated">
    <Columns>
      <asp:ButtonField CommandName="Select" Text="Open" />
      <asp:BoundField DataField="AuditID" HeaderText="Audit ID" /><asp:BoundField DataField="ProcessorID" HeaderText="Processor" /><asp:BoundField DataField="SOPName" HeaderText="SOP" />
      <asp:BoundField DataField="AuditDate" HeaderText="Audit Date" DataFormatString="{0:d}" /><asp:BoundField DataField="AuditorName" HeaderText="Auditor" />
      <asp:BoundField DataField="Status" HeaderText="Status" /><asp:BoundField DataField="UniqueInstanceNo" HeaderText="Case" /><asp:ButtonField CommandName="SME" Text="Ask" />
      <asp:BoundField DataField="EvaluationName" HeaderText="Form" /><asp:BoundField DataField="StageName" HeaderText="Stage" /><asp:BoundField DataField="EvaluationFormNo" HeaderText="" />
    </Columns>
  </asp:GridView>
  <asp:TextBox ID="txt_CaseNotes" runat="server" TextMode="MultiLine" Visible="false" />
</asp:View>
<asp:View ID="View1" runat="server">
  <uc:p10_uc_DetailsView ID="uc_p10_DetailsView" runat="server" />
  <asp:GridView ID="dgv_Review" runat="server" AutoGenerateColumns="false" DataSourceID="sql_Review" DataKeyNames="UniqueIssueNo,QuestionNo,Question" ShowFooter="true"
      OnDataBound="dgv_Review_DataBound" OnRowCommand="dgv_Review_RowCommand">
    <Columns>
      <asp:BoundField DataField="UniqueIssueNo" HeaderText="Issue" /><asp:BoundField DataField="QuestionNo" HeaderText="No" /><asp:BoundField DataField="Question" HeaderText="Question" />
      <asp:BoundField DataField="LostPoints" HeaderText="Lost" /><asp:BoundField DataField="Points" HeaderText="Points" /><asp:BoundField DataField="AuditorComments" HeaderText="Auditor Comments" />
      <asp:TemplateField>
        <ItemTemplate>
          <asp:Label ID="lbl_Rebuttal" runat="server" Text='<%# Eval("Rebuttal") %>' /> <asp:Label ID="lbl_Response" runat="server" Text='<%# Eval("Response") %>' />
          <asp:Label ID="lbl_Comments" runat="server" Text='<%# Eval("Comments") %>' /> <asp:Label ID="lbl_ErrorLevel" runat="server" Text='<%# Eval("ErrorLevel") %>' />
          <asp:Label ID="lbl_DriverNo" runat="server" Text='<%# Eval("DriverNo") %>' Visible="false" /><asp:Label ID="lbl_RootCause1No" runat="server" Text='<%# Eval("RootCause1No") %>' Visible="false" />
          <asp:Label ID="lbl_RootCause2No" runat="server" Text='<%# Eval("RootCause2No") %>' Visible="false" /><asp:Label ID="lbl_RootCause3No" runat="server" Text='<%# Eval("RootCause3No") %>' Visible="false" />
          <asp:Label ID="lbl_CPOwned" runat="server" Text='<%# Eval("CPOwnedValue") %>' Visible="false" /><asp:Label ID="lbl_Selected" runat="server" />
          <asp:Button ID="btn_Edit" runat="server" Text="Review" CommandName="iframe" CommandArgument='<%# Container.DataItemIndex %>' />
          <asp:Button ID="btn_Reset" runat="server" Text="Reset" CommandName="Reset" CommandArgument='<%# Container.DataItemIndex %>' />
        </ItemTemplate>
      </asp:TemplateField>
    </Columns>
  </asp:GridView>
  <asp:SqlDataSource ID="sql_Review" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" SelectCommand="[smart].p10_Get_ReviewBO">
    <SelectParameters><asp:ControlParameter Name="UniqueInstanceNo" ControlID="hf_UniqueInstanceNo" PropertyName="Value" /><asp:ControlParameter Name="UserNo" ControlID="hf_SamUserNo" PropertyName="Value" /></SelectParameters>
  </asp:SqlDataSource>
  <asp:GridView ID="dgv_Score" runat="server" AutoGenerateColumns="false" ShowFooter="true" OnDataBound="dgv_Score_DataBound">
    <Columns>
      <asp:TemplateField HeaderText="Issues"><ItemTemplate><asp:Label ID="lbl_IssueCount" runat="server" Text='<%# Eval("IssueCount") %>' /></ItemTemplate></asp:TemplateField>
      <asp:BoundField DataField="PointsPossible" HeaderText="Points Possible" />
      <asp:TemplateField HeaderText="Points Earned"><ItemTemplate><asp:Label ID="lbl_PointsEarned" runat="server" Text='<%# Eval("PointsEarned") %>' /></ItemTemplate></asp:TemplateField>
      <asp:TemplateField HeaderText="Score"><ItemTemplate><asp:Label ID="lbl_OverallScore" runat="server" Text='<%# Eval("OverallScore") %>' /></ItemTemplate></asp:TemplateField>
    </Columns>
  </asp:GridView>
  <asp:Panel ID="pnl_Submit" runat="server">
    <asp:Button ID="btn_Submit" runat="server" OnClick="btn_Submit_Click" Text="Submit" />
    <asp:Button ID="btn_Hold" runat="server" OnClick="btn_Hold_Click" Text="Hold" />
    <asp:Button ID="btn_SMEQuestion" runat="server" OnClick="btn_SMEQuestion_Click" Text="Ask SME" />
  </asp:Panel>
  <asp:Panel ID="pnl_ReadOnly" runat="server" Visible="false">Read only</asp:Panel>
  <asp:Button ID="btn_Return" runat="server" OnClick="btn_Return_Click" Text="Return" />
  <asp:Button ID="btn_History" runat="server" OnClick="btn_History_Click" Text="History" />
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
</asp:Panel>
<ajaxToolkit:ModalPopupExtender ID="mpe_iFramePage" runat="server" TargetControlID="btn_ShowPopup" PopupControlID="pnl_iframeView" />
</form>
</body></html>
