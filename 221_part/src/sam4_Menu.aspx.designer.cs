public partial class sam4_Menu
{
    protected global::System.Web.UI.WebControls.TreeView tv_Menu;
}
