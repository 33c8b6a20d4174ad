// Control fields of UN2000K.aspx that the code-behind uses.
public partial class UN2000K
{
    protected global::System.Web.UI.WebControls.DetailsView dv_BenefitInfo;
    protected global::System.Web.UI.WebControls.DetailsView dv_ProviderInfo;
    protected global::System.Web.UI.WebControls.DetailsView dv_ClaimDocDetail;
    protected global::System.Web.UI.WebControls.DetailsView dv_ClaimDocDetail2;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorMessage;
}
