public partial class CR3007
{
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorMessage;
    protected global::System.Web.UI.WebControls.DropDownList dd_UserSampleType;
    protected global::System.Web.UI.WebControls.DropDownList ddd_Month;
    protected global::System.Web.UI.WebControls.MultiView mv_SMEQAReport;
    protected global::System.Web.UI.WebControls.GridView gv_ReportAuditQA;
    protected global::System.Web.UI.WebControls.GridView gv_ReportAuditQADetail;
    protected global::System.Web.UI.WebControls.Label lbl_DetailClaimQA;
    protected global::System.Web.UI.WebControls.Panel pn_DetailClaimQA;
    protected global::System.Web.UI.WebControls.DetailsView dv_Detail;
    protected global::System.Web.UI.WebControls.PlaceHolder ph_ExportToExcel;
    protected global::telririx.PhoenixSqlDataSource sql_FileUpload;
}
