#pragma warning disable 1591

using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ASP {
    
    
    /// <summary>
    /// CM2006
    /// </summary>
    public class CM2006 : global::System.Web.UI.Page, global::System.Web.SessionState.IRequiresSessionState {
        
        /// <summary>
        /// hf_ReallocatedActionNo control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.HiddenField hf_ReallocatedActionNo;
        
        /// <summary>
        /// lbl_MenuTitle control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;
        
        /// <summary>
        /// pn_MenuTitle control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Panel pn_MenuTitle;
        
        /// <summary>
        /// sm_CM3001 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.ScriptManager sm_CM3001;
        
        /// <summary>
        /// mn_Schedule control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Menu mn_Schedule;
        
        /// <summary>
        /// sql_ScheduleList control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::telririx.PhoenixSqlDataSource sql_ScheduleList;
        
        /// <summary>
        /// sql_AdjScheduleList control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::telririx.PhoenixSqlDataSource sql_AdjScheduleList;
        
        /// <summary>
        /// sql_AdjScheduleList_Detail control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::telririx.PhoenixSqlDataSource sql_AdjScheduleList_Detail;
        
        /// <summary>
        /// lbl_ReallocationScheduleList control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lbl_ReallocationScheduleList;
        
        /// <summary>
        /// bt_New control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Button bt_New;
        
        /// <summary>
        /// bt_AdjNew control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Button bt_AdjNew;
        
        /// <summary>
        /// bt_RetroFeed control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Button bt_RetroFeed;
        
        /// <summary>
        /// bt_RetroPop control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Button bt_RetroPop;
        
        /// <summary>
        /// bt_Remove control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Button bt_Remove;
        
        /// <summary>
        /// bt_Cancel control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Button bt_Cancel;
        
        /// <summary>
        /// gv_ScheduleList control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.GridView gv_ScheduleList;
        
        /// <summary>
        /// pn_ReallocationScheduleList control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Panel pn_ReallocationScheduleList;
        
        /// <summary>
        /// lbl_Title control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lbl_Title;
        
        /// <summary>
        /// dv_NewSchedule control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.DetailsView dv_NewSchedule;
        
        /// <summary>
        /// pn_NewSchedule control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Panel pn_NewSchedule;
        
        /// <summary>
        /// lb_AdjustedDetail control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lb_AdjustedDetail;
        
        /// <summary>
        /// gv_AdjustedDetail control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.GridView gv_AdjustedDetail;
        
        /// <summary>
        /// bt_AdjustedDetail control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Button bt_AdjustedDetail;
        
        /// <summary>
        /// pn_AdjustedDetail control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Panel pn_AdjustedDetail;
        
        /// <summary>
        /// Label1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label Label1;
        
        /// <summary>
        /// dv_NewAdjSchedule control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.DetailsView dv_NewAdjSchedule;
        
        /// <summary>
        /// pn_NewAdjSchedule control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Panel pn_NewAdjSchedule;
        
        /// <summary>
        /// mvv_ReallocationSchedule_Detail control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.View mvv_ReallocationSchedule_Detail;
        
        /// <summary>
        /// pn_HistoryList control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label pn_HistoryList;
        
        /// <summary>
        /// sql_dd_ReportMonth_History control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::telririx.PhoenixSqlDataSource sql_dd_ReportMonth_History;
        
        /// <summary>
        /// lbl_ReportMonth control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lbl_ReportMonth;
        
        /// <summary>
        /// dd_ReportMonth_History control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.DropDownList dd_ReportMonth_History;
        
        /// <summary>
        /// sql_ScheduleList_History control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::telririx.PhoenixSqlDataSource sql_ScheduleList_History;
        
        /// <summary>
        /// gv_ScheduledList_History control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.GridView gv_ScheduledList_History;
        
        /// <summary>
        /// pn_HistoryTab control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Panel pn_HistoryTab;
        
        /// <summary>
        /// sql_gv_ScheduleHistoryDetail control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::telririx.PhoenixSqlDataSource sql_gv_ScheduleHistoryDetail;
        
        /// <summary>
        /// bt_CloseScheduleDetail control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Button bt_CloseScheduleDetail;
        
        /// <summary>
        /// gv_ScheduleHistoryDetail control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.GridView gv_ScheduleHistoryDetail;
        
        /// <summary>
        /// pn_ScheduleHistoryDetail control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Panel pn_ScheduleHistoryDetail;
        
        /// <summary>
        /// mvv_ReallocationHistory control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.View mvv_ReallocationHistory;
        
        /// <summary>
        /// mv_ReallocationSchedule control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.MultiView mv_ReallocationSchedule;
        
        /// <summary>
        /// lb_Test control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lb_Test;

        /// <summary>
        /// form1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        
        protected void Page_Load(object sender, EventArgs e) {
        }
        
        protected void mn_Schedule_OnMenuItemClick(object sender, MenuEventArgs e) {
            // The menu item Value must be the integer index of a view in mv_ReallocationSchedule;
            // a non-numeric value throws here and an out-of-range index throws when the view is
            // set.
            mv_ReallocationSchedule.ActiveViewIndex = int.Parse(e.Item.Value);
            // Switching tabs clears the history selection and hides its detail panel so a stale
            // detail is never shown for a row that is no longer selected.
            gv_ScheduledList_History.SelectedIndex = -1;
            pn_ScheduleHistoryDetail.Visible = false;
            // Rebinding the report month list picks up months added since the page first loaded,
            // for example after a schedule was inserted on the other tab.
            dd_ReportMonth_History.DataBind();
            // Refresh resets the schedule tab to its normal mode, which also leaves remove mode if
            // the user switched tabs while in it.
            Refresh();
        }
        
        protected void sql_ScheduleList_OnInserting(object sender, SqlDataSourceCommandEventArgs e) {
            // The action number comes from the hidden field set by bt_OnCommand: "1" for a
            // reallocation, "3" for retro feed and "4" for retro population. One DetailsView
            // serves all three kinds, so this field is what tells them apart.
            e.Command.Parameters["@ReallocatedActionNo"].Value = hf_ReallocatedActionNo.Value;
            // The controls live inside the DetailsView insert template, so they are found by ID at
            // insert time; renaming an ID in the markup makes FindControl return null and this
            // cast throws.
            e.Command.Parameters["@SampleTypeNo"].Value = ((Sam3_Controls.CodeListDropDown)dv_NewSchedule.FindControl("cldd_SampleType")).SelectedValue;
            e.Command.Parameters["@FeedSourceNo"].Value = ((Sam3_Controls.CodeListDropDown)dv_NewSchedule.FindControl("cldd_FeedSource")).SelectedValue;
            e.Command.Parameters["@SampleNo"].Value = ((DropDownList)dv_NewSchedule.FindControl("dd_SampleList")).SelectedValue;
            e.Command.Parameters["@ReportMonth"].Value = ((DropDownList)dv_NewSchedule.FindControl("dd_ReportMonth")).SelectedValue;
        }
        
        protected void sql_AdjScheduleList_OnInserting(object sender, SqlDataSourceCommandEventArgs e) {
            // The adjustment form is a separate DetailsView, so the same control IDs are looked up
            // in dv_NewAdjSchedule, not dv_NewSchedule.
            e.Command.Parameters["@SampleTypeNo"].Value = ((Sam3_Controls.CodeListDropDown)dv_NewAdjSchedule.FindControl("cldd_SampleType")).SelectedValue;
            e.Command.Parameters["@PlatformNo"].Value = ((Sam3_Controls.CodeListDropDown)dv_NewAdjSchedule.FindControl("cldd_Platform")).SelectedValue;
            e.Command.Parameters["@SampleNo"].Value = ((DropDownList)dv_NewAdjSchedule.FindControl("dd_SampleList")).SelectedValue;
            e.Command.Parameters["@ReportMonth"].Value = ((DropDownList)dv_NewAdjSchedule.FindControl("dd_ReportMonth")).SelectedValue;
        }
        
        protected void sql_AdjScheduleList_OnInserted(object sender, SqlDataSourceStatusEventArgs e) {
            // The header insert returns the new reallocation number through the @GetReallocationNo
            // output parameter, and every stratum row below is written against it. This handler
            // runs only after the header insert has finished, so the number is already set.
            sql_AdjScheduleList_Detail.InsertParameters["ReallocationNo"].DefaultValue = e.Command.Parameters["@GetReallocationNo"].Value.ToString();
            GridView gvLayers = (GridView)dv_NewAdjSchedule.FindControl("gv_Layers");
            // One detail row is inserted per stratum row in gv_Layers, reusing the same parameter
            // collection. ReallocationNo is set once above, and StrataNo and AdjustedSampleSize
            // are overwritten on each pass. An empty grid writes a header with no detail rows.
            foreach (GridViewRow row in gvLayers.Rows) {
                sql_AdjScheduleList_Detail.InsertParameters["StrataNo"].DefaultValue = ((Label)row.FindControl("lbl_StrataNo")).Text.ToString();
                // The sample size text is passed through as typed; the grid defaults it to "0", so
                // a stratum the user leaves untouched is stored with size 0.
                sql_AdjScheduleList_Detail.InsertParameters["AdjustedSampleSize"].DefaultValue = ((TextBox)row.FindControl("tb_SampleSize")).Text.ToString();
                sql_AdjScheduleList_Detail.Insert();
            }
            // Rebinding the schedule list shows the new adjustment schedule without another
            // postback.
            gv_ScheduleList.DataBind();
        }
        
        protected void sql_ScheduleList_OnDeleted(object sender, EventArgs e) {
            // A deletion from the schedule list can change the history views, so both history
            // grids are rebound.
            gv_ScheduleHistoryDetail.DataBind();
            gv_ScheduledList_History.DataBind();
        }
        
        protected void gv_ScheduledList_History_OnSelectedIndexChanged(object sender, EventArgs e) {
            pn_ScheduleHistoryDetail.Visible = true;
        }
        
        protected void dd_ReportMonth_History_OnSelectedIndexChanged(object sender, EventArgs e) {
            // A new month gives a different history list, so the old row index would point at an
            // unrelated schedule; the selection is cleared and the detail panel hidden.
            gv_ScheduledList_History.SelectedIndex = -1;
            pn_ScheduleHistoryDetail.Visible = false;
        }
        
        protected void bt_OnCommand(object sender, CommandEventArgs e) {
            switch (e.CommandName) {
                case "Remove":
                    // Remove mode is entered only when there are schedules to remove; with an
                    // empty list the click does nothing.
                    if (gv_ScheduleList.Rows.Count > 0) {
                        gv_ScheduleList.SelectedIndex = -1;
                        pn_AdjustedDetail.Visible = false;
                        pn_NewSchedule.Visible = false;
                        pn_NewAdjSchedule.Visible = false;
                        // Column indexes 10 and 11 are fixed positions in the gv_ScheduleList
                        // markup. Normal mode shows column 10 and remove mode shows column 11, and
                        // Refresh reverses this, so adding or reordering columns must keep both
                        // places in step.
                        gv_ScheduleList.Columns[10].Visible = false;
                        gv_ScheduleList.Columns[11].Visible = true;
                        bt_RetroFeed.Visible = false;
                        bt_RetroPop.Visible = false;
                        bt_New.Visible = false;
                        bt_AdjNew.Visible = false;
                        bt_Remove.Visible = false;
                        // In remove mode only the Cancel button is left visible; its "Cancel"
                        // command calls Refresh to restore normal mode.
                        bt_Cancel.Visible = true;
                        pn_NewSchedule.Visible = false;
                    }
                    break;
                case "Schedule":
                    gv_ScheduleList.SelectedIndex = -1;
                    pn_AdjustedDetail.Visible = false;
                    pn_NewAdjSchedule.Visible = false;
                    pn_NewSchedule.Visible = true;
                    lbl_Title.Text = "New Reallocation Schedule";
                    // This value is read by sql_ScheduleList_OnInserting as @ReallocatedActionNo.
                    hf_ReallocatedActionNo.Value = "1";
                    // The form is switched to insert mode each time so it opens blank even after
                    // an earlier insert or cancel.
                    dv_NewSchedule.ChangeMode(DetailsViewMode.Insert);
                    break;
                case "RetroFeed":
                    gv_ScheduleList.SelectedIndex = -1;
                    pn_AdjustedDetail.Visible = false;
                    pn_NewAdjSchedule.Visible = false;
                    pn_NewSchedule.Visible = true;
                    lbl_Title.Text = "New Retro Feed Schedule";
                    hf_ReallocatedActionNo.Value = "3";
                    dv_NewSchedule.ChangeMode(DetailsViewMode.Insert);
                    break;
                case "RetroPop":
                    gv_ScheduleList.SelectedIndex = -1;
                    pn_AdjustedDetail.Visible = false;
                    pn_NewAdjSchedule.Visible = false;
                    pn_NewSchedule.Visible = true;
                    lbl_Title.Text = "New Retro Pop. Schedule";
                    hf_ReallocatedActionNo.Value = "4";
                    dv_NewSchedule.ChangeMode(DetailsViewMode.Insert);
                    break;
                // Both new-schedule panels are hidden after an insert because one command name
                // serves both forms.
                case "Insert":
                    pn_NewSchedule.Visible = false;
                    pn_NewAdjSchedule.Visible = false;
                    break;
                case "Cancel":
                    Refresh();
                    break;
                case "Cancel_NewSchedule":
                    pn_NewSchedule.Visible = false;
                    break;
                case "Cancel_AdjustedDetail":
                    pn_AdjustedDetail.Visible = false;
                    gv_ScheduleList.SelectedIndex = -1;
                    break;
                case "Cancel_NewAdjSchedule":
                    pn_NewAdjSchedule.Visible = false;
                    break;
                case "Close_HistoryDetail":
                    pn_ScheduleHistoryDetail.Visible = false;
                    gv_ScheduledList_History.SelectedIndex = -1;
                    break;
                case "AdjSchedule":
                    gv_ScheduleList.SelectedIndex = -1;
                    pn_AdjustedDetail.Visible = false;
                    pn_NewSchedule.Visible = false;
                    pn_NewAdjSchedule.Visible = true;
                    dv_NewAdjSchedule.ChangeMode(DetailsViewMode.Insert);
                    break;
                // After a row is deleted the page returns to normal mode, restoring the buttons
                // and columns that remove mode hid.
                case "Delete":
                    Refresh();
                    break;
            }
        }
        
        /// <summary>
        /// Builds one editable row per stratum number of the chosen sample. Rows are added empty,
        /// and StrataNo is filled by the auto-increment seed. With MinStrataNo 3 and MaxStrataNo 6
        /// the loop adds four rows, numbered 3, 4, 5 and 6, each with SampleSize "0".
        /// </summary>
        protected void dd_SampleList_OnSelectedIndexChanged(object sender, EventArgs e) {
            try {
                GridView gvLayers = (GridView)dv_NewAdjSchedule.FindControl("gv_Layers");
                DataTable layers = new DataTable();
                layers.Columns.Add("StrataNo");
                layers.Columns.Add("SampleSize");
                // The data source is inside the DetailsView template and is expected to return one
                // row holding MinStrataNo and MaxStrataNo for the selected sample.
                DataView strataRange = (DataView)((SqlDataSource)dv_NewAdjSchedule.FindControl("sql_gv_SampleSize")).Select(DataSourceSelectArguments.Empty);
                layers.Columns["StrataNo"].AutoIncrement = true;
                // The seed must be set before any row is added, or the first row would take the
                // default seed of 0.
                layers.Columns["StrataNo"].AutoIncrementSeed = Convert.ToInt32(strataRange[0]["MinStrataNo"].ToString());
                layers.Columns["SampleSize"].DefaultValue = "0";
                // When MaxStrataNo is below MinStrataNo the loop adds no rows and the grid binds
                // empty. When the query returns no rows, indexing strataRange[0] throws, the
                // exception is caught, and the grid keeps its previous contents.
                for (int strataNo = Convert.ToInt32(strataRange[0]["MinStrataNo"].ToString()); strataNo <= Convert.ToInt32(strataRange[0]["MaxStrataNo"].ToString()); strataNo++) {
                    layers.Rows.Add();
                }
                gvLayers.DataSource = layers;
                gvLayers.DataBind();
            } catch (Exception) {
            }
        }
        
        /// <summary>
        /// Changing the sample type makes the current strata rows meaningless, so the grid is bound
        /// to an empty table until a sample is chosen again.
        /// </summary>
        protected void cldd_SampleType_OnSelectedIndexChanged(object sender, EventArgs e) {
            try {
                GridView gvLayers = (GridView)dv_NewAdjSchedule.FindControl("gv_Layers");
                DataTable layers = new DataTable();
                gvLayers.DataSource = layers;
                gvLayers.DataBind();
            } catch {
            }
        }
        
        /// <summary>
        /// The detail button starts hidden in each row and is shown only where lb_ShowDetail holds
        /// "2". Rows that lack either control are skipped by the catch.
        /// </summary>
        protected void gvScheduleList_OnDataBound(object sender, EventArgs e) {
            foreach (GridViewRow row in gv_ScheduleList.Rows) {
                try {
                    if (((Label)row.FindControl("lb_ShowDetail")).Text == "2") {
                        ((ImageButton)row.FindControl("ibt_Detail")).Visible = true;
                    }
                } catch (Exception) {
                }
            }
        }
        
        protected void gvScheduleList_OnRowCommand(object sender, GridViewCommandEventArgs e) {
            if (e.CommandName == "Modify") {
                // For GridView row commands the CommandArgument holds the row index, and it must
                // be selected first so that SelectedDataKey reads this row. The grid's
                // DataKeyNames must include ReallocationNo and SampleTitle.
                gv_ScheduleList.SelectedIndex = Convert.ToInt32(e.CommandArgument);
                // This parameter filters the adjusted detail grid to the strata sizes stored for
                // the chosen schedule.
                sql_AdjScheduleList_Detail.SelectParameters["ReallocationNo"].DefaultValue = gv_ScheduleList.SelectedDataKey.Values["ReallocationNo"].ToString();
                lb_AdjustedDetail.Text = gv_ScheduleList.SelectedDataKey.Values["SampleTitle"].ToString();
                sql_AdjScheduleList_Detail.DataBind();
                pn_AdjustedDetail.Visible = true;
            }
        }
        
        /// <summary>
        /// Restores the schedule tab to its normal state: normal columns and action buttons shown,
        /// Cancel hidden, and every entry and detail panel closed. It does not clear grid
        /// selections.
        /// </summary>
        private void Refresh() {
            gv_ScheduleList.Columns[10].Visible = true;
            gv_ScheduleList.Columns[11].Visible = false;
            bt_RetroFeed.Visible = true;
            bt_RetroPop.Visible = true;
            bt_New.Visible = true;
            bt_AdjNew.Visible = true;
            bt_Remove.Visible = true;
            bt_Cancel.Visible = false;
            pn_NewSchedule.Visible = false;
            pn_AdjustedDetail.Visible = false;
            pn_NewAdjSchedule.Visible = false;
        }
    }
}

#pragma warning restore 1591
