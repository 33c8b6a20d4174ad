// Control fields of UN2000_Error.ascx that the code-behind uses.
public partial class SAM3_Control_UN2000_Error
{
    protected global::System.Web.UI.WebControls.HiddenField hf_UniqueClaimNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_AuditStageNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_SampleTypeNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_PlatformNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_TeamTypeNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_Outlier;
    protected global::System.Web.UI.WebControls.HiddenField hf_ErrorCount;
    protected global::System.Web.UI.WebControls.HiddenField hf_InternalError;
    protected global::System.Web.UI.WebControls.HiddenField hf_ErrorAmount;
    protected global::System.Web.UI.WebControls.HiddenField hf_ExistPrimary;
    protected global::System.Web.UI.WebControls.HiddenField hf_ExistSecondary;
    protected global::System.Web.UI.WebControls.GridView gv_ErrorList;
    protected global::System.Web.UI.WebControls.GridView gv_SOP;
    protected global::System.Web.UI.WebControls.GridView gv_RootCause;
    protected global::System.Web.UI.WebControls.TextBox tb_CheckResponse;
    protected global::System.Web.UI.WebControls.CompareValidator cv_tb_CheckResponse;
    protected global::System.Web.UI.WebControls.CustomValidator cv_tb_CheckPrimaryError;
    protected global::System.Web.UI.WebControls.Panel pn_AddNewError;
    protected global::System.Web.UI.WebControls.Panel pn_ErrorCharge;
    protected global::System.Web.UI.WebControls.Panel pn_ChangeBO;
    protected global::AjaxControlToolkit.ModalPopupExtender mpe_pn_ErrorCharge;
    protected global::AjaxControlToolkit.ModalPopupExtender mpe_pn_Response;
    protected global::AjaxControlToolkit.ModalPopupExtender mpe_pn_BOModify;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl iframe_UN2000E;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl iframe_UN2000R;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl iframe_UN2000TBO;
}
