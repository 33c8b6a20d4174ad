// Control fields that the code uses and no file declares (they stand in the markup beside it).
public partial class VELLENOR_Report_GroupSample
{
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorMessage;
    protected global::SAM3_Control_Search_GroupSample uc_SearchGroupSample;
    protected global::System.Web.UI.WebControls.MultiView mv_GroupSample_Accuracy;
    protected global::System.Web.UI.WebControls.LinkButton lbt_BackToList;
    protected global::System.Web.UI.WebControls.GridView gv_AccuracySummary;
    protected global::Sam3_Controls.CodeListRadioButtonList clrbl_PAReportType;
    protected global::System.Web.UI.WebControls.TextBox txt_StartDate;
    protected global::System.Web.UI.WebControls.HiddenField hf_StartDate;
    protected global::System.Web.UI.WebControls.TextBox txt_EndDate;
    protected global::System.Web.UI.WebControls.HiddenField hf_EndDate;
}
