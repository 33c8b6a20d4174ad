/*
 * Drives a group-sample report page with two views. On first load it shows the menu title from the
 * query string and configures the search control. Picking a row in that control switches to the
 * accuracy summary view, and the back link returns to the list. Search stores the dates and
 * rebinds the summary grid, which the Excel button exports.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Profile;

public partial class p14_Report_GroupSample : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            try
            {
                // A missing MenuTitle key yields null, so ToString throws and the catch below
                // reports it.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
            }
            catch (Exception ex)
            {
                lbl_ErrorMessage.Text = ex.Message + "MenuTitle";
            }

            try
            {
                uc_SearchGroupSample.QualityAreaNo = "5";
                // Both settings are applied only on first load; the empty catch ignores any
                // failure.
                uc_SearchGroupSample.cldd_SampleType_ExtraCondition = " and LookUpCode = 9";
            }
            catch
            {
            }
        }
    }

    protected void lbt_BackTotheList_OnClick(object sender, EventArgs e)
    {
        // The list is rebound before view 0 is shown again.
        uc_SearchGroupSample.gvDataBind();
        mv_GroupSample_Accuracy.ActiveViewIndex = 0;
        uc_SearchGroupSample.gvSelectedIndex = -1;
    }

    protected void uc_SearchGroupSample_OngvSelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            mv_GroupSample_Accuracy.ActiveViewIndex = 1;
            lbt_BackTotheList.Visible = true;

            // Resets the summary grid so no earlier row stays selected.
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
            // The file name ends with today's date in the current culture's short format.
            UtilsForGridview.ExportToExcel(gv_AccuracySummary, "NHOJT_GroupSample_SOBI_" + DateTime.Today.ToShortDateString());
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = ex.Message;
        }
    }


    protected void bt_Search_Click(object sender, EventArgs e)
    {
        // Dates are stored before DataBind so they are set when the grid rebinds.
        hf_StartDate.Value = txt_StartDate.Text;
        hf_EndDate.Value = txt_EndDate.Text;
        gv_AccuracySummary.DataBind();
    }
}
