public partial class p10_Report_DailyProduction
{
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.Panel pn_MenuTitle;
    protected global::System.Web.UI.ScriptManager SM_Report;
    protected global::System.Web.UI.WebControls.Label lbl_Warning;
    protected global::System.Web.UI.WebControls.DropDownList ddl_BusinessArea;
    protected global::System.Web.UI.WebControls.DropDownList ddl_Auditor;
    protected global::System.Web.UI.WebControls.ImageButton ibt_StartDate;
    protected global::AjaxControlToolkit.CalendarExtender cal_StartDate;
    protected global::System.Web.UI.WebControls.TextBox txt_StartDate;
    protected global::System.Web.UI.WebControls.CustomValidator cv_StartDate;
    protected global::System.Web.UI.WebControls.ImageButton ibt_EndDate;
    protected global::AjaxControlToolkit.CalendarExtender cal_EndDate;
    protected global::System.Web.UI.WebControls.TextBox txt_EndDate;
    protected global::System.Web.UI.WebControls.CustomValidator cv_EndDate;
    protected global::System.Web.UI.WebControls.ImageButton ibt_Excel;
    protected global::System.Web.UI.WebControls.Button btn_Go;
    protected global::System.Web.UI.WebControls.GridView dgv_Primary;
    protected global::telririx.PhoenixSqlDataSource sql_Primary;
    protected global::System.Web.UI.WebControls.HiddenField hf_StartDate;
    protected global::System.Web.UI.WebControls.HiddenField hf_EndDate;
    protected global::System.Web.UI.WebControls.HiddenField hf_BusinessAreaNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_AuditorNo;
}
