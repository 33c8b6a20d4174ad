/*
 * Carries an audit result number, or a reason and comments for a claim not being audited, as event
 * data.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public class ClaimDetailsEventArgs : EventArgs
{
    public string AuditResultNo { get; set; }

    public string NotAuditedReason { get; set; }

    public string NotAuditedComments { get; set; }

    /// <summary>
    /// All three properties stay null until a caller assigns them.
    /// </summary>
    public ClaimDetailsEventArgs()
    {
    }
}
