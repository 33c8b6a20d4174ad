// Control fields of UN1000E.aspx that its code uses and no other file declares.
public partial class UN1000E
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::telririx.PhoenixSqlDataSource sql_Submit;
    protected global::telririx.PhoenixSqlDataSource sql_ErrorCode;
    protected global::telririx.PhoenixSqlDataSource sql_ErrorDescription;
    protected global::telririx.PhoenixSqlDataSource sql_SOPName;
    protected global::telririx.PhoenixSqlDataSource sql_TeamSearch;
    protected global::Sam3_Controls.CodeListRadioButtonList clrbt_ErrorLevel;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator rfv_clrbt_ErrorLevel;
    protected global::Sam3_Controls.CodeListRadioButtonList clrbt_ErrorFlag;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator rfv_clrbt_ErrorFlag;
    protected global::Sam3_Controls.CodeListListBox cllb_Category;
    protected global::Sam3_Controls.CodeListListBox cllb_ErrorType;
    protected global::System.Web.UI.WebControls.TextBox tb_ErrorCodeSearch;
    protected global::System.Web.UI.WebControls.Button bt_Search;
    protected global::System.Web.UI.WebControls.ListBox lb_ErrorCode;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator rfv_lb_ErrorCode;
    protected global::System.Web.UI.WebControls.FormView fv_ErrorDescription;
    protected global::System.Web.UI.WebControls.TextBox tb_Vantive;
    protected global::System.Web.UI.WebControls.Panel pn_SOP;
    protected global::Sam3_Controls.CodeListListBox cllb_SOPTopic;
    protected global::System.Web.UI.WebControls.ListBox lb_SOPName;
    protected global::System.Web.UI.WebControls.TextBox tb_SOPStep;
    protected global::System.Web.UI.WebControls.Panel pn_BO;
    protected global::System.Web.UI.WebControls.ListBox lb_TeamName;
    protected global::System.Web.UI.WebControls.TextBox tb_Overpaid;
    protected global::System.Web.UI.WebControls.TextBox tb_Underpaid;
    protected global::System.Web.UI.WebControls.CheckBox cb_Internal;
    protected global::System.Web.UI.WebControls.CustomValidator cv_tb_CheckUnderOver;
    protected global::System.Web.UI.WebControls.TextBox tb_ErrorComments;
    protected global::System.Web.UI.WebControls.Button bt_Save;
    protected global::System.Web.UI.WebControls.Button bt_Update;
}
