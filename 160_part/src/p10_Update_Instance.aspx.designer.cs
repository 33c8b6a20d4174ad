// Control fields that the code uses and no other file declares (markup beside it).

public partial class p10_Update_Instance
{
    protected global::System.Web.UI.WebControls.Menu MenuMain;
    protected global::System.Web.UI.WebControls.MultiView MultiViewMain;
    protected global::System.Web.UI.WebControls.Button btn_EscalateAuditor;
    protected global::System.Web.UI.WebControls.DropDownList ddl_Auditor;
    protected global::System.Web.UI.WebControls.DropDownList ddl_QualityTeam;
    protected global::System.Web.UI.WebControls.GridView dgv_Primary;
    protected global::System.Web.UI.WebControls.HiddenField hf_AuditTypeNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_BuddyGroupNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_QAManager;
    protected global::System.Web.UI.WebControls.HiddenField hf_SamUserNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_StageNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_UniqueInstanceNo;
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.Label lbl_UserName;
    protected global::System.Web.UI.WebControls.Label lbl_Warning;
    protected global::System.Web.UI.WebControls.Panel pnl_Buttons;
    protected global::System.Web.UI.WebControls.Panel pnl_Top;
    protected global::System.Web.UI.WebControls.TextBox txt_AccountNo;
    protected global::System.Web.UI.WebControls.TextBox txt_AuditID;
    protected global::System.Web.UI.WebControls.TextBox txt_EndDate;
    protected global::System.Web.UI.WebControls.TextBox txt_ProcessorID;
    protected global::System.Web.UI.WebControls.TextBox txt_StartDate;
    protected global::p10_uc_FindCase uc_FindCase;
}
