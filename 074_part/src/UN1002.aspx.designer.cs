public partial class UN1002
{
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.Label lbl_UserName;
    protected global::System.Web.UI.WebControls.HiddenField hf_UniqueClaimNo;
    protected global::System.Web.UI.WebControls.DropDownList dd_SampleType;
    protected global::System.Web.UI.WebControls.Panel pn_BackUp;
    protected global::System.Web.UI.WebControls.CheckBox cb_BackUp;
    protected global::System.Web.UI.WebControls.Panel pn_Action2;
    protected global::System.Web.UI.WebControls.Button bt_AnalyticsUp;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorMessage;
    protected global::System.Web.UI.WebControls.MultiView mv_AuditScreen;
    protected global::System.Web.UI.WebControls.GridView gv_WorkInProgress;
    protected global::System.Web.UI.WebControls.Panel pn_ClaimList;
    protected global::System.Web.UI.WebControls.Label lbl_ClaimList;
    protected global::telririx.PhoenixSqlDataSource sql_gvClaimList;
    protected global::System.Web.UI.WebControls.GridView gv_ClaimList;
    protected global::System.Web.UI.WebControls.LinkButton lbt_BackToSearch;
    protected global::SAM3_Control_UN1000_Header uc_Header;
    protected global::SAM3_Control_UN1000_Action uc_Action;
    protected global::SAM3_Control_UN1000_Error uc_Error;
    protected global::SAM3_Control_UN1000_Attached uc_Attached;
    protected global::SAM3_Control_UN1000_Comments uc_Comments;
    protected global::telririx.PhoenixSqlDataSource sql_Submit;
    protected global::System.Web.UI.WebControls.Panel pn_Action;
    protected global::System.Web.UI.WebControls.Button bt_Analytics;
    protected global::Sam3_Controls.CodeListRadioButtonList clrbl_OnHoldReason;
    protected global::System.Web.UI.WebControls.TextBox tb_OnHoldComments;
    protected global::Sam3_Controls.CodeListRadioButtonList clrbl_OnHoldReason2;
    protected global::System.Web.UI.WebControls.TextBox tb_OnHoldComments2;
    protected global::System.Web.UI.WebControls.Panel pn_Analytics_DataEntry;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl iframe_AZ1002;
}
