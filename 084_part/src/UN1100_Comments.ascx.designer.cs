// Control fields of UN1100_Comments.ascx that its code uses and no other file declares.
public partial class SAM3_Control_UN1100_Comments
{
    protected global::telririx.PhoenixSqlDataSource sql_gvComments;
}
