// Control fields of un1000_action.ascx that its code uses and no other file declares.
public partial class SAM3_Control_UN1000_Action
{
    protected global::System.Web.UI.WebControls.HiddenField hf_UniqueClaimNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_SampleTypeNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_AuditStageNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_JobGroupNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_BOVStageNo;
    protected global::telririx.PhoenixSqlDataSource sql_fvAuditorAction;
    protected global::telririx.PhoenixSqlDataSource sql_fvAuditorActionBOV;
    protected global::System.Web.UI.WebControls.LinkButton lbt_QuestionToSME;
    protected global::System.Web.UI.WebControls.LinkButton lbt_BOValidation;
    protected global::System.Web.UI.WebControls.Panel pn_ChangeClaim;
    protected global::System.Web.UI.WebControls.LinkButton lbt_ChangeInfo;
    protected global::System.Web.UI.WebControls.Panel pn_SMEQA;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl iframe_UN1000Q;
    protected global::System.Web.UI.WebControls.Button bt_CloseSMEQA;
    protected global::AjaxControlToolkit.ModalPopupExtender mpe_pn_Response;
    protected global::System.Web.UI.WebControls.Panel pn_BOValidation;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl iframe_UN1000BOV;
    protected global::System.Web.UI.WebControls.Button bt_CloseBOValidation;
    protected global::AjaxControlToolkit.ModalPopupExtender mpe_pn_BOResponse;
    protected global::System.Web.UI.WebControls.Panel pn_ChangInfo;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl iframe_CA1001Qb;
}
