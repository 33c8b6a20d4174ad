<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="VELLENOR_Auditor.aspx.cs" Inherits="VELLENOR_Auditor" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="Sam3_Controls" %>
<%@ Register Src="VELLENOR_uc_InventoryList.ascx" TagPrefix="uc" TagName="VELLENOR_uc_InventoryList" %>
<%@ Register Src="VELLENOR_uc_ClaimHeader.ascx" TagPrefix="uc" TagName="VELLENOR_uc_ClaimHeader" %>
<%@ Register Src="VELLENOR_uc_ClaimDetails.ascx" TagPrefix="uc" TagName="VELLENOR_uc_ClaimDetails" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>VELLENOR Auditor</title><script type="text/javascript">function ShowEtoEDetail2(no) { window.open('VELLENOR_ClaimDetail.aspx?UniqueClaimNo=' + no, 'VELLENOR_ClaimDetail', 'width=900,height=700,scrollbars=yes,resizable=yes'); }</script></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="sm_VELLENOR_Auditor" runat="server" />
<asp:Panel ID="pn_MenuTitle" runat="server"><asp:Label ID="lbl_MenuTitle" runat="server" /> <asp:Label ID="lbl_UserName" runat="server" /></asp:Panel>
<asp:HiddenField ID="hf_UniqueClaimNo" runat="server" /><asp:HiddenField ID="hf_AuditStageNo" runat="server" /><asp:HiddenField ID="hf_ScreenNo" runat="server" />
<asp:HiddenField ID="hf_PaymentErrorCount" runat="server" /><asp:HiddenField ID="hf_ProcessingErrorCount" runat="server" /><asp:HiddenField ID="hf_PrimaryExists" runat="server" />
<asp:HiddenField ID="hf_SecondaryExists" runat="server" /><asp:HiddenField ID="hf_UserNo" runat="server" /><asp:HiddenField ID="hf_ClaimErrorNo" runat="server" />
<asp:HiddenField ID="hf_JobTypeNo" runat="server" /><asp:HiddenField ID="hf_ErrorType" runat="server" /><asp:HiddenField ID="hf_Transaction" runat="server" /><asp:HiddenField ID="hf_OnHold" runat="server" />
<telririx:PhoenixSqlDataSource ID="sql_mn_AuditScreen" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="smart.VELLENOR_Audit_Tabs" SelectCommandType="StoredProcedure" />
<telririx:PhoenixSqlDataSource ID="sql_SampleTitle" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="smart.VELLENOR_SampleTitle" SelectCommandType="StoredProcedure" />
<asp:MultiView ID="mv_AuditDivider" runat="server" ActiveViewIndex="0">
<asp:View ID="mvv_Main" runat="server">
  <asp:Panel ID="pn_Menu" runat="server"><asp:Menu ID="mn_AuditScreen" runat="server" Orientation="Horizontal" OnMenuItemClick="mn_AuditScreen_OnMenuItemClick" /></asp:Panel>
  <asp:Panel ID="pn_Screen" runat="server">
  <asp:MultiView ID="mv_AuditScreen" runat="server" ActiveViewIndex="1">
    <asp:View ID="mvv_LogNewClaim" runat="server">
      <asp:Panel ID="pn_SampleTitle" runat="server">
        Sample <asp:DropDownList ID="dd_SampleTitle" runat="server" DataSourceID="sql_SampleTitle" DataTextField="SampleTitle" DataValueField="SampleTitleNo" />
        <asp:Button ID="bt_GetNew" runat="server" Text="Get a New Claim" CommandName="CheckNewClaim" OnCommand="bt_OnCommand" />
        <asp:Label ID="test" runat="server" />
      </asp:Panel>
      <asp:Panel ID="pn_BackToSearch" runat="server" Visible="false"><asp:LinkButton ID="lbt_BackToSearch" runat="server" Text="Back" CommandName="BackToList" OnCommand="bt_OnCommand" /></asp:Panel>
      <asp:Panel ID="pn_NoNewClaim" runat="server">
        <asp:Label ID="lbl_NoNewClaim" runat="server" /> <asp:Label ID="lbl_LastCheckupTime" runat="server" />
        <asp:LinkButton ID="lbt_CheckNewClaim" runat="server" Text="Check again" CommandName="CheckNewClaim" OnCommand="bt_OnCommand" />
      </asp:Panel>
    </asp:View>
    <asp:View ID="mvv_Review" runat="server">
      <asp:Label ID="lbl_WorkInProgress" runat="server" Text="Work in progress" Font-Bold="true" />
      <asp:CheckBox ID="cb_ShowBuddyClaimReview" runat="server" AutoPostBack="true" OnCheckedChanged="cb_ShowBuddyClaimReview_CheckedChanged" /><asp:Label ID="lbl_ShowBuddyClaimReview" runat="server" Text="Show buddy claims" />
      <uc:VELLENOR_uc_InventoryList ID="uc_InventoryList_Review" runat="server" />
    </asp:View>
    <asp:View ID="mvv_SetForPanelCall" runat="server">
      <asp:Label ID="lbl_PanelSignoff" runat="server" Text="Set for panel call" Font-Bold="true" />
      <asp:CheckBox ID="cb_ShowBuddyClaimPanel" runat="server" AutoPostBack="true" OnCheckedChanged="cb_ShowBuddyClaimPanel_CheckedChanged" /><asp:Label ID="lbl_ShowBuddyClaimPanel" runat="server" Text="Show buddy claims" />
      <uc:VELLENOR_uc_InventoryList ID="uc_InventoryList_PanelCall" runat="server" />
    </asp:View>
    <asp:View ID="mvv_Completed" runat="server">
      <asp:Label ID="lbl_Completed" runat="server" Text="Completed" Font-Bold="true" />
      <uc:VELLENOR_uc_InventoryList ID="uc_InventoryList_Completed" runat="server" />
    </asp:View>
  </asp:MultiView>
  </asp:Panel>
