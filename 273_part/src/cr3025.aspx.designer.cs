public partial class CR3025
{
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.DropDownList dd_FromYear;
    protected global::System.Web.UI.WebControls.DropDownList dd_ToYear;
    protected global::System.Web.UI.WebControls.GridView gv_RCS_Vendor;
}
