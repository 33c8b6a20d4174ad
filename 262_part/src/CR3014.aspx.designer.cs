public partial class CR3014
{
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorMessage;
    protected global::System.Web.UI.WebControls.TextBox tb_SearchBox;
    protected global::Sam3_Controls.CodeListDropDown cldd_SampleType;
    protected global::Sam3_Controls.CodeListDropDown cldd_SampleLevel;
    protected global::Sam3_Controls.CodeListDropDown cldd_SampleClass;
    protected global::Sam3_Controls.CodeListDropDown cldd_SampleGroup;
    protected global::Sam3_Controls.CodeListDropDown cldd_ClaimType;
    protected global::System.Web.UI.WebControls.MultiView mv_Sample;
    protected global::System.Web.UI.WebControls.LinkButton lbt_BackTotheList;
    protected global::System.Web.UI.WebControls.GridView gv_SearchedSample;
    protected global::System.Web.UI.WebControls.DropDownList dd_FromMonth;
    protected global::System.Web.UI.WebControls.DropDownList dd_ToMonth;
    protected global::System.Web.UI.WebControls.FormView fv_SampleHeader;
    protected global::System.Web.UI.WebControls.Label lbl_MoreThan5000_ETR;
    protected global::System.Web.UI.WebControls.Label lbl_Title;
    protected global::System.Web.UI.WebControls.CustomValidator cv_Range;
    protected global::telririx.PhoenixSqlDataSource sql_gv_SampleTrending;
    protected global::System.Web.UI.WebControls.GridView gv_SampleTrending;
}
