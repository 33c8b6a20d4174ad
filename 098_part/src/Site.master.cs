/*
 * ASP.NET master page holding the body, form and content-placeholder controls, with typed
 * shortcuts to the current request's profile and application object.
 */
using System;

public class MasterPage : System.Web.UI.MasterPage
{
    protected System.Web.UI.WebControls.ContentPlaceHolder MainContent;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    protected System.Web.UI.HtmlControls.HtmlGenericControl masterBody;

    protected System.Web.Profile.DefaultProfile Profile
    {
        // The direct cast throws InvalidCastException if Context.Profile is another ProfileBase
        // type.
        get { return (System.Web.Profile.DefaultProfile)Context.Profile; }
    }
    protected System.Web.HttpApplication ApplicationInstance
    {
        get { return Context.ApplicationInstance; }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
