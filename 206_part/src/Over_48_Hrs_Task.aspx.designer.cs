//------------------------------------------------------------------------------
// Control fields of Over_48_Hrs_Task.aspx that the code uses and no file declares.
//------------------------------------------------------------------------------

public partial class QM_Report_TimeStamp {
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.DropDownList dd_AuditorList;
    protected global::Sam3_Controls.CodeListDropDown cldd_FromMinutes;
    protected global::Sam3_Controls.CodeListDropDown cldd_ToMinutes;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorMessage;
    protected global::System.Web.UI.WebControls.GridView gv_TimeStamp;
}
