public partial class CM1006a {
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    protected telririx.PhoenixSqlDataSource sql_dvGroupDetail;
    protected System.Web.UI.WebControls.Button bt_GroupInfo;
    protected System.Web.UI.WebControls.Button bt_DeleteGroup;
    protected System.Web.UI.WebControls.DetailsView dv_GroupDetail;
    protected System.Web.UI.WebControls.Panel pn_Auditors;
    protected telririx.PhoenixSqlDataSource sql_gvAuditors;
    protected System.Web.UI.WebControls.GridView gv_Auditors;
    protected System.Web.UI.WebControls.Label lbl_ErrorMessage;
}
