/*
 * Drives an accuracy report page with a summary grid and a detail view, plus Excel export and
 * footer captions. Selecting a summary row passes that row's month range to the detail data source
 * and switches the multiview to the detail view, and the back link switches back. The frequency
 * radio list value (M, R or Y) sets the caption text and decides whether the monthly audit
 * progress panel shows. The string fields last only for one request, so the footers see them only
 * when they are bound in the same postback that set them.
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

public partial class CR2006b : System.Web.UI.Page
{
    /// <summary>
    /// Page instance fields start unset on every request and are not kept across postbacks.
    /// </summary>
    string strFromMonth, strToMonth, strFrequency, strAdjudicationType;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Picks the first frequency option on first load so the later SelectedValue checks
            // have a value.
            clrbl_FrequencyID.SelectedIndex = 0;
        }
    }
    protected void lbt_BackToAccuracySummary_OnClick(object sender, EventArgs e)
    {
        mv_Accuracy.ActiveViewIndex = 0;
        // Clears the highlighted row so the summary shows no selection on return.
        gv_Summary.SelectedIndex = -1;
    }
    protected void gv_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        GridView gv = (GridView)sender;
        // SelectedValue is the row's first data key, used as FromMonth; ToMonth is read from the
        // same row's named key.
        sql_gvDetail.SelectParameters["FromMonth"].DefaultValue = gv.SelectedValue.ToString();
        sql_gvDetail.SelectParameters["ToMonth"].DefaultValue = gv.DataKeys[gv.SelectedIndex].Values["ToMonth"].ToString();
        // Runs the detail query now, with the parameters just set.
        sql_gvDetail.Select(DataSourceSelectArguments.Empty);

        // Only visible MONTHLY.
        if (clrbl_FrequencyID.SelectedValue == "M")
        {
            pn_AuditProgress.Visible = true;
            // The audit progress report month is the start month of the selected period.
            sql_fvAuditProgress.SelectParameters["ReportMonth"].DefaultValue = gv.SelectedValue.ToString();
        }
        else
        {
            pn_AuditProgress.Visible = false;
        }
        // Both keys are cast to DateTime, so they must be dates. For example, March 2006 formats
        // as "Mar, 2006" under an English culture.
        strFromMonth = ((DateTime)gv.SelectedValue).ToString("MMM, yyyy");
        strToMonth = ((DateTime)gv.DataKeys[gv.SelectedIndex].Values["ToMonth"]).ToString("MMM, yyyy");
        mv_Accuracy.ActiveViewIndex = 1;
    }
    protected void clrbl_FrequencyID_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // Any value other than M, R or Y leaves the label unchanged.
        if (clrbl_FrequencyID.SelectedValue == "M")
        {
            strFrequency = "Monthly";
            lbl_MonthlyOrRolling.Text = strFrequency;
        }
        if (clrbl_FrequencyID.SelectedValue == "R")
        {
            strFrequency = "Quarterly";
            lbl_MonthlyOrRolling.Text = strFrequency;
        }
        if (clrbl_FrequencyID.SelectedValue == "Y")
        {
            strFrequency = "Yearly";
            lbl_MonthlyOrRolling.Text = strFrequency;
        }

    }
    protected void ibtExcel_Month_OnClick(object sender, EventArgs e)
    {
        try
        {
            // The file name ends with today's short date, whose format follows the server culture.
            UtilsForGridview.ExportToExcel(gv_Summary, "SAM3_SOBI_M_" + DateTime.Today.ToShortDateString());
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = ex.Message;
        }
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

    /// <summary>
    /// Needs a footer row with at least seven cells and both session keys set. Otherwise the
    /// exception is caught and its message is shown in the error label.
    /// </summary>
    protected void add_footer_notes_top(object sender, EventArgs e)
    {
        try
        {
            gv_Summary.FooterRow.Cells[3].Text = "Account Level/Dental";
            if (clrbl_FrequencyID.SelectedValue == "M")
            {
                strFrequency = "Monthly";
            }
            if (clrbl_FrequencyID.SelectedValue == "R")
            {
                strFrequency = "Quarterly";
            }
            if (clrbl_FrequencyID.SelectedValue == "Y")
            {
                strFrequency = "Yearly";
            }
            gv_Summary.FooterRow.Cells[4].Text = strFrequency;
            gv_Summary.FooterRow.Cells[5].Text = Session["SelectedSampleName"].ToString();
            gv_Summary.FooterRow.Cells[6].Text = Session["SelectedSampleGroup"].ToString();
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = ex.Message;
        }
    }
    /// <summary>
    /// Needs sixteen footer cells. strFromMonth and strToMonth are filled only when a row was
    /// selected in this same request; otherwise cells 4 and 5 show just "From: " and "To: ".
    /// </summary>
    protected void add_footer_notes(object sender, EventArgs e)
    {
        try
        {
            gv_Detail.FooterRow.Cells[3].Text = "Account Level/Dental";
            gv_Detail.FooterRow.Cells[4].Text = "From: " + strFromMonth;
            gv_Detail.FooterRow.Cells[5].Text = "To: " + strToMonth;

            if (clrbl_FrequencyID.SelectedValue == "M")
            {
                strFrequency = "Monthly";
            }
            if (clrbl_FrequencyID.SelectedValue == "R")
            {
                strFrequency = "Quarterly";
            }
            if (clrbl_FrequencyID.SelectedValue == "Y")
            {
                strFrequency = "Yearly";
            }

            gv_Detail.FooterRow.Cells[6].Text = strFrequency;
            gv_Detail.FooterRow.Cells[7].Text = strAdjudicationType;
            gv_Detail.FooterRow.Cells[8].Text = Session["SelectedSampleName"].ToString();
            gv_Detail.FooterRow.Cells[9].Text = Session["SelectedSampleGroup"].ToString();
            // Cells 10 and 11 stay untouched; cells 12 to 15 label the four accuracy columns.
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
}
