#pragma warning disable 1591

public partial class SAM3_Control_UN2000_Comments {
    protected global::System.Web.Profile.DefaultProfile Profile {
        get {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    protected global::System.Web.HttpApplication ApplicationInstance {
        get {
            return this.Context.ApplicationInstance;
        }
    }
    protected global::System.Web.UI.WebControls.HiddenField hf_UniqueClaimNo;
    protected global::System.Web.UI.WebControls.Label lbl_Comments;
    protected global::System.Web.UI.WebControls.GridView gv_Comments;
    protected global::telririx.PhoenixSqlDataSource sql_gvComments;
}
#pragma warning restore 1591
