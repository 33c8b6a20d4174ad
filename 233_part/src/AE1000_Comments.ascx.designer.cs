public partial class SAM3_Control_AE1000_Comments
{
    protected global::telririx.PhoenixSqlDataSource sql_gvComments;
    protected global::System.Web.UI.WebControls.GridView gv_Comments;
    protected global::System.Web.UI.WebControls.HiddenField hf_UniqueClaimNo;
}
