public partial class SAM3_Control_AE1000_Error
{
    protected global::System.Web.UI.WebControls.HiddenField hf_UniqueClaimNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_AuditStageNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_PlatformNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_ErrorCount;
    protected global::System.Web.UI.WebControls.HiddenField hf_ErrorAmount;
    protected global::System.Web.UI.WebControls.HiddenField hf_ExistPrimary;
    protected global::System.Web.UI.WebControls.Panel pn_AddNewError;
    protected global::SAM3_Control_AE1000_QA uc_SMEQA;
    protected global::System.Web.UI.WebControls.GridView gv_ErrorList;
    protected global::System.Web.UI.WebControls.CustomValidator cv_tb_CheckPrimaryError;
    protected global::System.Web.UI.WebControls.TextBox tb_CheckResponse;
    protected global::System.Web.UI.WebControls.CompareValidator cv_tb_CheckResponse;
    protected global::System.Web.UI.WebControls.GridView gv_SOP;
    protected global::AjaxControlToolkit.ModalPopupExtender mpe_pn_ErrorCharge;
    protected global::System.Web.UI.HtmlControls.HtmlIframe iframe_AE1000E;
    protected global::AjaxControlToolkit.ModalPopupExtender mpe_pn_Response;
    protected global::System.Web.UI.HtmlControls.HtmlIframe iframe_AE1000R;
}
