/*
 * Code-behind for a page that shows summary, sample and error-inventory grids, plus a claim list
 * opened from the error grid. The view of mv_Sample selects the current screen, and
 * LinkButtonControl shows back links for the earlier views. The sample type and month dropdowns
 * remember their selected index in cookies for 15 days; Page_Load restores them on the first
 * request. A row command in the error grid sets the claim list's query parameters before that list
 * is bound, and each bound claim row gets a client-side click handler.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using telririx;

public partial class CR3008 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs only on the first request, so postbacks keep the user's current selections and
        // view.
        if (!IsPostBack)
        {
             // Submenu Title
            try { lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());}
            catch (Exception ex){ lbl_ErrorMessage.Text = "MenuTitle"; }

            mv_Sample.ActiveViewIndex = 0;
            // Load cookie 
            try
            {
                // If the cookie is missing, the indexer returns null and the empty catch leaves
                // the dropdown's default selection, as it also does for a non-numeric value.
                if (Request.Cookies["AuditorInventory_SampleType"].Value != null)
                {
                    dd_UserSampleType.SelectedIndex = Convert.ToInt32(Request.Cookies["AuditorInventory_SampleType"].Value);
                }
            }
            catch { }
            try
            {
                if (Request.Cookies["AuditorInventory_Month"].Value != null)
                {
                    ddd_Month.SelectedIndex = Convert.ToInt32(Request.Cookies["AuditorInventory_Month"].Value);
                }
            }
            catch { }

        }    //if(!IsPostBack)
    }    // Page_Load

    #region Selecting
    /// <summary>
    /// Saves the index as soon as the list is bound, so a restored or default selection is stored
    /// again with a fresh 15-day expiry. Sample type value "4" hides column 2 of the error grid;
    /// any other value shows it.
    /// </summary>
    protected void dd_UserSampleType_OnDataBound(object sender, EventArgs e)
    {
        // Save New Value to Cookie
        HttpCookie cookie = new HttpCookie("AuditorInventory_SampleType");
        cookie.Value = dd_UserSampleType.SelectedIndex.ToString();
        cookie.Expires = DateTime.Now.AddDays(15);
        Response.Cookies.Add(cookie);

        if (dd_UserSampleType.SelectedValue == "4")
        {
            gv_ErrorInventory.Columns[2].Visible = false;
        }
        else
        {
            gv_ErrorInventory.Columns[2].Visible = true;
        }
    } // dd_UserSampleType_OnDataBound

    /// <summary>
    /// Shared DataBound handler for grids with a footer. It passes the grid and the column range
    /// from 1 to the last column to the helper. Column 7 of both the summary and sample grids is
    /// shown only for sample type "6".
    /// </summary>
    protected void gvfooter_OnDataBound(object sender, EventArgs e)
    {
        GridView dv = (GridView)sender;
        UtilsForGridview.CountTotal(dv, 1, dv.Columns.Count - 1);

        if (dd_UserSampleType.SelectedValue == "6")
        {
            gv_SummaryReport.Columns[7].Visible = true;
            gv_SampleList.Columns[7].Visible = true;
        }
        else
        {
            gv_SummaryReport.Columns[7].Visible = false;
            gv_SampleList.Columns[7].Visible = false;
        }
    }  // gvfooter_OnDataBound

    /// <summary>
    /// Selecting a summary row moves to the second view. With ActiveViewIndex 1, LinkButtonControl
    /// then shows lbt_View0 as the way back.
    /// </summary>
    protected void gvSummaryReport_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        mv_Sample.ActiveViewIndex = 1;
        LinkButtonControl();
    }  // gvSummaryReport_OnSelectedIndexChanged

    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {
            // Clearing SelectedIndex after rebinding drops the highlighted row, so a later
            // selection raises SelectedIndexChanged again.
            case "Refresh":
                mv_Sample.ActiveViewIndex = 0;
                gv_SummaryReport.DataBind();
                gv_SummaryReport.SelectedIndex = -1;
                LinkButtonControl();
                break;

            default:
                break;
        }
    } // bt_OnCommand
    #endregion

    protected void ibtExcel_OnClick(object sender, EventArgs e)
    {
        try
        {UtilsForGridview.ExportToExcel(gv_SummaryReport, "Auditor_Inventory_" + DateTime.Today.ToShortDateString());
        }
        catch (Exception ex) { lbl_ErrorMessage.Text = ex.Message; }
    }
    #region  Final Error/Internal Error/Financial Error/Processing Error/Error Removed
    protected void MnReportType_OnMenuItemClick(object sender, MenuEventArgs e)
    {
        try
        {
            // The menu item's Value must be an integer view index; if parsing fails, the message
            // shows the offending value.
            mv_Report.ActiveViewIndex = int.Parse(e.Item.Value);
            pn_ClaimList.Visible = false;
        }
        catch (Exception ex) { lbl_ErrorMessage.Text = ex.Message + "-" + e.Item.Value; }
    }  // MnReportType_OnMenuItemClick

    #endregion

    protected void lbt_OnCommand(object sender, CommandEventArgs e)
    {
        // CommandName holds the target view index as text, e.g. "0" returns to the summary view.
        mv_Sample.ActiveViewIndex = Convert.ToInt32(e.CommandName.ToString());
        LinkButtonControl();
    }

    void LinkButtonControl()
    {
        // Shows lbt_View{i} only for views before the active one. Index 0 hides both links; index
        // 1 shows only lbt_View0.
        for (int i = 0; i < 2; i++)
        {
            string lbtsName = "lbt_View" + i.ToString();
            if (i < mv_Sample.ActiveViewIndex)
                pn_Navigate.FindControl(lbtsName).Visible = true;
            else
                pn_Navigate.FindControl(lbtsName).Visible = false;
        }
    }

    protected void gv_ErrorInventory_OnRowCommand(object sender, GridViewCommandEventArgs e)
    {
        // CommandArgument is taken as the row index, so the clicked row becomes the selected one
        // and its data keys feed the claim query.
        gv_ErrorInventory.SelectedIndex = Convert.ToInt32(e.CommandArgument.ToString());
        
        // Each case sets all four parameters, so no filter from an earlier click carries over. An
        // unknown command keeps the previous parameters but still shows and rebinds the list
        // below.
        switch (e.CommandName)
        {
            case "FinalError":
                ((SqlDataSource)sql_gvClaimList).SelectParameters["FinalError"].DefaultValue = "True";
                ((SqlDataSource)sql_gvClaimList).SelectParameters["InternalError"].DefaultValue = "False";
                ((SqlDataSource)sql_gvClaimList).SelectParameters["ClaimErrorTypeNo"].DefaultValue = "0";
                ((SqlDataSource)sql_gvClaimList).SelectParameters["ErrorRemovedClaims"].DefaultValue = "False";
                lbl_ErrorMenu.Text = "Final Error";
                break;

            case "InternalError":
                ((SqlDataSource)sql_gvClaimList).SelectParameters["FinalError"].DefaultValue = "False";
                ((SqlDataSource)sql_gvClaimList).SelectParameters["InternalError"].DefaultValue = "True";
                ((SqlDataSource)sql_gvClaimList).SelectParameters["ClaimErrorTypeNo"].DefaultValue = "0";
                ((SqlDataSource)sql_gvClaimList).SelectParameters["ErrorRemovedClaims"].DefaultValue = "False";
                lbl_ErrorMenu.Text = "Internal Error";
                break;

            case "FinancialError":
                ((SqlDataSource)sql_gvClaimList).SelectParameters["FinalError"].DefaultValue = "False";
                ((SqlDataSource)sql_gvClaimList).SelectParameters["InternalError"].DefaultValue = "False";
                ((SqlDataSource)sql_gvClaimList).SelectParameters["ClaimErrorTypeNo"].DefaultValue = "1";
                ((SqlDataSource)sql_gvClaimList).SelectParameters["ErrorRemovedClaims"].DefaultValue = "False";
                lbl_ErrorMenu.Text = "Financial Error";
                break;

            case "ProcessingError":
                ((SqlDataSource)sql_gvClaimList).SelectParameters["FinalError"].DefaultValue = "False";
                ((SqlDataSource)sql_gvClaimList).SelectParameters["InternalError"].DefaultValue = "False";
                ((SqlDataSource)sql_gvClaimList).SelectParameters["ClaimErrorTypeNo"].DefaultValue = "2";
                ((SqlDataSource)sql_gvClaimList).SelectParameters["ErrorRemovedClaims"].DefaultValue = "False";
                lbl_ErrorMenu.Text = "Processing Error";
                break;

            case "ClaimErrorRemoved":
                ((SqlDataSource)sql_gvClaimList).SelectParameters["FinalError"].DefaultValue = "False";
                ((SqlDataSource)sql_gvClaimList).SelectParameters["InternalError"].DefaultValue = "False";
                ((SqlDataSource)sql_gvClaimList).SelectParameters["ClaimErrorTypeNo"].DefaultValue = "0";
                ((SqlDataSource)sql_gvClaimList).SelectParameters["ErrorRemovedClaims"].DefaultValue = "True";
                lbl_ErrorMenu.Text = "Error Removed";
                break;
            default:
                break;
        } // Case

        pn_ClaimList.Visible = true;
        gv_ClaimList.DataBind();

    }  // gv_ErrorInventory_OnRowCommand
    /// <summary>
    /// Changing the month saves the new index, returns to the summary view, hides the claim list
    /// and clears the summary selection, so no detail from the old month stays on screen.
    /// </summary>
    protected void ddd_Month_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Save New Value to Cookie
        HttpCookie cookie = new HttpCookie("AuditorInventory_Month");
        cookie.Value = ddd_Month.SelectedIndex.ToString();
        cookie.Expires = DateTime.Now.AddDays(15);
        Response.Cookies.Add(cookie);

        mv_Sample.ActiveViewIndex = 0;
        LinkButtonControl();
        pn_ClaimList.Visible = false;
         gv_SummaryReport.SelectedIndex = -1;

    }  // ddd_Month_SelectedIndexChanged

    #region Error removed

    protected void bt_Close_Click(object sender, EventArgs e)
    {
        pn_ClaimList.Visible = false;
    }

    protected void gv_ClaimList_DataBound(object sender, EventArgs e)
    {
        // Uses each row's DataKeys entry as the claim ID. "return false" keeps the link from
        // posting back. The empty catch skips rows that have no lbt_ClaimID control.
        foreach (GridViewRow gvrow in gv_ClaimList.Rows)
        {
            try
            {
                LinkButton lbtn = (LinkButton)gvrow.FindControl("lbt_ClaimID");
                lbtn.OnClientClick = "ShowClaimAuditInfo('" + gv_ClaimList.DataKeys[gvrow.RowIndex].Value.ToString() + "'); return false;";
            }
            catch { }
        }
    }
    #endregion
}
