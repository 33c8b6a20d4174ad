public partial class _3004_Reopen_Report
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.Panel pn_MenuTitle;
    protected global::System.Web.UI.ScriptManager SM_Report;
    protected global::telririx.PhoenixSqlDataSource sql_ddSampleType;
    protected global::System.Web.UI.WebControls.DropDownList dd_SampleType;
    protected global::Sam3_Controls.CodeListDropDown cldd_Platform;
    protected global::Sam3_Controls.DataDropDownList ddl_Supervisor;
    protected global::telririx.PhoenixSqlDataSource sql_ddMonth;
    protected global::System.Web.UI.WebControls.DropDownList dd_Month;
    protected global::Sam3_Controls.CodeListDropDown cldd_ReopenField;
    protected global::System.Web.UI.WebControls.Label lbl_ViewExcel;
    protected global::System.Web.UI.WebControls.ImageButton ibt_Excel;
    protected global::System.Web.UI.UpdateProgress Ups_Wait;
    protected global::System.Web.UI.WebControls.Panel pn_SearchBox;
    protected global::telririx.PhoenixSqlDataSource sql_gvReopenReport;
    protected global::System.Web.UI.WebControls.GridView gv_ReopenReport;
    protected global::System.Web.UI.UpdatePanel Up_Report;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorMessage;
    protected global::System.Web.UI.WebControls.Panel pn_ErrorMessage;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
