public partial class CR3008
{
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorMessage;
    protected global::System.Web.UI.WebControls.DropDownList dd_UserSampleType;
    protected global::System.Web.UI.WebControls.DropDownList ddd_Month;
    protected global::System.Web.UI.WebControls.MultiView mv_Sample;
    protected global::System.Web.UI.WebControls.MultiView mv_Report;
    protected global::System.Web.UI.WebControls.GridView gv_ErrorInventory;
    protected global::System.Web.UI.WebControls.GridView gv_SummaryReport;
    protected global::System.Web.UI.WebControls.GridView gv_SampleList;
    protected global::System.Web.UI.WebControls.Panel pn_Navigate;
    protected global::System.Web.UI.WebControls.Panel pn_ClaimList;
    protected global::telririx.PhoenixSqlDataSource sql_gvClaimList;
    protected global::System.Web.UI.WebControls.GridView gv_ClaimList;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorMenu;
}
