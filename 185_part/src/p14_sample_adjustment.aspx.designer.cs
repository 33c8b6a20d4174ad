public partial class p14_Sample_Adjustment
{
    protected global::System.Web.UI.WebControls.HiddenField hf_SampleList;
    protected global::System.Web.UI.WebControls.HiddenField hf_UserNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_TabIndex;
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.Panel pn_MenuTitle;
    protected global::System.Web.UI.ScriptManager sm_SampleAdjustment;
    protected global::System.Web.UI.WebControls.Menu mn_SampleAdjustment;
    protected global::System.Web.UI.WebControls.CheckBox cb_Active;
    protected global::System.Web.UI.WebControls.Label lbl_SampleType;
    protected global::System.Web.UI.WebControls.ListBox lb_SampleType;
    protected global::System.Web.UI.WebControls.Label lbl_SampleTypeList;
    protected global::System.Web.UI.WebControls.Label lbl_StartDate;
    protected global::System.Web.UI.WebControls.ImageButton ibt_StartDate;
    protected global::AjaxControlToolkit.CalendarExtender cal_StartDate;
    protected global::System.Web.UI.WebControls.TextBox txt_StartDate;
    protected global::System.Web.UI.WebControls.Label lbl_EndDate;
    protected global::System.Web.UI.WebControls.ImageButton ibt_EndDate;
    protected global::AjaxControlToolkit.CalendarExtender cal_EndDate;
    protected global::System.Web.UI.WebControls.TextBox txt_EndDate;
    protected global::System.Web.UI.WebControls.Button btn_Search;
    protected global::System.Web.UI.UpdateProgress Ups_Wait;
    protected global::System.Web.UI.WebControls.Panel pn_subSearch;
    protected global::telririx.PhoenixSqlDataSource sql_gv_Report_Inventory;
    protected global::System.Web.UI.WebControls.Label Label1;
    protected global::System.Web.UI.WebControls.GridView gv_Report_Inventory;
    protected global::System.Web.UI.WebControls.View mvv_Inventory;
    protected global::telririx.PhoenixSqlDataSource sql_History;
    protected global::System.Web.UI.WebControls.GridView gv_History;
    protected global::System.Web.UI.WebControls.View mvv_History;
    protected global::System.Web.UI.WebControls.MultiView mv_SampleAdjustment;
    protected global::System.Web.UI.WebControls.Button btn_RefreshSamples;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorMessage;
    protected global::System.Web.UI.WebControls.Panel pn_ErrorMessage;
}
