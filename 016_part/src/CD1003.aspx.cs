/*
 * Shows a menu title taken from the query string, then after the feed-source grid binds, marks
 * third-column cells reading "blank" in red.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Profile;
using System.Web.SessionState;

public partial class CD1003 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Encoding keeps query-string markup from rendering as HTML.
        lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"]);
    }

    protected void gvFeedSource_OnDataBound(object sender, EventArgs e)
    {
        foreach (GridViewRow rw in gv_FeedSource.Rows)
        {
            // Index 2 is the third column; the match is exact and case-sensitive.
            if (rw.Cells[2].Text == "blank")
            { rw.Cells[2].ForeColor = System.Drawing.Color.Red; }
        }
    }

}
