//------------------------------------------------------------------------------
// Control fields of UpdateAudits.aspx that the code uses and no file declares.
//------------------------------------------------------------------------------

public partial class UpdateAudits {
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.HiddenField hf_SamUserNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_UniqueClaimNo;
    protected global::System.Web.UI.WebControls.TextBox txt_UniqueClaimNo;
    protected global::System.Web.UI.WebControls.Panel pnl_ErrorMessage;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorMessage;
    protected global::System.Web.UI.WebControls.DetailsView ddv_SearchResults;
    protected global::System.Web.UI.WebControls.SqlDataSource sql_SearchResults;
}
