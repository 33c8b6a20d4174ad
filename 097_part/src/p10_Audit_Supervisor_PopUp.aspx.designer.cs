// Control fields that the code uses and no other file declares (markup beside it).

public partial class p10_Audit_Supervisor_PopUp
{
    protected global::System.Web.UI.WebControls.Button btn_Save;
    protected global::System.Web.UI.WebControls.GridView dgv_Error_Reason;
    protected global::System.Web.UI.WebControls.GridView dgv_FileList;
    protected global::System.Web.UI.WebControls.HiddenField hf_QuestionNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_UniqueInstanceNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_UniqueIssueNo;
    protected global::System.Web.UI.WebControls.Label lbl_Question;
    protected global::System.Web.UI.WebControls.Label lbl_QuestionNo;
    protected global::System.Web.UI.WebControls.Panel pnl_All;
    protected global::System.Web.UI.WebControls.Panel pnl_Error_Reason_Spacer;
    protected global::System.Web.UI.WebControls.Panel pnl_FileList_Spacer;
    protected global::System.Web.UI.WebControls.RadioButtonList rbt_Respond;
    protected global::System.Web.UI.WebControls.SqlDataSource sql_FileUpload;
    protected global::System.Web.UI.WebControls.TextBox txt_Comments;
}
