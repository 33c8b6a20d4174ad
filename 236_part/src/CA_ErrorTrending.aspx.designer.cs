//------------------------------------------------------------------------------
// Control fields of CA_ErrorTrending.aspx that the code uses and no file declares.
//------------------------------------------------------------------------------

public partial class CA_ErrorTrending {
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorMessage;
    protected global::System.Web.UI.WebControls.HiddenField hf_ddl_Month;
    protected global::System.Web.UI.WebControls.DropDownList dd_FromMonth;
    protected global::System.Web.UI.WebControls.CheckBox cb_OnsiteMonth;
    protected global::System.Web.UI.WebControls.CheckBox cb_ClosureMonth;
    protected global::System.Web.UI.WebControls.Panel pn_ErrorTrendingE2E;
    protected global::System.Web.UI.WebControls.Label lbl_Title;
    protected global::System.Web.UI.WebControls.Label lbl_ClaimCount_ErrorTrending;
    protected global::System.Web.UI.WebControls.GridView gv_ErrorTrending;
    protected global::System.Web.UI.WebControls.SqlDataSource sql_gvErrorTrending;
}
