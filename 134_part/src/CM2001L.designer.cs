public partial class CM2001L
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;

    protected global::System.Web.UI.WebControls.Panel pn_MenuTitle;

    protected global::telririx.PhoenixSqlDataSource sql_Submit;

    protected global::telririx.PhoenixSqlDataSource sql_FieldName;

    protected global::telririx.PhoenixSqlDataSource sql_FieldInfo;

    protected global::System.Web.UI.WebControls.ImageButton ibt_Close;

    protected global::System.Web.UI.WebControls.Label lbl_Field;

    protected global::System.Web.UI.WebControls.DropDownList dd_FieldName;

    protected global::System.Web.UI.WebControls.Label lbl_Operator;

    protected global::Sam3_Controls.CodeListDropDown cldd_Operator;

    protected global::System.Web.UI.WebControls.FormView fv_FieldInfo;

    protected global::System.Web.UI.WebControls.Label lbl_Value;

    protected global::System.Web.UI.WebControls.TextBox tb_Value;

    protected global::System.Web.UI.WebControls.CustomValidator cv_FieldNameValue;

    protected global::System.Web.UI.WebControls.Button bt_Add;

    protected global::System.Web.UI.WebControls.Button bt_Save;

    protected global::System.Web.UI.WebControls.Panel pn_Search;

    protected global::System.Web.UI.WebControls.Label lbl_ErrorMessage;

    protected global::System.Web.UI.WebControls.Panel pn_ErrorMessage;

    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
