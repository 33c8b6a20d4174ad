public partial class CR2003a
{
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    protected System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected System.Web.UI.WebControls.Panel pn_MenuTitle;
    protected telririx.PhoenixSqlDataSource sql_dvWSummary;
    protected System.Web.UI.WebControls.DetailsView dv_Title;
    protected telririx.PhoenixSqlDataSource sql_gvWPopulation;
    protected System.Web.UI.WebControls.GridView gv_WPopulation;
    protected System.Web.UI.WebControls.Panel pn_MSummary;
    protected System.Web.UI.WebControls.Label lbl_ErrorMessage;
    protected System.Web.UI.WebControls.Panel pn_ErrorMessage;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
}
