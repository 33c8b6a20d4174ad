public partial class UT0001 : global::System.Web.UI.Page, global::System.Web.SessionState.IRequiresSessionState {
    
    protected global::System.Web.UI.WebControls.Label lbl_Name;
    
    protected global::System.Web.UI.WebControls.Button bt_Run;
    
    protected global::System.Web.UI.WebControls.Label lbl_Message;
    
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    
    /// <summary>
    /// Casts the request's profile to DefaultProfile, so reading this throws InvalidCastException
    /// if the context holds another profile type.
    /// </summary>
    protected global::System.Web.Profile.DefaultProfile Profile {
        get {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    
    /// <summary>
    /// Returns the HttpApplication instance serving the current request.
    /// </summary>
    protected global::System.Web.HttpApplication ApplicationInstance {
        get {
            return this.Context.ApplicationInstance;
        }
    }

    protected void Page_Load(object sender, global::System.EventArgs e) {
    }

    /// <summary>
    /// Ignores the command name and argument carried in e and always calls Update on sql_SPName,
    /// whichever control raised the command.
    /// </summary>
    protected void bt_OnCommand(object sender, global::System.Web.UI.WebControls.CommandEventArgs e) {
        sql_SPName.Update();
    }
}
