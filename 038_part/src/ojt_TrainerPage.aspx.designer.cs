// Control fields that the code uses and no file declares (they stand in the markup beside it).
public partial class ojt_TrainerPage
{
    protected global::System.Web.UI.WebControls.HiddenField hf_OJTNo;
    protected global::System.Web.UI.WebControls.DropDownList ddl_ClaimList3;
    protected global::System.Web.UI.WebControls.DropDownList ddl_TraineeList3;
    protected global::System.Web.UI.WebControls.HiddenField hf_ClaimNo;
    protected global::System.Web.UI.WebControls.GridView dgv_Compare3;
    protected global::System.Web.UI.WebControls.Panel pnl_ErrorTable;
    protected global::System.Web.UI.WebControls.HiddenField hf_TraineeNo;
    protected global::System.Web.UI.WebControls.GridView dgv_OJTSession;
    protected global::System.Web.UI.WebControls.HiddenField hf_OjtTitle;
    protected global::System.Web.UI.WebControls.Label lbl_OjtTitle2;
    protected global::System.Web.UI.WebControls.Panel pnl_Login;
    protected global::System.Web.UI.WebControls.Menu MenuMain;
    protected global::System.Web.UI.WebControls.HiddenField hf_WhoIs;
    protected global::System.Web.UI.WebControls.GridView dgv_Trainee;
    protected global::System.Web.UI.WebControls.MultiView MultiViewMain;
    protected global::System.Web.UI.WebControls.GridView dgv_ClaimList;
    protected global::System.Web.UI.WebControls.DetailsView ddv_Claim;
    protected global::System.Web.UI.WebControls.Panel pnl_Error;
    protected global::System.Web.UI.WebControls.GridView dgv_ClaimError;
    protected global::System.Web.UI.WebControls.Label lbl_TraineeName;
    protected global::System.Web.UI.WebControls.HiddenField hf_TraineeName;
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.HiddenField hf_TrainerNo;
    protected global::System.Web.UI.WebControls.Button btn_AddNewError;
    protected global::System.Web.UI.WebControls.Button btn_CloseClaimError;
    protected global::System.Web.UI.WebControls.Panel pnl_iframeView;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl ifm_ErrorPage;
    protected global::AjaxControlToolkit.ModalPopupExtender mpe_iFramePage;
    protected global::System.Web.UI.WebControls.Label lbl_UserName;
    protected global::System.Web.UI.WebControls.Label lbl_Saved;
    protected global::System.Web.UI.WebControls.RadioButtonList rbt_Recommendation;
    protected global::System.Web.UI.WebControls.TextBox txt_Recommendation;
    protected global::System.Web.UI.WebControls.RadioButtonList rbt_Impact;
    protected global::System.Web.UI.WebControls.TextBox txt_CommentIssue;
    protected global::System.Web.UI.WebControls.HiddenField hf_StageNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_Option;
    protected global::System.Web.UI.WebControls.Button btn_Submit;
    protected global::System.Web.UI.WebControls.Panel pnl_Mismatch;
    protected global::System.Web.UI.WebControls.Panel pnl_TrainerReview;
    protected global::System.Web.UI.WebControls.TextBox txt_NTID;
    protected global::System.Web.UI.WebControls.GridView dgv_CompareDetail5;
    protected global::System.Web.UI.WebControls.Button btn_Finalize;
}
