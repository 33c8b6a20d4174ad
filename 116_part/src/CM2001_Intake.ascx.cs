/*
 * Drives a user control that shows one sample intake record in a DetailsView, chosen through the
 * dd_Year drop-down, beside a grid of strata rows backed by SQL data sources. One command handler,
 * bt_OnCommand, dispatches button commands by CommandName to insert, update, recalculate or switch
 * views. The strata area has three visibility states, set by ReadMode, EditMode and InsertMode.
 * Page_Load resets the strata area to ReadMode on every request. Binding gv_StrataDetails then
 * picks ReadMode or InsertMode by whether any rows came back. Data-bound and inserted handlers
 * rebind dependent controls in order, so the details view follows the current year selection.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Configuration;
using System.Web.Profile;
using System.Data.OleDb;
using System.Data;

public partial class SAM3_Control_CM2001_Intake : System.Web.UI.UserControl
{
    #region Page event handler

    /// <summary>
    /// Runs before postback event handlers, so a mode set later in the request by a command or
    /// data-bound handler overrides this default.
    /// </summary>
    protected void Page_Load(Object sender, EventArgs e)
    {   
        ReadMode();
    }

    /// <summary>
    /// Returns the intake details to read-only, restores both intake buttons and rebinds the sample
    /// list, year list and details view in that order, so the details bind against the freshly
    /// bound year list.
    /// </summary>
    public void Refresh()
    {
        dv_SampleIntake.ChangeMode(DetailsViewMode.ReadOnly);
        gv_SampleListSharingIntake.DataBind();
        bt_ChangeIntakeInfo.Visible = true;
        lbl_ibtAddNewIntake.Visible = true;
        dd_Year.DataBind();
        dv_SampleIntake.DataBind();
    }
    /// <summary>
    /// Status handler for the SQL data sources. It shows the exception text in lbl_ErrorMessage and
    /// marks the exception handled, so the data source does not rethrow it and the page still
    /// renders.
    /// </summary>
    protected void SQL_ExceptionHandle(Object sender, SqlDataSourceStatusEventArgs e)
    {
        if (e.Exception != null)
        {
            lbl_ErrorMessage.Text = "SQL Exception: " + e.Exception.Message;

            e.ExceptionHandled = true;
        }
    }

    protected void dv_SampleIntake_OnDataBound(Object sender, EventArgs e)
    {
        // Guards the last-row index, which would be -1 on an empty view.
        if (dv_SampleIntake.Rows.Count > 0)
        {
            if (dv_SampleIntake.CurrentMode == DetailsViewMode.Edit)
            {
                // In edit mode the last row is shown so it can be edited, and the change and
                // add-new controls stay hidden until the view leaves edit mode.
                dv_SampleIntake.Rows[dv_SampleIntake.Rows.Count - 1].Visible = true;
                bt_ChangeIntakeInfo.Visible = false;
                lbl_ibtAddNewIntake.Visible = false;
            }
            else
            {
                //Hide total parameter
                dv_SampleIntake.Rows[dv_SampleIntake.Rows.Count - 1].Visible = false;
                bt_ChangeIntakeInfo.Visible = true;
                lbl_ibtAddNewIntake.Visible = true;
            }
        }
    }

    /// <summary>
    /// Each of the three mode methods sets all seven strata controls, so calling one fully replaces
    /// whatever state another left behind.
    /// </summary>
    protected void ReadMode()
    {
        gv_StrataDetails.Visible = true;
        gv_StrataDetaisEdit.Visible = false;
        btn_ChangePop.Visible = true;
        btn_AddStrata.Visible = true;
        btn_SavePop.Visible = false;
        btn_Cancel.Visible = false;
        pn_StrataSize.Visible = false;
    }

    protected void EditMode()
    {
        gv_StrataDetails.Visible = false;
        gv_StrataDetaisEdit.Visible = true;
        btn_ChangePop.Visible = false;
        btn_AddStrata.Visible = false;
        btn_SavePop.Visible = true;
        btn_Cancel.Visible = true;
        pn_StrataSize.Visible = false;
    }

    /// <summary>
    /// Hides every strata button and shows the strata-size panel, rebinding dd_StrataSize so
    /// AddTemplate has a selection to read.
    /// </summary>
    protected void InsertMode()
    {
        gv_StrataDetails.Visible = true;
        gv_StrataDetaisEdit.Visible = false;
        btn_ChangePop.Visible = false;
        btn_AddStrata.Visible = false;
        btn_SavePop.Visible = false;
        btn_Cancel.Visible = false;
        pn_StrataSize.Visible = true;
        dd_StrataSize.DataBind();
    }

    protected void bt_OnCommand(Object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "ChangeIntakeInfo":
                // The mode changes before the row check because edit mode can render a different
                // row set.
                dv_SampleIntake.ChangeMode(DetailsViewMode.Edit);
                if (dv_SampleIntake.Rows.Count > 0)
                {
                    dv_SampleIntake.Rows[dv_SampleIntake.Rows.Count - 1].Visible = true;
                }
                bt_ChangeIntakeInfo.Visible = false;
                break;
            case "AddNew":
                sql_dv_SampleIntake.Insert();
                break;
            case "ReCalc":
                // The recalculation runs through the data source's select command, and its result
                // is discarded; the alert script is written straight into the response stream.
                sql_ReCalc.Select(DataSourceSelectArguments.Empty);
                Response.Write("<script> alert(\"Recalculation completed.\"); </script>");
                break;
            case "ChangePop":
                EditMode();
                gv_StrataDetaisEdit.DataBind();
                break;
            case "ChangePopCancel":
                ReadMode();
                gv_StrataDetails.DataBind();
                break;
            case "AddStrata":
                // A single added stratum is inserted with StrataNo 0, whereas AddTemplate passes
                // the size chosen in dd_StrataSize.
                sql_gvStrataDetails.InsertParameters["StrataNo"].DefaultValue = "0";
                sql_gvStrataDetails.Insert();
                gv_StrataDetails.DataBind();
                gv_StrataDetaisEdit.DataBind();
                break;
            case "SavePop":
                // Each edit row gets its own Update call. The keys and strata number come from the
                // text of the first three cells, and the amounts come from the row's text boxes.
                // These parameter defaults are overwritten for the next row, so three rows give
                // three updates.
                foreach (GridViewRow lr in gv_StrataDetaisEdit.Rows)
                {
                    sql_gvStrataDetails.UpdateParameters["IS_UniqueNo"].DefaultValue = lr.Cells[0].Text.ToString();
                    sql_gvStrataDetails.UpdateParameters["MP_UniqueNo"].DefaultValue = lr.Cells[1].Text.ToString();
                    sql_gvStrataDetails.UpdateParameters["StrataNo"].DefaultValue = lr.Cells[2].Text.ToString();
                    sql_gvStrataDetails.UpdateParameters["StartAmount"].DefaultValue = ((TextBox)(lr.FindControl("tb_StartAmount"))).Text.ToString();
                    sql_gvStrataDetails.UpdateParameters["EndAmount"].DefaultValue = ((TextBox)(lr.FindControl("tb_EndAmount"))).Text.ToString();
                    sql_gvStrataDetails.UpdateParameters["TotalClaim"].DefaultValue = ((TextBox)(lr.FindControl("tb_TotalClaim"))).Text.ToString();
                    sql_gvStrataDetails.UpdateParameters["TotalPaid"].DefaultValue = ((TextBox)(lr.FindControl("tb_TotalPaid"))).Text.ToString();
                    sql_gvStrataDetails.Update();
                }
                // Both grids are rebound so read and edit views show the saved amounts.
                gv_StrataDetails.DataBind();
                gv_StrataDetaisEdit.DataBind();
                break;
            case "AddTemplate":
                sql_gvStrataDetails.InsertParameters["StrataNo"].DefaultValue = dd_StrataSize.SelectedValue.ToString();
                sql_gvStrataDetails.Insert();
                break;
            default:
                break;
        }
    }

    protected void dd_Year_OnDataBound(Object sender, EventArgs e)
    {
        // Keeps the details view bound to whatever year is selected once the year list has bound.
        dv_SampleIntake.DataBind();
    }

    protected void sql_dv_SampleIntake_OnInserted(Object sender, SqlDataSourceStatusEventArgs e)
    {
        dd_Year.DataBind();
        // After the year list is rebound, the intake number returned in @NewIntakeNo is selected.
        // The details view therefore binds to the new intake and opens it in edit mode.
        dd_Year.SelectedValue = e.Command.Parameters["@NewIntakeNo"].Value.ToString();
        dv_SampleIntake.DataBind();
        dv_SampleIntake.ChangeMode(DetailsViewMode.Edit);
        if (dv_SampleIntake.Rows.Count > 0)
        {
            dv_SampleIntake.Rows[dv_SampleIntake.Rows.Count - 1].Visible = true;
        }
        bt_ChangeIntakeInfo.Visible = false;
        lbl_ibtAddNewIntake.Visible = false;
    }

    protected void gv_StrataDetails_OndataBound(Object sender, EventArgs e)
    {
        // An empty strata grid switches to InsertMode, so a strata template can be added.
        if (gv_StrataDetails.Rows.Count > 0)
        {
            ReadMode();
        }
        else
        {
            InsertMode();
        }
        if (gv_StrataDetails.Rows.Count > 0)
        {
            foreach ( GridViewRow gvr in gv_StrataDetails.Rows){
                // Only the last row keeps its delete button, so strata can be removed only from
                // the end.
                if (gvr.RowIndex == gv_StrataDetails.Rows.Count-1)
                {
                    gvr.FindControl("btn_DeletePop").Visible = true;
                }
                else
                {
                    gvr.FindControl("btn_DeletePop").Visible = false;
                }
            }
        }
    }

    protected void gv_StrataDetail_OnRowCommand(Object sender, GridViewCommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "DeleteRow":
                // The command argument is converted to a row index and made the selected row for
                // the Delete call. SelectedIndex is reset to -1 afterwards, so no row stays
                // selected after rebinding.
                gv_StrataDetails.SelectedIndex = Convert.ToInt32(e.CommandArgument);
                sql_gvStrataDetails.Delete();
                gv_StrataDetails.DataBind();
                gv_StrataDetaisEdit.DataBind();
                gv_StrataDetails.SelectedIndex = -1;
                break;
            default:
                break;
        }        
    }    
    #endregion

}
