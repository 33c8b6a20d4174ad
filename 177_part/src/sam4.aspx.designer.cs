public partial class MenuPage
{
    protected global::AjaxControlToolkit.CollapsiblePanelExtender cpe_Menu;
}
