public partial class CR3004
{
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorMessage;
    protected global::Sam3_Controls.CodeListDropDown cldd_SampleType;
    protected global::System.Web.UI.WebControls.DropDownList ddd_Month;
    protected global::System.Web.UI.WebControls.MultiView mv_ErrorRemoval;
    protected global::System.Web.UI.WebControls.GridView gv_ErrorRemovalReport;
    protected global::System.Web.UI.WebControls.GridView gv_ErrorRemovalReportComments;
}
