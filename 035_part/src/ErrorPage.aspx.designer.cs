// Control fields that the code uses and no file declares (they stand in the markup beside it).
public partial class ojt_ErrorPage
{
    protected global::System.Web.UI.WebControls.DropDownList ddl_BusinessOrganization;
    protected global::telririx.PhoenixSqlDataSource sql_ojt_Submit;
    protected global::System.Web.UI.WebControls.ListBox lbx_SubTeam;
    protected global::System.Web.UI.WebControls.HiddenField hf_New;
    protected global::System.Web.UI.WebControls.TextBox txt_SOPStep;
    protected global::System.Web.UI.WebControls.RadioButtonList rbt_Internal;
    protected global::System.Web.UI.WebControls.TextBox txt_OverPaidAmount;
    protected global::System.Web.UI.WebControls.TextBox txt_UnderPaidAmount;
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl MyBody;
    protected global::System.Web.UI.WebControls.HiddenField hf_ClaimNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_UniqueErrorNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_UserType;
    protected global::System.Web.UI.WebControls.HiddenField hf_UserNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_StageNote;
    protected global::System.Web.UI.WebControls.Button btn_Update;
    protected global::System.Web.UI.WebControls.Button btn_Save;
    protected global::System.Web.UI.WebControls.RadioButtonList rbt_ErrorFlag;
    protected global::System.Web.UI.WebControls.RadioButtonList rbt_ErrorLevel;
    protected global::System.Web.UI.WebControls.ListBox lbx_SOP;
    protected global::System.Web.UI.WebControls.TextBox txt_Comments;
}
