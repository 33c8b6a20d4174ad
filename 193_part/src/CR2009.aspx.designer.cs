// Control fields that the code uses and no file declares (they stand in the markup beside it).
public partial class CR2009
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorMessage;
    protected global::System.Web.UI.WebControls.MultiView mv_GroupSample_Accuracy;
    protected global::SAM3_Control_Search_GroupSample uc_SearchGroupSample;
    protected global::System.Web.UI.WebControls.LinkButton lbt_BackTotheList;
    protected global::Sam3_Controls.CodeListRadioButtonList clrbl_ReportPeriod;
    protected global::System.Web.UI.WebControls.MultiView mv_AccuracyList;
    protected global::System.Web.UI.WebControls.GridView gv_AccuracySummary;
    protected global::System.Web.UI.WebControls.GridView gv_AccuracyDetail;
}
