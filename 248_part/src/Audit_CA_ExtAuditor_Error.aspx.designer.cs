//------------------------------------------------------------------------------
// Control fields of Audit_CA_ExtAuditor_Error.aspx that the code uses and no file declares.
//------------------------------------------------------------------------------

public partial class Audit_CA_ExtAuditor_Error {
    protected global::System.Web.UI.WebControls.HiddenField hf_Mode;
    protected global::System.Web.UI.WebControls.HiddenField hf_UniqueErrorNo;
    protected global::System.Web.UI.WebControls.TextBox tb_Overpaid;
    protected global::System.Web.UI.WebControls.TextBox tb_Underpaid;
    protected global::System.Web.UI.WebControls.TextBox tb_ErrorComments;
    protected global::System.Web.UI.WebControls.TextBox tb_SolrarioComments;
    protected global::System.Web.UI.WebControls.CheckBox cb_Inquiry;
    protected global::Sam3_Controls.CodeListDropDown cldd_ErrorDisp;
    protected global::System.Web.UI.WebControls.Button bt_Submit;
    protected global::System.Web.UI.WebControls.SqlDataSource sql_Submit;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow tr_ErrorDisp;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow tr_ErrorDisp2;
}
