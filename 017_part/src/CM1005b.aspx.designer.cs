public partial class CM1005b {
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    protected System.Web.UI.WebControls.TextBox tb_dvName;
    protected System.Web.UI.WebControls.TextBox tb_Transaction;
    protected telririx.PhoenixSqlDataSource sql_dvUser;
    protected telririx.PhoenixSqlDataSource sql_clcblApplication;
    protected telririx.PhoenixSqlDataSource sql_clcblJobType;
    protected telririx.PhoenixSqlDataSource sql_CheckEmployeeID;
    protected telririx.PhoenixSqlDataSource sql_TeamList;
    protected System.Web.UI.WebControls.Panel pn_UserDetail;
    protected System.Web.UI.WebControls.Button bt_UserInfo;
    protected System.Web.UI.WebControls.DetailsView dv_UserDetail;
    protected System.Web.UI.WebControls.Panel pn_UserStatus;
    protected System.Web.UI.WebControls.Button bt_UserStatus;
    protected System.Web.UI.WebControls.DetailsView dv_UserStatus;
    protected System.Web.UI.WebControls.Panel pn_Update;
    protected System.Web.UI.WebControls.Button bt_Update;
    protected System.Web.UI.WebControls.Button bt_CancelUpdate;
    protected System.Web.UI.WebControls.Panel pn_Insert;
    protected System.Web.UI.WebControls.Button bt_Insert;
    protected System.Web.UI.WebControls.Panel pn_UserHistory;
    protected telririx.PhoenixSqlDataSource sql_gvUserHistory;
    protected System.Web.UI.WebControls.GridView gv_UserHistory;
    protected System.Web.UI.WebControls.Label lbl_Message;
    protected System.Web.UI.WebControls.Label lbl_ErrorMessage;
}
