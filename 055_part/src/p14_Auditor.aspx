<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="p14_Auditor.aspx.cs" Inherits="p14_Auditor" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="Sam3_Controls" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>P14 Auditor</title></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="sm_Page" runat="server" />
<asp:Label ID="lbl_MenuTitle" runat="server" Font-Bold="true" /> <asp:Label ID="lbl_UserName" runat="server" />
<asp:HiddenField ID="hf_ScreenNo" runat="server" Value="2" /><asp:HiddenField ID="hf_UniqueClaimNo" runat="server" /><asp:HiddenField ID="hf_AuditStageNo" runat="server" />
<asp:HiddenField ID="hf_PaymentErrorCount" runat="server" Value="0" /><asp:HiddenField ID="hf_ProcessingErrorCount" runat="server" Value="0" />
<asp:HiddenField ID="hf_PrimaryExists" runat="server" Value="False" /><asp:HiddenField ID="hf_SecondaryExists" runat="server" Value="False" />
<telririx:PhoenixSqlDataSource ID="sql_mn_AuditScreen" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="p14_MenuTab" SelectCommandType="StoredProcedure">
    <SelectParameters><asp:Parameter Name="Screen" DefaultValue="Audit" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_SampleTitle" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="p14_Audit_SampleTitle" SelectCommandType="StoredProcedure" />
<telririx:PhoenixSqlDataSource ID="sql_gvReviewList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="p14_Audit_Inventory" SelectCommandType="StoredProcedure">
    <SelectParameters><asp:Parameter Name="Role" DefaultValue="Auditor" /><asp:Parameter Name="AuditStageNo" DefaultValue="2" /><asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<telririx:PhoenixSqlDataSource ID="sql_gvReleased" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="p14_Audit_Inventory" SelectCommandType="StoredProcedure">
    <SelectParameters><asp:Parameter Name="Role" DefaultValue="Auditor" /><asp:Parameter Name="AuditStageNo" DefaultValue="11" /><asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" /></SelectParameters>
</telririx:PhoenixSqlDataSource>
<asp:MultiView ID="mv_AuditDivider" runat="server" ActiveViewIndex="0">
<asp:View ID="mvv_Main" runat="server">
  <asp:Menu ID="mn_AuditScreen" runat="server" Orientation="Horizontal" OnMenuItemClick="mn_AuditScreen_OnMenuItemClick" />
  <asp:MultiView ID="mv_AuditScreen" runat="server" ActiveViewIndex="1">
    <asp:View ID="mvv_NewClaim" runat="server">
      <asp:Panel ID="pn_SampleTitle" runat="server">
        Sample <asp:DropDownList ID="dd_SampleTitle" runat="server" DataSourceID="sql_SampleTitle" DataTextField="SampleTitle" DataValueField="SampleNo" />
        <asp:Button ID="bt_CheckNewClaim" runat="server" Text="Get a New Claim" CommandName="CheckNewClaim" OnCommand="bt_OnCommand" CausesValidation="false" />
        <asp:Label ID="lbl_LastCheckupTime" runat="server" />
      </asp:Panel>
    </asp:View>
    <asp:View ID="mvv_Review" runat="server">
      <asp:GridView ID="gv_ReviewList" runat="server" DataSourceID="sql_gvReviewList" DataKeyNames="UniqueClaimNo" AutoGenerateColumns="false"
          OnSelectedIndexChanged="gv_ReviewList_SelectedIndexChanged">
        <EmptyDataTemplate>No claim in review.</EmptyDataTemplate>
        <Columns>
          <asp:TemplateField HeaderText="Claim ID"><ItemTemplate><asp:LinkButton ID="lbt_Select" runat="server" CommandName="Select" CausesValidation="false" Text='<%# Eval("ClaimID") %>' /></ItemTemplate></asp:TemplateField>
          <asp:BoundField DataField="SampleTitle" HeaderText="Sample" />
          <asp:BoundField DataField="Trainee" HeaderText="Trainee" />
          <asp:BoundField DataField="PaidAmount" HeaderText="Paid Amount" />
          <asp:BoundField DataField="ErrorCount" HeaderText="Errors" />
          <asp:BoundField DataField="OnHold" HeaderText="On Hold" />
        </Columns>
      </asp:GridView>
    </asp:View>
    <asp:View ID="mvv_Released" runat="server">
      <asp:GridView ID="gv_Released" runat="server" DataSourceID="sql_gvReleased" DataKeyNames="UniqueClaimNo" AutoGenerateColumns="false"
          OnSelectedIndexChanged="gv_Released_SelectedIndexChanged">
        <EmptyDataTemplate>No released claim.</EmptyDataTemplate>
        <Columns>
          <asp:TemplateField HeaderText="Claim ID"><ItemTemplate><asp:LinkButton ID="lbt_Select" runat="server" CommandName="Select" CausesValidation="false" Text='<%# Eval("ClaimID") %>' /></ItemTemplate></asp:TemplateField>
          <asp:BoundField DataField="SampleTitle" HeaderText="Sample" />
          <asp:BoundField DataField="Trainee" HeaderText="Trainee" />
          <asp:BoundField DataField="ErrorCount" HeaderText="Errors" />
          <asp:BoundField DataField="ReleasedDate" HeaderText="Released" DataFormatString="{0:MM/dd/yyyy}" />
        </Columns>
      </asp:GridView>
    </asp:View>
  </asp:MultiView>
