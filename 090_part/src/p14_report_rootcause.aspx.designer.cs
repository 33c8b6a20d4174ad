// Control fields that the code uses and no file declares (they stand in the markup beside it).
public partial class p14_Report_RootCause
{
    protected global::System.Web.UI.WebControls.MultiView mv_Report;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorMessage;
    protected global::System.Web.UI.WebControls.GridView gv_ErrorTrending;
    protected global::System.Web.UI.WebControls.GridView gv_ErrorTrendingComments;
    protected global::System.Web.UI.WebControls.GridView gv_ErrorTrendingSOP;
    protected global::System.Web.UI.WebControls.Label lbl_ClaimCount_ErrorTrending;
    protected global::System.Web.UI.WebControls.Label lbl_ClaimCount_ErrorTrendingComments;
    protected global::System.Web.UI.WebControls.Label lbl_ClaimCount_ErrorSOP;
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.Panel pn_ErrorTrendingE2E;
    protected global::System.Web.UI.WebControls.GridView gv_ErrorTrendingDetail;
    protected global::Sam3_Controls.CodeListDropDown cldd_SampleType;
    protected global::telririx.PhoenixSqlDataSource sql_ddSampleTitle;
    protected global::Sam3_Controls.CodeListDropDown cldd_Platform;
    protected global::System.Web.UI.WebControls.DropDownList dd_SampleTitle;
    protected global::telririx.PhoenixSqlDataSource sql_gvErrorTrending;
    protected global::Sam3_Controls.CodeListDropDown cldd_BusinessOrg;
    protected global::telririx.PhoenixSqlDataSource sql_gvErrorTrending_Comments;
    protected global::telririx.PhoenixSqlDataSource sql_gvErrorTrending_SOP;
    protected global::System.Web.UI.WebControls.Menu Mn_ReportType;
    protected global::System.Web.UI.WebControls.DropDownList dd_TeamName;
}
