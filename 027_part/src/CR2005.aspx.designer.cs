public partial class CR2005
{
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.GridView gv_AccountList;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorMessage;
}
