// Control fields that the code uses and no file declares (they stand in the markup beside it).
public partial class ojt_TraineePage
{
    protected global::System.Web.UI.WebControls.HiddenField hf_StageNote;
    protected global::System.Web.UI.WebControls.GridView dgv_ClaimError;
    protected global::System.Web.UI.WebControls.Button btn_AddNewError;
    protected global::System.Web.UI.WebControls.Button btn_Submit;
    protected global::System.Web.UI.WebControls.HiddenField hf_ClaimNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_TraineeNo;
    protected global::Sam3_Controls.SteadyModeDetailsView ddv_Claim;
    protected global::System.Web.UI.WebControls.Menu MenuMain;
    protected global::System.Web.UI.WebControls.MultiView MultiViewMain;
    protected global::System.Web.UI.WebControls.Button btn_CloseAudit;
    protected global::System.Web.UI.WebControls.Panel pnl_iframeView;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl ifm_ErrorPage;
    protected global::System.Web.UI.WebControls.GridView dgv_ClaimList;
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.HiddenField hf_MyIndex;
    protected global::AjaxControlToolkit.ModalPopupExtender mpe_iFramePage;
    protected global::System.Web.UI.WebControls.GridView dgv_OJTList;
    protected global::System.Web.UI.WebControls.Panel pnl_Login;
    protected global::System.Web.UI.WebControls.TextBox txt_NTID;
    protected global::System.Web.UI.WebControls.Label lbl_UserName;
    protected global::System.Web.UI.WebControls.HiddenField hf_Primary;
    protected global::System.Web.UI.WebControls.HiddenField hf_StageNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_OJTNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_OjtTitle;
    protected global::System.Web.UI.WebControls.Label lbl_OjtTitle2;
}
