public partial class SAM3_Control_CM2001_Detail
{
    protected global::System.Web.UI.WebControls.CheckBoxList cbl_Account;
    protected global::System.Web.UI.WebControls.CustomValidator cv_SamplingRuleAndAccount;
    protected global::System.Web.UI.WebControls.DetailsView dv_SampleDetail;
    protected global::System.Web.UI.WebControls.DetailsView dv_SampleInfo;
    protected global::System.Web.UI.WebControls.DetailsView dv_SamplingMethod;
    protected global::System.Web.UI.WebControls.HiddenField hf_SampleTypeNo;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorMessage;
    protected global::System.Web.UI.WebControls.Label lbl_Message;
    protected global::System.Web.UI.WebControls.Panel pn_Insert;
    protected global::System.Web.UI.WebControls.Panel pn_SampleDetail;
    protected global::System.Web.UI.WebControls.Panel pn_SampleInfo;
    protected global::System.Web.UI.WebControls.Panel pn_SamplingMethod;
    protected global::System.Web.UI.WebControls.Panel pn_Update;
    protected global::telririx.PhoenixSqlDataSource sql_Check_SampleRule;
    protected global::telririx.PhoenixSqlDataSource sql_dvSample;
    protected global::telririx.PhoenixSqlDataSource sql_gvPlatform;
}