</asp:View>
<asp:View ID="mvv_Audit" runat="server">
  <asp:LinkButton ID="lb_BackToList" runat="server" Text="Back to list" CommandName="BackToList" OnCommand="bt_OnCommand" CausesValidation="false" />
  <telririx:PhoenixSqlDataSource ID="sql_Submit" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" />
  <uc:VELLENOR_uc_ClaimHeader ID="uc_ClaimHeader_Review" runat="server" />
  <uc:VELLENOR_uc_ClaimDetails ID="uc_ClaimDetails_Review" runat="server" />
  <telririx:PhoenixSqlDataSource ID="sql_gvErrorList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
      SelectCommand="smart.VELLENOR_Audit_ErrorList" SelectCommandType="StoredProcedure"
      DeleteCommand="smart.VELLENOR_Audit_ErrorDelete" DeleteCommandType="StoredProcedure" OnDeleted="sql_gvErrorList_Deleted">
      <SelectParameters><asp:ControlParameter Name="UniqueClaimNo" ControlID="hf_UniqueClaimNo" PropertyName="Value" /></SelectParameters>
      <DeleteParameters><asp:Parameter Name="UniqueErrorNo" /></DeleteParameters>
  </telririx:PhoenixSqlDataSource>
  <telririx:PhoenixSqlDataSource ID="sql_gvRCList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
      SelectCommand="smart.VELLENOR_Audit_ErrorList" SelectCommandType="StoredProcedure">
      <SelectParameters><asp:ControlParameter Name="UniqueClaimNo" ControlID="hf_UniqueClaimNo" PropertyName="Value" /></SelectParameters>
  </telririx:PhoenixSqlDataSource>
  <telririx:PhoenixSqlDataSource ID="sql_gvComments" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
      SelectCommand="smart.VELLENOR_Audit_ErrorList" SelectCommandType="StoredProcedure">
      <SelectParameters><asp:ControlParameter Name="UniqueClaimNo" ControlID="hf_UniqueClaimNo" PropertyName="Value" /></SelectParameters>
  </telririx:PhoenixSqlDataSource>
  <asp:Label ID="lbl_ErrorList" runat="server" Text="Errors" Font-Bold="true" />
  <asp:TextBox ID="tb_CheckPrimaryError" runat="server" style="display:none" />
  <asp:CustomValidator ID="cv_tb_CheckPrimaryError" runat="server" Display="Dynamic" EnableClientScript="false" />
  <asp:Panel ID="pn_AddNewError" runat="server">
    <asp:ImageButton ID="ibt_AddNewError" runat="server" AlternateText="+" CommandName="AddNewError" OnCommand="bt_OnCommand" CausesValidation="false" />
    <asp:LinkButton ID="lbt_AddNewError" runat="server" Text="Add New Error" CommandName="AddNewError" OnCommand="bt_OnCommand" CausesValidation="false" />
  </asp:Panel>
  <asp:GridView ID="gv_ErrorList" runat="server" DataSourceID="sql_gvErrorList" AutoGenerateColumns="false"
      DataKeyNames="UniqueErrorNo,UniqueClaimNo,ErrorStatus,AuditStageNo,NHErrorTypeNo,ErrorFlagNo,Response,ResponseDetail"
      OnDataBound="gvErrorList_OnDataBound" OnRowCommand="gvErrorList_OnRowCommand">
      <EmptyDataTemplate>No error charged.</EmptyDataTemplate>
      <Columns>
          <asp:TemplateField><ItemTemplate><table>
              <tr id="tr_Review" runat="server" visible="false"><td>
                  <asp:LinkButton ID="lbt_Modify" runat="server" CommandName="Modify" CommandArgument='<%# Container.DataItemIndex %>' CausesValidation="false" Text="Modify" />
                  <asp:LinkButton ID="lbt_Delete" runat="server" CommandName="Delete" CommandArgument='<%# Container.DataItemIndex %>' CausesValidation="false" Text="Delete" /></td></tr>
              <tr id="tr_PanelCall" runat="server" visible="false"><td>
                  <asp:LinkButton ID="lbt_Response" runat="server" CommandName="OpenResponse" CommandArgument='<%# Container.DataItemIndex %>' CausesValidation="false" Text="Response" /></td></tr>
          </table></ItemTemplate></asp:TemplateField>
          <asp:BoundField HeaderText="Error Type" DataField="ErrorTypeName" />
          <asp:BoundField HeaderText="Team" DataField="TeamName" />
          <asp:BoundField HeaderText="SOP" DataField="SOPName" />
          <asp:BoundField HeaderText="Response" DataField="ResponseName" />
      </Columns>
  </asp:GridView>
  <asp:Label ID="lbl_RootCause" runat="server" Text="Root causes" Font-Bold="true" />
  <asp:GridView ID="gv_RootCause" runat="server" DataSourceID="sql_gvRCList" AutoGenerateColumns="false">
      <Columns><asp:BoundField HeaderText="Root Cause" DataField="RootCause1" /></Columns>
  </asp:GridView>
  <asp:Label ID="lbl_Comments" runat="server" Text="Comments" Font-Bold="true" />
  <asp:GridView ID="gv_Comments" runat="server" DataSourceID="sql_gvComments" AutoGenerateColumns="false">
      <Columns><asp:BoundField HeaderText="Comments" DataField="Comments" /></Columns>
  </asp:GridView>
  <asp:Panel ID="pn_Action" runat="server">
    <asp:Button ID="bt_Submit" runat="server" Text="Submit" CommandName="SubmitClaim" OnCommand="bt_OnCommand" />
    <asp:Button ID="bt_SubmitPanelCall" runat="server" Text="Submit Panel Call" CommandName="SubmitPanelCall" OnCommand="bt_OnCommand" Visible="false" />
    <asp:Button ID="bt_OnHold" runat="server" Text="On Hold" CommandName="ShowHoldPanel" OnCommand="bt_OnCommand" CausesValidation="false" />
    <asp:Button ID="bt_Unhold" runat="server" Text="Unhold" CommandName="UnholdClaim" OnCommand="bt_OnCommand" CausesValidation="false" Visible="false" />
    <asp:Button ID="bt_Cancel" runat="server" Text="End Session" CommandName="ShowEndSession" OnCommand="bt_OnCommand" CausesValidation="false" />
  </asp:Panel>
