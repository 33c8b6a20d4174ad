// Control fields of UN1000_Comments.ascx that its code uses and no other file declares.
public partial class SAM3_Control_UN1000_Comments
{
    protected global::telririx.PhoenixSqlDataSource sql_gvComments;
    protected global::System.Web.UI.WebControls.Label lbl_Comments;
    protected global::Sam3_Controls.KeyedGridView gv_Comments;
    protected global::System.Web.UI.WebControls.HiddenField hf_UniqueClaimNo;
}
