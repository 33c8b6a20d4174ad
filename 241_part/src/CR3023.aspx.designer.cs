public partial class CR3023
{
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    protected System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected System.Web.UI.WebControls.Panel pn_MenuTitle;
    protected Sam3_Controls.CodeListDropDown cldd_Client;
    protected telririx.PhoenixSqlDataSource sql_dd_FromYear;
    protected telririx.PhoenixSqlDataSource sql_dd_ToYear;
    protected System.Web.UI.WebControls.DropDownList dd_FromYear;
    protected System.Web.UI.WebControls.DropDownList dd_ToYear;
    protected Sam3_Controls.CodeListDropDown cldd_VPService;
    protected System.Web.UI.WebControls.Label lbl_ViewExcel;
    protected System.Web.UI.WebControls.ImageButton ibt_Excel;
    protected telririx.PhoenixSqlDataSource sql_gv_CA_Overall;
    protected System.Web.UI.WebControls.GridView gv_CA_Overall;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
}
