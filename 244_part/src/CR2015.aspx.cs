/*
 * Code-behind for a page that searches sampling activities, shows a summary grid for the chosen
 * sample and drills down into a detail grid. It uses two MultiViews: mv_Sample switches between
 * the search list (view 0) and the sample pages (view 1), and mv_SelectedSample switches between
 * the summary (view 0) and the detail (view 1). Selecting a search row opens the summary, and
 * selecting a summary row copies that row's data keys into the detail data source parameters and
 * opens the detail. Binding the header FormView stores the sample name and group in session, which
 * the footer handlers of both grids later read.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class CR2015 : System.Web.UI.Page
{
    #region Page events
    protected void Page_Load(object sender, EventArgs e)
    {
        // Initialization
        lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"]);

        // Get ready for the user
        tb_SearchBox.Focus();

        // On First load only
        if (!IsPostBack)
        {
            // Restore User preferences
            try { if (Request.Cookies["Sample_SampleType"].Value != null) cldd_SampleType.SelectedIndex = Convert.ToInt32(Request.Cookies["Sample_SampleType"].Value); } catch { }
            // Each restore sits in its own empty catch, so a missing cookie (whose Value access
            // then throws) or a non-numeric value keeps that list's default without blocking the
            // other restores.
            try { if (Request.Cookies["Sample_SampleLevel"].Value != null) cldd_SampleLevel.SelectedIndex = Convert.ToInt32(Request.Cookies["Sample_SampleLevel"].Value); } catch { }
            // Only on the first request does the page open on the search view; on postbacks the
            // view chosen by the handlers is kept.
            try { mv_Sample.ActiveViewIndex = 0; } catch { }
            // The cookies hold list positions, not item values, so a restored choice is only right
            // if the lists keep the same items in the same order.
            try { if (Request.Cookies["Sample_SampleGroup"].Value != null) cldd_SampleGroup.SelectedIndex = Convert.ToInt32(Request.Cookies["Sample_SampleGroup"].Value); } catch { }
        }
    }
    #endregion
    #region General
    protected void SQL_ExceptionHandle(object sender, SqlDataSourceStatusEventArgs e)
    {
        // Marking the exception as handled stops the data source from throwing, and the message is
        // shown in the error label instead.
        if (e.Exception != null)
        {
            lbl_ErrorMessage.Text = "SQL Exception: " + e.Exception.Message;
            e.ExceptionHandled = true;
        }
    }
    #endregion
    #region Search Sampling Activity ("Search" Button)
    protected void mvSample_SearchedSample(object sender, EventArgs e)
    {
        try
        {
            // Pressing Search always returns to the search view and clears any earlier row
            // selection, so no stale row stays highlighted after the list is refreshed.
            mv_Sample.ActiveViewIndex = 0;              // Sampling Activity search page
            lbt_BackTotheList.Visible = false;          // hide the back button
            gv_SearchedSample.SelectedIndex = -1;       // reset the selected row if on selected before

            // Save User preferences (SampleType, SampleLevel and SampleGroup)
            HttpCookie SampleType = new HttpCookie("Sample_SampleType");
            SampleType.Value = cldd_SampleType.SelectedIndex.ToString();
            // Each preference cookie lasts three days from this request; Page_Load reads them back
            // on the next first load.
            SampleType.Expires = DateTime.Now.AddDays(3);
            Response.Cookies.Add(SampleType);

            HttpCookie SampleLevel = new HttpCookie("Sample_SampleLevel");
            SampleLevel.Value = cldd_SampleLevel.SelectedIndex.ToString();
            SampleLevel.Expires = DateTime.Now.AddDays(3);
            Response.Cookies.Add(SampleLevel);

            HttpCookie SampleGroup = new HttpCookie("Sample_SampleGroup");
            SampleGroup.Value = cldd_SampleGroup.SelectedIndex.ToString();
            SampleGroup.Expires = DateTime.Now.AddDays(3);
            Response.Cookies.Add(SampleGroup);
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "mvSample_SearchedSample: " + ex.Message;
        }
    }
    #endregion
    #region Search List

    //selected and jumps to detail page
    protected void gvSearchedSample_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            // Resetting the filters to monthly and level 0 means every newly chosen sample opens
            // with the same default summary.
            clrbl_FrequencyID.SelectedValue = "M";  // call default
            rbl_ErrorLevel.SelectedValue = "0";     // call default
                        
            mv_Sample.ActiveViewIndex = 1;          // Jump to Sample Summary Page
            mv_SelectedSample.ActiveViewIndex = 0;  // go to the mutiview landing page
            // Clearing the summary selection keeps a row picked for the previous sample from
            // driving the detail query for the new one.
            gv_Summary.SelectedIndex = -1;          // clear the selected value to step on the wrong set of parameters;

            lbt_BackTotheList.Visible = true;  // show the back button
            fv_SampleHeader.Visible = true;    // for summary

        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "gvSearchedSample_OnSelectedIndexChanged: " + ex.Message;
        }
    }
    protected void fvSampleHeader_OnDataBound(object sender, EventArgs e)
    {
        // Save the variables to session variables accessible throughout the code
        Session["SelectedSampleName"] = ((Label)fv_SampleHeader.FindControl("lbl_SampleTitle")).Text;
        // Both footer handlers read these two session values; if the header has not bound yet,
        // ToString on the missing value throws and the error label shows the message.
        Session["SelectedSampleGroup"] = ((Label)fv_SampleHeader.FindControl("lbl_SampleGroup")).Text;
    }
    #endregion
    #region Sample Summary

    protected void clrbl_FrequencyID_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // Codes other than M, R and Y leave both the field and the label unchanged.
        if (clrbl_FrequencyID.SelectedValue == "M") { strFrequency = "Monthly";  lbl_MonthlyOrRolling.Text = strFrequency; }
        if (clrbl_FrequencyID.SelectedValue == "R") { strFrequency = "Quarterly";  lbl_MonthlyOrRolling.Text = strFrequency; }
        if (clrbl_FrequencyID.SelectedValue == "Y") { strFrequency = "Yearly";   lbl_MonthlyOrRolling.Text = strFrequency; }
    }
    protected void ibtExcel_Month_OnClick(object sender, EventArgs e)
    {
        try
        {
            // The file name is a fixed prefix plus today's short date, so its date format follows
            // the server culture.
            UtilsForGridview.ExportToExcel(gv_Summary, "SAM3_SOBI_M_" + DateTime.Today.ToShortDateString());
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = ex.Message;
        }
    }
    protected void add_footer_notes_Summary(object sender, EventArgs e)
    {
        try
        {
            if (clrbl_FrequencyID.SelectedValue == "M") { strFrequency = "Monthly"; }
            if (clrbl_FrequencyID.SelectedValue == "R") { strFrequency = "Quarterly"; }
            if (clrbl_FrequencyID.SelectedValue == "Y") { strFrequency = "Yearly"; }

            // The summary footer gets the frequency in cell 3 and the sample name and group in
            // cells 5 and 6; indexes outside the footer's cell count throw and are reported in the
            // error label.
            gv_Summary.FooterRow.Cells[3].Text = strFrequency;
            gv_Summary.FooterRow.Cells[5].Text = Session["SelectedSampleName"].ToString();
            gv_Summary.FooterRow.Cells[6].Text = Session["SelectedSampleGroup"].ToString();

        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = ex.Message;
        }
    }
    #endregion

    #region SOBIM
    #region Accuracy Summary

    // Selected and jumps to the detail grid
    protected void gvSummary_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        GridView gvSelected = (GridView)sender;

        // The selected row's data keys ToMonth, FrequencyID and AdjudicationType become the
        // default values of the detail query parameters, so that row's key names must be listed in
        // the summary grid's DataKeyNames.
        sql_gvDetail.SelectParameters["ReportMonth"].DefaultValue = gvSelected.DataKeys[gvSelected.SelectedIndex].Values["ToMonth"].ToString();
        sql_gvDetail.SelectParameters["ReportPeriod"].DefaultValue = gvSelected.DataKeys[gvSelected.SelectedIndex].Values["FrequencyID"].ToString();

        sql_gvDetail.SelectParameters["AdjudicationType"].DefaultValue = gvSelected.DataKeys[gvSelected.SelectedIndex].Values["AdjudicationType"].ToString();

        // The data source is queried here, and gv_Detail is then bound, so the detail grid shows
        // the new parameters within this same postback.
        sql_gvDetail.Select(new DataSourceSelectArguments());

        gv_Detail.DataBind();

        if (clrbl_FrequencyID.SelectedValue == "M")
        {
            pn_AuditProgress.Visible = true;
            // The audit progress panel is shown only for the monthly frequency, and its report
            // month comes from the row's SelectedValue, which is the value of the first data key.
            sql_fvAuditProgress.SelectParameters["ReportMonth"].DefaultValue = gvSelected.SelectedValue.ToString();
        }
        else
        {
            pn_AuditProgress.Visible = false;
        }

        mv_SelectedSample.ActiveViewIndex = 1;      // Jump to Detail Page
    }
    protected void lbt_BackToAccuracySummary_OnClick(object sender, EventArgs e)
    {
        mv_SelectedSample.ActiveViewIndex = 0;      // Jump to Summary Report Page
        // Without this reset, choosing the same row again would raise no selection change and the
        // detail view could not be reopened.
        gv_Summary.SelectedIndex = -1;  // remove the selection of the summary before
    }
    protected void ibtExcel_Detail_OnClick(object sender, EventArgs e)
    {
        try
        {
            UtilsForGridview.ExportToExcel(gv_Detail, "SAM3_SOBI_D_" + DateTime.Today.ToShortDateString());
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = ex.Message;
        }
    }
    protected void add_footer_notes(object sender, EventArgs e)
    {
        try
        {
            // The period comes from the summary row still selected; if none is selected,
            // SelectedIndex is -1, the indexer throws, and the message goes to the error label.
            // Each date is formatted as abbreviated month name, comma, four-digit year.
            strFromMonth = ((DateTime)gv_Summary.DataKeys[gv_Summary.SelectedIndex].Values["FromMonth"]).ToString("MMM, yyyy");
            strToMonth = ((DateTime)gv_Summary.DataKeys[gv_Summary.SelectedIndex].Values["ToMonth"]).ToString("MMM, yyyy");

            gv_Detail.FooterRow.Cells[4].Text = "From: " + strFromMonth;
            gv_Detail.FooterRow.Cells[5].Text = "To: " + strToMonth;

            if (clrbl_FrequencyID.SelectedValue == "M") { strFrequency = "Monthly"; }
            if (clrbl_FrequencyID.SelectedValue == "R") { strFrequency = "Quarterly"; }
            if (clrbl_FrequencyID.SelectedValue == "Y") { strFrequency = "Yearly"; }

            gv_Detail.FooterRow.Cells[7].Text = strFrequency;
            gv_Detail.FooterRow.Cells[9].Text = Session["SelectedSampleName"].ToString();
            gv_Detail.FooterRow.Cells[10].Text  = Session["SelectedSampleGroup"].ToString();

            // Cells 12 to 15 get fixed captions for the four accuracy measures.
            gv_Detail.FooterRow.Cells[12].Text = "Financial Accuracy";
            gv_Detail.FooterRow.Cells[13].Text = "Payment Accuracy";
            gv_Detail.FooterRow.Cells[14].Text = "Processing Accuracy";
            gv_Detail.FooterRow.Cells[15].Text = "Coding Accuracy";
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = ex.Message;
        }
    }
    #endregion
    #endregion

    /// <summary>
    /// These fields live only for one request, so each handler that uses strFrequency sets it again
    /// from the frequency list before reading it.
    /// </summary>
    private string strFromMonth;
    private string strToMonth;
    private string strFrequency;
}
