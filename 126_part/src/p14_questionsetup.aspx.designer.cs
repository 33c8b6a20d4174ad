// Control fields that the code uses and no file declares (they stand in the markup beside it).
public partial class p14_QuestionSetup
{
    protected global::System.Web.UI.WebControls.DetailsView dv_QuestionDetail;
    protected global::System.Web.UI.WebControls.MultiView MultiViewMain;
    protected global::System.Web.UI.WebControls.Menu MenuMain;
    protected global::System.Web.UI.WebControls.Panel pnl_Secondary;
    protected global::System.Web.UI.WebControls.GridView dgv_QuestionList;
    protected global::System.Web.UI.WebControls.LinkButton lb_AddNewQuestion;
    protected global::System.Web.UI.WebControls.Button btn_History;
    protected global::System.Web.UI.WebControls.GridView dgv_AssessmentFormList;
    protected global::System.Web.UI.WebControls.Label lbl_Secondary;
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::telririx.PhoenixSqlDataSource sql_CheckQuestionName;
    protected global::System.Web.UI.WebControls.Label lbl_UserName;
    protected global::System.Web.UI.WebControls.HiddenField hf_UserNo;
}
