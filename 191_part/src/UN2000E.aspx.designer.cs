// Control fields of UN2000E.aspx that the code-behind uses.
public partial class UN2000E
{
    protected global::telririx.PhoenixSqlDataSource sql_Submit;
    protected global::telririx.PhoenixSqlDataSource sql_TeamSearch;
    protected global::telririx.PhoenixSqlDataSource sql_SOPList;
    protected global::System.Web.UI.WebControls.HiddenField hf_SOPUniqueNo;
    protected global::Sam3_Controls.CodeListRadioButtonList clrbt_ErrorLevel;
    protected global::Sam3_Controls.CodeListRadioButtonList clrbt_ErrorFlag;
    protected global::System.Web.UI.WebControls.CheckBox cb_Internal;
    protected global::Sam3_Controls.CodeListDropDown cldd_BusinessOrg;
    protected global::System.Web.UI.WebControls.ListBox lb_TeamName;
    protected global::System.Web.UI.WebControls.TextBox tb_SOPName;
    protected global::System.Web.UI.WebControls.TextBox tb_SearchSOP;
    protected global::System.Web.UI.WebControls.Panel pn_SOPList;
    protected global::System.Web.UI.WebControls.GridView dgv_SOPList;
    protected global::System.Web.UI.WebControls.TextBox tb_SOPStep;
    protected global::System.Web.UI.WebControls.TextBox tb_Vantive;
    protected global::System.Web.UI.WebControls.Label lbl_Overpaid;
    protected global::System.Web.UI.WebControls.Label lbl_Underpaid;
    protected global::System.Web.UI.WebControls.TextBox tb_Overpaid;
    protected global::System.Web.UI.WebControls.TextBox tb_Underpaid;
    protected global::System.Web.UI.WebControls.CustomValidator cv_tb_CheckUnderOver;
    protected global::System.Web.UI.WebControls.CustomValidator cv_FinancialError;
    protected global::System.Web.UI.WebControls.TextBox tb_ErrorComments;
    protected global::System.Web.UI.WebControls.Button bt_Save;
    protected global::System.Web.UI.WebControls.Button bt_Update;
}
