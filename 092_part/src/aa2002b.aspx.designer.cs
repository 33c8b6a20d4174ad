// Control fields of AA2002b's markup that no other file declares.
public partial class AA2002b
{
    protected global::System.Web.UI.WebControls.CheckBox cb_Internal;
    protected global::Sam3_Controls.CodeListRadioButtonList clrbt_ErrorFlag;
    protected global::Sam3_Controls.CodeListRadioButtonList clrbt_ErrorLevel;
    protected global::Sam3_Controls.CodeListRadioButtonList clrbt_ErrorStatus;
    protected global::System.Web.UI.WebControls.CustomValidator cv_tb_CheckUnderOver;
    protected global::System.Web.UI.WebControls.FormView fv_ErrorDescription;
    protected global::System.Web.UI.WebControls.ListBox lb_ErrorCode;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorCodeFound;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorLevel;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator rfv_ErrorLevel;
    protected global::telririx.PhoenixSqlDataSource sql_ErrorCode;
    protected global::telririx.PhoenixSqlDataSource sql_Submit;
    protected global::System.Web.UI.WebControls.TextBox tb_ErrorCodeSearch;
    protected global::System.Web.UI.WebControls.TextBox tb_OverPaid;
    protected global::System.Web.UI.WebControls.TextBox tb_UnderPaid;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
