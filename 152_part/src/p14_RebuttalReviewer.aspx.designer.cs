// Control fields that the code uses and no file declares (they stand in the markup beside it).
public partial class p14_RebuttalReviewer
{
    protected global::AjaxControlToolkit.ModalPopupExtender mpe_pn_ErrorCharge;
    protected global::System.Web.UI.WebControls.GridView gv_ErrorList;
    protected global::System.Web.UI.WebControls.GridView gv_RootCause;
    protected global::System.Web.UI.WebControls.GridView gv_Comments;
    protected global::System.Web.UI.WebControls.MultiView mv_AuditDivider;
    protected global::System.Web.UI.WebControls.GridView gv_ReviewList;
    protected global::AjaxControlToolkit.ModalPopupExtender mpe_pn_Response;
    protected global::System.Web.UI.WebControls.CustomValidator cv_tb_CheckPrimaryError;
    protected global::System.Web.UI.WebControls.DetailsView dv_ClaimType;
    protected global::telririx.PhoenixSqlDataSource sql_Submit;
    protected global::Sam3_Controls.CodeListRadioButtonList clrbl_OnHoldReason;
    protected global::System.Web.UI.WebControls.TextBox tb_OnHoldComments;
    protected global::System.Web.UI.WebControls.HiddenField hf_ScreenNo;
    protected global::System.Web.UI.WebControls.MultiView mv_AuditScreen;
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.HiddenField hf_PaymentErrorCount;
    protected global::System.Web.UI.WebControls.HiddenField hf_ProcessingErrorCount;
    protected global::System.Web.UI.WebControls.Label lbl_UserName;
    protected global::System.Web.UI.WebControls.HiddenField hf_PrimaryExists;
    protected global::System.Web.UI.WebControls.HiddenField hf_SecondaryExists;
    protected global::System.Web.UI.WebControls.HiddenField hf_AuditStageNo;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl iframe_UN2000E;
    protected global::System.Web.UI.WebControls.HiddenField hf_UniqueClaimNo;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl iframe_UN2000R;
    protected global::System.Web.UI.WebControls.GridView gv_Released;
    protected global::System.Web.UI.WebControls.GridView gv_ClaimList;
    protected global::System.Web.UI.WebControls.Panel pn_Action;
    protected global::System.Web.UI.WebControls.Panel pn_BackToSearch;
    protected global::telririx.PhoenixSqlDataSource sql_mn_AuditScreen;
    protected global::System.Web.UI.WebControls.Menu mn_AuditScreen;
}
