public partial class CR3024
{
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.GridView gv_CA_Client_Result;
}
