/*
 * Loads one claim's comments: refresh stores the claim number in a hidden field, sets it as the
 * data source's select parameter, then rebinds the grid.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

public partial class SAM3_Control_UN2000_Comments : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }

    public void refresh(string uniqueclaimno)
    {
        hf_UniqueClaimNo.Value = uniqueclaimno;

        sql_gvComments.SelectParameters["UniqueClaimNo"].DefaultValue = uniqueclaimno;

        gv_Comments.DataBind();
    }

    public void gvCommentDataBind()
    {
        // Rebinds without changing the claim number parameter.
        gv_Comments.DataBind();
    }
}