</asp:View>
</asp:MultiView>
<asp:LinkButton ID="lbt_AddNewError_Hide" runat="server" style="display:none" />
<asp:Panel ID="pn_ErrorCharge" runat="server" style="display:none">
  <html:HtmlIframe ID="iframe_UN2000E" runat="server" width="100%" height="500" />
  <asp:Button ID="bt_SubmitError" runat="server" Text="Submit" CommandName="SubmitError" OnCommand="bt_OnCommand" CausesValidation="false" style="display:none" />
  <asp:Button ID="bt_CloseError" runat="server" Text="Close" CommandName="CloseError" OnCommand="bt_OnCommand" CausesValidation="false" />
</asp:Panel>
<ajaxToolkit:ModalPopupExtender ID="mpe_pn_ErrorCharge" runat="server" TargetControlID="lbt_AddNewError_Hide" PopupControlID="pn_ErrorCharge" />
<asp:LinkButton ID="lbt_RespndError" runat="server" style="display:none" />
<asp:Panel ID="pn_Response" runat="server" style="display:none">
  <html:HtmlIframe ID="iframe_UN2000R" runat="server" width="100%" height="400" />
  <asp:Button ID="bt_RespondError" runat="server" Text="Respond" CommandName="RespondError" OnCommand="bt_OnCommand" CausesValidation="false" style="display:none" />
  <asp:Button ID="bt_CloseResponse" runat="server" Text="Close" CommandName="RespondError" OnCommand="bt_OnCommand" CausesValidation="false" />
