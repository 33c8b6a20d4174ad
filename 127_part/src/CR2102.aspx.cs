/*
 * An ASP.NET page that shows accuracy, claim summary and error detail reports for a group sample
 * picked in a search user control. On first load it reads a menu title from the query string and
 * restores the last used sample type from a cookie. Picking a sample resets the confidence level,
 * switches the multiviews to the report, rebuilds the report menu from flags on the selected row
 * and saves the sample type cookie again. The summary and detail data sources share a
 * ConfidenceLevel parameter, which both the selection handler and the Recalculate command set
 * before binding. The error grids pick their visible columns from a database check of the chosen
 * month, and the Excel buttons pass either a panel or the detail grid to export helpers.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.Profile;

using telririx;


public partial class CR2102 : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{

    protected void Page_Load(object sender, EventArgs e)
    {
        // Setup runs only on the first request; on postbacks the controls keep their values
        // through view state.
        if (!IsPostBack)
        {
            // If MenuTitle is absent the query string lookup gives null, ToString throws, and the
            // message is shown with "MenuTitle" appended.
            try { lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString()); }
            catch (Exception ex)
            {
                lbl_ErrorMessage.Text = ex.Message + "MenuTitle";
            }
            try {
                // Any failure while configuring the search control is swallowed without a message.
                uc_SearchGroupSample.QualityAreaNo = "2";
                uc_SearchGroupSample.cldd_SampleType_ExtraCondition = " and LookUpCode = 3"; }
            catch
            {
            }


            // A missing cookie makes the indexer return null and .Value throw, and a non-numeric
            // value makes Convert.ToInt32 throw; both are swallowed, so the control keeps its
            // default sample type.
            try { if (Request.Cookies["E2EGroupSample_SampleType"].Value != null) { uc_SearchGroupSample.SampleTypeNo = Convert.ToInt32(Request.Cookies["E2EGroupSample_SampleType"].Value); } }
            catch
            {
            }
        }
    }

    /// <summary>
    /// The three try blocks are independent, so a failure in one does not stop the others; each
    /// writes to the same label, and a later message overwrites an earlier one.
    /// </summary>
    protected void uc_SearchGroupSample_OngvSelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            // The level goes back to 0.95 on every new selection and is copied into both data
            // sources, so the summary and the detail use the same value.
            tb_ConfidenceLevel.Text = "0.95";

            ((SqlDataSource)sql_gvAccuracySummary).SelectParameters["ConfidenceLevel"].DefaultValue = tb_ConfidenceLevel.Text;
            ((SqlDataSource)sql_gv_AccuracyDetail2).SelectParameters["ConfidenceLevel"].DefaultValue = tb_ConfidenceLevel.Text;

            // View 1 of the outer multiview holds the report; the BackToSampleList command returns
            // to view 0.
            mv_GroupSample_Accuracy.ActiveViewIndex = 1;

            mv_Reportview.ActiveViewIndex = 0;

            mv_AccuracyReport.ActiveViewIndex = 0;
            gv_AccuracySummary.SelectedIndex = -1;
            lbt_BackTotheList.Visible = true;
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "gv_GroupList_OnSelectedIndexChanged:" + ex.Message;
        }

        try
        {
            {
                // The menu is rebuilt on each selection; each item's value is the view index that
                // MnReportView_OnMenuItemClick parses, so "Error Details" with value "2" shows
                // view 2 of mv_Reportview.
                Mn_ReportView.Items.Clear();

                MenuItem mn_AccuracySummary = new MenuItem("Accuracy Summary", "0");
                MenuItem mn_ClaimSummary = new MenuItem("Claim Summary", "1");
                MenuItem mn_ErrorDetails = new MenuItem("Error Details", "2");
                Mn_ReportView.Items.Add(mn_AccuracySummary);
                Mn_ReportView.Items[0].Selected = true;
                // The flag is compared as text, so the item is added only when the value prints as
                // "False"; a missing key throws, and the menu keeps whatever items were added
                // before it.
                if (uc_SearchGroupSample.gvSelectedDataKey.Values["InactivateView1"].ToString() == "False")
                {
                    Mn_ReportView.Items.Add(mn_ClaimSummary);
                    mv_ClaimSummary.ActiveViewIndex = 0;
                    gv_ClaimSummary.DataBind();
                    gv_ClaimSummary.SelectedIndex = -1;
                }
                if (uc_SearchGroupSample.gvSelectedDataKey.Values["InactivateView2"].ToString() == "False")
                {
                    Mn_ReportView.Items.Add(mn_ErrorDetails);
                    gv_ErroDetails.DataBind();
                    gv_DetailExcelView.DataBind();
                }
            }
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "gv_GroupList_OnSelectedIndexChanged:" + ex.Message;
        }
        try
        {
            // The sample type returned by the control is read back in Page_Load on a later visit;
            // it expires five days from the server's local time.
            HttpCookie objCookie = new HttpCookie("E2EGroupSample_SampleType");
            objCookie.Value = uc_SearchGroupSample.SampleTypeNoReturn;
            objCookie.Expires = DateTime.Now.AddDays(5);
            Response.Cookies.Add(objCookie);
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "gv_GroupList_OnSelectedIndexChanged:" + ex.Message;
        }
    }

    /// <summary>
    /// Asks the database whether the chosen To month falls after the date in Option1 of the
    /// ConversionDate code list row, and shows "Old" or "New" column sets from the answer.
    /// </summary>
    protected void gv_ErroDetails_OnDataBound(object sender, EventArgs e)
    {
        try
        {
            string strQry = "Select (CASE WHEN CONVERT(SMALLDATETIME,(@ToMonth))  > Option1 THEN 'New' ELSE 'Old' END) OldorNew " +
                            " From smart.sam_system_CodeList SCL Where LookUpCategory = 'ConversionDate'";
            string sOldorNew;
            string MyconnectionString = PhoenixUtils.MyConnectionString;
            SqlConnection conn = new SqlConnection(MyconnectionString);
            SqlCommand cmd = new SqlCommand(strQry, conn);
            // The month is sent as a parameter, and the SMALLDATETIME conversion happens in SQL.
            cmd.Parameters.AddWithValue("@ToMonth", dd_ToMonth.SelectedValue);
            cmd.Connection.Open();

            SqlDataReader dr;
            // CloseConnection makes closing the reader close the connection too, and the finally
            // block below closes it even if the read throws.
            dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);

            try
            {
                // The result of Read is not checked; with no matching row, the column access
                // throws, the outer catch shows the message, and no column visibility changes.
                dr.Read();
                sOldorNew = dr["OldorNew"].ToString();
            }
            finally
            {
                dr.Close();
            }

            GridView gv = (GridView)sender;
            // The two grids switch their column sets in opposite directions. The numbers are
            // column positions in the page markup, so reordering columns there means changing
            // these indexes; error columns 3 to 5 and Excel columns 2 to 5 stay as they are.
            if (sOldorNew == "Old")
            {
                gv_ErroDetails.Columns[0].Visible = true;
                gv_ErroDetails.Columns[1].Visible = false;
                gv_ErroDetails.Columns[2].Visible = false;
                gv_ErroDetails.Columns[6].Visible = true;
                gv_ErroDetails.Columns[7].Visible = false;

                gv_DetailExcelView.Columns[0].Visible = true;
                gv_DetailExcelView.Columns[1].Visible = false;
                gv_DetailExcelView.Columns[6].Visible = false;
                gv_DetailExcelView.Columns[7].Visible = false;
                gv_DetailExcelView.Columns[8].Visible = false;
                gv_DetailExcelView.Columns[9].Visible = false;
                gv_DetailExcelView.Columns[10].Visible = false;
                gv_DetailExcelView.Columns[11].Visible = true;
                gv_DetailExcelView.Columns[12].Visible = true;
            }
            else
            {
                gv_ErroDetails.Columns[0].Visible = false;
                gv_ErroDetails.Columns[1].Visible = true;
                gv_ErroDetails.Columns[2].Visible = true;
                gv_ErroDetails.Columns[6].Visible = false;
                gv_ErroDetails.Columns[7].Visible = true;

                gv_DetailExcelView.Columns[0].Visible = false;
                gv_DetailExcelView.Columns[1].Visible = true;
                gv_DetailExcelView.Columns[6].Visible = true;
                gv_DetailExcelView.Columns[7].Visible = true;
                gv_DetailExcelView.Columns[8].Visible = true;
                gv_DetailExcelView.Columns[9].Visible = true;
                gv_DetailExcelView.Columns[10].Visible = true;
                gv_DetailExcelView.Columns[11].Visible = false;
                gv_DetailExcelView.Columns[12].Visible = false;
            }

            // The row count comes from the grid that raised the event: with two or more rows,
            // Excel columns 16 and 17 are hidden; with zero or one row they are shown.
            if (gv.Rows.Count > 1)
            {
                gv_DetailExcelView.Columns[16].Visible = false;
                gv_DetailExcelView.Columns[17].Visible = false;
            }
            else
            {
                gv_DetailExcelView.Columns[16].Visible = true;
                gv_DetailExcelView.Columns[17].Visible = true;
            }



          }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "gv_SampleList_OnDataBound:" + ex.Message;
        }
    }

    /// <summary>
    /// Shared command handler for the page's buttons, which branches on CommandName.
    /// </summary>
    protected void bt_OnCommand(Object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {
            // Rebinds the sample list, shows it again and clears its selection, so a later pick
            // raises a fresh selection change.
            case "BackToSampleList":
                uc_SearchGroupSample.gvDataBind();
                mv_GroupSample_Accuracy.ActiveViewIndex = 0;
                uc_SearchGroupSample.gvSelectedIndex = -1;
                break;
            case "BackToAccSummary":
                mv_AccuracyReport.ActiveViewIndex = 0;
                gv_AccuracySummary.SelectedIndex = -1;
                break;
            case "BackToClaimSummary":
                mv_ClaimSummary.ActiveViewIndex = 0;
                gv_ClaimSummary.SelectedIndex = -1;
                break;
            // An empty box does nothing and leaves no message. A parsed value below 1 is accepted,
            // including zero and negatives: "0.9" rebinds, while "1" or "1.5" is rejected.
            // TryParse uses the current culture's number format.
            case "Recalculate":
                if (tb_ConfidenceLevel.Text.Trim().Length > 0)
                {
                    double dConfidenceLevel;
                    if (!double.TryParse(tb_ConfidenceLevel.Text, out dConfidenceLevel))
                    {
                        lbl_CheckConfidenceLevel.Text = "The confidence level should be a number.";
                    }
                    else if (dConfidenceLevel < 1)
                    {
                        lbl_CheckConfidenceLevel.Text = "";
                        ((SqlDataSource)sql_gvAccuracySummary).SelectParameters["ConfidenceLevel"].DefaultValue = tb_ConfidenceLevel.Text;
                        ((SqlDataSource)sql_gv_AccuracyDetail2).SelectParameters["ConfidenceLevel"].DefaultValue = tb_ConfidenceLevel.Text;
                        // Only the summary grid is rebound here; the detail source gets the new
                        // value when it next binds.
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

    protected void dd_ReportPeriod_OnDataBound(object sender, EventArgs e)
    {
        try
        {
            // Each time the list binds, its first item is selected again.
            dd_ReportPeriod.SelectedIndex = 0;
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "dd_ReportPeriod_OnDataBound:" + ex.Message;
        }
    }

    protected void MnReportView_OnMenuItemClick(object sender, MenuEventArgs e)
    {
        try
        {
            // A non-numeric value or a view index out of range throws, and the message is shown
            // with the item value.
            mv_Reportview.ActiveViewIndex = int.Parse(e.Item.Value);
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = ex.Message + "-" + e.Item.Value;
        }
    }

    protected void dd_ToMonth_OnDataBound(object sender, EventArgs e)
    {
        // Rebinding after the month list binds lets both error grids use the current month and
        // raises their DataBound events again.
        gv_ErroDetails.DataBind();
        gv_DetailExcelView.DataBind();
    }

    /// <summary>
    /// A new report period rebinds all six grids, clears both selections and returns both
    /// multiviews to their first view; errors are swallowed.
    /// </summary>
    protected void clrblReportPeriod_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            gv_AccuracyDetail.DataBind();
            gv_AccuracySummary.DataBind();
            gv_AccuracySummaryDetail.DataBind();
            gv_ClaimSummary.DataBind();
            gv_DetailExcelView.DataBind();
            gv_ErroDetails.DataBind();
            gv_AccuracySummary.SelectedIndex = -1;
            gv_ClaimSummary.SelectedIndex = -1;
            mv_AccuracyReport.ActiveViewIndex = 0;
            mv_ClaimSummary.ActiveViewIndex = 0;
        }
        catch
        {
        }
    }

    protected void gv_AccuracySummary_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            mv_AccuracyReport.ActiveViewIndex = 1;
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "gv_AccuracySummary_OnSelectedIndexChanged:" + ex.Message;
        }
    }

    /// <summary>
    /// Shared DataBound handler that highlights the last row; with zero rows the index is -1, and
    /// the exception is swallowed.
    /// </summary>
    protected void gv_LastRowColor_OnDataBound(object sender, EventArgs e)
    {
        try
        {
            GridView gvColor = (GridView)sender;
            gvColor.Rows[gvColor.Rows.Count - 1].BackColor = System.Drawing.Color.AntiqueWhite;
        }
        catch
        {
        }
    }

    protected void gv_ClaimSummary_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            mv_ClaimSummary.ActiveViewIndex = 1;
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "gv_ClaimSummary_OnSelectedIndexChanged:" + ex.Message;
        }
    }
    /// <summary>
    /// Left empty so that rendering a grid or panel on its own does not raise the framework's "must
    /// be inside a server form" exception.
    /// </summary>
    public override void VerifyRenderingInServerForm(System.Web.UI.Control control)
    { }
    /// <summary>
    /// The file name ends in today's date in the server's short format; "Abstract" exports the
    /// panel, "Detail" exports the detail grid, and any other command does nothing.
    /// </summary>
    protected void ibtExcel_OnCommand(Object sender, CommandEventArgs e)
    {
        try
        {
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
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = ex.Message;
        }
    }
}
