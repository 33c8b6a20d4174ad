public partial class AQ1001a
{
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.Panel pn_MenuTitle;
    protected global::telririx.PhoenixSqlDataSource sql_Submit;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorLevel;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator rfv_ErrorLevel;
    protected global::Sam3_Controls.CodeListRadioButtonList clrbt_ErrorLevel;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorFlag;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator rfv_clrbtErrorFlag;
    protected global::Sam3_Controls.CodeListRadioButtonList clrbt_ErrorFlag;
    protected global::System.Web.UI.WebControls.Panel pn_Search;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorCodeSearch;
    protected global::System.Web.UI.WebControls.TextBox tb_ErrorCodeSearch;
    protected global::System.Web.UI.WebControls.Button bt_ErrorCodeSearch;
    protected global::System.Web.UI.WebControls.Label lbl_Category;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorType;
    protected global::Sam3_Controls.CodeListListBox cllb_Category;
    protected global::Sam3_Controls.CodeListListBox cllb_ErrorType;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorCode;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator rfv_lbErrorCode;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorCodeFound;
    protected global::telririx.PhoenixSqlDataSource sql_ErrorCode;
    protected global::System.Web.UI.WebControls.ListBox lb_ErrorCode;
    protected global::telririx.PhoenixSqlDataSource sql_fvErrorDescription;
    protected global::System.Web.UI.WebControls.FormView fv_ErrorDescription;
    protected global::System.Web.UI.WebControls.Button bt_Save;
    protected global::System.Web.UI.WebControls.Button bt_Update;
    protected global::System.Web.UI.WebControls.Button bt_Close;
    protected global::System.Web.UI.WebControls.Panel pn_ErrorCode;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorMessage;
    protected global::System.Web.UI.WebControls.Panel pn_ErrorMessage;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
