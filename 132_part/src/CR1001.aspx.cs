/*
 * Attaches a client-side calendar popup to each date field in every business-month grid row.
 * Page_Load does no work. After binding, the handler gives each row's image buttons a script that
 * calls showCalendar with the client ID of the matching text box.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Services;
using System.Web.Configuration;
using System.Data.SqlClient;


public partial class CR1001 : System.Web.UI.Page
{

    protected void Page_Load(object sender, EventArgs e)
    {

    }


    /// <summary>
    /// Runs after binding, once the templated row controls exist. For six date fields it builds a
    /// script such as showCalendar('X','A'); return false; where X is the text box's client ID. The
    /// return false keeps the button from posting back.
    /// </summary>
    protected void gvBusinessMonth_OnDataBound(object sender, EventArgs e)
    {
        // Rows holds data rows only, not the header or footer rows.
        foreach (GridViewRow gvr in gv_BusinessMonth.Rows)
        {
            // If a control is missing or of another type, the exception is swallowed. That row's
            // later assignments are skipped, and the loop moves on to the next row.
            try
            {
                ((ImageButton)gvr.FindControl("ibt_FirstDate")).OnClientClick =
                    "showCalendar('" + ((TextBox)gvr.FindControl("tb_FirstDate")).ClientID.ToString() +
                    "','A'); return false;";
                ((ImageButton)gvr.FindControl("ibt_LastDate")).OnClientClick =
                    "showCalendar('" + ((TextBox)gvr.FindControl("tb_LastDate")).ClientID.ToString()
                    + "','A'); return false;";
                ((ImageButton)gvr.FindControl("ibt_OfficeLockDate")).OnClientClick =
                    "showCalendar('" + ((TextBox)gvr.FindControl("tb_OfficeLockDate")).ClientID.ToString()
                    + "','A'); return false;";
                ((ImageButton)gvr.FindControl("ibt_OfficeDueDate")).OnClientClick =
                    "showCalendar('" + ((TextBox)gvr.FindControl("tb_OfficeDueDate")).ClientID.ToString()
                    + "','A'); return false;";
                ((ImageButton)gvr.FindControl("ibt_AccountLockDate")).OnClientClick =
                    "showCalendar('" + ((TextBox)gvr.FindControl("tb_AccountLockDate")).ClientID.ToString()
                    + "','A'); return false;";
                ((ImageButton)gvr.FindControl("ibt_AccountDueDate")).OnClientClick =
                    "showCalendar('" + ((TextBox)gvr.FindControl("tb_AccountDueDate")).ClientID.ToString()
                    + "','A'); return false;";
            }
            catch { }
        }
    }
}