</asp:Panel>
<ajaxToolkit:ModalPopupExtender ID="mpe_pn_Response" runat="server" TargetControlID="lbt_RespndError" PopupControlID="pn_Response" />
<asp:LinkButton ID="lb_OnHold" runat="server" style="display:none" />
<asp:Panel ID="pn_OnHold" runat="server" style="display:none">
  <asp:Label ID="lbl_OnHoldReason" runat="server" Text="Hold reason" />
  <samctrl:CodeListRadioButtonList ID="clrbl_OnHoldReason" runat="server" CategoryValue="M1_OnHoldReason" DataTextField="LookupTitle" DataValueField="LookupCode" />
  <asp:RequiredFieldValidator ID="rfv_Reason" runat="server" ControlToValidate="clrbl_OnHoldReason" ErrorMessage="Choose a reason." EnableClientScript="false" Display="Dynamic" ValidationGroup="Hold" />
  <asp:Label ID="lbl_OnHoldComments" runat="server" Text="Comments" />
  <asp:TextBox ID="tb_OnHoldComments" runat="server" TextMode="MultiLine" />
  <asp:Button ID="bt_SaveHoldReason" runat="server" Text="Save" CommandName="SaveHoldReason" OnCommand="bt_OnCommand" ValidationGroup="Hold" />
  <asp:Button ID="bt_CloseHoldReason" runat="server" Text="Close" CausesValidation="false" />
</asp:Panel>
<ajaxToolkit:ModalPopupExtender ID="mpe_HoldReason" runat="server" TargetControlID="lb_OnHold" PopupControlID="pn_OnHold" CancelControlID="bt_CloseHoldReason" />
<asp:LinkButton ID="lb_Cancel" runat="server" style="display:none" />
<asp:Panel ID="pn_EndSession" runat="server" style="display:none">
  <asp:Label ID="Label1" runat="server" Text="Reason to end the session" />
  <samctrl:CodeListRadioButtonList ID="clrbl_EndSessionReason" runat="server" CategoryValue="M1_EndSessionReason" DataTextField="LookupTitle" DataValueField="LookupCode" />
  <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="clrbl_EndSessionReason" ErrorMessage="Choose a reason." EnableClientScript="false" Display="Dynamic" ValidationGroup="End" />
  <asp:Button ID="bt_SaveEndSessionReason" runat="server" Text="Save" CommandName="SaveEndSession" OnCommand="bt_OnCommand" ValidationGroup="End" />
  <asp:Button ID="bt_CloseEndSessionReason" runat="server" Text="Close" CausesValidation="false" />
</asp:Panel>
<ajaxToolkit:ModalPopupExtender ID="mpe_EndSession" runat="server" TargetControlID="lb_Cancel" PopupControlID="pn_EndSession" CancelControlID="bt_CloseEndSessionReason" />
</form>
</body>
</html>
