public partial class AccountLocation
{
    protected System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected System.Web.UI.WebControls.Panel pn_MenuTitle;
    protected System.Web.UI.WebControls.ImageButton ibt_NewAccount;
    protected System.Web.UI.WebControls.LinkButton lbt_NewAccount;
    protected telririx.PhoenixSqlDataSource sql_gv_AccountLocation;
    protected System.Web.UI.WebControls.GridView gv_AccountLocation;
    protected System.Web.UI.WebControls.Label lbl_Entity;
    protected System.Web.UI.WebControls.DetailsView dv_NewAccount;
    protected System.Web.UI.WebControls.Panel pn_NewAccount;
    protected System.Web.UI.WebControls.Label lbl_ErrorMessage;
    protected System.Web.UI.WebControls.Panel pn_ErrorMessage;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
}
