public partial class CM1016 {
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    protected System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected System.Web.UI.WebControls.Button btnCheck;
    protected System.Web.UI.WebControls.Button btnMove;
    protected System.Web.UI.WebControls.Label lbl_ErrorMessage;
    protected System.Web.UI.WebControls.SqlDataSource sql_CleanUP_LastMonth;
    protected System.Web.UI.WebControls.GridView gv_CleanUP_LastMonth;
    protected System.Web.UI.WebControls.SqlDataSource sql_AlreadyMoved;
    protected System.Web.UI.WebControls.GridView gv_AlreadyMoved;
}
