#pragma warning disable 1591

/// <summary>
/// p10_uc_SME_QnA
/// </summary>
/// <remarks>
/// Auto-generated class.
/// </remarks>
public partial class p10_uc_SME_QnA {

    /// <summary>
    /// hf_UniqueInstanceNo control.
    /// </summary>
    protected global::System.Web.UI.WebControls.HiddenField hf_UniqueInstanceNo;

    /// <summary>
    /// hf_SamUserNo control.
    /// </summary>
    protected global::System.Web.UI.WebControls.HiddenField hf_SamUserNo;

    /// <summary>
    /// hf_StageNo control.
    /// </summary>
    protected global::System.Web.UI.WebControls.HiddenField hf_StageNo;

    /// <summary>
    /// hf_RoleTypeNo control.
    /// </summary>
    protected global::System.Web.UI.WebControls.HiddenField hf_RoleTypeNo;

    /// <summary>
    /// hf_FileSME control.
    /// </summary>
    protected global::System.Web.UI.WebControls.HiddenField hf_FileSME;

    /// <summary>
    /// dgv_Question_SME control.
    /// </summary>
    protected global::System.Web.UI.WebControls.GridView dgv_Question_SME;

    /// <summary>
    /// pnl_Question_SME control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Panel pnl_Question_SME;

    /// <summary>
    /// sql_Question_SME control.
    /// </summary>
    protected global::telririx.PhoenixSqlDataSource sql_Question_SME;
}
#pragma warning restore 1591
