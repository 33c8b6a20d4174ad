// Control fields of UN2000TBO.aspx that the code-behind uses and its own declarations leave out.
public partial class UN2000TBO
{
    protected global::telririx.PhoenixSqlDataSource sql_TransferClaim;
}
