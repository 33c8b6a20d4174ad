public partial class CR2014
{
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.GridView gv_PGAccuracy;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorMessage;
}
