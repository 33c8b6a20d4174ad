public partial class UN1100E_Determination
{
    protected global::System.Web.UI.WebControls.HiddenField hf_Mode;
    protected global::System.Web.UI.WebControls.HiddenField hf_UniqueErrorNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_isSubmit;
    protected global::telririx.PhoenixSqlDataSource sql_Submit;
    protected global::Sam3_Controls.CodeListDropDown cldd_Status;
    protected global::System.Web.UI.WebControls.CheckBox cb_Inquiry;
    protected global::System.Web.UI.WebControls.TextBox tb_Overpaid;
    protected global::System.Web.UI.WebControls.TextBox tb_Underpaid;
    protected global::System.Web.UI.WebControls.TextBox tb_cOverpaid;
    protected global::System.Web.UI.WebControls.TextBox tb_cUnderpaid;
    protected global::System.Web.UI.WebControls.TextBox tb_fOverpaid;
    protected global::System.Web.UI.WebControls.TextBox tb_fUnderpaid;
    protected global::Sam3_Controls.CodeListDropDown cldd_OPRequired;
    protected global::Sam3_Controls.CodeListDropDown cldd_OPRequest;
    protected global::System.Web.UI.WebControls.TextBox tb_ErrorComments;
    protected global::System.Web.UI.WebControls.TextBox tb_Determination;
    protected global::System.Web.UI.WebControls.TextBox tb_DeterminationComments;
    protected global::System.Web.UI.WebControls.TextBox tb_CACComments;
    protected global::System.Web.UI.WebControls.TextBox tb_SolrarioComments;
    protected global::System.Web.UI.WebControls.LinkButton lb_ClearDisposition;
    protected global::Sam3_Controls.CodeListRadioButtonList cldd_ErrorDisp;
    protected global::Sam3_Controls.CodeListDropDown cldd_RMReview;
    protected global::Sam3_Controls.CodeListDropDown cldd_RMSampleTitle;
    protected global::System.Web.UI.WebControls.TextBox tb_Vantive;
    protected global::System.Web.UI.WebControls.TextBox tb_AccentReasonCode;
    protected global::Sam3_Controls.CodeListDropDown cldd_ImpactRptRequired;
    protected global::System.Web.UI.WebControls.Button bt_Save;
    protected global::System.Web.UI.WebControls.Button bt_Submit;
    protected global::System.Web.UI.WebControls.Button bt_Update;
}
