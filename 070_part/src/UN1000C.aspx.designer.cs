// Control fields of UN1000C.aspx that its code uses and no other file declares.
public partial class UN1000C
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::telririx.PhoenixSqlDataSource sql_mn_AuditAction;
    protected global::telririx.PhoenixSqlDataSource sql_CheckLoginID;
    protected global::telririx.PhoenixSqlDataSource sql_ChangeClaimInfo;
    protected global::System.Web.UI.WebControls.Menu mn_AuditAction;
    protected global::System.Web.UI.WebControls.MultiView mv_Action;
    protected global::System.Web.UI.WebControls.View mvv_PaidAmount;
    protected global::System.Web.UI.WebControls.Label lbl_PaidAmount;
    protected global::System.Web.UI.WebControls.TextBox tb_PaidAmount;
    protected global::System.Web.UI.WebControls.CompareValidator cv_tb_PaidAmount;
    protected global::System.Web.UI.WebControls.Button bt_SavePaidAmount;
    protected global::System.Web.UI.WebControls.View mvv_ProcessorID;
    protected global::System.Web.UI.WebControls.Label lbl_LoginID;
    protected global::System.Web.UI.WebControls.TextBox tb_LoginID;
    protected global::System.Web.UI.WebControls.Button bt_CheckLoginID;
    protected global::System.Web.UI.WebControls.Button bt_SaveLoginID;
    protected global::System.Web.UI.WebControls.Label lbl_Message;
}
