public partial class UN1100S
{
    protected global::telririx.PhoenixSqlDataSource sql_ManualDataEntry;
    protected global::System.Web.UI.WebControls.DetailsView dv_ManualDataEntry;
    protected global::telririx.PhoenixSqlDataSource sql_CheckRule;
}
