public partial class VELLENOR_Audit_ErrorScreen
{
    protected global::System.Web.UI.WebControls.Button bt_Save;
    protected global::System.Web.UI.WebControls.Button bt_Update;
    protected global::Sam3_Controls.CodeListDropDown cldd_BusinessOrg;
    protected global::System.Web.UI.WebControls.ListBox lb_TeamName;
    protected global::Sam3_Controls.CodeListRadioButtonList clrbt_ErrorType;
    protected global::Sam3_Controls.CodeListRadioButtonList clrbt_ErrorFlag;
    protected global::Sam3_Controls.CodeListRadioButtonList clrbt_ErrorLevel;
    protected global::System.Web.UI.WebControls.CustomValidator cv_dd_RootCause2;
    protected global::System.Web.UI.WebControls.DropDownList dd_Driver;
    protected global::System.Web.UI.WebControls.DropDownList dd_RootCause1;
    protected global::System.Web.UI.WebControls.DropDownList dd_RootCause2;
    protected global::System.Web.UI.WebControls.DropDownList dd_RootCause3;
    protected global::System.Web.UI.WebControls.GridView dgv_SOPList;
    protected global::System.Web.UI.WebControls.HiddenField hf_SOPUniqueNo;
    protected global::System.Web.UI.WebControls.Panel pn_SOPList;
    protected global::System.Web.UI.WebControls.SqlDataSource sql_SOPList;
    protected global::System.Web.UI.WebControls.SqlDataSource sql_Submit;
    protected global::System.Web.UI.WebControls.SqlDataSource sql_TeamSearch;
    protected global::System.Web.UI.WebControls.TextBox tb_ErrorComments;
    protected global::System.Web.UI.WebControls.TextBox tb_SOPName;
    protected global::System.Web.UI.WebControls.TextBox tb_SOPStep;
    protected global::System.Web.UI.WebControls.TextBox tb_SearchSOP;
}
