public partial class CR3002
{
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorMessage;
    protected global::System.Web.UI.WebControls.DropDownList dd_SampleType;
    protected global::System.Web.UI.WebControls.DropDownList ddd_Month;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_ExportToExcel;
    protected global::System.Web.UI.WebControls.MultiView mv_Sample;
    protected global::System.Web.UI.WebControls.MultiView mv_Report;
    protected global::System.Web.UI.WebControls.GridView gv_SummaryReport;
    protected global::System.Web.UI.WebControls.GridView gv_SampleList;
    protected global::System.Web.UI.WebControls.GridView gv_StrataList;
    protected global::System.Web.UI.WebControls.GridView gv_ClaimList;
    protected global::System.Web.UI.WebControls.GridView gv_ErrorInventory;
    protected global::System.Web.UI.WebControls.GridView gv_ErrorClaimList;
    protected global::telririx.PhoenixSqlDataSource sql_gvErrorClaimList;
    protected global::System.Web.UI.WebControls.Panel pn_Navigate;
    protected global::System.Web.UI.WebControls.Panel pn_ErrorClaimList;
    protected global::System.Web.UI.WebControls.Panel pn_SMEBox;
    protected global::System.Web.UI.WebControls.Label lbl_View0;
    protected global::System.Web.UI.WebControls.Label lbl_View1;
    protected global::System.Web.UI.WebControls.Label lbl_View2;
    protected global::System.Web.UI.WebControls.DropDownList dd_UserTeam;
    protected global::System.Web.UI.WebControls.DropDownList dd_AuditorList;
    protected global::System.Web.UI.WebControls.CheckBox cb_FinalError;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorMenu;
}
