public partial class CM2004
{
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorMessage;
    protected global::System.Web.UI.WebControls.GridView gv_Retro;
    protected global::System.Web.UI.WebControls.DetailsView dv_Retro;
    protected global::System.Web.UI.WebControls.DetailsView dv_RetroDetail;
    protected global::telririx.PhoenixSqlDataSource sql_dvRetro;
    protected global::System.Web.UI.WebControls.Panel pn_RetroSetup;
    protected global::System.Web.UI.WebControls.Panel pn_RetroDetail;
    protected global::System.Web.UI.WebControls.Button bt_ChangeRetro;
    protected global::System.Web.UI.WebControls.Button bt_RetroCancel;
}
