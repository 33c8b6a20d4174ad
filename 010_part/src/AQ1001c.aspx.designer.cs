// Control fields of AQ1001c's markup that no other file declares.
public partial class AQ1001c
{
    protected global::System.Web.UI.WebControls.Button bt_Close;
    protected global::System.Web.UI.WebControls.DetailsView dv_Detail;
    protected global::System.Web.UI.WebControls.GridView gv_QAList;
    protected global::System.Web.UI.WebControls.LinkButton lbt_AddQuestion;
    protected global::System.Web.UI.WebControls.Panel pn_Comments;
    protected global::System.Web.UI.WebControls.Panel pn_QADetail;
    protected global::System.Web.UI.WebControls.TextBox tb_SMEList;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
