public partial class SAM3_Control_CA_SampleSetup_Detail
{
    protected global::System.Web.UI.ScriptManager ScriptManager1;
    protected global::System.Web.UI.WebControls.HiddenField hf_SampleTypeNo;
    protected global::telririx.PhoenixSqlDataSource sql_Sample_Intake;
    protected global::telririx.PhoenixSqlDataSource sql_dvSample;
    protected global::telririx.PhoenixSqlDataSource sql_gvStrata;
    protected global::System.Web.UI.WebControls.CheckBoxList cbl_Account;
    protected global::System.Web.UI.WebControls.Label lbl_SampleH;
    protected global::System.Web.UI.WebControls.Button bt_ChangeInfo;
    protected global::System.Web.UI.WebControls.DetailsView dv_SampleInfo;
    protected global::System.Web.UI.WebControls.Panel pn_SampleInfo;
    protected global::System.Web.UI.WebControls.Label lbl_ChangeSamplingMethod;
    protected global::System.Web.UI.WebControls.Button bt_ChangeSamplingMethod;
    protected global::System.Web.UI.WebControls.DetailsView dv_SamplingMethod;
    protected global::System.Web.UI.WebControls.Panel pn_SamplingMethod;
    protected global::System.Web.UI.WebControls.Label lbl_TabHeader;
    protected global::System.Web.UI.WebControls.DetailsView dv_SampleIntake;
    protected global::System.Web.UI.WebControls.Panel pn_Intake;
    protected global::System.Web.UI.WebControls.Label lbl_Message;
    protected global::System.Web.UI.WebControls.TextBox tb_dvName;
    protected global::System.Web.UI.WebControls.TextBox tb_Transaction;
    protected global::System.Web.UI.WebControls.Button bt_Update;
    protected global::System.Web.UI.WebControls.Button bt_Cancel;
    protected global::System.Web.UI.WebControls.Panel pn_Update;
    protected global::System.Web.UI.WebControls.Button bt_Insert;
    protected global::System.Web.UI.WebControls.Button bt_CancelInsert;
    protected global::System.Web.UI.WebControls.Panel pn_Insert;
    protected global::System.Web.UI.WebControls.Panel pn_Main;
    protected global::System.Web.UI.WebControls.GridView gv_Strata;
    protected global::System.Web.UI.WebControls.Panel pn_Strata;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorMessage;
    protected global::System.Web.UI.WebControls.Panel pn_ErrorMessage;
}
