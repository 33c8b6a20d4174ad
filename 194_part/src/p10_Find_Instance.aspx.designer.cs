// Control fields that the code uses and no other file declares (markup beside it).

public partial class p10_Find_Instance
{
    protected global::System.Web.UI.WebControls.Menu MenuMain;
    protected global::System.Web.UI.WebControls.MultiView MultiViewMain;
    protected global::System.Web.UI.WebControls.Button btn_ConfirmDeleteCase;
    protected global::System.Web.UI.WebControls.Button btn_ConfirmRollBackCase;
    protected global::System.Web.UI.WebControls.DropDownList ddl_StageNo;
    protected global::System.Web.UI.WebControls.GridView dgv_Primary;
    protected global::System.Web.UI.WebControls.HiddenField hf_FileSME;
    protected global::System.Web.UI.WebControls.HiddenField hf_QAManager;
    protected global::System.Web.UI.WebControls.HiddenField hf_SamUserNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_StageNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_UniqueInstanceNo;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl ifm_Child;
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.Label lbl_UserName;
    protected global::System.Web.UI.WebControls.Label lbl_Warning;
    protected global::AjaxControlToolkit.ModalPopupExtender mpe_iFramePage;
    protected global::System.Web.UI.WebControls.Panel pnl_Buttons;
    protected global::System.Web.UI.WebControls.Panel pnl_DeletedCase;
    protected global::System.Web.UI.WebControls.Panel pnl_RollbackCase;
    protected global::System.Web.UI.WebControls.Panel pnl_Top;
    protected global::System.Web.UI.WebControls.Panel pnl_iframeView;
    protected global::System.Web.UI.WebControls.TextBox txt_AuditID;
    protected global::System.Web.UI.WebControls.TextBox txt_AuditorID;
    protected global::System.Web.UI.WebControls.TextBox txt_CommentsDeleteCase;
    protected global::System.Web.UI.WebControls.TextBox txt_CommentsRollback;
    protected global::System.Web.UI.WebControls.TextBox txt_EndDate;
    protected global::System.Web.UI.WebControls.TextBox txt_ProcessorID;
    protected global::System.Web.UI.WebControls.TextBox txt_StartDate;
    protected global::p10_uc_FindCase uc_FindCase;
    protected global::p10_uc_SME_QnA uc_SME_QnA;
}
