public partial class CR2006b
{
    protected global::telririx.PhoenixSqlDataSource sql_gvDetail;
    protected global::telririx.PhoenixSqlDataSource sql_fvAuditProgress;
    protected global::Sam3_Controls.CodeListRadioButtonList clrbl_FrequencyID;
    protected global::System.Web.UI.WebControls.Label lbl_MonthlyOrRolling;
    protected global::System.Web.UI.WebControls.GridView gv_Summary;
    protected global::System.Web.UI.WebControls.GridView gv_Detail;
    protected global::System.Web.UI.WebControls.Panel pn_AuditProgress;
    protected global::System.Web.UI.WebControls.MultiView mv_Accuracy;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorMessage;
}
