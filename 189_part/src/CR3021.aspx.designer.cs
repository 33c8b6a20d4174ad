public partial class CR3021
{
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.GridView gv_Readiness;
}
