public partial class CM1006_Assessment {
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    protected System.Web.UI.WebControls.Button bt_AddNewAssessment;
    protected telririx.PhoenixSqlDataSource sql_gvAssessment;
    protected System.Web.UI.WebControls.GridView gv_Assessment;
    protected telririx.PhoenixSqlDataSource sql_dvassignment;
    protected System.Web.UI.WebControls.DetailsView dv_assignment;
    protected telririx.PhoenixSqlDataSource sql_gvHistory;
    protected System.Web.UI.WebControls.GridView gv_History;
}
