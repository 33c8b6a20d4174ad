/*
 * Serves a report page that shows a cancel-log grid with filter dropdowns, links each row's claim
 * to a client-side audit view, and exports the grid to Excel. On first load it shows an
 * HTML-encoded menu title from the query string. It also restores the supervisor dropdown from a
 * cookie that gvCookies writes and keeps for three days. Binding the auditor list rebinds the
 * grid, so the grid refreshes each time that dropdown binds its data.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public class CR3009 : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    #region Controls
    protected Label lbl_MenuTitle;
    protected Panel pn_MenuTitle;
    protected ScriptManager SM_Report;
    protected telririx.PhoenixSqlDataSource sql_ddAuditorList;
    protected telririx.PhoenixSqlDataSource sql_ddMonth;
    protected Sam3_Controls.CodeListDropDown cldd_SampleType;
    protected Sam3_Controls.CodeListDropDown cldd_Platform;
    protected Sam3_Controls.DataDropDownList ddl_Supervisor;
    protected DropDownList dd_AuditorList;
    protected DropDownList dd_Month;
    protected Label lbl_ViewExcel;
    protected ImageButton ibt_Excel;
    protected UpdateProgress Ups_Wait;
    protected Panel pn_SearchBox;
    protected telririx.PhoenixSqlDataSource sql_gvCancelLog;
    protected GridView gv_CancelLog;
    protected Panel pn_CancelLog;
    protected UpdatePanel Up_Report;
    protected Label lbl_ErrorMessage;
    protected Panel pn_ErrorMessage;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    #endregion
    #region Properties
    protected System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return (System.Web.Profile.DefaultProfile)this.Context.Profile;
        }
    }

    protected HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }
    #endregion
    #region Event OnPageLoad
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Initializes the menu title
            try
            {
                // If MenuTitle is absent, ToString throws on null and the catch puts the text
                // "MenuTitle" in the error label instead.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
            }

            catch (Exception)
            {
                lbl_ErrorMessage.Text = "MenuTitle";
            }

            try
            {
                // A missing cookie makes the indexer return null, so reading Value throws. The
                // empty catch swallows that, and a non-numeric or out-of-range value, leaving the
                // default selection.
                if (Request.Cookies["END_SampleType"].Value != null)
                {
                    ddl_Supervisor.SelectedIndex = Convert.ToInt32(Request.Cookies["END_SampleType"].Value);
                }
            }
            catch
            {
            }
        }
    }
    #endregion   
    #region Event Handlers for GridView

    protected void gvCancelLog_OnDataBound(object sender, EventArgs e)
    {
        // Link each ClaimID to its audit info
        foreach (GridViewRow row in gv_CancelLog.Rows)
        {
            // The row's DataKeys value becomes the argument to ShowClaimAuditInfo, and "return
            // false" stops the LinkButton from posting back. Rows without the link are skipped by
            // the empty catch.
            try
            {
                ((LinkButton)row.FindControl("lbt_ClaimID")).OnClientClick = "ShowClaimAuditInfo('" + gv_CancelLog.DataKeys[row.RowIndex].Value.ToString() + "'); return false;";
            }
            catch
            {
            }
        }
    }
    #endregion
   
    protected void gvCookies(object sender, EventArgs e)
    {
        //Prepare the Cookie
        HttpCookie ReportCookie = new HttpCookie("END_SampleType");

        // The cookie stores the selected index rather than the value, so restoring it only picks
        // the same item if the list keeps the same order.
        ReportCookie.Value = ddl_Supervisor.SelectedIndex.ToString();

        //Keep Cookie for three days
        ReportCookie.Expires = DateTime.Now.AddDays(3);
        Response.Cookies.Add(ReportCookie);
    }

    protected void ibtExcel_OnClick(object sender, EventArgs e)
    {
        // The file name ends with today's short date in the server's culture format. Any export
        // failure shows its message in the error label.
        try
        {
            // Export the grid to Excel
            UtilsForGridview.ExportToExcel(gv_CancelLog, "End_Session_Report_" + DateTime.Today.ToShortDateString());
        }
        catch (Exception ex)
        {
            // Write error message 
            lbl_ErrorMessage.Text = ex.Message;
        }
    }
    protected void ddAuditorList_OnDataBound(object sender, EventArgs e)
    {
        gv_CancelLog.DataBind();
    }
}
