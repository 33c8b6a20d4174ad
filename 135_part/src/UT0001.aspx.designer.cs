public partial class UT0001
{
    protected global::System.Web.UI.WebControls.SqlDataSource sql_SPName;
}
