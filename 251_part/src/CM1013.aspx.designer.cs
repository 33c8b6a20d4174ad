public partial class CM1013 {
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    protected System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected System.Web.UI.WebControls.RadioButtonList rbl_Assigned;
    protected telririx.PhoenixSqlDataSource sql_gvUnknownLoginID;
    protected System.Web.UI.WebControls.GridView gv_UnknownLoginID;
    protected System.Web.UI.WebControls.Panel pn_AssignProcessor;
    protected telririx.PhoenixSqlDataSource sql_dvAssignProcessor;
    protected System.Web.UI.WebControls.DetailsView dv_AssignProcessor;
    protected System.Web.UI.WebControls.Label lbl_ErrorMessage;
}
