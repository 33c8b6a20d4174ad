/*
 * Runs a two-view report page. View 0 lists group samples through a search user control, and
 * selecting a row there switches to view 1, an accuracy summary grid. Searching copies the dates
 * into hidden fields and rebinds the grid, which can be exported to Excel; the back link clears
 * dates and selection and returns to the list.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class VELLENOR_Report_GroupSample : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            try
            {
                // A missing MenuTitle query value makes ToString throw, so the error label shows
                // the exception message followed by "MenuTitle".
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
            }
            catch (Exception ex)
            {
                lbl_ErrorMessage.Text = ex.Message + "MenuTitle";
            }
            try
            {
                uc_SearchGroupSample.QualityAreaNo = "6";
                uc_SearchGroupSample.cldd_SampleType_ExtraCondition = " and LookUpCode = 10";
            }
            catch { }
        }
    }

    protected void lbt_BackToList_OnClick(object sender, EventArgs e)
    {
        // Text boxes and hidden fields are both emptied before the rebinds, so the grid is
        // refreshed with no date values.
        txt_StartDate.Text = "";
        txt_EndDate.Text = "";
        hf_StartDate.Value = "";
        hf_EndDate.Value = "";
        gv_AccuracySummary.DataBind();
        uc_SearchGroupSample.gvDataBind();

        mv_GroupSample_Accuracy.ActiveViewIndex = 0;
        // No row is left selected in the list when it is shown again.
        uc_SearchGroupSample.gvSelectedIndex = -1;
    }

    protected void uc_SearchGroupSample_OngvSelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            mv_GroupSample_Accuracy.ActiveViewIndex = 1;
            lbt_BackToList.Visible = true;
            // Clears any summary row selected on an earlier visit.
            gv_AccuracySummary.SelectedIndex = -1;
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "gv_GroupList_OnSelectedIndexChanged:" + ex.Message;
        }
    }

    protected void clrbl_ReportPeriod_OnDataBound(object sender, EventArgs e)
    {
        try
        {
            // Each time the period list is data bound, the report type list is reset to its first
            // item.
            clrbl_PAReportType.SelectedIndex = 0;
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "clrbl_ReportPeriod_OnDataBound:" + ex.Message;
        }
    }

    protected void ibtExcel_OnCommand(object sender, CommandEventArgs e)
    {
        try
        {
            // The file name ends with today's date in the server's short date format.
            UtilsForGridview.ExportToExcel(gv_AccuracySummary, "250K_GroupSample_SOBI_" + DateTime.Today.ToShortDateString());
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = ex.Message;
        }
    }
    protected void bt_Search_Click(object sender, EventArgs e)
    {
        // The hidden fields keep the searched dates after the text boxes are edited, until the
        // next search or back click.
        hf_StartDate.Value = txt_StartDate.Text.Trim();
        hf_EndDate.Value = txt_EndDate.Text.Trim();

        gv_AccuracySummary.DataBind();
    }
}
