public partial class UN1101_Reopen
{
    protected global::telririx.PhoenixSqlDataSource sql_ReopenClaim;
    protected global::Sam3_Controls.CodeListRadioButtonList clrbl_ReopenReason;
    protected global::System.Web.UI.WebControls.Label lbl_RemovalReason;
    protected global::Sam3_Controls.CodeListRadioButtonList clrbl_RemovalReason;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator rfv_clrbl_RemovalReason;
    protected global::System.Web.UI.WebControls.TextBox tb_ReopenComments;
    protected global::System.Web.UI.WebControls.CustomValidator cv_tb_ReopenComments;
}
