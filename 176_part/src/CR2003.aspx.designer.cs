public partial class CR2003
{
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.DropDownList dd_Month;
    protected global::Sam3_Controls.CodeListDropDown cldd_SampleType;
    protected global::Sam3_Controls.CodeListDropDown cldd_SampleLevel;
    protected global::Sam3_Controls.CodeListDropDown cldd_SampleGroup;
    protected global::System.Web.UI.WebControls.GridView gv_PopulationSummary;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorMessage;
}
