/*
 * Drives a report page whose grid is filtered by sample types chosen in a list box. Page_Load sets
 * the title from the query string and fills the list, which sub_checkBoxActive filters by the
 * Active checkbox. Searching copies the selected values into a hidden field and the grid's data
 * source parameter, then rebinds and shows the grid. Refreshing records the selection but hides
 * the grid without rebinding.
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

public partial class p14_Report_NotAudited : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            try
            {
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
            }
            catch (Exception ex)
            {
                // A missing MenuTitle query value makes ToString throw on null, so the label shows
                // this fixed text instead.
                lbl_ErrorMessage.Text = "MenuTitle";
            }
            sub_checkBoxActive();
        }
    }

    protected void ibtExcel_OnClick(Object sender, EventArgs e)
    {
        try
        {
            UtilsForGridview.ExportToExcel(gv_Report_NotAudited, "Not_Audited_Report_" + DateTime.Today.ToShortDateString());
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = ex.Message;
        }
    }

    protected void bt_Search_OnClick(object sender, EventArgs e)
    {
        sub_ListBox_InspectionTypes(true);
        gv_Report_NotAudited.Visible = true;
    }

    protected void btn_RefreshSamples_Click(object sender, EventArgs e)
    {
        sub_ListBox_InspectionTypes(false);
        gv_Report_NotAudited.Visible = false;
    }

    protected void sub_ListBox_InspectionTypes(bool refresh)
    {
        List<string> sampleSelectedSamples = new List<string> { };
        List<string> sampleSelectedSamplesText = new List<string> { };
        foreach (ListItem item in lb_SampleType.Items)
        {
            if (item.Selected)
            {
                sampleSelectedSamples.Add(item.Value);
                sampleSelectedSamplesText.Add(item.Text);
            }
        }
        // Values are joined without spaces for the query, e.g. "3,7"; with nothing selected the
        // field becomes empty.
        hf_SampleList.Value = String.Join(",", sampleSelectedSamples);
        lbl_SampleTypeList.Text = HttpUtility.HtmlEncode(String.Join(", ", sampleSelectedSamplesText));
        if (refresh)
        {
            // The parameter must be set before DataBind so the grid query uses the current
            // selection.
            sql_gv_Report_NotAudited.SelectParameters["SampleList"].DefaultValue = hf_SampleList.Value;
            gv_Report_NotAudited.DataBind();
        }
    }

    //Checkbox Active logic
    protected void cb_Active_CheckedChanged(object sender, EventArgs e)
    {
        sub_checkBoxActive();
        //Refresh this listBox as well after changing the active flag
        sub_ListBox_InspectionTypes(true);
    }
    private void sub_checkBoxActive()
    {
        string[] column;
        string[] value;
        column = new[] { "Option", "Status" };
        // Checked becomes the string "True" or "False".
        value = new[] { "2", cb_Active.Checked.ToString() };
        PhoenixUtils.sub_ListBoxWithCode(lb_SampleType, "p14_Report_NotAudited", column, value);
    }

}
