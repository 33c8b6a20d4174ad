public partial class Report_CAAgingWriteUp
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.Panel pn_MenuTitle;
    protected global::telririx.PhoenixSqlDataSource sql_ddMonth;
    protected global::telririx.PhoenixSqlDataSource sql_cldd_Platform;
    protected global::System.Web.UI.WebControls.DropDownList dd_Month;
    protected global::System.Web.UI.WebControls.DropDownList cldd_Platform;
    protected global::telririx.PhoenixSqlDataSource sql_ddAuditor;
    protected global::System.Web.UI.WebControls.DropDownList dd_Auditor;
    protected global::System.Web.UI.WebControls.ImageButton ibt_Excel;
    protected global::System.Web.UI.WebControls.Label lbl_ViewExcel;
    protected global::telririx.PhoenixSqlDataSource sql_gvDailyProduction;
    protected global::System.Web.UI.WebControls.GridView gv_DailyProduction;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
