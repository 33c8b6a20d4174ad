namespace SmartSample.FD_Reporting
{
    public partial class CR2103
    {
        protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
        protected global::System.Web.UI.WebControls.Label lbl_ErrorMessage;
        protected global::Sam3_Controls.CodeListDropDown cldd_SampleType;
        protected global::System.Web.UI.WebControls.GridView gv_SearchedSample;
        protected global::System.Web.UI.WebControls.MultiView mv_Sample_Accuracy;
        protected global::System.Web.UI.WebControls.LinkButton lbt_BackTotheList;
        protected global::System.Web.UI.WebControls.DropDownList dd_Year;
        protected global::Sam3_Controls.CodeListRadioButtonList clrbl_ReportPeriod;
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
        protected global::System.Web.UI.WebControls.GridView gv_ClaimSummaryDetail;
        protected global::System.Web.UI.WebControls.DropDownList dd_ToMonth;
        protected global::System.Web.UI.WebControls.GridView gv_ErroDetails;
        protected global::System.Web.UI.WebControls.GridView gv_DetailExcelView;
        protected global::telririx.PhoenixSqlDataSource sql_mnMenuTab;
        protected global::telririx.PhoenixSqlDataSource sql_gvAccuracySummary;
        protected global::telririx.PhoenixSqlDataSource sql_gv_AccuracyDetail2;
    }
}
