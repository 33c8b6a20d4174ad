namespace cr_reporting_2012_.cr_reporting_2012_
{

    public partial class CR2012
    {
        protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
        protected global::System.Web.UI.WebControls.Panel pn_MenuTitle;
        protected global::telririx.PhoenixSqlDataSource sql_dd_Year;
        protected global::telririx.PhoenixSqlDataSource sql_cldd_AuditType;
        protected global::telririx.PhoenixSqlDataSource sql_cldd_Client;
        protected global::telririx.PhoenixSqlDataSource sql_cldd_SampleGroup;
        protected global::System.Web.UI.WebControls.DropDownList cldd_Client;
        protected global::System.Web.UI.WebControls.DropDownList dd_SampleGroup;
        protected global::System.Web.UI.WebControls.DropDownList dd_AuditType;
        protected global::System.Web.UI.WebControls.DropDownList dd_Year;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Label lbl_UserName;
        protected global::System.Web.UI.WebControls.Panel pn_SearchSampleType;
        protected global::System.Web.UI.WebControls.DetailsView DetailsView1;
        protected global::System.Web.UI.WebControls.GridView GridView1;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_OPExcel;
        protected global::System.Web.UI.WebControls.DetailsView DetailsView2;
        protected global::System.Web.UI.WebControls.GridView GridView2;
        protected global::System.Web.UI.WebControls.PlaceHolder ph_UPExcel;
        protected global::telririx.PhoenixSqlDataSource sql_dvHeaderInformation;
        protected global::System.Web.UI.WebControls.DetailsView dv_HeaderInformation;
        protected global::System.Web.UI.WebControls.Label lbl_ViewExcel;
        protected global::System.Web.UI.WebControls.ImageButton ibt_Excel;
        protected global::System.Web.UI.WebControls.Label lbl_ViewWord;
        protected global::System.Web.UI.WebControls.ImageButton ibt_Word;
        protected global::telririx.PhoenixSqlDataSource sql_mnMenuTab;
        protected global::System.Web.UI.WebControls.Menu mn_MenuTab;
        protected global::System.Web.UI.WebControls.Panel pn_MenuTab;
        protected global::System.Web.UI.WebControls.Panel pn_SelectedTab;
        protected global::telririx.PhoenixSqlDataSource sql_gvReportsTab;
        protected global::System.Web.UI.WebControls.GridView gv_Overpayment;
        protected global::System.Web.UI.WebControls.View mvv_Overpayment;
        protected global::System.Web.UI.WebControls.GridView gv_UnderPayment;
        protected global::System.Web.UI.WebControls.View mvv_Underpayment;
        protected global::System.Web.UI.WebControls.GridView gv_Surcharge;
        protected global::System.Web.UI.WebControls.View mvv_Surcharge;
        protected global::System.Web.UI.WebControls.MultiView mv_ReportTab;
        protected global::System.Web.UI.WebControls.Panel pn_ForExcel;
        protected global::telririx.PhoenixSqlDataSource sql_fvAuditProgress;
        protected global::System.Web.UI.WebControls.FormView fv_AuditProgress;
        protected global::System.Web.UI.WebControls.Panel pn_AuditProgress;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
