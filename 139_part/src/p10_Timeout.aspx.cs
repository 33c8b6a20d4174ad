/*
 * Page that does nothing on load and sends the browser to sam.aspx when its refresh button is
 * clicked.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class web : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
     
    }
    protected void btn_Refresh_Click(object sender, EventArgs e)
    {
        // This single-argument Redirect also ends the current response.
        Response.Redirect("sam.aspx");
    }
}
