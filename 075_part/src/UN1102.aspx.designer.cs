public partial class UN1102
{
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorMessage;
    protected global::System.Web.UI.WebControls.HiddenField hf_UniqueClaimNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_IntakeNo;
    protected global::System.Web.UI.WebControls.MultiView mv_FindAClaim;
    protected global::Sam3_Controls.CodeListDropDown dd_SampleGroup;
    protected global::System.Web.UI.WebControls.GridView gv_ClaimListBySample;
    protected global::System.Web.UI.WebControls.Panel pn_Action;
    protected global::Sam3_Controls.CodeListRadioButtonList clrbl_DeleteReason;
    protected global::System.Web.UI.WebControls.Panel pn_MassDelete;
    protected global::System.Web.UI.WebControls.TextBox tb_MassDeleteClaims;
    protected global::SAM3_Control_UN1000_Header uc_Header;
    protected global::SAM3_Control_UN1000e_Error uc_Error;
    protected global::telririx.PhoenixSqlDataSource sql_dvReopen;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl iframe_A1000a;
    protected global::AjaxControlToolkit.ModalPopupExtender mpe_ClaimInfo;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl iframe_UN1102D;
    protected global::AjaxControlToolkit.ModalPopupExtender mpe_pn_DeleteClaim;
}
