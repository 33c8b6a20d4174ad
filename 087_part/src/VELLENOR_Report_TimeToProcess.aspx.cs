/*
 * Runs a report page whose grid is filtered by sample types. On first load it shows the
 * HTML-encoded menu title from the query string and fills the sample-type list box through
 * PhoenixUtils, passing an "Option"/"Status" pair built from the Active checkbox. Pressing
 * refresh, or toggling Active, copies the selected values and texts into a hidden field and a
 * label and then rebinds the grid. After each bind, every row's claim link opens a client-side
 * popup keyed by that row's data key, and the grid can be exported to Excel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class VELLENOR_Report_TimeToProcess : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            try
            {
                // A missing MenuTitle makes ToString throw, which lands in the catch below.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
            }
            catch (Exception)
            {
                lbl_ErrorMessage.Text = "MenuTitle";
            }

            string[] lsstrOptions, lsstrParameters;

            lsstrOptions = new string[2] { "Option", "Status" };

            // Checked.ToString() sends "True" or "False" as the Status value, so the list tracks
            // the checkbox.
            lsstrParameters = new string[2] { "GetSamples", cb_Active.Checked.ToString() };

            PhoenixUtils.sub_ListBoxWithCode(lb_SampleType, "VELLENOR_Utils", lsstrOptions, lsstrParameters);
        }
    }

    protected void ibtExcel_OnClick(object sender, EventArgs e)
    {
        try
        {
            UtilsForGridview.ExportToExcel(gv_TimeToProcess, "TimeToProcess_" + DateTime.Today.ToShortDateString());
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = ex.Message;
        }
    }

    protected void btn_RefreshSamples_Click(object sender, EventArgs e)
    {
        sub_ListBox_InspectionTypes(true);
    }

    protected void sub_ListBox_InspectionTypes(bool refresh)
    {
        List<string> values = new List<string>();
        List<string> texts = new List<string>();

        foreach (ListItem li in lb_SampleType.Items)
        {
            if (li.Selected)
            {
                values.Add(li.Value);
                texts.Add(li.Text);
            }
        }

        // Selecting items with values 3 and 7 gives "3,7" here; with nothing selected, both the
        // field and the label become empty strings.
        hf_SampleList.Value = string.Join(",", values);
        lbl_SampleTypeList.Text = string.Join(", ", texts);

        if (refresh)
        {
            // The field and label are set first, so they already hold the new selection when the
            // grid rebinds.
            gv_TimeToProcess.DataBind();
        }
    }

    protected void cb_Active_CheckedChanged(object sender, EventArgs e)
    {
        string[] lsstrOptions, lsstrParameters;

        lsstrOptions = new string[2] { "Option", "Status" };

        lsstrParameters = new string[2] { "GetSamples", cb_Active.Checked.ToString() };

        PhoenixUtils.sub_ListBoxWithCode(lb_SampleType, "VELLENOR_Utils", lsstrOptions, lsstrParameters);
        // Items selected before the reload are read again here before the grid is rebound.
        sub_ListBox_InspectionTypes(true);
    }

    protected void gv_TimeToProcess_OnDataBound(object sender, EventArgs e)
    {
        //Sets the on click event for each Claim ID in the GridView. On click, the Popup is displayed.
        foreach (GridViewRow gvr in gv_TimeToProcess.Rows)
        {

            try
            {
                LinkButton lb_id = (LinkButton)(gvr.FindControl("lbt_ClaimID"));
                // The trailing "return false;" stops the link from posting back, so only the popup
                // opens.
                lb_id.OnClientClick = "ShowClaimAuditInfo('" + gv_TimeToProcess.DataKeys[gvr.RowIndex].Value.ToString() + "'); return false;";
            }
            catch
            {   
                //Nothing to do here
            }
        }
    }
}
