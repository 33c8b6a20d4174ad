public partial class CR3020
{
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorMessage;
    protected global::Sam3_Controls.DataDropDownList ddl_Supervisor;
    protected global::System.Web.UI.WebControls.DropDownList dd_Month;
    protected global::System.Web.UI.WebControls.GridView gv_CancelLog;
}
