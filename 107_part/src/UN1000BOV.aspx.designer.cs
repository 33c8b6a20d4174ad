// Control fields of UN1000BOV.aspx that its code uses and no other file declares.
public partial class UN1000BOV
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::telririx.PhoenixSqlDataSource sql_gvBOValidationList;
    protected global::System.Web.UI.WebControls.ImageButton img_Control;
    protected global::System.Web.UI.WebControls.Panel pn_BOValidationList;
    protected global::Sam3_Controls.KeyedGridView gv_BOValidationList;
    protected global::System.Web.UI.WebControls.Panel pn_AddNewBOValidation;
    protected global::System.Web.UI.WebControls.LinkButton lbt_AddBOValidation;
    protected global::System.Web.UI.WebControls.Panel pn_Detail;
    protected global::telririx.PhoenixSqlDataSource sql_dvBOValidation;
    protected global::Sam3_Controls.KeyedDetailsView dv_BOValidation;
    protected global::telririx.PhoenixSqlDataSource sql_ddBOTeam;
    protected global::telririx.PhoenixSqlDataSource sql_BOName;
    protected global::telririx.PhoenixSqlDataSource sql_SubmitBOValidationInfo;
    protected global::System.Web.UI.WebControls.DropDownList dd_BOTeam;
    protected global::System.Web.UI.WebControls.Button bt_SelectAllBO;
    protected global::System.Web.UI.WebControls.CheckBoxList clcbl_BOName;
    protected global::System.Web.UI.WebControls.CustomValidator cv_clcbl_BOName;
    protected global::System.Web.UI.WebControls.TextBox tb_ErrorSubject;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator rfv_tb_ErrorSubject;
    protected global::System.Web.UI.WebControls.TextBox tb_CACErrorComments;
    protected global::System.Web.UI.WebControls.TextBox tb_OverpaidAmount;
    protected global::System.Web.UI.WebControls.TextBox tb_UnderpaidAmount;
    protected global::SAM3_Control_UN1000e_AttachedBOV uc_BOVAttached;
    protected global::System.Web.UI.WebControls.Button bt_Send;
    protected global::System.Web.UI.WebControls.Button bt_Cancel;
    protected global::System.Web.UI.WebControls.Panel pn_DetailReadOnly;
    protected global::telririx.PhoenixSqlDataSource sql_dvBOValidationReadOnly;
    protected global::Sam3_Controls.KeyedDetailsView dv_BOValidationReadOnly;
    protected global::SAM3_Control_UN1000e_AttachedBOV_UniqueBOVNo uc_BOVAttached1;
    protected global::System.Web.UI.WebControls.Button bt_Close;
}
