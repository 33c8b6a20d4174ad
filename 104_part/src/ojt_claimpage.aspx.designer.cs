// Control fields that the code uses and no file declares (they stand in the markup beside it).
public partial class ojt_ClaimPage
{
    protected global::System.Web.UI.WebControls.GridView dgv_CombinedError;
    protected global::System.Web.UI.WebControls.GridView dgv_CombinedReview;
    protected global::System.Web.UI.WebControls.TextBox txt_CommentIssue;
    protected global::System.Web.UI.WebControls.RadioButtonList rbt_Impact;
    protected global::System.Web.UI.WebControls.TextBox txt_CommentAction;
    protected global::System.Web.UI.WebControls.RadioButtonList rbt_FollowUp;
    protected global::System.Web.UI.WebControls.RadioButtonList rbt_Responsibility;
    protected global::System.Web.UI.WebControls.RadioButtonList rbt_Recommendation;
    protected global::System.Web.UI.WebControls.TextBox txt_Recommendation;
    protected global::System.Web.UI.WebControls.TextBox txt_CommentCompletion;
}
