public partial class VELLENOR_uc_ClaimDetails
{
    protected global::Sam3_Controls.CodeListRadioButtonList clrbl_NotAuditedReason;
    protected global::System.Web.UI.WebControls.DetailsView dv_ClaimDetailsCol1;
    protected global::System.Web.UI.WebControls.DetailsView dv_ClaimDetailsCol2;
    protected global::System.Web.UI.WebControls.DetailsView dv_ClaimDetailsComments;
    protected global::System.Web.UI.WebControls.DetailsView dv_PanelSignOff;
    protected global::System.Web.UI.WebControls.HiddenField hf_AuditStageNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_AuditorNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_ClaimErrorNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_ErrorType;
    protected global::System.Web.UI.WebControls.HiddenField hf_NotAuditedComments;
    protected global::System.Web.UI.WebControls.HiddenField hf_NotAuditedReasonNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_OnHold;
    protected global::System.Web.UI.WebControls.HiddenField hf_Option;
    protected global::System.Web.UI.WebControls.HiddenField hf_PaymentErrorCount;
    protected global::System.Web.UI.WebControls.HiddenField hf_ProcessingErrorCount;
    protected global::System.Web.UI.WebControls.HiddenField hf_Transaction;
    protected global::System.Web.UI.WebControls.HiddenField hf_UniqueClaimNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_ViewMode;
    protected global::System.Web.UI.WebControls.Label lbl_PanelSignOff;
    protected global::AjaxControlToolkit.ModalPopupExtender mpe_NotAuditedReason;
    protected global::System.Web.UI.WebControls.SqlDataSource sql_Submit;
    protected global::System.Web.UI.WebControls.TextBox tb_NotAuditedReasonComments;
}
