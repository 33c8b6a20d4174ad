/*
 * ASP.NET Web Forms page that exposes its markup controls as fields and, on the first request
 * only, sets cpe_Menu to not collapsed, leaving its state alone on later postbacks.
 */
using System;
using System.Linq.Expressions;
using System.Web;
using System.Web.Security;
using System.Web.Profile;
using System.Web.Caching;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class MenuPage : Page, System.Web.SessionState.IRequiresSessionState {

    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    
    protected global::System.Web.UI.ScriptManager sm_MenuSize;
    
    protected global::System.Web.UI.WebControls.Image img_Control;
    
    protected global::System.Web.UI.WebControls.Panel pn_Menu;
    
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    
    /// <summary>
    /// Hides the inherited Profile so callers get DefaultProfile directly; the cast throws
    /// InvalidCastException if the context holds another profile type.
    /// </summary>
    protected new global::System.Web.Profile.DefaultProfile Profile {
        get {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    
    protected global::System.Web.HttpApplication ApplicationInstance {
        get {
            return this.Context.ApplicationInstance;
        }
    }
    
    protected void Page_Load(object sender, EventArgs e)
    {
        // IsPostBack is false only on the initial load, so any Collapsed value set later is not
        // reset on postbacks.
        if (!(IsPostBack))
        {
            cpe_Menu.Collapsed = false;
        }
    }
}
