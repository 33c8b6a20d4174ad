public partial class CM2001
{
    protected global::Sam3_Controls.CodeListDropDown cldd_SampleGroup;
    protected global::Sam3_Controls.CodeListDropDown cldd_SampleLevel;
    protected global::Sam3_Controls.CodeListDropDown cldd_SampleType;
    protected global::System.Web.UI.WebControls.FormView fv_SampleHeader;
    protected global::System.Web.UI.WebControls.GridView gv_SearchedSample;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorMessage;
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.LinkButton lbt_BackTotheList;
    protected global::System.Web.UI.WebControls.Menu mn_MenuTab;
    protected global::System.Web.UI.WebControls.MultiView mv_Sample;
    protected global::System.Web.UI.WebControls.MultiView mv_SelectedSample;
    protected global::telririx.PhoenixSqlDataSource sql_mn_MenuTab;
    protected global::System.Web.UI.WebControls.TextBox tb_SearchBox;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell td_AddNew;
    protected global::SAM3_Control_CM2001_Intake uc_Intake;
    protected global::SAM3_Control_CM2001_Neyman uc_Neyman;
    protected global::SAM3_Control_CM2001_Pops_Monthly uc_PopsMonthly;
    protected global::SAM3_Control_CM2001_Projection_Daily_Read_Only uc_ProjectionDaily;
    protected global::SAM3_Control_CM2001_Projection_Monthly_Read_Only uc_ProjectionMonthly;
    protected global::SAM3_Control_CM2001_Rule uc_Rule;
    protected global::SAM3_Control_CM2001_Detail uc_SampleDetail;
}
