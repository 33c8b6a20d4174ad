public partial class CR2201
{
    protected System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected System.Web.UI.WebControls.Panel pn_MenuTitle;
    protected SAM3_Control_Search_GroupSample uc_SearchGroupSample;
    protected System.Web.UI.WebControls.View mvv_GroupSampleSearch;
    protected System.Web.UI.WebControls.LinkButton lbt_BackTotheList;
    protected telririx.PhoenixSqlDataSource sql_dvGroupDetail;
    protected telririx.PhoenixSqlDataSource sql_dvSampleList;
    protected System.Web.UI.WebControls.FormView fv_SelectedSample;
    protected telririx.PhoenixSqlDataSource sql_gvAccuracySummary;
    protected Sam3_Controls.DataDropDownList ddd_Year;
    protected Sam3_Controls.CodeListRadioButtonList clrbl_ReportPeriod;
    protected Sam3_Controls.CodeListRadioButtonList clrbl_PAReportType;
    protected System.Web.UI.WebControls.Label lbl_ViewExcel1;
    protected System.Web.UI.WebControls.ImageButton ibt_Excel1;
    protected System.Web.UI.WebControls.GridView gv_AccuracySummary;
    protected System.Web.UI.WebControls.View mvv_GroupSampleAccuracy;
    protected System.Web.UI.WebControls.MultiView mv_GroupSample_Accuracy;
    protected System.Web.UI.WebControls.Label lbl_ErrorMessage;
    protected System.Web.UI.WebControls.Panel pn_ErrorMessage;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
}
