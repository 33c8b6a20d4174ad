// Control fields that the code uses and no file declares (they stand in the markup beside it).
public partial class CR2102
{
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorMessage;
    protected global::System.Web.UI.WebControls.MultiView mv_GroupSample_Accuracy;
    protected global::SAM3_Control_Search_GroupSample uc_SearchGroupSample;
    protected global::telririx.PhoenixSqlDataSource sql_gvAccuracySummary;
    protected global::telririx.PhoenixSqlDataSource sql_gv_AccuracyDetail2;
    protected global::System.Web.UI.WebControls.LinkButton lbt_BackTotheList;
    protected global::Sam3_Controls.CodeListDropDown dd_ReportPeriod;
    protected global::System.Web.UI.WebControls.TextBox tb_ConfidenceLevel;
    protected global::System.Web.UI.WebControls.Label lbl_CheckConfidenceLevel;
    protected global::System.Web.UI.WebControls.Menu Mn_ReportView;
    protected global::System.Web.UI.WebControls.Panel pn_ForExcel;
    protected global::System.Web.UI.WebControls.MultiView mv_Reportview;
    protected global::System.Web.UI.WebControls.MultiView mv_AccuracyReport;
    protected global::System.Web.UI.WebControls.GridView gv_AccuracySummary;
    protected global::System.Web.UI.WebControls.GridView gv_AccuracyDetail;
    protected global::System.Web.UI.WebControls.GridView gv_AccuracySummaryDetail;
    protected global::System.Web.UI.WebControls.MultiView mv_ClaimSummary;
    protected global::System.Web.UI.WebControls.GridView gv_ClaimSummary;
    protected global::System.Web.UI.WebControls.DropDownList dd_ToMonth;
    protected global::System.Web.UI.WebControls.GridView gv_ErroDetails;
    protected global::System.Web.UI.WebControls.GridView gv_DetailExcelView;
}
