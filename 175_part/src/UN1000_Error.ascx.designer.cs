// Control fields of UN1000_Error.ascx that its code uses and no other file declares.
public partial class SAM3_Control_UN1000_Error
{
    protected global::System.Web.UI.WebControls.HiddenField hf_UniqueClaimNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_AuditStageNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_SampleTypeNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_PlatformNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_TeamTypeNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_SampleGroupNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_Outlier;
    protected global::System.Web.UI.WebControls.HiddenField hf_UniqueErrorNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_Mode;
    protected global::System.Web.UI.WebControls.HiddenField hf_ErrorCount;
    protected global::System.Web.UI.WebControls.HiddenField hf_InternalError;
    protected global::System.Web.UI.WebControls.HiddenField hf_ErrorAmount;
    protected global::System.Web.UI.WebControls.HiddenField hf_ExistPrimary;
    protected global::System.Web.UI.WebControls.HiddenField hf_ExistSecondary;
    protected global::telririx.PhoenixSqlDataSource sql_gvErrorList;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorList;
    protected global::Sam3_Controls.KeyedGridView gv_ErrorList;
    protected global::System.Web.UI.WebControls.Panel pn_SOP;
    protected global::telririx.PhoenixSqlDataSource sql_gvSOP;
    protected global::Sam3_Controls.KeyedGridView gv_SOP;
    protected global::System.Web.UI.WebControls.TextBox tb_CheckResponse;
    protected global::System.Web.UI.WebControls.CompareValidator cv_tb_CheckResponse;
    protected global::System.Web.UI.WebControls.CustomValidator cv_tb_CheckPrimaryError;
    protected global::System.Web.UI.WebControls.Panel pn_AddNewError;
    protected global::System.Web.UI.WebControls.LinkButton lbt_AddNewError;
    protected global::System.Web.UI.WebControls.Button bt_ShowErrorCharge;
    protected global::System.Web.UI.WebControls.Panel pn_ErrorCharge;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl iframe_UN1000E;
    protected global::System.Web.UI.WebControls.Button bt_SubmitError;
    protected global::System.Web.UI.WebControls.Button bt_SaveError;
    protected global::System.Web.UI.WebControls.Button bt_CloseError;
    protected global::AjaxControlToolkit.ModalPopupExtender mpe_pn_ErrorCharge;
    protected global::System.Web.UI.WebControls.Button bt_ShowResponse;
    protected global::System.Web.UI.WebControls.Panel pn_Response;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl iframe_UN1000R;
    protected global::System.Web.UI.WebControls.Button bt_RespondError;
    protected global::System.Web.UI.WebControls.Button bt_CloseResponse;
    protected global::AjaxControlToolkit.ModalPopupExtender mpe_pn_Response;
}
