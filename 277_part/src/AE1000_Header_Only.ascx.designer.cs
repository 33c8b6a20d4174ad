public partial class SAM3_Control_AE1000_Header_Only
{
    protected global::telririx.PhoenixSqlDataSource sql_fvSingleClaim;
    protected global::System.Web.UI.WebControls.FormView fv_SingleClaim;
    protected global::System.Web.UI.WebControls.HiddenField hf_UniqueClaimNo;
}
