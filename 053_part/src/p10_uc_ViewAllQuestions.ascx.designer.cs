#pragma warning disable 1591

/// <summary>
/// p10_uc_ViewAllQuestions class.
/// </summary>
public partial class p10_uc_ViewAllQuestions {
    
    /// <summary>
    /// btn_ViewAllQuestion control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Button btn_ViewAllQuestion;
    
    /// <summary>
    /// dgv_ViewAllQuestions control.
    /// </summary>
    protected global::System.Web.UI.WebControls.GridView dgv_ViewAllQuestions;
    
    /// <summary>
    /// hf_UniqueInstanceNo control.
    /// </summary>
    protected global::System.Web.UI.WebControls.HiddenField hf_UniqueInstanceNo;
    
    /// <summary>
    /// sql_ViewAllQuestions control.
    /// </summary>
    protected global::telririx.PhoenixSqlDataSource sql_ViewAllQuestions;
    
    /// <summary>
    /// Profile property.
    /// </summary>
    protected System.Web.Profile.DefaultProfile Profile {
        get {
            // The cast assumes the site uses the default profile provider; a custom profile type
            // makes this cast fail at run time.
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    
    /// <summary>
    /// ApplicationInstance property.
    /// </summary>
    protected global::System.Web.HttpApplication ApplicationInstance {
        get {
            // Returns the application object for the current request, so it is only usable while a
            // request context exists.
            return this.Context.ApplicationInstance;
        }
    }
}
#pragma warning restore 1591
