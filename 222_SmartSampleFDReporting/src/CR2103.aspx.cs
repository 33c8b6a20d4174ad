/*
 * Runs a report page in which the user picks a sample from a searched list and then browses its
 * accuracy, claim and error reports. Choosing a sample switches mv_Sample_Accuracy to its report
 * view, resets the confidence level, report period and year, and rebuilds the tab menu from
 * sql_mnMenuTab. Clicking a tab sets mv_Reportview's active view from the item's numeric value,
 * and the ActiveViewChanged handler then rebinds that tab's grids through MenuTabReset. The
 * confidence level reaches the reports only as the DefaultValue of the ConfidenceLevel select
 * parameter on two data sources. The chosen sample type index is kept in a cookie between visits,
 * and the reports can be exported to Excel.
 */
namespace SmartSample.FD_Reporting
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Configuration.Assemblies;
    using System.Security.Permissions;
    using System.Data.SqlClient;

    public partial class CR2103 : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Only on the first request is the title HTML-encoded from the query string, with a
            // missing MenuTitle showing the exception text, and the sample type index restored
            // from the cookie written in gv_Reset.
            if (!IsPostBack)
            {
                try { lbl_MenuTitle.Text = HttpUtility.HtmlEncode(this.Request.QueryString["MenuTitle"].ToString()); }
                catch (Exception ex) { lbl_ErrorMessage.Text = ex.Message + "MenuTitle"; }

                //Bind the cookie
                try { if (Request.Cookies["RCS_SampleType"].Value != null) cldd_SampleType.SelectedIndex = Convert.ToInt32(Request.Cookies["RCS_SampleType"].Value); }
                catch { }
            }
        }

        protected void gv_SearchedSample_OngvSelectedIndexChanged(object sender, EventArgs e)
        {
            // Every new sample selection starts again at 0.95, discarding any level entered
            // through Recalculate for the previous sample.
            tb_ConfidenceLevel.Text = "0.95";
            clrbl_ReportPeriod.SelectedValue = "1";
            clrbl_ReportPeriod.DataBind();
            dd_Year.DataBind();
            // The parameter defaults must be set before gv_AccuracySummary.DataBind below, or the
            // summary would bind with the earlier level.
            sql_gvAccuracySummary.SelectParameters["ConfidenceLevel"].DefaultValue = tb_ConfidenceLevel.Text;
            sql_gv_AccuracyDetail2.SelectParameters["ConfidenceLevel"].DefaultValue = tb_ConfidenceLevel.Text;
            // Shows the report view, its first tab and the accuracy summary rather than a detail
            // panel left open for the previous sample.
            mv_Sample_Accuracy.ActiveViewIndex = 1;
            mv_Reportview.ActiveViewIndex = 0;
            mv_AccuracyReport.ActiveViewIndex = 0;
            // Clearing the selection keeps a row highlighted for the previous sample from carrying
            // over to the new summary.
            gv_AccuracySummary.SelectedIndex = -1;
            gv_AccuracySummary.DataBind();
            lbt_BackTotheList.Visible = true;

            // The tabs are rebuilt on each sample selection.
            PopulateMenuTab();
        }

        /// <summary>
        /// Returns to the sample list, then saves the sample type dropdown's index, not its value,
        /// in a cookie that lasts five days from the server's local time.
        /// </summary>
        public void gv_Reset(object sender, EventArgs e)
        {
            gv_SearchedSample.DataBind();
            mv_Sample_Accuracy.ActiveViewIndex = 0;
            gv_SearchedSample.SelectedIndex = -1;
            try
            {
                //CookieSet "SampleType"
                HttpCookie cookie_RCS_SampleType = new HttpCookie("RCS_SampleType");
                cookie_RCS_SampleType.Value = cldd_SampleType.SelectedIndex.ToString();
                cookie_RCS_SampleType.Expires = DateTime.Now.AddDays(5);
                Response.Cookies.Add(cookie_RCS_SampleType);
            }
            catch (Exception ex)
            {
                lbl_ErrorMessage.Text = "gv_SearchedSample_OngvSelectedIndexChanged:" + ex.Message;
            }
        }

        protected void bt_OnCommand(object sender, CommandEventArgs e)
        {
            // Any command name not listed here is ignored.
            switch (e.CommandName)
            {
                case "BackToSampleList":
                    gv_SearchedSample.DataBind();
                    mv_Sample_Accuracy.ActiveViewIndex = 0;
                    gv_SearchedSample.SelectedIndex = -1;
                    break;
                case "BackToAccSummary":
                    mv_AccuracyReport.ActiveViewIndex = 0;
                    gv_AccuracySummary.SelectedIndex = -1;
                    break;
                case "BackToClaimSummary":
                    mv_ClaimSummary.ActiveViewIndex = 0;
                    gv_ClaimSummary.SelectedIndex = -1;
                    break;
                case "Recalculate":
                    if (tb_ConfidenceLevel.Text.Trim().Length > 0)
                    {
                        // Only values below 1 reach the data sources; a non-numeric entry shows
                        // a message here, and an empty or blank box leaves the previous
                        // level in force without any message.
                        double confidenceLevel;
                        // The text is parsed with the current culture's number format; for
                        // example, 0.9 passes to the data sources, while 1 or 1.5 only shows the
                        // message.
                        if (!double.TryParse(tb_ConfidenceLevel.Text, out confidenceLevel))
                        {
                            lbl_CheckConfidenceLevel.Text = "The confidence level should be a number.";
                        }
                        else if (confidenceLevel < 1)
                        {
                            lbl_CheckConfidenceLevel.Text = "";
                            // Only the summary grid rebinds now; the detail data source keeps the
                            // new level for its next binding.
                            sql_gvAccuracySummary.SelectParameters["ConfidenceLevel"].DefaultValue = tb_ConfidenceLevel.Text;
                            sql_gv_AccuracyDetail2.SelectParameters["ConfidenceLevel"].DefaultValue = tb_ConfidenceLevel.Text;
                            gv_AccuracySummary.DataBind();
                        }
                        else
                        {
                            lbl_CheckConfidenceLevel.Text = "The confidence level should be less than 1.";
                        }
                    }
                    break;
            }
        }

        protected void clrbl_ReportPeriod_OnDataBound(object sender, EventArgs e)
        {
            // After the list binds, its first item is selected, and any exception is shown in the
            // error label.
            try { clrbl_ReportPeriod.SelectedIndex = 0; }
            catch (Exception ex) { lbl_ErrorMessage.Text = "clrbl_ReportPeriod_OnDataBound:" + ex.Message; }
        }

        protected void dd_ToMonth_OnDataBound(object sender, EventArgs e)
        {
            // Rebinding the month list also rebinds the two error detail grids so they follow its
            // new selection.
            gv_ErroDetails.DataBind();
            gv_DetailExcelView.DataBind();
        }

        protected void clrblReportPeriod_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A period change rebinds every report grid and returns both the accuracy and
                // claim areas to their summary views; any exception here is ignored.
                gv_AccuracyDetail.DataBind();               
                gv_AccuracySummary.DataBind(); gv_AccuracySummaryDetail.DataBind();
                gv_ClaimSummary.DataBind();
                gv_DetailExcelView.DataBind(); gv_ErroDetails.DataBind();

                gv_AccuracySummary.SelectedIndex = -1;
                gv_ClaimSummary.SelectedIndex = -1;
                mv_AccuracyReport.ActiveViewIndex = 0;
                mv_ClaimSummary.ActiveViewIndex = 0;
            }
            catch { }
        }

        protected void gv_AccuracySummary_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Switches to the detail view before binding the detail grid for the selected
                // summary row.
                mv_AccuracyReport.ActiveViewIndex = 1;
                gv_AccuracySummaryDetail.DataBind();
            }
            catch (Exception ex) { lbl_ErrorMessage.Text = "gv_AccuracySummary_OnSelectedIndexChanged:" + ex.Message; }
        }

        /// <summary>
        /// Shared by any GridView: it colours the last row, for example row index 4 of 5. An empty
        /// grid or a sender that is not a GridView throws, and that exception is ignored.
        /// </summary>
        protected void gv_LastRowColor_OnDataBound(object sender, EventArgs e)
        {
            try
            {
                GridView gv_Table = (GridView)sender;
                gv_Table.Rows[gv_Table.Rows.Count - 1].BackColor = System.Drawing.Color.AntiqueWhite;
            }
            catch { }
        }

        protected void gv_ClaimSummary_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            try { mv_ClaimSummary.ActiveViewIndex = 1; }
            catch (Exception ex) { lbl_ErrorMessage.Text = "gv_ClaimSummary_OnSelectedIndexChanged:" + ex.Message; }
        }

        /// <summary>
        /// The empty override keeps the page from throwing when the panel or grid is rendered
        /// outside the server form during Excel export.
        /// </summary>
        public override void VerifyRenderingInServerForm(Control control)
        {
        }

        protected void ibtExcel_OnCommand(object sender, CommandEventArgs e)
        {
            try
            {
                // "Abstract" exports the whole pn_ForExcel panel, and "Detail" exports only
                // gv_DetailExcelView; both file names end with today's date in the server
                // culture's short format.
                switch (e.CommandName)
                {
                    case "Abstract":
                        UtilsForPages.PageToExcel(pn_ForExcel, "E2E_GroupSample_SOBI_" + System.DateTime.Today.ToShortDateString());
                        break;
                    case "Detail":
                        UtilsForGridview.ExportToExcel(gv_DetailExcelView, "E2E_GroupSample_SOBI_" + System.DateTime.Today.ToShortDateString());
                        break;
                }
            }
            catch (Exception ex) { lbl_ErrorMessage.Text = ex.Message; }
        }

        protected void gv_ErroDetails_OnDataBound(object sender, EventArgs e)
        {
            // Compares the selected month with Option1 of the ConversionDate code-list row: a
            // later month yields 'New', while an equal or earlier month, or a NULL Option1, yields
            // 'Old'.
            string Query = "Select (CASE WHEN CONVERT(SMALLDATETIME,(@ToMonth))  > Option1 THEN 'New' ELSE 'Old' END) OldorNew " +
                            " From smart.sam_system_CodeList SCL Where LookUpCategory = 'ConversionDate'";

            SqlConnection myConnection = new SqlConnection(PhoenixUtils.MyConnectionString);
            SqlCommand myCommand = new SqlCommand(Query, myConnection);
            myCommand.Parameters.AddWithValue("@ToMonth", dd_ToMonth.SelectedValue ?? string.Empty);
            myCommand.Connection.Open();
            // CloseConnection makes disposing the reader also close the connection opened just
            // above.
            using (SqlDataReader myReader = myCommand.ExecuteReader(CommandBehavior.CloseConnection))
            {
                // Only the first returned row decides the column layout.
                myReader.Read();

                // Any result other than "Old" takes the New layout.
                if (myReader["OldorNew"].ToString() == "Old")
                {
                    // The Old layout shows column 4 of gv_ErroDetails and columns 0, 6, 7, 17 and
                    // 18 of the Excel view, and hides 5, 1, 8, 9, 19 and 20; the New branch is its
                    // mirror, so these indexes must match the grids' column order.
                    gv_ErroDetails.Columns[4].Visible = true; gv_ErroDetails.Columns[5].Visible = false;

                    gv_DetailExcelView.Columns[0].Visible = true; gv_DetailExcelView.Columns[1].Visible = false; //Old
                    gv_DetailExcelView.Columns[6].Visible = true; gv_DetailExcelView.Columns[7].Visible = true;
                    gv_DetailExcelView.Columns[8].Visible = false; gv_DetailExcelView.Columns[9].Visible = false;
                    gv_DetailExcelView.Columns[17].Visible = true; gv_DetailExcelView.Columns[18].Visible = true;
                    gv_DetailExcelView.Columns[19].Visible = false; gv_DetailExcelView.Columns[20].Visible = false;
                }
                else
                {
                    gv_ErroDetails.Columns[4].Visible = false; gv_ErroDetails.Columns[5].Visible = true;

                    gv_DetailExcelView.Columns[0].Visible = false; gv_DetailExcelView.Columns[1].Visible = true; //New

                    gv_DetailExcelView.Columns[6].Visible = false; gv_DetailExcelView.Columns[7].Visible = false;
                    gv_DetailExcelView.Columns[8].Visible = true; gv_DetailExcelView.Columns[9].Visible = true;

                    gv_DetailExcelView.Columns[17].Visible = false; gv_DetailExcelView.Columns[18].Visible = false;
                    gv_DetailExcelView.Columns[19].Visible = true; gv_DetailExcelView.Columns[20].Visible = true;
                }
            }
        }

        protected void MnReportView_OnMenuItemClick(object sender, MenuEventArgs e)
        {
            // The menu item value is the view index, for example "2" for the error detail tab; a
            // non-numeric value shows the message with that value.
            try { mv_Reportview.ActiveViewIndex = int.Parse(e.Item.Value); }
            catch (Exception ex) { lbl_ErrorMessage.Text = ex.Message + "-" + e.Item.Value; }
        }

        protected void mv_Reportview_OnActiveViewChanged(object sender, EventArgs e)
        {
            // Runs when the active view changes, so the newly shown tab binds its grids.
            MenuTabReset(mv_Reportview.ActiveViewIndex);
        }

        private void MenuTabReset(Int32 activeIndex)
        {
            // 0 is the accuracy tab, 1 the claim tab and 2 the error detail tab; any other index
            // binds nothing.
            switch (activeIndex)
            {
                case 0:
                    gv_AccuracySummary.DataBind(); gv_AccuracySummaryDetail.DataBind();
                    break;
                case 1:
                    gv_ClaimSummary.DataBind();
                    gv_ClaimSummaryDetail.DataBind();
                    break;
                case 2:
                    dd_ToMonth.DataBind();
                    gv_ErroDetails.DataBind();
                    gv_DetailExcelView.DataBind();
                    break;
            }
        }

        private void PopulateMenuTab()
        {
            // The cast needs the data source to return a DataView.
            DataView dv_phResult = (DataView)sql_mnMenuTab.Select(DataSourceSelectArguments.Empty);
            Mn_ReportView.Items.Clear(); MenuItem rootMenuItem1;

            // Walks the underlying table's rows, so the view's sort or filter does not affect tab
            // order.
            foreach (DataRow dr_phResults in dv_phResult.Table.Rows)
            {
                // TabName becomes the visible text, and TabValue becomes the value that
                // MnReportView_OnMenuItemClick parses as a view index.
                rootMenuItem1 = new MenuItem(dr_phResults["TabName"].ToString(), dr_phResults["TabValue"].ToString());
                Mn_ReportView.Items.Add(rootMenuItem1);
            }
            // Highlights the first tab to match view 0; with no rows, the menu stays empty.
            if (Mn_ReportView.Items.Count > 0) Mn_ReportView.Items[0].Selected = true;            
        }
    }
}
