public partial class CM5001 {
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    protected System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected System.Web.UI.WebControls.LinkButton ibt_AddNewMenu;
    protected telririx.PhoenixSqlDataSource sql_gvMasterMenu;
    protected System.Web.UI.WebControls.GridView gv_MasterMenu;
    protected telririx.PhoenixSqlDataSource sql_MenuRoles;
    protected telririx.PhoenixSqlDataSource sql_dvMasterMenuRecord;
    protected System.Web.UI.WebControls.DetailsView dv_MasterMenuRecord;
    protected System.Web.UI.WebControls.Label lbl_ErrorMessage;
}
