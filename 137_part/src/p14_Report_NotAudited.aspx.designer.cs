public partial class p14_Report_NotAudited
{
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.Panel pn_MenuTitle;
    protected global::System.Web.UI.ScriptManager SM_Report;
    protected global::telririx.PhoenixSqlDataSource sql_ddMonth;
    protected global::System.Web.UI.WebControls.CheckBox cb_Active;
    protected global::System.Web.UI.WebControls.ListBox lb_SampleType;
    protected global::System.Web.UI.WebControls.Label lbl_SampleTypeList;
    protected global::System.Web.UI.WebControls.DropDownList dd_Month;
    protected global::System.Web.UI.WebControls.ImageButton ibt_Excel;
    protected global::System.Web.UI.WebControls.Label lbl_ViewExcel;
    protected global::System.Web.UI.WebControls.Button bt_Search;
    protected global::System.Web.UI.UpdateProgress Ups_Wait;
    protected global::System.Web.UI.WebControls.Panel pnl_NotAudited;
    protected global::telririx.PhoenixSqlDataSource sql_gv_Report_NotAudited;
    protected global::System.Web.UI.WebControls.Label test;
    protected global::System.Web.UI.WebControls.GridView gv_Report_NotAudited;
    protected global::System.Web.UI.UpdatePanel Up_Report;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorMessage;
    protected global::System.Web.UI.WebControls.Panel pn_ErrorMessage;
    protected global::System.Web.UI.WebControls.Button btn_RefreshSamples;
    protected global::System.Web.UI.WebControls.HiddenField hf_SampleList;
}
