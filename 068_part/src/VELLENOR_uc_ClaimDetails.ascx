<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="uc_ClaimDetails.ascx.cs" Inherits="VELLENOR_uc_ClaimDetails" %>
<%@ Register TagPrefix="html" Namespace="System.Web.UI.HtmlControls" Assembly="Sam3_Controls" %>
<samctrl:CodeListRadioButtonList ID="clrbl_NotAuditedReason" runat="server" CategoryValue="M1_NotAuditedReason" HeaderText="" DataTextField="LookupTitle" DataValueField="LookupCode" />
<asp:DetailsView ID="dv_ClaimDetailsCol1" runat="server" />
<asp:DetailsView ID="dv_ClaimDetailsCol2" runat="server" />
<asp:DetailsView ID="dv_ClaimDetailsComments" runat="server" />
<asp:DetailsView ID="dv_PanelSignOff" runat="server" />
<asp:HiddenField ID="hf_AuditStageNo" runat="server" />
<asp:HiddenField ID="hf_AuditorNo" runat="server" />
<asp:HiddenField ID="hf_ClaimErrorNo" runat="server" />
<asp:HiddenField ID="hf_ErrorType" runat="server" />
<asp:HiddenField ID="hf_NotAuditedComments" runat="server" />
<asp:HiddenField ID="hf_NotAuditedReasonNo" runat="server" />
<asp:HiddenField ID="hf_OnHold" runat="server" />
<asp:HiddenField ID="hf_Option" runat="server" />
<asp:HiddenField ID="hf_PaymentErrorCount" runat="server" />
<asp:HiddenField ID="hf_ProcessingErrorCount" runat="server" />
<asp:HiddenField ID="hf_Transaction" runat="server" />
<asp:HiddenField ID="hf_UniqueClaimNo" runat="server" />
<asp:HiddenField ID="hf_ViewMode" runat="server" />
<asp:Label ID="lbl_PanelSignOff" runat="server" />
<asp:Button ID="bt_mpe_NotAuditedReason" runat="server" style="display:none" />
<ajaxToolkit:ModalPopupExtender ID="mpe_NotAuditedReason" runat="server" TargetControlID="bt_mpe_NotAuditedReason" PopupControlID="clrbl_NotAuditedReason" />
<asp:SqlDataSource ID="sql_Submit" runat="server" ConnectionString="<%$ ConnectionStrings:SAMAudit %>" SelectCommandType="StoredProcedure" />
<asp:TextBox ID="tb_NotAuditedReasonComments" runat="server" />
