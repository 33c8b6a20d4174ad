public partial class SAM3_Control_CM2001_Projection_Monthly_Read_Only
{
    protected global::System.Web.UI.WebControls.DropDownList dd_Month;
    protected global::System.Web.UI.WebControls.GridView gv_MonthlyPlatform1;
    protected global::System.Web.UI.WebControls.GridView gv_MonthlyPlatform2;
    protected global::System.Web.UI.WebControls.GridView gv_MonthlyProjection;
    protected global::System.Web.UI.WebControls.GridView gv_UpdateWeekPlan;
    protected global::System.Web.UI.WebControls.Label lbl_Platform1;
    protected global::System.Web.UI.WebControls.Label lbl_Platform2;
    protected global::System.Web.UI.WebControls.Label lbl_TransactionType;
    protected global::System.Web.UI.WebControls.Label lbl_WeeklyPlatform1;
    protected global::System.Web.UI.WebControls.Label lbl_WeeklyPlatform2;
    protected global::System.Web.UI.WebControls.Label lbl_gvName;
    protected global::System.Web.UI.WebControls.LinkButton lbt_DummyProjectSampleSize;
    protected global::System.Web.UI.WebControls.LinkButton lbt_ProjectSampleSize;
    protected global::System.Web.UI.WebControls.Panel pn_Platform2Weekly;
    protected global::System.Web.UI.WebControls.Panel pn_ProjectSampleSize;
    protected global::System.Web.UI.WebControls.Panel pn_UpdatePlanSize;
    protected global::telririx.PhoenixSqlDataSource sql_GetPlatformInfo;
    protected global::telririx.PhoenixSqlDataSource sql_gvMonthlyProjection;
    protected global::telririx.PhoenixSqlDataSource sql_gvWeekly;
}
