// Control fields that the code uses and no other file declares (markup beside it).

public partial class p10_UpdateErrorLevel
{
    protected global::System.Web.UI.WebControls.Button btn_Save;
    protected global::System.Web.UI.WebControls.DropDownList ddl_ErrorLevel;
    protected global::System.Web.UI.WebControls.GridView dgv_Issue;
    protected global::System.Web.UI.WebControls.HiddenField hf_SamUserNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_UniqueInstanceNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_UniqueIssueNo;
    protected global::System.Web.UI.WebControls.Label lbl_Question;
    protected global::System.Web.UI.WebControls.Panel pnl_ErrorLevel;
    protected global::System.Web.UI.WebControls.TextBox txt_Comments;
}
