public partial class VELLENOR_uc_InventoryList
{
    protected global::System.Web.UI.WebControls.GridView gv_InventoryList;
    protected global::System.Web.UI.WebControls.HiddenField hf_AuditStageNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_JobTypeNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_ShowBuddy;
    protected global::System.Web.UI.WebControls.HiddenField hf_UniqueClaimNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_ViewMode;
}
