// Control fields that the code uses and no other file declares (markup beside it).

public partial class p10_SME_ReadOnly
{
    protected global::System.Web.UI.WebControls.GridView dgv_FileList;
    protected global::System.Web.UI.WebControls.HiddenField hf_SamUserNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_StageNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_UniqueInstanceNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_UniqueQANo;
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.SqlDataSource sql_FileUpload;
}
