public partial class VELLENOR_Report_TimeToProcess
{
    protected global::System.Web.UI.WebControls.CheckBox cb_Active;
    protected global::System.Web.UI.WebControls.GridView gv_TimeToProcess;
    protected global::System.Web.UI.WebControls.HiddenField hf_SampleList;
    protected global::System.Web.UI.WebControls.ListBox lb_SampleType;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorMessage;
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.Label lbl_SampleTypeList;
}
