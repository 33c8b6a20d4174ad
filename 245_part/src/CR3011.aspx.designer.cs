public partial class CR3011
{
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorMessage;
    protected global::Sam3_Controls.DataDropDownList ddl_Supervisor;
    protected global::System.Web.UI.WebControls.DropDownList dd_Month;
    protected global::telririx.PhoenixSqlDataSource sql_MnReportType;
    protected global::System.Web.UI.WebControls.Menu Mn_ReportType;
    protected global::System.Web.UI.WebControls.MultiView mv_Report;
    protected global::System.Web.UI.WebControls.Panel pn_ForExcel;
    protected global::System.Web.UI.WebControls.GridView gv_ProductionList;
    protected global::System.Web.UI.WebControls.GridView gv_ErrorClaims;
    protected global::System.Web.UI.WebControls.Panel pn_ClaimList;
    protected global::System.Web.UI.WebControls.GridView gv_ClaimList;
    protected global::telririx.PhoenixSqlDataSource sql_gvClaimList;
    protected global::System.Web.UI.WebControls.Label lbl_ClaimList;
    protected global::System.Web.UI.WebControls.Label lbl_ClaimCount;
}
