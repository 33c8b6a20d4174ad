// Control fields of AA1001's markup that no other file declares.
public partial class AA1001
{
    protected global::System.Web.UI.WebControls.CustomValidator cv_tbComments;
    protected global::System.Web.UI.WebControls.DetailsView dv_ClaimType;
    protected global::System.Web.UI.WebControls.FileUpload fu_FileUpload;
    protected global::System.Web.UI.WebControls.FormView fv_AuditorAction;
    protected global::System.Web.UI.WebControls.FormView fv_CurrentComments;
    protected global::System.Web.UI.WebControls.FormView fv_SingleClaim;
    protected global::System.Web.UI.WebControls.GridView gv_ClaimList;
    protected global::System.Web.UI.WebControls.GridView gv_Comments;
    protected global::System.Web.UI.WebControls.GridView gv_ErrorList;
    protected global::System.Web.UI.WebControls.GridView gv_Filelist;
    protected global::System.Web.UI.WebControls.GridView gv_WorkInProgress;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl iframe_CA1001Qb;
    protected global::System.Web.UI.WebControls.Label lbl_ClaimList;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorMessage;
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.Label lbl_Message;
    protected global::System.Web.UI.WebControls.MultiView mv_Steps;
    protected global::System.Web.UI.WebControls.Panel pn_ChangInfo;
    protected global::System.Web.UI.WebControls.Panel pn_ClaimList;
    protected global::System.Web.UI.WebControls.Panel pn_ClaimSubmit;
    protected global::System.Web.UI.WebControls.Panel pn_OnHoldReason;
    protected global::System.Web.UI.WebControls.Panel pn_Response;
    protected global::System.Web.UI.WebControls.Panel pn_SMEBox;
    protected global::System.Web.UI.WebControls.Panel pn_filter;
    protected global::telririx.PhoenixSqlDataSource sql_FileUpload;
    protected global::telririx.PhoenixSqlDataSource sql_fvSingleClaim;
    protected global::telririx.PhoenixSqlDataSource sql_gvClaimList;
    protected global::System.Web.UI.WebControls.TextBox tb_AuditStarted;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
