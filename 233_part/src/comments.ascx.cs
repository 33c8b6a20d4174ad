/*
 * Shows one claim's comments in a bound list: refresh sets the claim number used by the data
 * source query and rebinds, while gvCommentDataBind rebinds with the current filter.
 */
using System;
using System.Net.Mail;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Profile;

public partial class SAM3_Control_AE1000_Comments : System.Web.UI.UserControl
{
    public void refresh(string uniqueclaimno)
    {
        this.hf_UniqueClaimNo.Value = uniqueclaimno;
        // The default value must be set before DataBind so the select runs for this claim number.
        this.sql_gvComments.SelectParameters["UniqueClaimNo"].DefaultValue = uniqueclaimno;
        this.gv_Comments.DataBind();
    }

    public void gvCommentDataBind()
    {
        this.gv_Comments.DataBind();
    }

    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
