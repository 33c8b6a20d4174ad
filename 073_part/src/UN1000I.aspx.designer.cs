// Control fields of UN1000I.aspx that its code uses and no other file declares.
public partial class UN1000I
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::telririx.PhoenixSqlDataSource sql_dvSampleInfo;
    protected global::telririx.PhoenixSqlDataSource sql_gvErrorList;
    protected global::System.Web.UI.WebControls.MultiView mv_ClaimDetail;
    protected global::System.Web.UI.WebControls.View mvv_Claim;
    protected global::System.Web.UI.WebControls.DetailsView dv_SampleInfo0;
    protected global::System.Web.UI.WebControls.View mvv_PAReprocess;
    protected global::System.Web.UI.WebControls.DetailsView dv_SampleInfo1;
    protected global::System.Web.UI.WebControls.View mvv_Pricing;
    protected global::System.Web.UI.WebControls.DetailsView dv_SampleInfo2;
    protected global::System.Web.UI.WebControls.View mvv_FPG;
    protected global::System.Web.UI.WebControls.DetailsView dv_SampleInfo3;
    protected global::Sam3_Controls.KeyedGridView gv_ErrorList;
}
