//------------------------------------------------------------------------------
// Control fields of Audit_CA_ExtAuditor.aspx that the code uses and no file declares.
//------------------------------------------------------------------------------

public partial class Audit_CA_ExtAuditor {
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.Label lbl_UserName;
    protected global::System.Web.UI.WebControls.MultiView mv_ExtAuditor;
    protected global::Sam3_Controls.CodeListDropDown cldd_Client;
    protected global::Sam3_Controls.CodeListDropDown dd_AuditType;
    protected global::System.Web.UI.WebControls.GridView gv_ClaimListBySample;
    protected global::System.Web.UI.WebControls.GridView gv_Recon;
    protected global::System.Web.UI.WebControls.Panel pn_AddNewError;
    protected global::System.Web.UI.WebControls.GridView gv_ErrorList;
    protected global::AjaxControlToolkit.ModalPopupExtender mpe_ExtAErrorcharge;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl iframe_ExtAErrorCharge;
}
