using telririx;

public partial class p10_SetupSample
{
    protected System.Web.UI.ScriptManager sm_ServiceWorkOrder_Detail;
    protected System.Web.UI.WebControls.HiddenField hf_SamUserNo;
    protected System.Web.UI.WebControls.HiddenField hf_SampleNo;

    protected System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected System.Web.UI.WebControls.Panel pn_MenuTitle;

    protected System.Web.UI.WebControls.Menu MenuMain;

    protected System.Web.UI.WebControls.Panel One;

    protected System.Web.UI.WebControls.DropDownList ddl_BusinessArea;
    protected System.Web.UI.WebControls.DropDownList ddl_AuditType;
    protected System.Web.UI.WebControls.Button btn_Add;
    protected System.Web.UI.WebControls.RadioButtonList rbt_CurrentStatus;
    protected System.Web.UI.WebControls.CheckBox cbx_Deleted;
    protected System.Web.UI.WebControls.Label lbl_DeletedCount;
    protected System.Web.UI.WebControls.Table tbl_Selection;

    protected System.Web.UI.WebControls.GridView dgv_Primary;

    protected System.Web.UI.WebControls.Label lbl_SampleName;

    protected System.Web.UI.WebControls.DetailsView ddv_Primary;

    protected System.Web.UI.WebControls.Panel pnl_StageChanges_Spacer;
    protected System.Web.UI.WebControls.Label lbl_StagedChanges;
    protected System.Web.UI.WebControls.GridView dgv_StagedChanges;

    protected System.Web.UI.WebControls.Button btn_History;

    protected System.Web.UI.WebControls.Panel pnl_Sample;
    protected System.Web.UI.WebControls.Table tbl_top;

    protected System.Web.UI.WebControls.View View0;
    protected System.Web.UI.WebControls.Label lbl_Sample;
    protected p10_uc_History uc_p10_History;

    protected System.Web.UI.WebControls.View View1;
    protected System.Web.UI.WebControls.MultiView MultiViewMain;

    protected PhoenixSqlDataSource sql_Primary;
    protected PhoenixSqlDataSource sql_PrimaryDV;
    protected PhoenixSqlDataSource sql_Secondary;
    protected PhoenixSqlDataSource sql_StagedChanges;
}
