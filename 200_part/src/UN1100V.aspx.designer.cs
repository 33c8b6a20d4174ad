public partial class UN1100V
{
    protected global::System.Web.UI.WebControls.HiddenField hf_BOVresponse;
    protected global::telririx.PhoenixSqlDataSource sql_dvBOValidation;
    protected global::System.Web.UI.WebControls.DetailsView dv_BOValidation;
    protected global::telririx.PhoenixSqlDataSource sql_FileUpload;
    protected global::System.Web.UI.WebControls.FileUpload fu_FileUpload;
    protected global::System.Web.UI.WebControls.Label lbl_Message;
    protected global::System.Web.UI.WebControls.GridView gv_Filelist;
}
