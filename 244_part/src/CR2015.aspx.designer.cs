public partial class CR2015
{
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::Sam3_Controls.CodeListDropDown cldd_SampleType;
    protected global::Sam3_Controls.CodeListDropDown cldd_SampleLevel;
    protected global::Sam3_Controls.CodeListDropDown cldd_SampleGroup;
    protected global::System.Web.UI.WebControls.TextBox tb_SearchBox;
    protected global::System.Web.UI.WebControls.LinkButton lbt_BackTotheList;
    protected global::System.Web.UI.WebControls.MultiView mv_Sample;
    protected global::System.Web.UI.WebControls.GridView gv_SearchedSample;
    protected global::System.Web.UI.WebControls.FormView fv_SampleHeader;
    protected global::System.Web.UI.WebControls.MultiView mv_SelectedSample;
    protected global::Sam3_Controls.CodeListRadioButtonList clrbl_FrequencyID;
    protected global::System.Web.UI.WebControls.RadioButtonList rbl_ErrorLevel;
    protected global::System.Web.UI.WebControls.Label lbl_MonthlyOrRolling;
    protected global::System.Web.UI.WebControls.GridView gv_Summary;
    protected global::telririx.PhoenixSqlDataSource sql_gvDetail;
    protected global::System.Web.UI.WebControls.GridView gv_Detail;
    protected global::System.Web.UI.WebControls.Panel pn_AuditProgress;
    protected global::telririx.PhoenixSqlDataSource sql_fvAuditProgress;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorMessage;
}
