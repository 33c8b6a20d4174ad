// Control fields that the code uses and no other file declares (markup beside it).

public partial class p10_Audit_QAManager
{
    protected global::System.Web.UI.WebControls.Menu MenuMain;
    protected global::System.Web.UI.WebControls.MultiView MultiViewMain;
    protected global::System.Web.UI.WebControls.Button btn_Submit;
    protected global::System.Web.UI.WebControls.CheckBox cbx_SampleLevel;
    protected global::System.Web.UI.WebControls.DropDownList ddl_BuddyGroup;
    protected global::System.Web.UI.WebControls.GridView dgv_Primary;
    protected global::System.Web.UI.WebControls.GridView dgv_Review;
    protected global::System.Web.UI.WebControls.GridView dgv_Score;
    protected global::System.Web.UI.WebControls.GridView dgv_Secondary;
    protected global::System.Web.UI.WebControls.GridView dgv_Tertiary;
    protected global::System.Web.UI.WebControls.HiddenField hf_AuditTypeNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_EvaluationFormNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_Index;
    protected global::System.Web.UI.WebControls.HiddenField hf_IssueCount;
    protected global::System.Web.UI.WebControls.HiddenField hf_LostPoint;
    protected global::System.Web.UI.WebControls.HiddenField hf_NewSample;
    protected global::System.Web.UI.WebControls.HiddenField hf_Point;
    protected global::System.Web.UI.WebControls.HiddenField hf_QuestionNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_ReportMonth;
    protected global::System.Web.UI.WebControls.HiddenField hf_SamUserNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_SampleNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_StageNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_UniqueInstanceNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_UniqueIssueNo;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl ifm_Child;
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.Label lbl_Stage;
    protected global::System.Web.UI.WebControls.Label lbl_UserName;
    protected global::AjaxControlToolkit.ModalPopupExtender mpe_iFramePage;
    protected global::System.Web.UI.WebControls.Panel pnl_ReadOnly;
    protected global::System.Web.UI.WebControls.Panel pnl_Submit;
    protected global::System.Web.UI.WebControls.Panel pnl_Top;
    protected global::System.Web.UI.WebControls.Panel pnl_iframeView;
    protected global::System.Web.UI.WebControls.TextBox txt_CaseNotes;
    protected global::p10_uc_ClosedCase uc_ClosedCase;
    protected global::p10_uc_DetailsView uc_p10_DetailsView;
    protected global::p10_uc_History uc_p10_History;
    protected global::p10_uc_ViewAllQuestions uc_p10_ViewAllQuestions;
}
