/*
 * User control that lists one claim's comments in a grid. Callers pass a claim number to refresh,
 * which stores it in a hidden field and in the query parameter before rebinding; gvCommentDataBind
 * rebinds using whatever parameter is already set.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class SAM3_Control_UN1100_Comments : System.Web.UI.UserControl
{
    protected System.Web.UI.WebControls.HiddenField hf_UniqueClaimNo;
    protected System.Web.UI.WebControls.Label lbl_Comments;
    protected System.Web.UI.WebControls.GridView gv_Comments;

    #region "Data"
    #endregion
    #region "Event"

    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return ((System.Web.Profile.DefaultProfile)(this.Context.Profile)); }
    }

    protected System.Web.HttpApplication ApplicationInstance
    {
        get { return this.Context.ApplicationInstance; }
    }

    public void refresh(string uniqueclaimno)
    {
        hf_UniqueClaimNo.Value = uniqueclaimno;
        // Set this before DataBind so the select query runs with the new claim number.
        sql_gvComments.SelectParameters["UniqueClaimNo"].DefaultValue = uniqueclaimno;
        gv_Comments.DataBind();

    }
    public void gvCommentDataBind()
    {
        gv_Comments.DataBind();
    }
    protected void Page_Load(object sender, System.EventArgs e)
    {
    }
    #endregion
}
