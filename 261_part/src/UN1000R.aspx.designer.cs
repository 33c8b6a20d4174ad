// Control fields of UN1000R.aspx that its code uses and no other file declares.
public partial class UN1000R
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::telririx.PhoenixSqlDataSource sql_rblResponse;
    protected global::telririx.PhoenixSqlDataSource sql_Response;
    protected global::System.Web.UI.WebControls.Label lbl_ERTeam;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorReceiver;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorValidator;
    protected global::System.Web.UI.WebControls.RadioButtonList rbl_Response;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator rfv_Response;
    protected global::System.Web.UI.WebControls.Panel pn_RemovalReason;
    protected global::Sam3_Controls.CodeListRadioButtonList clrbl_RemovalReason;
    protected global::System.Web.UI.WebControls.Panel pn_CPAgreeReason;
    protected global::Sam3_Controls.CodeListRadioButtonList clrbl_CPAgreeReason;
    protected global::System.Web.UI.WebControls.Panel pn_VRRootCauseInput;
    protected global::Sam3_Controls.CodeListRadioButtonList clrbl_SpecialCommon;
    protected global::Sam3_Controls.CodeListRadioButtonList clrbl_ErrorTopic;
    protected global::System.Web.UI.WebControls.TextBox tb_RootCauseBrief;
    protected global::System.Web.UI.WebControls.TextBox tb_RootCauseDetail;
    protected global::System.Web.UI.WebControls.TextBox tb_Comment;
    protected global::System.Web.UI.WebControls.Button bt_Save;
    protected global::System.Web.UI.WebControls.Panel pn_ErrorMessage;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorMessage;
}
