// Control fields that the code uses and no other file declares (markup beside it).

public partial class p10_uc_ClosedCase
{
    protected global::System.Web.UI.WebControls.GridView dgv_Error_Reason;
    protected global::System.Web.UI.WebControls.GridView dgv_FileList;
    protected global::System.Web.UI.WebControls.GridView dgv_Issue;
    protected global::System.Web.UI.WebControls.GridView dgv_Score;
    protected global::System.Web.UI.WebControls.HiddenField hf_UniqueInstanceNo;
    protected global::System.Web.UI.WebControls.Label lbl_AttachedFile;
    protected global::System.Web.UI.WebControls.Label lbl_Error;
    protected global::System.Web.UI.WebControls.Label lbl_Error_Reason;
    protected global::System.Web.UI.WebControls.SqlDataSource sql_Activity;
    protected global::System.Web.UI.WebControls.SqlDataSource sql_Error_Reason;
    protected global::System.Web.UI.WebControls.SqlDataSource sql_FileUpload;
    protected global::System.Web.UI.WebControls.SqlDataSource sql_Filelist;
    protected global::System.Web.UI.WebControls.TextBox txt_CaseNotes;
    protected global::p10_uc_Activity uc_Activity;
    protected global::p10_uc_DetailsView uc_p10_DetailsView;
    protected global::p10_uc_ViewAllQuestions uc_p10_ViewAllQuestions;
}
