using System.Web.UI.WebControls;

public partial class CM2005
{
    protected Label lbl_MenuTitle;
    protected Label lbl_ErrorMessage;
    protected SAM3_Control_Search_GroupSample uc_SearchGroupSample;
    protected MultiView mv_GroupSample;
    protected MultiView mv_SelectedGroupSample;
    protected Menu Mn_ReportType;
    protected Label lbl_GroupSampleTitle;
    protected Button bt_ChangeDetail;
    protected Button bt_ChangeSampleList;
    protected Panel pn_GroupDetail;
    protected Panel pn_AssociatedSample;
    protected Sam3_Controls.SteadyModeDetailsView dv_GroupDetail;
    protected Sam3_Controls.SteadyModeDetailsView dv_SampleList;
    protected GridView gv_RecalculateHistory;
    protected SqlDataSource sql_dvSampleList;
    protected SqlDataSource sql_gvRecalculateHistory;
}
