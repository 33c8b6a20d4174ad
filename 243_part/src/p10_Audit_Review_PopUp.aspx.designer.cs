// Control fields that the code uses and no other file declares (markup beside it).

public partial class p10_Audit_Review_PopUp
{
    protected global::System.Web.UI.WebControls.Button btn_Load;
    protected global::System.Web.UI.WebControls.Button btn_Save;
    protected global::System.Web.UI.WebControls.CheckBox cbx_CPOwned;
    protected global::System.Web.UI.WebControls.DropDownList ddl_Driver;
    protected global::System.Web.UI.WebControls.DropDownList ddl_ErrorLevel;
    protected global::System.Web.UI.WebControls.DropDownList ddl_ErrorLevel_Remove;
    protected global::System.Web.UI.WebControls.DropDownList ddl_RootCause1;
    protected global::System.Web.UI.WebControls.DropDownList ddl_RootCause2;
    protected global::System.Web.UI.WebControls.DropDownList ddl_RootCause3;
    protected global::System.Web.UI.WebControls.GridView dgv_Error_Reason;
    protected global::System.Web.UI.WebControls.GridView dgv_FileList;
    protected global::System.Web.UI.WebControls.FileUpload ful_FileUpload;
    protected global::System.Web.UI.WebControls.HiddenField hf_QAManager;
    protected global::System.Web.UI.WebControls.HiddenField hf_QuestionNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_SamUserNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_StageNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_UniqueInstanceNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_UniqueIssueNo;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorMessage;
    protected global::System.Web.UI.WebControls.Label lbl_Message;
    protected global::System.Web.UI.WebControls.Label lbl_Question;
    protected global::System.Web.UI.WebControls.Label lbl_QuestionNo;
    protected global::System.Web.UI.WebControls.Panel pln_Driver;
    protected global::System.Web.UI.WebControls.Panel pln_all;
    protected global::System.Web.UI.WebControls.Panel pnl_Error_Reason_Spacer;
    protected global::System.Web.UI.WebControls.Panel pnl_FileList_Spacer;
    protected global::System.Web.UI.WebControls.Panel pnl_Question_Spacer;
    protected global::System.Web.UI.WebControls.RadioButtonList rbt_Respond;
    protected global::System.Web.UI.WebControls.SqlDataSource sql_FileUpload;
    protected global::System.Web.UI.WebControls.Table tbl_Error;
    protected global::System.Web.UI.WebControls.TextBox txt_Comments;
    protected global::p10_uc_Activity uc_Activity;
}
