public partial class CM1005a {
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    protected telririx.PhoenixSqlDataSource sql_dvUserDetail;
    protected telririx.PhoenixSqlDataSource sql_clrblJobType;
    protected telririx.PhoenixSqlDataSource sql_clcblJobType;
    protected System.Web.UI.WebControls.DetailsView dv_UserDetail;
    protected System.Web.UI.WebControls.Label lbl_ErrorMessage;
}
