public partial class CM1011 {
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    protected System.Web.UI.WebControls.HiddenField UpdateTransaction;
    protected System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected System.Web.UI.WebControls.Panel pn_Searchbox;
    protected telririx.PhoenixSqlDataSource sql_ddOffice;
    protected System.Web.UI.WebControls.DropDownList dd_OfficeList;
    protected telririx.PhoenixSqlDataSource sql_ddFuncAlign;
    protected System.Web.UI.WebControls.DropDownList cldd_FuncAlign;
    protected System.Web.UI.WebControls.CheckBox cb_Status;
    protected System.Web.UI.WebControls.Panel pn_NewTeam;
    protected System.Web.UI.WebControls.LinkButton lbt_NewTeam;
    protected System.Web.UI.WebControls.Panel pn_TeamList;
    protected telririx.PhoenixSqlDataSource sql_gvTeamList;
    protected System.Web.UI.WebControls.GridView gv_TeamList;
    protected telririx.PhoenixSqlDataSource sql_dvTeamDetail;
    protected telririx.PhoenixSqlDataSource sql_lbManager;
    protected System.Web.UI.WebControls.Panel pn_TeamDetail;
    protected System.Web.UI.WebControls.Button bt_ChangeDetail;
    protected System.Web.UI.WebControls.DetailsView dv_TeamDetail;
    protected System.Web.UI.WebControls.Panel pn_TeamStatus;
    protected System.Web.UI.WebControls.Button bt_ChangeStatus;
    protected System.Web.UI.WebControls.DetailsView dv_TeamStatus;
    protected System.Web.UI.WebControls.Label lbl_ErrorMessage;
}
