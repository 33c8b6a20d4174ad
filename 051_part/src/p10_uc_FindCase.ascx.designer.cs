public partial class p10_uc_FindCase
{
    protected global::System.Web.UI.WebControls.HiddenField hf_UniqueInstanceNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_UniqueIssueNo;
    protected global::System.Web.UI.WebControls.Label lbl_Case;
    protected global::p10_uc_DetailsView uc_p10_DetailsView;
    protected global::System.Web.UI.WebControls.Label lbl_Score;
    protected global::System.Web.UI.WebControls.GridView dgv_Score;
    protected global::System.Web.UI.WebControls.Label lbl_Error;
    protected global::System.Web.UI.WebControls.GridView dgv_Issue;
    protected global::p10_uc_Activity uc_Activity;
    protected global::System.Web.UI.WebControls.Label lbl_Error_Reason;
    protected global::System.Web.UI.WebControls.GridView dgv_Error_Reason;
    protected global::System.Web.UI.WebControls.Label lbl_AttachedFile;
    protected global::System.Web.UI.WebControls.GridView dgv_FileList;
    protected global::p10_uc_ViewAllQuestions uc_p10_ViewAllQuestions;
    protected global::telririx.PhoenixSqlDataSource sql_Issue;
    protected global::telririx.PhoenixSqlDataSource sql_Activity;
    protected global::telririx.PhoenixSqlDataSource sql_Error_Reason;
    protected global::telririx.PhoenixSqlDataSource sql_Score;
    protected global::telririx.PhoenixSqlDataSource sql_Filelist;
    protected global::telririx.PhoenixSqlDataSource sql_FileUpload;
}
