public partial class CM1006 {
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    protected System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected System.Web.UI.WebControls.LinkButton lbt_BackTotheList;
    protected System.Web.UI.HtmlControls.HtmlTableCell td_AddNew;
    protected System.Web.UI.WebControls.LinkButton lbt_AddNew;
    protected System.Web.UI.WebControls.Panel pn_Search;
    protected System.Web.UI.WebControls.TextBox tb_GroupName;
    protected System.Web.UI.WebControls.CheckBox cb_Status;
    protected System.Web.UI.WebControls.Button bt_Search;
    protected System.Web.UI.WebControls.MultiView mv_Group;
    protected System.Web.UI.WebControls.View mvv_SearchedGroup;
    protected telririx.PhoenixSqlDataSource sql_gvSearchedGroup;
    protected System.Web.UI.WebControls.GridView gv_SearchedGroup;
    protected System.Web.UI.WebControls.View mvv_SelectedGroup;
    protected System.Web.UI.WebControls.Label lbl_ErrorMessage;
}
