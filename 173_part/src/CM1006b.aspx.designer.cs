public partial class CM1006b {
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    protected System.Web.UI.WebControls.Button bt_AddNewMember;
    protected telririx.PhoenixSqlDataSource sql_gvMember;
    protected System.Web.UI.WebControls.GridView gv_Member;
    protected telririx.PhoenixSqlDataSource sql_dvMember;
    protected System.Web.UI.WebControls.DetailsView dv_Member;
    protected System.Web.UI.WebControls.Label lbl_ErrorMessage;
}
