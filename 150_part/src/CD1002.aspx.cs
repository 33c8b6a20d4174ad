/*
 * Shows an HTML-encoded menu title from the query string and empties the search box once a grid
 * has bound its data. Page_Load runs on every request, postbacks included.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


public partial class CD1002 : System.Web.UI.Page
{
    //============================================================================================================================================
    protected void Page_Load(object sender, EventArgs e)
    {
        // Encoding keeps any markup in MenuTitle from rendering as HTML in the label.
        lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"]);
    }


    //============================================================================================================================================
    protected void gvErrorList_OnDataBound_ATA(object sender, EventArgs e)
    {
        // Runs after data binding, so the search text is cleared once the list has been filled.
        tb_search.Text = "";
    }

}
