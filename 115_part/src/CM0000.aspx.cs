/*
 * An ASP.NET Web Forms page class whose load handler does nothing.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class CM0000 : System.Web.UI.Page
{
    /// <summary>
    /// Runs on each request, including postbacks, but is empty.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
