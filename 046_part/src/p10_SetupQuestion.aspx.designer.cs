public partial class p10_SetupQuestion
{
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.WebControls.HiddenField hf_SamUserNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_Search;
    protected global::System.Web.UI.WebControls.HiddenField hf_QuestionNo;
    protected global::System.Web.UI.WebControls.Menu MenuMain;
    protected global::System.Web.UI.WebControls.MultiView MultiViewMain;
    protected global::System.Web.UI.WebControls.TextBox txt_Search;
    protected global::System.Web.UI.WebControls.Button btn_Search;
    protected global::System.Web.UI.WebControls.RadioButtonList rbt_CurrentStatus;
    protected global::System.Web.UI.WebControls.CheckBox cbx_Deleted;
    protected global::System.Web.UI.WebControls.Label lbl_DeletedCount;
    protected global::System.Web.UI.WebControls.Button btn_Add;
    protected global::System.Web.UI.WebControls.GridView dgv_Primary;
    protected global::System.Web.UI.WebControls.Panel pnl_Secondary;
    protected global::System.Web.UI.WebControls.Label lbl_Question;
    protected global::System.Web.UI.WebControls.Label lbl_UpdateMessage;
    protected global::System.Web.UI.WebControls.DetailsView ddv_Primary;
    protected global::System.Web.UI.WebControls.Button btn_History;
    protected global::System.Web.UI.WebControls.Panel pnl_StageChanges_Spacer;
    protected global::System.Web.UI.WebControls.Label lbl_StagedChanges;
    protected global::System.Web.UI.WebControls.GridView dgv_StagedChanges;
    protected global::System.Web.UI.WebControls.Label lbl_Secondary;
    protected global::System.Web.UI.WebControls.GridView dgv_Secondary;
    protected global::p10_uc_History uc_p10_History;
    protected global::telririx.PhoenixSqlDataSource sql_PrimaryDV;
}
