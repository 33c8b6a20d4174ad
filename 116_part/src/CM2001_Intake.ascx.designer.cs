public partial class SAM3_Control_CM2001_Intake
{
    protected global::System.Web.UI.WebControls.Button bt_ChangeIntakeInfo;
    protected global::System.Web.UI.WebControls.Button btn_AddStrata;
    protected global::System.Web.UI.WebControls.Button btn_Cancel;
    protected global::System.Web.UI.WebControls.Button btn_ChangePop;
    protected global::System.Web.UI.WebControls.Button btn_SavePop;
    protected global::System.Web.UI.WebControls.DropDownList dd_StrataSize;
    protected global::System.Web.UI.WebControls.DropDownList dd_Year;
    protected global::System.Web.UI.WebControls.DetailsView dv_SampleIntake;
    protected global::System.Web.UI.WebControls.GridView gv_SampleListSharingIntake;
    protected global::System.Web.UI.WebControls.GridView gv_StrataDetails;
    protected global::System.Web.UI.WebControls.GridView gv_StrataDetaisEdit;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorMessage;
    protected global::System.Web.UI.WebControls.LinkButton lbl_ibtAddNewIntake;
    protected global::System.Web.UI.WebControls.Panel pn_StrataSize;
    protected global::telririx.PhoenixSqlDataSource sql_ReCalc;
    protected global::telririx.PhoenixSqlDataSource sql_dv_SampleIntake;
    protected global::telririx.PhoenixSqlDataSource sql_gvStrataDetails;
}
