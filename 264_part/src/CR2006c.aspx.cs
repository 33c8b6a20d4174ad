/*
 * An ASP.NET page that shows a summary grid and, when a row is selected, a detail grid for that
 * row's month range, switching between two views of one MultiView. Selecting a summary row does
 * three things: it sets the detail data source's FromMonth and ToMonth parameters from the row's
 * data keys, stores the formatted month labels in session, and shows view 1. The back link returns
 * to view 0. Footer handlers fill label cells from the frequency choice, session values and the
 * selected error level. Image buttons export either grid to Excel, chosen by command name.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

#endregion


public partial class CR2006c : System.Web.UI.Page
{
    #region String-Variables

    /// <summary>
    /// Page instances are created per request, so these fields only carry values within a single
    /// request.
    /// </summary>
    private string strFromMonth;
    private string strToMonth;
    private string strFrequency;
    private string strAdjudicationType;

    #endregion

    #region Protected Events

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Set on first load only so that postbacks keep the user's chosen frequency.
            clrbl_FrequencyID.SelectedIndex = 0;
        }
    }

    protected void lbt_BackToAccuracySummary_OnClick(object sender, EventArgs e)
    {
        mv_Accuracy.ActiveViewIndex = 0;
        // Clears the row selection so the summary shows no highlighted row on return.
        gv_Summary.SelectedIndex = -1;
        pn_MenuTitle.Visible = true;
    }

    protected void gv_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        GridView gvCaller = (GridView)sender;
        // SelectedValue is the row's first data key; ToMonth is read from the same row's key
        // collection by name.
        sql_gvDetail.SelectParameters["FromMonth"].DefaultValue =
            gvCaller.SelectedValue.ToString();
        sql_gvDetail.SelectParameters["ToMonth"].DefaultValue =
            gvCaller.DataKeys[gvCaller.SelectedIndex].Values["ToMonth"].ToString();
        // Runs the detail query immediately with the new parameters.
        sql_gvDetail.Select(DataSourceSelectArguments.Empty);

        strFromMonth = ((DateTime)gvCaller.SelectedValue).ToString("MMM, yyyy");
        strToMonth = ((DateTime)gvCaller.DataKeys[gvCaller.SelectedIndex
            ].Values["ToMonth"]).ToString("MMM, yyyy");
        lbl_Month.Text = strFromMonth + " to " + strToMonth;

        // Kept in session because add_footer_notes reads them on later requests when the detail
        // grid binds. Without a prior selection, the lookup returns null, ToString throws, and the
        // catch there shows the message.
        Session["FromMonth"] = strFromMonth;
        Session["ToMonth"] = strToMonth;

        mv_Accuracy.ActiveViewIndex = 1;
        pn_MenuTitle.Visible = false;
    }

    protected void clrbl_FrequencyID_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // Only the codes M, R and Y map to a label. Any other value leaves strFrequency null, so
        // the label renders empty.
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

        lbl_MonthlyOrRolling.Text = strFrequency;
    }

    protected void ibt_OnCommand(object sender, CommandEventArgs e)
    {
        try
        {
            // Fallback when the command name matches neither case, which exports an empty grid.
            GridView gvToExport = new GridView();
            {
                switch (e.CommandName)
                {
                    case "SAM3_SOBI_SM_":
                        gvToExport = gv_Summary;
                        break;
                    case "SAM3_SOBI_SD_":
                        gvToExport = gv_Detail;
                        break;
                }
            }

            // The file name is the command name followed by today's culture-dependent short date
            // string.
            UtilsForGridview.ExportToExcel(
                gvToExport, e.CommandName.ToString() + DateTime.Today.ToShortDateString());
        }

        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = ex.Message;
        }
    }

    protected void clddReportErrorLevel_OnDataBound(object sender, EventArgs e)
    {
        // Defaults to the first error level once items exist, since add_footer_notes reads
        // SelectedItem.Text.
        if (clrbl_ReportErrorLevel.Items.Count > 0)
        {
            clrbl_ReportErrorLevel.SelectedIndex = 0;
        }
    }

    protected void add_footer_notes(object sender, EventArgs e)
    {
        try
        {
            // Fixed cell indexes require gv_Detail to show a footer with at least 16 cells. A
            // missing footer or cell throws, and the catch then skips every remaining assignment.
            gv_Detail.FooterRow.Cells[3].Text = "Scorecard";
            gv_Detail.FooterRow.Cells[4].Text = "From: " + Session["FromMonth"].ToString();
            gv_Detail.FooterRow.Cells[5].Text = "To: " + Session["ToMonth"].ToString();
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
            gv_Detail.FooterRow.Cells[9].Text =
                Session["SelectedSampleGroup"].ToString();
            gv_Detail.FooterRow.Cells[10].Text = clrbl_ReportErrorLevel.SelectedItem.Text;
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

    protected void add_footer_notes_Summary(object sender, EventArgs e)
    {
        try
        {
            // Same footer scheme as add_footer_notes, but with summary-grid cell positions and no
            // month range.
            gv_Summary.FooterRow.Cells[1].Text = "Scorecard";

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

            gv_Summary.FooterRow.Cells[2].Text = strFrequency;
            gv_Summary.FooterRow.Cells[3].Text = strAdjudicationType;
            gv_Summary.FooterRow.Cells[4].Text =
                Session["SelectedSampleName"].ToString();
            gv_Summary.FooterRow.Cells[5].Text =
                Session["SelectedSampleGroup"].ToString();
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = ex.Message;
        }
    }

    #endregion
}
