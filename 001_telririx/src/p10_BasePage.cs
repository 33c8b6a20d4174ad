/*
 * Makes the browser refresh to p10_Timeout.aspx five seconds before the session expires; for
 * example, a 20-minute timeout gives a Refresh of 1195 seconds.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public class p10_BasePage : System.Web.UI.Page
{
    protected override void OnLoad(EventArgs e)
    {
        Response.AddHeader("Refresh", Convert.ToString(Session.Timeout * 60 - 5) + ";URL=p10_Timeout.aspx");
        base.OnLoad(e);
    }
}
