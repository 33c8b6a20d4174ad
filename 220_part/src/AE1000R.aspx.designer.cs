public partial class AE1000R
{
    protected global::telririx.PhoenixSqlDataSource sql_Response;
    protected global::System.Web.UI.WebControls.Label lbl_ERTeam;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorReceiver;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorValidator;
    protected global::System.Web.UI.WebControls.RadioButtonList rbl_Response;
    protected global::System.Web.UI.WebControls.Panel pn_RemovalReason;
    protected global::Sam3_Controls.CodeListRadioButtonList clrbl_RemovalReason;
    protected global::System.Web.UI.WebControls.Panel pn_VRRootCauseInput;
    protected global::Sam3_Controls.CodeListRadioButtonList clrbl_SpecialCommon;
    protected global::Sam3_Controls.CodeListRadioButtonList clrbl_ErrorTopic;
    protected global::System.Web.UI.WebControls.TextBox tb_RootCauseBrief;
    protected global::System.Web.UI.WebControls.TextBox tb_RootCauseDetail;
    protected global::System.Web.UI.WebControls.TextBox tb_Comment;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorMessage;
}
