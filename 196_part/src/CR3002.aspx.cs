/*
 * An ASP.NET Web Forms page that lets the user drill down through four views of mv_Sample: summary
 * report, sample list, strata list and claim list. Breadcrumb link buttons lead back to earlier
 * levels. The sample type and month drop-downs are saved in cookies on change and restored on the
 * first load. Session keys carry the chosen strata stage and claim between postbacks. A second
 * area lists an error inventory, and each of its row commands fills the error claim panel by
 * setting data source parameters and rebinding.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web;
using System.Web.UI.WebControls;


public partial class CR3002 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs only on the first request, so later postbacks keep the user's current view and
        // selections.
        if (!IsPostBack)
        {
            try
            {
                // A missing MenuTitle query value makes ToString throw on null; the catch then
                // shows the key name in the error label.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
            }
            catch (Exception)
            {
                lbl_ErrorMessage.Text = "MenuTitle";
            }

            mv_Sample.ActiveViewIndex = 0;
            try
            {
                // A missing cookie, a non-numeric value or an index outside the list all throw
                // here, and the empty catch leaves the drop-down at its default.
                if (Request.Cookies["Inventory_SampleType"].Value != null)
                {
                    dd_SampleType.SelectedIndex = Convert.ToInt32(Request.Cookies["Inventory_SampleType"].Value);
                }
            }
            catch
            {
            }
            try
            {
                if (Request.Cookies["Inventory_ReportMonth"].Value != null)
                {
                    ddd_Month.SelectedIndex = Convert.ToInt32(Request.Cookies["Inventory_ReportMonth"].Value);
                }
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// The empty override skips the framework check that controls render inside a server form, so
    /// controls can be rendered on their own, as an export may do.
    /// </summary>
    public override void VerifyRenderingInServerForm(Control control)
    {
    }

    protected void ibtExcel_OnClick(object sender, EventArgs e)
    {
        try
        {
            // The file name ends with today's date in the server culture's short date format.
            UtilsForPages.PageToExcel(ph_ExportToExcel, "Inventory_Report_" + DateTime.Today.ToShortDateString());
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = ex.Message;
        }
    }
    
    protected void gvfooter_OnDataBound(object sender, EventArgs e)
    {
        GridView myGridView = (GridView)sender;
        // Passes column 1 and the last column index, e.g. 1 and 5 for a six-column grid.
        UtilsForGridview.CountTotal(myGridView, 1, (myGridView.Columns.Count - 1));
    }


    #region Claim List
    protected void gvClaimList_OnDataBound(object sender, EventArgs e)
    {
        foreach (GridViewRow row in gv_ClaimList.Rows)
        {
            // The link runs a client script with the row's data key and returns false, so a click
            // does not post back; rows without the link are skipped.
            try
            {
                ((LinkButton)row.FindControl("lbt_ClaimID")).OnClientClick = "ShowClaimAuditInfo('" + gv_ClaimList.DataKeys[row.RowIndex].Value.ToString() + "'); return false;";
            }
            catch { }

            //Show SME open / close indicator
            try
            {
                // The open count wins: if both counts are positive, only the open icon is made
                // visible. Non-numeric text throws and leaves both icons as they were.
                if (Convert.ToInt32(((Label)row.FindControl("lbl_SMEOpen")).Text) > 0)
                {
                    row.FindControl("ibt_Open").Visible = true;
                }
                else if (Convert.ToInt32(((Label)row.FindControl("lbl_SMEClose")).Text) > 0)
                {
                    row.FindControl("ibt_Close").Visible = true;
                }
            }
            catch { }
        }
    }
    protected void gvClaimList_OnRowCommand(object sender, GridViewCommandEventArgs e)
    {
        // CommandArgument holds the row index; selecting that row makes SelectedValue the row's
        // data key.
        if (e.CommandName == "OpenSME")
        {
            //Mark SME as open
            gv_ClaimList.SelectedIndex = Convert.ToInt32(e.CommandArgument.ToString());
            // The claim key is stored in session before the SME panel is shown.
            Session["UniqueClaimNo"] = gv_ClaimList.SelectedValue;
            PanelControl(e.CommandName);
        }
    }
    #endregion

    #region Grid gv_SummaryReport on selected
    protected void gvSummaryReport_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // Moves to the sample list and puts the chosen summary level in the breadcrumb with a " >
        // " separator.
        mv_Sample.ActiveViewIndex = 1;
        lbl_View0.Text = ((LinkButton)gv_SummaryReport.SelectedRow.FindControl("lbt_SampleGroupLevel")).Text + " > ";

        LinkButtonControl();

        // Clears the selections of all deeper grids so that none from an earlier drill-down path
        // remains.
        gv_SampleList.SelectedIndex = -1;
        gv_StrataList.SelectedIndex = -1;
        gv_ClaimList.SelectedIndex = -1;
    }
    protected void gvSampleList_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        mv_Sample.ActiveViewIndex = 2;
        lbl_View1.Text = ((LinkButton)gv_SampleList.SelectedRow.FindControl("lbt_SampleTitle")).Text + " > ";

        LinkButtonControl();

        gv_StrataList.SelectedIndex = -1;
        gv_ClaimList.SelectedIndex = -1;
    }
    protected void gvStrataList_OnRowCommand(object sender, GridViewCommandEventArgs e)
    {
        // Command name "0" means all strata; any other command uses its argument as a row index
        // whose data key names the strata.
        if (e.CommandName == "0")
        {
            lbl_View2.Text = "All stratas > ";
            gv_StrataList.SelectedIndex = -1;
        }
        else
        {
            gv_StrataList.SelectedIndex = Convert.ToInt32(e.CommandArgument);
            lbl_View2.Text = "Strata " + gv_StrataList.SelectedValue.ToString() + " > ";
        }

        // The command name becomes the audit stage. LinkButtonControl reads it, and "9" shows the
        // final error check box in the claim view.
        Session["AuditStageNo"] = e.CommandName;
        // Rebinds after the session value changes, so the claim list uses the new stage.
        gv_ClaimList.DataBind();
        mv_Sample.ActiveViewIndex = 3;

        // Called after the view index and session value are set, because it reads both.
        LinkButtonControl();

        gv_ClaimList.SelectedIndex = -1;
    }
    #endregion

    #region Panel Control
    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {
             case "Refresh":
                Refresh();
                break;
            case "CloseSME":
                PanelControl(e.CommandName);
                break;
        }
    }

    protected void dd_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // Both cookies are written whichever drop-down changed; each lasts three days and stores a
        // selected index, not a value.
        HttpCookie cookie_c = new HttpCookie("Inventory_SampleType");
        cookie_c.Value = dd_SampleType.SelectedIndex.ToString();
        cookie_c.Expires = DateTime.Now.AddDays(3);
        Response.Cookies.Add(cookie_c);

        HttpCookie cookie_d = new HttpCookie("Inventory_ReportMonth");
        cookie_d.Value = ddd_Month.SelectedIndex.ToString();
        cookie_d.Expires = DateTime.Now.AddDays(3);
        Response.Cookies.Add(cookie_d);
        Refresh();
    }
    /// <summary>
    /// Returns to the top view, rebinds the summary and error inventory lists, and hides the error
    /// claim panel.
    /// </summary>
    private void Refresh()
    {
        //Top
        mv_Sample.ActiveViewIndex = 0;

        gv_SummaryReport.DataBind();
        gv_SummaryReport.SelectedIndex = -1;

        pn_ErrorClaimList.Visible = false;

        dd_UserTeam.DataBind();
        dd_AuditorList.DataBind();
        gv_ErrorInventory.DataBind();
        gv_ErrorInventory.SelectedIndex = -1;

        LinkButtonControl();
    }
    protected void lbt_OnCommand(object sender, CommandEventArgs e)
    {
        // The command name holds the target view index as text; for example, "1" returns to the
        // sample list. Non-numeric text throws.
        mv_Sample.ActiveViewIndex = Convert.ToInt32(e.CommandName.ToString());

        LinkButtonControl();
    }
    private void LinkButtonControl()
    {
        // Breadcrumb pair i shows only when i is below the active view. With view 2 active, pairs
        // 0 and 1 show and pairs 2 and 3 are hidden.
        for (int i = 0; i < 4; i++)
        {
            //Find labels
            string lb = "lbt_View" + i.ToString();
            string lbb = "lbl_View" + i.ToString();
            if ( i < mv_Sample.ActiveViewIndex)
            {
                
                pn_Navigate.FindControl(lb).Visible = true;
                pn_Navigate.FindControl(lbb).Visible = true;
            }
            else
            {
                pn_Navigate.FindControl(lb).Visible = false;
                pn_Navigate.FindControl(lbb).Visible = false;
            }
        }

        //Show final error option at StrtaLevel
        if (mv_Sample.ActiveViewIndex == 3 && Session["AuditStageNo"].ToString() == "9")
        {
            // The box is shown and checked only in the claim view at stage "9". Otherwise it is
            // hidden and unchecked, so a checked state does not carry over to other stages.
            cb_FinalError.Visible = true;
            cb_FinalError.Checked = true;
        }
        else
        {
            cb_FinalError.Visible = false;
            cb_FinalError.Checked = false;
        }
        
    }
    private void PanelControl(string Mode)
    {
        // "OpenSME" only shows the box. "CloseSME" also rebinds the claim list and clears its
        // selection. Any other mode does nothing.
        switch (Mode)
        {
            case "OpenSME":
                pn_SMEBox.Visible = true;
                break;
            case "CloseSME":
                gv_ClaimList.DataBind();
                gv_ClaimList.SelectedIndex = -1;
                pn_SMEBox.Visible = false;
                break;
        }
    }
    #endregion

    #region Error Clim Inventory
    protected void MnReportType_OnMenuItemClick(object sender, MenuEventArgs e)
    {
        try
        {
            // The menu item value is the view index; a non-integer value is reported together with
            // the failing value.
            mv_Report.ActiveViewIndex = int.Parse(e.Item.Value);
            pn_ErrorClaimList.Visible = false;
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = ex.Message + "-" + e.Item.Value;
        }
    }

    protected void gv_ErrorInventory_OnRowCommand(object sender, GridViewCommandEventArgs e)
    {
        // Selects the clicked row before the parameters are set and the list is bound.
        gv_ErrorInventory.SelectedIndex = Convert.ToInt32(e.CommandArgument.ToString());
        // Each case sets all four parameters, so none left from a previous command remains. An
        // unknown command keeps the old values but still shows the panel and rebinds.
        switch (e.CommandName)
        {
            case "FinalError":
                sql_gvErrorClaimList.SelectParameters["FinalError"].DefaultValue = "True";
                sql_gvErrorClaimList.SelectParameters["InternalError"].DefaultValue = "False";
                sql_gvErrorClaimList.SelectParameters["ClaimErrorTypeNo"].DefaultValue = "0";
                sql_gvErrorClaimList.SelectParameters["ErrorRemovedClaims"].DefaultValue = "False";
                lbl_ErrorMenu.Text = "Final Error";
                break;
            case "InternalError":
                sql_gvErrorClaimList.SelectParameters["FinalError"].DefaultValue = "False";
                sql_gvErrorClaimList.SelectParameters["InternalError"].DefaultValue = "True";
                sql_gvErrorClaimList.SelectParameters["ClaimErrorTypeNo"].DefaultValue = "0";
                sql_gvErrorClaimList.SelectParameters["ErrorRemovedClaims"].DefaultValue = "False";
                lbl_ErrorMenu.Text = "Internal Error";
                break;
            case "FinancialError":
                sql_gvErrorClaimList.SelectParameters["FinalError"].DefaultValue = "False";
                sql_gvErrorClaimList.SelectParameters["InternalError"].DefaultValue = "False";
                sql_gvErrorClaimList.SelectParameters["ClaimErrorTypeNo"].DefaultValue = "1";
                sql_gvErrorClaimList.SelectParameters["ErrorRemovedClaims"].DefaultValue = "False";
                lbl_ErrorMenu.Text = "Financial Error";
                break;
            case "ProcessingError":
                sql_gvErrorClaimList.SelectParameters["FinalError"].DefaultValue = "False";
                sql_gvErrorClaimList.SelectParameters["InternalError"].DefaultValue = "False";
                sql_gvErrorClaimList.SelectParameters["ClaimErrorTypeNo"].DefaultValue = "2";
                sql_gvErrorClaimList.SelectParameters["ErrorRemovedClaims"].DefaultValue = "False";
                lbl_ErrorMenu.Text = "Processing Error";
                break;
            case "ClaimErrorRemoved":
                sql_gvErrorClaimList.SelectParameters["FinalError"].DefaultValue = "False";
                sql_gvErrorClaimList.SelectParameters["InternalError"].DefaultValue = "False";
                sql_gvErrorClaimList.SelectParameters["ClaimErrorTypeNo"].DefaultValue = "0";
                sql_gvErrorClaimList.SelectParameters["ErrorRemovedClaims"].DefaultValue = "True";
                lbl_ErrorMenu.Text = "Error Removed";
                break;
        }

        pn_ErrorClaimList.Visible = true;
        // Binds only after the parameters are set, so the query uses the chosen error kind.
        gv_ErrorClaimList.DataBind();
        
    }
    protected void bt_Close_Click(object sender, EventArgs e)
    {
        pn_ErrorClaimList.Visible = false;
    }
    protected void gv_ErrorClaimList_DataBound(object sender, EventArgs e)
    {
        // Gives each claim link the same client-side audit popup as the claim list, with no
        // postback.
        foreach (GridViewRow row in gv_ErrorClaimList.Rows)
        {
            try
            {
                ((LinkButton)row.FindControl("lbt_ClaimID")).OnClientClick = "ShowClaimAuditInfo('" + gv_ErrorClaimList.DataKeys[row.RowIndex].Value.ToString() + "'); return false;";
            }
            catch { }
        }
    }

    #endregion

}
