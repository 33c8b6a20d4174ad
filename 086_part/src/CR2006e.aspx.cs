/*
 * Shows an accuracy summary grid and a detail grid in two views of one MultiView, and exports
 * either grid to Excel. Selecting a summary row copies that row's FromMonth and ToMonth keys into
 * the detail data source's parameters, runs its query and switches to the detail view. The
 * frequency radio list supplies a code that is turned into a label for the page and for the export
 * footers. The string fields are instance state, so a handler sees only values set earlier in the
 * same request.
 */
#region .NET Directives
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.Profile;
using System.Web.UI;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using Sam3_Controls;
using telririx;
using System.Web.UI.HtmlControls;
using System.Data.Common;
#endregion

public partial class CR2006e : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    #region constants and fields       
    //********************************************************************
    //		Variables
    //********************************************************************
    private string strFromMonth;
    private string strToMonth;
    private string strFrequency;
    private string strAdjudicationType;

    #endregion ---------- end of constants and fields ----------

    #region utility methods

    #region add_footer_notes

    /// <summary>
    /// Writes report context into fixed footer cells 3 to 15 of gv_Detail. The grid must show a
    /// footer with at least 16 cells, or the exception is caught and shown in lbl_ErrorMessage.
    /// </summary>
    protected void add_footer_notes(Object sender, EventArgs e)
    {
        try
        {
            //Adding footer notes to excel outputs.
            gv_Detail.FooterRow.Cells[3].Text = @"Enterprise";
            gv_Detail.FooterRow.Cells[4].Text = @"From: " + strFromMonth;
            gv_Detail.FooterRow.Cells[5].Text = @"To: " + strToMonth;
            // Maps the frequency code M, R or Y to its label. Any other code leaves strFrequency
            // as it was, which is null on a fresh page, so cell 6 stays empty.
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
            // If the session key is missing, ToString throws and the catch stops the method, so
            // cells 12 to 15 keep their earlier text.
            gv_Detail.FooterRow.Cells[9].Text = Session["SelectedSampleGroup"].ToString();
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

    #region add_footer_notes_Summary

    /// <summary>
    /// Does the same as add_footer_notes for gv_Summary, using cells 1 to 5.
    /// </summary>
    protected void add_footer_notes_Summary(Object sender, EventArgs e)
    {
        try
        {
            //Adding footer notes to excel outputs.
            gv_Summary.FooterRow.Cells[1].Text = @"Enterprise";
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
            gv_Summary.FooterRow.Cells[5].Text = Session["SelectedSampleGroup"].ToString();

        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = ex.Message;

        }
    }

    #endregion

    #endregion ---------- end of utility methods region ----------

    #region Event Handler

    protected void Page_Load(Object sender, EventArgs e)
    {
        // Picks the first frequency on the first request only; on postbacks the user's choice
        // comes back from view state.
        if (!IsPostBack)
        {
            clrbl_FrequencyID.SelectedIndex = 0;
        }
    }

    //Back button press to bring to main page
    protected void lbt_BackToAccuracySummary_OnClick(Object sender, EventArgs e)
    {

        // Returns to the summary view and clears the row highlight. It also shows the menu panel
        // again, which the detail handler hides.
        mv_Accuracy.ActiveViewIndex = 0;
        gv_Summary.SelectedIndex = -1;
        pn_MenuTitle.Visible = true;
    }

    //Go to the detail pages
    protected void gv_OnSelectedIndexChanged(Object sender, EventArgs e)
    {
        GridView gv = (GridView)sender;
        // SelectedValue is the row's first data key. These parameters must be set before Select so
        // that the detail query uses this row's range.
        sql_gvDetail.SelectParameters["FromMonth"].DefaultValue = gv.SelectedValue.ToString();
        sql_gvDetail.SelectParameters["ToMonth"].DefaultValue = gv.DataKeys[gv.SelectedIndex].Values["ToMonth"].ToString();
        sql_gvDetail.Select(DataSourceSelectArguments.Empty);
        // Both keys are cast to DateTime and formatted as a short month name, a comma and a
        // four-digit year. A key that is not a DateTime throws here, and this handler has no
        // catch.
        strFromMonth = ((System.DateTime)gv.SelectedValue).ToString("MMM, yyyy");
        strToMonth = ((System.DateTime)gv.DataKeys[gv.SelectedIndex].Values["ToMonth"]).ToString("MMM, yyyy");
        lbl_Month.Text = ((System.DateTime)gv.SelectedValue).ToString("MMM, yyyy") + " to " + ((System.DateTime)gv.DataKeys[gv.SelectedIndex].Values["ToMonth"]).ToString("MMM, yyyy");
        // Index 1 is the MultiView's second view, which the back button undoes by setting index 0.
        mv_Accuracy.ActiveViewIndex = 1;
        pn_MenuTitle.Visible = false;
    }

    /// <summary>
    /// Shows the selected frequency's label. strFrequency itself does not survive to the next
    /// request.
    /// </summary>
    protected void clrbl_FrequencyID_OnSelectedIndexChanged(Object sender, EventArgs e)
    {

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

    //Procedures for clicking Excel Buttons
    protected void ibt_OnCommand(Object sender, CommandEventArgs e)
    {

        try
        {
            // An unknown command name leaves this empty grid in place, so an empty sheet is
            // exported.
            GridView gv = new GridView();
            switch (e.CommandName)
            {
                case "SAM3_SOBI_M_":
                    gv = gv_Summary;
                    break;
                case "SAM3_SOBI_D_":
                    gv = gv_Detail;
                    break;
            }
            // The file name is the command name followed by today's date. Its format depends on
            // the server culture's short date pattern.
            UtilsForGridview.ExportToExcel(gv, e.CommandName.ToString() + System.DateTime.Today.ToShortDateString());
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = ex.Message;

        }
    }

    #endregion ---------- end of event handlers ----------

}
