// Control fields of UN2000R.aspx that the code-behind uses.
public partial class UN2000R
{
    protected global::telririx.PhoenixSqlDataSource sql_Response;
    protected global::telririx.PhoenixSqlDataSource sql_ddDriver;
    protected global::telririx.PhoenixSqlDataSource sql_ddRootCause1;
    protected global::telririx.PhoenixSqlDataSource sql_ddRootCause2;
    protected global::telririx.PhoenixSqlDataSource sql_ddRootCause3;
    protected global::System.Web.UI.WebControls.Label lbl_BusinessOrg;
    protected global::System.Web.UI.WebControls.Label lbl_ERTeam;
    protected global::System.Web.UI.WebControls.RadioButtonList rbl_Response;
    protected global::System.Web.UI.WebControls.Panel pn_RemovalReason;
    protected global::Sam3_Controls.CodeListRadioButtonList clrbl_RemovalReason;
    protected global::System.Web.UI.WebControls.Panel pn_CPAgreeReason;
    protected global::Sam3_Controls.CodeListRadioButtonList clrbl_CPAgreeReason;
    protected global::System.Web.UI.WebControls.Panel pn_VRRootCauseInput;
    protected global::System.Web.UI.WebControls.DropDownList dd_Driver;
    protected global::System.Web.UI.WebControls.DropDownList dd_RootCause1;
    protected global::System.Web.UI.WebControls.DropDownList dd_RootCause2;
    protected global::System.Web.UI.WebControls.DropDownList dd_RootCause3;
    protected global::Sam3_Controls.CodeListRadioButtonList clrbl_CPOwned;
    protected global::System.Web.UI.WebControls.TextBox tb_Comment;
}
