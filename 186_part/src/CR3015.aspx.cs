/*
 * A report page that shows a menu title from the query string on first load, exports the
 * ph_ExportToExcel placeholder to Excel, and on search copies the dropdown selections into hidden
 * fields and header labels before rebinding gv_ClaimType. Failures in loading or export are shown
 * in lbl_ErrorMessage.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Profile;
using System.Data.OleDb;

public partial class CR3015 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            try
            {
                // A missing MenuTitle makes ToString throw on null, so the catch shows "MenuTitle"
                // instead; HtmlEncode makes the title render as text.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
            }
            catch (Exception ex)
            {
                lbl_ErrorMessage.Text = "MenuTitle";
            }
        }
    }
    // To Excel
    public override void VerifyRenderingInServerForm(Control control)
    {
        // Confirms that an HtmlForm control is rendered for the specified ASP.NET server control at run time.
    }
    protected void ibtExcel_OnClick(object sender, EventArgs e)
    {
        try
        {
            // The file name ends with today's date in the server culture's short format.
            UtilsForPages.PageToExcel(ph_ExportToExcel, "Production_Report_" + DateTime.Today.ToShortDateString());
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = ex.Message;
        }
    }
    // Get Claim Error Fullname
    private string Get_ErrorClaimFullName(string ClaimError)
    {
        string returnString = "";

        // Maps codes "2" through "6" to display names; any other code, including null, returns an
        // empty string.
        switch (ClaimError)
        {
            case "2":
                returnString = "Final Error";
                break;
            case "3":
                returnString = "Internal Error";
                break;
            case "4":
                returnString = "Financial Error";
                break;
            case "5":
                returnString = "Processing Error";
                break;
            case "6":
                returnString = "Error Removed";
                break;
        }
        return returnString;
    }
    protected void bt_Search_OnClick(object sender, EventArgs e)
    {
        // The hidden fields keep the selected values across postbacks.
        hf_SampleTypeNo.Value = cldd_SampleType.SelectedValue.ToString();
        hf_SampleNo.Value = dd_SampleTitle.SelectedValue.ToString();
        hf_PlatformNo.Value = cldd_Platform.SelectedValue.ToString();
        lbl_SampleTitle.Text = cldd_SampleType.SelectedItem.Text + " : " + cldd_Platform.SelectedItem.Text + " : " + dd_SampleTitle.SelectedItem.Text;
        lbl_DateRange.Text = dd_FromMonth.SelectedItem.Text + " ~ " + dd_ToMonth.SelectedItem.Text;
        // Rebinding comes last, after the hidden fields and labels hold the new selection.
        gv_ClaimType.DataBind();
    }
}
