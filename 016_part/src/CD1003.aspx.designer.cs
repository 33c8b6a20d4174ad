// Control fields of CD1003's markup that no other file declares.
public partial class CD1003
{
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.GridView gv_FeedSource;
}
