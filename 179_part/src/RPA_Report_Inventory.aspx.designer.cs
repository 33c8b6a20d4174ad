public partial class RPA_Report_Inventory
{
  protected global::System.Web.UI.ScriptManager sm_RPA_Report_Inventory;
  protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
  protected global::System.Web.UI.WebControls.Panel pn_MenuTitle;
  protected global::telririx.PhoenixSqlDataSource sql_ddSampleType;
  protected global::telririx.PhoenixSqlDataSource sql_ddMonth;
  protected global::telririx.PhoenixSqlDataSource sql_gvSampleList;
  protected global::telririx.PhoenixSqlDataSource sql_gvClaimList;
  protected global::System.Web.UI.WebControls.DropDownList dd_SampleType;
  protected global::System.Web.UI.WebControls.DropDownList ddd_Month;
  protected global::Sam3_Controls.CodeListDropDown cldd_Platform;
  protected global::System.Web.UI.WebControls.Button bt_Refresh;
  protected global::System.Web.UI.WebControls.Label lbl_ViewExcel;
  protected global::System.Web.UI.WebControls.ImageButton ibt_Excel;
  protected global::System.Web.UI.WebControls.Button btn_ReleaseAll;
  protected global::System.Web.UI.WebControls.Panel pn_Search;
  protected global::System.Web.UI.WebControls.GridView gv_SampleList;
  protected global::System.Web.UI.WebControls.PlaceHolder ph_ExportToExcel;
  protected global::System.Web.UI.WebControls.Label lbl_ErrorMessage;
  protected global::System.Web.UI.WebControls.Panel pn_ErrorMessage;
  protected global::AjaxControlToolkit.ModalPopupExtender mpe_ReleaseAll;
  protected global::System.Web.UI.WebControls.Label lbl_ReleaseAll;
  protected global::System.Web.UI.WebControls.TextBox tb_ReleaseAll;
  protected global::System.Web.UI.WebControls.RequiredFieldValidator rfv_tb_ReleaseAll;
  protected global::System.Web.UI.WebControls.CompareValidator cv_tb_ReleaseAll;
  protected global::System.Web.UI.WebControls.Button bt_SaveHoldReason;
  protected global::System.Web.UI.WebControls.Button bt_CancelReleaseAll;
  protected global::System.Web.UI.WebControls.Panel pn_ReleaseAll;
  protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
