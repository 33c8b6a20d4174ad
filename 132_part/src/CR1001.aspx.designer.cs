public partial class CR1001
{
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.Panel pn_MenuTitle;
    protected global::Sam3_Controls.DataDropDownList ddd_Year;
    protected global::System.Web.UI.WebControls.Panel pn_Searchbox;
    protected global::telririx.PhoenixSqlDataSource sql_gvBusinessMonth;
    protected global::System.Web.UI.WebControls.GridView gv_BusinessMonth;
    protected global::System.Web.UI.WebControls.Panel pn_BusinessMonth;
    protected global::System.Web.UI.WebControls.TextBox tb_idOfTextbox;
    protected global::System.Web.UI.HtmlControls.HtmlIframe iframe_Calendar;
    protected global::System.Web.UI.WebControls.Panel pn_Calendar;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorMessage;
    protected global::System.Web.UI.WebControls.Panel pn_ErrorMessage;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
