// Control fields of UN2000_Action.ascx that the code-behind uses.
public partial class SAM3_Control_UN2000_Action
{
    protected global::System.Web.UI.WebControls.HiddenField hf_UniqueClaimNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_SampleTypeNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_AuditStageNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_JobGroupNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_ShowDetail;
    protected global::telririx.PhoenixSqlDataSource sql_fvAuditorAction;
    protected global::telririx.PhoenixSqlDataSource sql_tb_CheckClaimDetailKeyIn;
    protected global::System.Web.UI.WebControls.LinkButton lbt_QuestionToSME;
    protected global::AjaxControlToolkit.ModalPopupExtender mpe_pn_Response;
    protected global::System.Web.UI.WebControls.Panel pn_SMEQA;
    protected global::System.Web.UI.WebControls.Panel pn_ChangeClaim;
    protected global::System.Web.UI.WebControls.Panel pn_ChangInfo;
    protected global::System.Web.UI.WebControls.Panel pn_ClaimDetails;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl iframe_UN1000Q;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl iframe_UN2000K;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl iframe_CA1001Qb;
    protected global::System.Web.UI.WebControls.CustomValidator cv_tb_CheckClaimDetailKeyIn;
}
