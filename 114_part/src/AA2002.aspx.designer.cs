// Control fields of AA2001's markup that no other file declares.
public partial class AA2001
{
    protected global::System.Web.UI.WebControls.Button bt_Reopen;
    protected global::System.Web.UI.WebControls.Button bt_UpdateClaim;
    protected global::Sam3_Controls.CodeListDropDown cldd_SampleType;
    protected global::System.Web.UI.WebControls.DropDownList dd_Month;
    protected global::System.Web.UI.WebControls.DetailsView dv_Reopen;
    protected global::System.Web.UI.WebControls.DetailsView dv_UpdateClaim;
    protected global::System.Web.UI.WebControls.GridView gv_ClaimList;
    protected global::System.Web.UI.WebControls.GridView gv_ErrorList;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl iframe_AA2002u;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorMessage;
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.Label lbl_MoreThan100;
    protected global::System.Web.UI.WebControls.MultiView mv_Action;
    protected global::System.Web.UI.WebControls.MultiView mv_Header;
    protected global::System.Web.UI.WebControls.MultiView mv_UpdateClaims;
    protected global::System.Web.UI.WebControls.Panel pn_DeleteClaim;
    protected global::System.Web.UI.WebControls.Panel pn_E2EErrorCharge;
    protected global::System.Web.UI.WebControls.Panel pn_ErrorCharge;
    protected global::System.Web.UI.WebControls.Panel pn_NewErrorCharge;
    protected global::System.Web.UI.WebControls.Panel pn_Reopen;
    protected global::System.Web.UI.WebControls.Panel pn_UNErrorCharge;
    protected global::System.Web.UI.WebControls.Panel pn_Update;
    protected global::System.Web.UI.WebControls.Panel pn_UpdateClaim;
    protected global::System.Web.UI.WebControls.Panel pn_filter;
    protected global::telririx.PhoenixSqlDataSource sql_FileUpload;
    protected global::telririx.PhoenixSqlDataSource sql_dvReopen;
    protected global::System.Web.UI.WebControls.TextBox tb_Comment;
    protected global::System.Web.UI.WebControls.TextBox tb_Transaction;
    protected global::SAM3_Control_UN1000_Action uc_Action;
    protected global::SAM3_Control_AE1000_Header uc_Header;
    protected global::SAM3_Control_UN2000_Action uc_NewAction;
    protected global::SAM3_Control_UN1000_Header uc_UNHeader;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
