public partial class AE1000I
{
    protected global::telririx.PhoenixSqlDataSource sql_dvSampleInfo;
    protected global::System.Web.UI.WebControls.DetailsView dv_SampleInfo;
}
