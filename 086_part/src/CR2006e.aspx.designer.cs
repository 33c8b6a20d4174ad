public partial class CR2006e
{
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    protected telririx.PhoenixSqlDataSource sql_gvSummary;
    protected telririx.PhoenixSqlDataSource sql_gvDetail;
    protected Sam3_Controls.DataDropDownList ddd_Year;
    protected Sam3_Controls.CodeListRadioButtonList clrbl_FrequencyID;
    protected System.Web.UI.WebControls.Panel pn_MenuTitle;
    protected System.Web.UI.WebControls.Label lbl_MonthlyOrRolling;
    protected System.Web.UI.WebControls.ImageButton img_ExcelSummary;
    protected System.Web.UI.WebControls.Label lbl_ExcelSummary;
    protected System.Web.UI.WebControls.GridView gv_Summary;
    protected System.Web.UI.WebControls.Panel pn_Summary;
    protected System.Web.UI.WebControls.View vw_Summary;
    protected System.Web.UI.WebControls.Label lbl_DetailSubTitle;
    protected System.Web.UI.WebControls.Label lbl_Month;
    protected System.Web.UI.WebControls.LinkButton lbt_BackToAccuracySummary;
    protected System.Web.UI.WebControls.ImageButton ibt_ExcelDetail;
    protected System.Web.UI.WebControls.Label lbl_ExcelDetail;
    protected System.Web.UI.WebControls.Label lbl_Notes;
    protected System.Web.UI.WebControls.GridView gv_Detail;
    protected System.Web.UI.WebControls.Panel pn_Detail;
    protected System.Web.UI.WebControls.View vw_Detail;
    protected System.Web.UI.WebControls.MultiView mv_Accuracy;
    protected System.Web.UI.WebControls.Label lbl_ErrorMessage;
    protected System.Web.UI.WebControls.Panel pn_ErrorMessage;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
}
