// Control fields that the code uses and no other file declares (markup beside it).

public partial class p10_Audit_Auditor_PopUp
{
    protected global::System.Web.UI.WebControls.DropDownList ddl_BusinessOwner;
    protected global::System.Web.UI.WebControls.DropDownList ddl_ErrorLevel;
    protected global::System.Web.UI.WebControls.DropDownList ddl_Team;
    protected global::System.Web.UI.WebControls.GridView dgv_FileList;
    protected global::System.Web.UI.WebControls.GridView dgv_Primary;
    protected global::System.Web.UI.WebControls.FileUpload ful_FileUpload;
    protected global::System.Web.UI.WebControls.HiddenField hf_QuestionNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_SOPUniqueNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_SamUserNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_StageNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_UniqueInstanceNo;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorMessage;
    protected global::System.Web.UI.WebControls.Label lbl_Message;
    protected global::System.Web.UI.WebControls.Label lbl_Question;
    protected global::System.Web.UI.WebControls.Label lbl_QuestionNo;
    protected global::System.Web.UI.WebControls.Panel pnl_FileList_Spacer;
    protected global::System.Web.UI.WebControls.Panel pnl_SOP;
    protected global::System.Web.UI.WebControls.SqlDataSource sql_FileUpload;
    protected global::System.Web.UI.WebControls.SqlDataSource sql_Primary;
    protected global::System.Web.UI.WebControls.TextBox txt_Comments;
    protected global::System.Web.UI.WebControls.TextBox txt_SOPName;
    protected global::System.Web.UI.WebControls.TextBox txt_SOPStep;
    protected global::System.Web.UI.WebControls.TextBox txt_Search;
}
