public partial class SAM3_Control_AE1000_Header
{
    protected global::telririx.PhoenixSqlDataSource sql_fvSingleClaim;
    protected global::System.Web.UI.WebControls.FormView fv_SingleClaim;
    protected global::telririx.PhoenixSqlDataSource sql_dvClaimType;
    protected global::telririx.PhoenixSqlDataSource sql_ddClaimType;
    protected global::System.Web.UI.WebControls.DetailsView dv_ClaimType;
    protected global::System.Web.UI.WebControls.HiddenField hf_UniqueClaimNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_AuditStageNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_ErrorCount;
    protected global::System.Web.UI.WebControls.HiddenField hf_TotalErrorAmount;
}
