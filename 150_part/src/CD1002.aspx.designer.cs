public partial class CD1002
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.Panel pn_MenuTitle;
    protected global::System.Web.UI.WebControls.TextBox tb_search;
    protected global::System.Web.UI.WebControls.Button bt_Search;
    protected global::System.Web.UI.WebControls.Panel pn_Searchbox;
    protected global::System.Web.UI.WebControls.GridView gv_ErrorList_ATA;
    protected global::System.Web.UI.WebControls.Panel pn_ErrorList_ATA;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorMessage;
    protected global::System.Web.UI.WebControls.Panel pn_ErrorMessage;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
