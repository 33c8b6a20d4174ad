public partial class CR5001
{
    protected System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected System.Web.UI.WebControls.Panel pn_MenuTitle;
    protected Sam3_Controls.CodeListDropDown cldd_ScheduleJobGroup;
    protected telririx.PhoenixSqlDataSource sql_dd_SSISNo;
    protected System.Web.UI.WebControls.DropDownList dd_SSISNo;
    protected System.Web.UI.WebControls.Panel pn_Search;
    protected telririx.PhoenixSqlDataSource sql_gvSSISJobStatus;
    protected System.Web.UI.WebControls.GridView gv_SSISJobStatus;
    protected System.Web.UI.WebControls.Panel pn_gvSSISJobStatus;
    protected System.Web.UI.WebControls.Label lb_FileImportStatusTitle;
    protected System.Web.UI.WebControls.Button bt_CloseFileImportStatus;
    protected telririx.PhoenixSqlDataSource sql_gvFileImportStatus;
    protected System.Web.UI.WebControls.GridView gv_FileImportStatus;
    protected System.Web.UI.WebControls.Panel pn_gvFileImportStatus;
    protected System.Web.UI.WebControls.Label lbl_ErrorMessage;
    protected System.Web.UI.WebControls.Panel pn_ErrorMessage;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
}