</asp:View>
<asp:View ID="mvv_Audit" runat="server">
  <asp:Panel ID="pn_BackToSearch" runat="server">
    <asp:LinkButton ID="lbt_BackToSearch" runat="server" Text="Back to the list" CommandName="BackTotheList" OnCommand="bt_OnCommand" CausesValidation="false" />
  </asp:Panel>
  <asp:GridView ID="gv_ClaimList" runat="server" AutoGenerateColumns="false">
    <Columns>
      <asp:BoundField DataField="ClaimID" HeaderText="Claim ID" />
      <asp:BoundField DataField="SampleTitle" HeaderText="Sample" />
      <asp:BoundField DataField="Trainee" HeaderText="Trainee" />
      <asp:BoundField DataField="PaidAmount" HeaderText="Paid Amount" />
      <asp:BoundField DataField="AuditStage" HeaderText="Stage" />
    </Columns>
  </asp:GridView>
  <telririx:PhoenixSqlDataSource ID="sql_Submit" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
      SelectCommand="p14_Audit_ClaimType_Select" SelectCommandType="StoredProcedure" UpdateCommand="p14_Audit_Submit" UpdateCommandType="StoredProcedure" OnUpdated="sql_Submit_Updated">
    <SelectParameters><asp:ControlParameter Name="UniqueClaimNo" ControlID="hf_UniqueClaimNo" PropertyName="Value" /></SelectParameters>
    <UpdateParameters>
      <asp:Parameter Name="Transaction" /><asp:Parameter Name="NotAuditedReasonNo" /><asp:Parameter Name="NotAuditedComments" />
      <asp:Parameter Name="OnHoldReasonNo" /><asp:Parameter Name="OnHoldComments" />
      <asp:SessionParameter Name="UserNo" SessionField="SAMUserNo" />
      <asp:Parameter Name="ReturnMessage" Direction="Output" Type="String" Size="500" />
    </UpdateParameters>
  </telririx:PhoenixSqlDataSource>
  <asp:DetailsView ID="dv_ClaimType" runat="server" DataSourceID="sql_Submit" DataKeyNames="UniqueClaimNo" AutoGenerateRows="false">
    <Fields>
      <asp:TemplateField HeaderText="Audit Result">
        <ItemTemplate><asp:Label ID="lbl_ClaimErrorType" runat="server" Text='<%# Eval("ClaimErrorType") %>' /></ItemTemplate>
        <EditItemTemplate>
          <samctrl:CodeListDropDown ID="clrbl_ClaimErrorType" runat="server" CategoryValue="p14_ClaimErrorType" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="" SelectedValue='<%# Bind("ClaimErrorTypeNo") %>' />
          <asp:CustomValidator ID="cv_clrblClaimErrorType" runat="server" OnServerValidate="cvclrblClaimErrorType_OnServerValidate" EnableClientScript="false" Display="Dynamic"
              ErrorMessage="The audit result does not agree with the errors charged and the SH paid amount." />
        </EditItemTemplate>
      </asp:TemplateField>
      <asp:TemplateField HeaderText="Paid Amount">
        <ItemTemplate><asp:Label ID="lbl_PaidAmount" runat="server" Text='<%# Eval("PaidAmount") %>' /></ItemTemplate>
        <EditItemTemplate><asp:TextBox ID="tb_PaidAmount" runat="server" ReadOnly="true" Text='<%# Eval("PaidAmount") %>' /></EditItemTemplate>
      </asp:TemplateField>
      <asp:TemplateField HeaderText="SH Paid Amount">
        <ItemTemplate><asp:Label ID="lbl_SHPaidAmount" runat="server" Text='<%# Eval("SHPaidAmount") %>' /></ItemTemplate>
        <EditItemTemplate><asp:TextBox ID="tb_SHPaidAmount" runat="server" Text='<%# Bind("SHPaidAmount") %>' /></EditItemTemplate>
      </asp:TemplateField>
      <asp:TemplateField HeaderText="Allowed Amount">
        <ItemTemplate><asp:Label ID="lbl_AllowedAmount" runat="server" Text='<%# Eval("AllowedAmount") %>' /></ItemTemplate>
        <EditItemTemplate>
          <asp:TextBox ID="tb_AllowedAmount" runat="server" Text='<%# Bind("AllowedAmount") %>' />
          <asp:CustomValidator ID="cv_AllowedAmount" runat="server" OnServerValidate="cv_AllowedAmount_ServerValidate" EnableClientScript="false" Display="Dynamic" ErrorMessage="The allowed amount is required." />
        </EditItemTemplate>
      </asp:TemplateField>
      <asp:TemplateField HeaderText="Disbursement Type">
        <ItemTemplate><asp:Label ID="lbl_DisbursementType" runat="server" Text='<%# Eval("DisbursementType") %>' /></ItemTemplate>
        <EditItemTemplate>
          <samctrl:CodeListDropDown ID="clrbl_DisbursementType" runat="server" CategoryValue="p14_DisbursementType" DataTextField="LookupTitle" DataValueField="LookupCode" HeaderText="-- Select --" SelectedValue='<%# Bind("DisbursementTypeNo") %>' />
          <asp:CustomValidator ID="cv_clrbl_DisbursementType" runat="server" OnServerValidate="cv_clrbl_DisbursementType_ServerValidate" EnableClientScript="false" Display="Dynamic" ErrorMessage="Choose the disbursement type." />
        </EditItemTemplate>
      </asp:TemplateField>
      <asp:TemplateField HeaderText="Status">
        <ItemTemplate><asp:Label ID="lbl_OnHold" runat="server" Text='<%# Eval("OnHold") %>' /></ItemTemplate>
        <EditItemTemplate><asp:Label ID="lbl_OnHoldEdit" runat="server" Text='<%# Eval("OnHold") %>' /></EditItemTemplate>
      </asp:TemplateField>
    </Fields>
  </asp:DetailsView>
  <b>Errors</b>
  <asp:CustomValidator ID="cv_tb_CheckPrimaryError" runat="server" OnServerValidate="cv_tb_CheckPrimaryError_ServerValidate" EnableClientScript="false" Display="Dynamic"
      ErrorMessage="A secondary error needs a primary error on the claim." />
  <asp:Panel ID="pn_AddNewError" runat="server">
    <asp:LinkButton ID="lbt_AddNewError" runat="server" Text="Add New Error" CommandName="AddNewError" OnCommand="bt_OnCommand" CausesValidation="false" />
  </asp:Panel>
  <telririx:PhoenixSqlDataSource ID="sql_gvErrorList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>"
      SelectCommand="p14_Audit_ErrorList" SelectCommandType="StoredProcedure" DeleteCommand="p14_Audit_ErrorDelete" DeleteCommandType="StoredProcedure" OnDeleted="sql_gvErrorList_Deleted">
    <SelectParameters><asp:ControlParameter Name="UniqueClaimNo" ControlID="hf_UniqueClaimNo" PropertyName="Value" /></SelectParameters>
  </telririx:PhoenixSqlDataSource>
  <asp:GridView ID="gv_ErrorList" runat="server" DataSourceID="sql_gvErrorList" AutoGenerateColumns="false"
      DataKeyNames="UniqueErrorNo,UniqueClaimNo,ErrorStatus,NHErrorTypeNo,ErrorFlagNo" OnDataBound="gvErrorList_OnDataBound" OnRowCommand="gvErrorList_OnRowCommand">
    <EmptyDataTemplate>No error charged.</EmptyDataTemplate>
    <Columns>
      <asp:TemplateField><ItemTemplate><table><tr id="tr_NewAction" runat="server" visible="false"><td>
        <asp:LinkButton ID="lbt_Modify" runat="server" Text="Modify" CommandName="Modify" CommandArgument='<%# Container.DataItemIndex %>' CausesValidation="false" />
        <asp:LinkButton ID="lbt_Delete" runat="server" Text="Delete" CommandName="Delete" CommandArgument='<%# Container.DataItemIndex %>' CausesValidation="false" />
      </td></tr></table></ItemTemplate></asp:TemplateField>
      <asp:BoundField DataField="ErrorType" HeaderText="Error Type" />
      <asp:BoundField DataField="ErrorFlag" HeaderText="Flag" />
      <asp:BoundField DataField="ErrorLevel" HeaderText="Level" />
      <asp:BoundField DataField="SOPName" HeaderText="SOP" />
      <asp:BoundField DataField="SOPStep" HeaderText="SOP Step" />
      <asp:BoundField DataField="ResponseName" HeaderText="Response" />
    </Columns>
  </asp:GridView>
  <b>Root Causes</b>
  <telririx:PhoenixSqlDataSource ID="sql_gvRCList" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="p14_Audit_RootCauseList" SelectCommandType="StoredProcedure">
    <SelectParameters><asp:ControlParameter Name="UniqueClaimNo" ControlID="hf_UniqueClaimNo" PropertyName="Value" /></SelectParameters>
  </telririx:PhoenixSqlDataSource>
  <asp:GridView ID="gv_RootCause" runat="server" DataSourceID="sql_gvRCList" AutoGenerateColumns="false">
    <Columns>
      <asp:BoundField DataField="SOPName" HeaderText="SOP" /><asp:BoundField DataField="Driver" HeaderText="Driver" />
      <asp:BoundField DataField="RootCause1" HeaderText="Root Cause 1" /><asp:BoundField DataField="RootCause2" HeaderText="Root Cause 2" /><asp:BoundField DataField="RootCause3" HeaderText="Root Cause 3" />
    </Columns>
  </asp:GridView>
  <b>Comments</b>
  <telririx:PhoenixSqlDataSource ID="sql_gvComments" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommand="p14_Audit_CommentList" SelectCommandType="StoredProcedure">
    <SelectParameters><asp:ControlParameter Name="UniqueClaimNo" ControlID="hf_UniqueClaimNo" PropertyName="Value" /></SelectParameters>
  </telririx:PhoenixSqlDataSource>
  <asp:GridView ID="gv_Comments" runat="server" DataSourceID="sql_gvComments" AutoGenerateColumns="false">
    <Columns><asp:BoundField DataField="CommentBy" HeaderText="By" /><asp:BoundField DataField="Comments" HeaderText="Comments" /></Columns>
  </asp:GridView>
  <asp:Panel ID="pn_Action" runat="server">
    <asp:Button ID="bt_Submit" runat="server" Text="Submit" CommandName="SubmitClaim" OnCommand="bt_OnCommand" />
    <fieldset><legend>On hold</legend>
      <samctrl:CodeListRadioButtonList ID="clrbl_OnHoldReason" runat="server" CategoryValue="p14_OnHoldReason" DataTextField="LookupTitle" DataValueField="LookupCode" />
      <asp:TextBox ID="tb_OnHoldComments" runat="server" TextMode="MultiLine" />
      <asp:Button ID="bt_HoldClaim" runat="server" Text="On Hold" CommandName="HoldClaim" OnCommand="bt_OnCommand" ValidationGroup="Hold" />
    </fieldset>
    <fieldset><legend>End session</legend>
      <samctrl:CodeListRadioButtonList ID="clrbl_EndSessionReason" runat="server" CategoryValue="p14_EndSessionReason" DataTextField="LookupTitle" DataValueField="LookupCode" />
      <asp:Button ID="bt_CancelClaim" runat="server" Text="End Session" CommandName="CancelClaim" OnCommand="bt_OnCommand" ValidationGroup="End" />
    </fieldset>
  </asp:Panel>
  <asp:Panel ID="pn_NotAuditedReason" runat="server" Visible="false">
    <fieldset><legend>Not audited reason</legend>
      <samctrl:CodeListRadioButtonList ID="clrbl_NotAuditedReason" runat="server" CategoryValue="p14_NotAuditedReason" DataTextField="LookupTitle" DataValueField="LookupCode" />
      <asp:TextBox ID="tb_NotAuditedReasonComments" runat="server" TextMode="MultiLine" />
      <asp:CustomValidator ID="cv_tb_NotAuditedReasonComments" runat="server" OnServerValidate="cv_tb_NotAuditedReasonComments_ServerValidate" EnableClientScript="false" Display="Dynamic"
          ErrorMessage="Comments are required for this reason." ValidationGroup="NotAudited" />
      <asp:Button ID="bt_NotAuditedReason" runat="server" Text="Save" CommandName="NotAuditedReason" OnCommand="bt_OnCommand" ValidationGroup="NotAudited" />
    </fieldset>
  </asp:Panel>
</asp:View>
</asp:MultiView>
<asp:LinkButton ID="lbt_ErrorCharge_Hide" runat="server" style="display:none" />
<asp:Panel ID="pn_ErrorCharge" runat="server" style="display:none">
  <html:HtmlIframe ID="iframe_UN2000E" runat="server" width="100%" height="500" />
  <asp:Button ID="bt_SubmitError" runat="server" Text="Submit" CommandName="SubmitError" OnCommand="bt_OnCommand" CausesValidation="false" style="display:none" />
  <asp:Button ID="bt_CloseError" runat="server" Text="Close" CommandName="CloseError" OnCommand="bt_OnCommand" CausesValidation="false" />
</asp:Panel>
<ajaxToolkit:ModalPopupExtender ID="mpe_pn_ErrorCharge" runat="server" TargetControlID="lbt_ErrorCharge_Hide" PopupControlID="pn_ErrorCharge" />
</form>
</body>
</html>
