// Control fields of AZ1002's markup that no other file declares.
public partial class AZ1002
{
    protected global::System.Web.UI.WebControls.HiddenField hf_UniqueClaimNo;
    protected global::AZ1000_Header uc_Header;
    protected global::AZ1000_Error uc_Error;
    protected global::telririx.PhoenixSqlDataSource sql_CheckClaim;
    protected global::telririx.PhoenixSqlDataSource sql_Submit;
    protected global::System.Web.UI.WebControls.Label lbl_CheckClaim;
    protected global::System.Web.UI.WebControls.Button bt_Submit;
    protected global::System.Web.UI.WebControls.Button bt_Hold;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
