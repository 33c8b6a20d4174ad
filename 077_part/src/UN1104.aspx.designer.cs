public partial class UN1104
{
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorMessage;
    protected global::telririx.PhoenixSqlDataSource sql_gvBOVList;
    protected global::System.Web.UI.WebControls.GridView gv_BOVList;
    protected global::System.Web.UI.WebControls.Panel pn_Response;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl iframe_BOV;
    protected global::AjaxControlToolkit.ModalPopupExtender mpe_pn_Response;
}
