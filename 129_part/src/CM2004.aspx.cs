/*
 * Code-behind for a master-detail page of retro records. gv_Retro lists the records, and selecting
 * a row binds the setup view dv_Retro and the view dv_RetroDetail. Button commands go through
 * bt_OnCommand, and Page_Mode sets which panels, buttons and dv_Retro rows are visible for each
 * named state. The sql_dvRetro events copy values from controls inside dv_Retro into SQL
 * parameters before insert and update, then rebind the grid. A retro period radio list picks view
 * 0 or view 1 of two MultiViews, and that choice also decides which month dropdown supplies
 * @RetroMonth.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


public partial class CM2004 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs only on the first request; after that the label keeps its text across postbacks
        // through view state.
        if (!IsPostBack)
        {
            try
            {
                // If MenuTitle is absent, QueryString returns null and ToString throws, which the
                // catch below turns into an error message.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
            }
            catch (Exception)
            {
                lbl_ErrorMessage.Text = "MenuTitle";
            }
        }
    }

    /// <summary>
    /// Shared handler for the page's command buttons; a CommandName not listed here does nothing.
    /// </summary>
    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        switch(e.CommandName)
        {
            case "ChangeRetro":
                Page_Mode(e.CommandName); // ChangeRetro
                break;
            case "CancelUpdate":
                // Restores the same panel and button visibility as ReadOnly_ChangeButton, but does
                // not hide the last two dv_Retro rows.
                dv_Retro.ChangeMode(DetailsViewMode.ReadOnly);
                pn_RetroSetup.Visible = true;
                pn_RetroDetail.Visible = true;
                bt_ChangeRetro.Visible = true;
                bt_RetroCancel.Visible = true;
                break;
            case "CancelInsert":
                // Clears the grid selection and hides both panels and both record buttons, so no
                // record stays on screen.
                gv_Retro.SelectedIndex = -1;
                pn_RetroSetup.Visible = false;
                pn_RetroDetail.Visible = false;
                bt_ChangeRetro.Visible = false;
                bt_RetroCancel.Visible = false;
                break;
            case "RetroCancel":
                // Runs the data source's delete command for the current record, then rebinds the
                // list and the details so both show the result.
                sql_dvRetro.Delete();
                gv_Retro.DataBind();
                dv_Retro.DataBind();
                break;
            case "NewRetro":
                // Drops the grid selection before dv_Retro switches to Insert mode.
                gv_Retro.SelectedIndex = -1;
                Page_Mode(e.CommandName);
                break;
        }
    }
    /// <summary>
    /// Looks up each control by ID inside dv_Retro's current template; if an ID is missing, the
    /// result is null and the next member access throws.
    /// </summary>
    protected void sqldvRetro_OnInserting(object sender, SqlDataSourceCommandEventArgs e)
    {
        e.Command.Parameters["@SampleNo"].Value
            = ((ListBox)dv_Retro.FindControl("lb_SearchedSample")).SelectedValue;

        // View 0 is the weekly layout (radio value 1 minus 1). In the monthly branch,
        // @RetroUniqueWeekNo is not set here.
        if (((MultiView)dv_Retro.FindControl("mv_RetroPeriod")).ActiveViewIndex == 0)
        {
            e.Command.Parameters["@RetroMonth"].Value
                = ((DropDownList)dv_Retro.FindControl("dd_RetroMonth_Weekly")).Text;
            e.Command.Parameters["@RetroUniqueWeekNo"].Value
                = ((DropDownList)dv_Retro.FindControl("dd_Week")).Text;
        }
        else
        {
            e.Command.Parameters["@RetroMonth"].Value
                = ((DropDownList)dv_Retro.FindControl("dd_RetroMonth_Monthly")).Text;
        }
    }

    protected void sqldvRetro_OnUpdating(object sender, SqlDataSourceCommandEventArgs e)
    {
        // Unlike insert, update always sends the week number, whichever period view is active.
        e.Command.Parameters["@RetroUniqueWeekNo"].Value
            = ((DropDownList)dv_Retro.FindControl("dd_Week")).Text;

        if (((MultiView)dv_Retro.FindControl("mv_RetroPeriod")).ActiveViewIndex == 0)
        {
            e.Command.Parameters["@RetroMonth"].Value
                = ((DropDownList)dv_Retro.FindControl("dd_RetroMonth_Weekly")).Text;
        }
        else
        {
            e.Command.Parameters["@RetroMonth"].Value
                = ((DropDownList)dv_Retro.FindControl("dd_RetroMonth_Monthly")).Text;
        }
    }

    protected void sqldvRetro_OnInserted(object sender, EventArgs e)
    {
        gv_Retro.DataBind();
    }

    protected void sqldvRetro_OnUpdated(object sender, EventArgs e)
    {
        // Runs after every update command and returns dv_Retro to the read-only layout that has
        // the change buttons.
        dv_Retro.ChangeMode(DetailsViewMode.ReadOnly);
        gv_Retro.DataBind();
        Page_Mode("ReadOnly_ChangeButton");
    }

    protected void sqlgv_OnSelected(object sender, SqlDataSourceStatusEventArgs e)
    {
        // @ActualCount is read from the command after the select. For example, 3 gives "3 claims
        // have already been pulled for this sample. ", while 0 or less clears the label.
        if (Convert.ToInt32(e.Command.Parameters["@ActualCount"].Value) > 0)
        {
            ((Label)dv_Retro.FindControl("lbl_HasClaimsAssigned")).Text 
                = e.Command.Parameters["@ActualCount"].Value.ToString() + " claims have already been pulled for this sample. ";
        }
        else
        {
            ((Label)dv_Retro.FindControl("lbl_HasClaimsAssigned")).Text = "";
        }	
    }

    /// <summary>
    /// Preselects the stored week; if that value is not in the list, setting SelectedValue throws
    /// and the message is shown. The projection grid is rebound in its own try, so it still binds
    /// after that failure.
    /// </summary>
    protected void ddWeek_OnDataBound(object sender, EventArgs e)
    {
        try
        {
            ((DropDownList)dv_Retro.FindControl("dd_Week")).SelectedValue
                = ((Label)dv_Retro.FindControl("lbl_RetroUniqueWeekNo")).Text;
        }
        catch (Exception Err)
        {
            lbl_ErrorMessage.Text = Err.Message;
        }

        try
        {
            ((GridView)dv_Retro.FindControl("gv_WeeklyProjection")).DataBind();
        }
        catch (Exception Err)
        {
            lbl_ErrorMessage.Text = Err.Message;
        }
    }

    protected void ddMonth_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // Clearing the selection makes the next gvRetro_OnDataBound see -1 and switch to
        // NoDetails.
        gv_Retro.SelectedIndex = -1;
    }

    protected void gvRetro_OnDataBound(object sender, EventArgs e)
    {
        // Each row's hidden status checkboxes decide whether its Complete and Canceled icons
        // appear.
        for (int i = 0; i < gv_Retro.Rows.Count; i++)
        {
            try
            {
                if (((CheckBox)gv_Retro.Rows[i].FindControl("cb_Complete")).Checked)
                {
                    gv_Retro.Rows[i].FindControl("img_Complete").Visible = true;
                }

                if (((CheckBox)gv_Retro.Rows[i].FindControl("cb_Canceled")).Checked)
                {
                    gv_Retro.Rows[i].FindControl("img_Canceled").Visible = true;
                }
            }
            catch (Exception Err)
            {
                lbl_ErrorMessage.Text = Err.Message;
            }

            try
            {
                // A RetroPeriodNo of "1" shows the week label and "2" shows the month label; any
                // other value shows neither.
                if (gv_Retro.DataKeys[gv_Retro.Rows[i].RowIndex].Values["RetroPeriodNo"].ToString() == "1")
                {
                    gv_Retro.Rows[i].FindControl("lbl_RetroWeek").Visible = true;
                }
                if (gv_Retro.DataKeys[gv_Retro.Rows[i].RowIndex].Values["RetroPeriodNo"].ToString() == "2")
                {
                    gv_Retro.Rows[i].FindControl("lbl_RetroMonth").Visible = true;
                }
            }
            catch (Exception Err)
            {
                lbl_ErrorMessage.Text = Err.Message;
            }
        }

        // An empty grid or no selected row hides the setup and detail panels.
        if (gv_Retro.Rows.Count == 0 || gv_Retro.SelectedIndex == -1)
        {
            Page_Mode("NoDetails");
        }
    }

    protected void gvRetro_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // Shows both panels and both buttons, rebinds both DetailsViews to the newly selected key,
        // then puts them in read-only mode.
        pn_RetroDetail.Visible = true;
        pn_RetroSetup.Visible = true;

        bt_ChangeRetro.Visible = true;
        bt_RetroCancel.Visible = true;

        dv_Retro.DataBind(); 
        dv_RetroDetail.DataBind();

        dv_Retro.ChangeMode(DetailsViewMode.ReadOnly);
        dv_RetroDetail.ChangeMode(DetailsViewMode.ReadOnly);
    }

    protected void dvRetro_OnDataBound(object sender, EventArgs e)
    {
        // Only the read-only template is checked here, because edit and insert modes use other
        // controls.
        if (dv_Retro.CurrentMode == DetailsViewMode.ReadOnly)
        {
            try
            {
                if (dv_Retro.DataKey.Values["RetroPeriodNo"].ToString() == "1")
                {
                    dv_Retro.FindControl("lbl_RetroWeek").Visible = true;
                }
                if (dv_Retro.DataKey.Values["RetroPeriodNo"].ToString() == "2")
                {
                    dv_Retro.FindControl("lbl_RetroMonth").Visible = true;
                }

                // Hide "Cancel" Button for Completed and/or Canceled Retro
                if (dv_Retro.DataKey.Values["Complete"].ToString() == "True" 
                    || dv_Retro.DataKey.Values["Canceled"].ToString() == "True")
                {
                    // A record that is Complete or Canceled gets no change or cancel buttons;
                    // otherwise both are shown.
                    Page_Mode("ReadOnly_NoChangeButton");
                }
                else // Display everything
                {
                    Page_Mode("ReadOnly_ChangeButton");
                }
            }
            catch (Exception Err)
            {
                lbl_ErrorMessage.Text = Err.Message;
            }
        }
    }

    /// <summary>
    /// The claims message is cleared because it belonged to the earlier period choice.
    /// </summary>
    protected void clrblRetroPeriod_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        ((Label)dv_Retro.FindControl("lbl_HasClaimsAssigned")).Text = "";

        Sam3_Controls.CodeListRadioButtonList clrbl 
            = (Sam3_Controls.CodeListRadioButtonList)sender;
        // With nothing selected, the first item is taken, so the conversion below has a value.
        if (clrbl.SelectedValue == null || clrbl.SelectedValue == "")
        {
            clrbl.SelectedIndex = 0;
        }

        ((MultiView)dv_Retro.FindControl("mv_RetroPeriod")).ActiveViewIndex
            = Convert.ToInt32(clrbl.SelectedValue) - 1;
        ((MultiView)dv_Retro.FindControl("mv_RetroProjection")).ActiveViewIndex
            = Convert.ToInt32(clrbl.SelectedValue) - 1;
    }

    /// <summary>
    /// Copies the grid's row count into a textbox, then calls the totals helper. Exceptions are
    /// swallowed, so a missing textbox leaves no message.
    /// </summary>
    protected void gvWeeklyProjection_OnDataBound(object sender, EventArgs e)
    {
        try
        {
            GridView gv = (GridView)sender;

            ((TextBox)dv_Retro.FindControl("tb_WeeklyProjectionCount")).Text = gv.Rows.Count.ToString();
            
            UtilsForGridview.CountTotal(gv, 1, 5);
        }
        catch (Exception)
        {
        }
    }

    protected void gvMonthlyProjection_OnDataBound(object sender, EventArgs e)
    {
        // Here the cast of sender sits outside the try, unlike the weekly handler.
        GridView gv = (GridView)sender;

        try
        {
            ((TextBox)dv_Retro.FindControl("tb_MonthlyProjectionCount")).Text = gv.Rows.Count.ToString();

            UtilsForGridview.CountTotal(gv, 1, 5);
        }
        catch (Exception)
        {
        }
    }

    protected void ibtExcel_OnClick(object sender, EventArgs e)
    {
        try
        {
            // The file name uses today's short date, so its format follows the current culture.
            UtilsForGridview.ExportToExcel(gv_Retro, "Retro_Report_" + DateTime.Today.ToShortDateString());
        }
        catch (Exception Err)
        {
            lbl_ErrorMessage.Text = Err.Message;
        }
    }

    /// <summary>
    /// Sets the page layout for a named state; an unknown name changes nothing. The row indexing
    /// needs dv_Retro to have at least two rows, or it throws.
    /// </summary>
    private void Page_Mode(string mode)
    {
        switch (mode)
        {
            case "ReadOnly_ChangeButton":
                {
                    dv_Retro.Rows[dv_Retro.Rows.Count - 2].Visible = false; // verify button
                    dv_Retro.Rows[dv_Retro.Rows.Count - 1].Visible = false; // update / insert button
                    pn_RetroSetup.Visible = true;
                    pn_RetroDetail.Visible = true;
                    bt_ChangeRetro.Visible = true;
                    bt_RetroCancel.Visible = true;
                    break;
                }
            case "ReadOnly_NoChangeButton":
                {
                    dv_Retro.Rows[dv_Retro.Rows.Count - 2].Visible = false; // verify button
                    dv_Retro.Rows[dv_Retro.Rows.Count - 1].Visible = false; // update / insert button
                    pn_RetroSetup.Visible = true;
                    pn_RetroDetail.Visible = true;
                    bt_ChangeRetro.Visible = false;
                    bt_RetroCancel.Visible = false;
                    break;
                }
            case "ChangeRetro":
                {
                    // Hides only the detail panel and the change button; the setup panel and the
                    // cancel button keep their current visibility.
                    pn_RetroDetail.Visible = false;
                    bt_ChangeRetro.Visible = false;
                    dv_Retro.ChangeMode(DetailsViewMode.Edit);
                    dv_Retro.Rows[dv_Retro.Rows.Count - 1].Visible = true;  // update / insert button
                    dv_Retro.Rows[dv_Retro.Rows.Count - 2].Visible = false; // verify button
                    break;
                }
            case "NoDetails":
                {
                    pn_RetroSetup.Visible = false;
                    pn_RetroDetail.Visible = false;
                    break;
                }
            case "NewRetro":
                {
                    // Binds right after the mode change so that Rows holds the insert template's
                    // rows before the last one is indexed.
                    dv_Retro.ChangeMode(DetailsViewMode.Insert);
                    dv_Retro.DataBind();
                    pn_RetroSetup.Visible = true;
                    bt_ChangeRetro.Visible = false;
                    pn_RetroDetail.Visible = false;
                    dv_Retro.Rows[dv_Retro.Rows.Count - 1].Visible = true; // update / insert button
                    break;
                }
        }
    }
}
