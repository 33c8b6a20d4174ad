// Control fields of SAM3_Control_UN1000e_AttachedBOV_UniqueBOVNo.ascx that its code uses and no other file declares.
public partial class SAM3_Control_UN1000e_AttachedBOV_UniqueBOVNo
{
    protected global::System.Web.UI.WebControls.HiddenField hf_UniqueBOVNo;
    protected global::System.Web.UI.WebControls.Panel pn_AttachFile;
    protected global::System.Web.UI.WebControls.Label lbl_attachedfilelist;
    protected global::telririx.PhoenixSqlDataSource sql_gvFilelist;
    protected global::telririx.PhoenixSqlDataSource sql_FileUpload;
    protected global::Sam3_Controls.KeyedGridView gv_Filelist;
    protected global::System.Web.UI.WebControls.Panel pn_FileUpload;
    protected global::System.Web.UI.WebControls.Label lbl_AttachFile;
    protected global::System.Web.UI.WebControls.FileUpload fu_FileUpload;
    protected global::System.Web.UI.WebControls.Button bt_FileUpload;
    protected global::System.Web.UI.WebControls.Label lbl_Message;
    protected global::System.Web.UI.WebControls.Panel pn_ErrorMessage;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorMessage;
}
