public partial class CR2004
{
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::Sam3_Controls.CodeListDropDown cldd_SampleType;
    protected global::Sam3_Controls.CodeListDropDown cldd_SampleLevel;
    protected global::Sam3_Controls.CodeListDropDown cldd_Platform;
    protected global::System.Web.UI.WebControls.Panel pn_Export;
    protected global::telririx.PhoenixSqlDataSource sql_FileExport;
    protected global::System.Web.UI.WebControls.GridView gv_SampleList;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorMessage;
}
