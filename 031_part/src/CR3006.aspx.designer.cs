public partial class CR3006
{
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorMessage;
    protected global::System.Web.UI.WebControls.DropDownList dd_SampleType;
    protected global::System.Web.UI.WebControls.DropDownList ddd_Month;
    protected global::Sam3_Controls.CodeListDropDown cldd_SampleClass;
    protected global::Sam3_Controls.CodeListDropDown cldd_AuditStage;
    protected global::Sam3_Controls.CodeListDropDown cldd_BusinessOrg;
    protected global::System.Web.UI.WebControls.DropDownList dd_TeamName;
    protected global::Sam3_Controls.CodeListDropDown cldd_Platform;
    protected global::Sam3_Controls.CodeListDropDown cldd_QualityManager;
    protected global::System.Web.UI.WebControls.HiddenField hf_Month;
    protected global::System.Web.UI.WebControls.HiddenField hf_SampleClass;
    protected global::System.Web.UI.WebControls.HiddenField hf_SampleType;
    protected global::System.Web.UI.WebControls.HiddenField hf_AuditStage;
    protected global::System.Web.UI.WebControls.HiddenField hf_BusinessOrg;
    protected global::System.Web.UI.WebControls.HiddenField hf_TeamName;
    protected global::System.Web.UI.WebControls.HiddenField hf_Platform;
    protected global::System.Web.UI.WebControls.HiddenField hf_QualityManager;
    protected global::System.Web.UI.WebControls.GridView gv_Over48HourOverdue;
    protected global::System.Web.UI.WebControls.GridView gv_Over48HourOverdue_Excel;
    protected global::telririx.PhoenixSqlDataSource sql_SendEmail;
}
