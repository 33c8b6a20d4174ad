/*
 * Code-behind for a page that shows an action-history grid with filter dropdowns. On first load it
 * shows an HTML-encoded menu title from the query string and restores the sample type and month
 * selections from cookies, which Cookies writes back. After the grid binds, rows with ActionNo "1"
 * get currency-formatted amounts, and each claim link calls the client script ShowClaimAuditInfo.
 * The grid can be exported to Excel, and it is rebound whenever ddAuditorList_OnDataBound runs.
 * Errors are written to lbl_ErrorMessage instead of being thrown.
 */
using telririx;
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class CR3001 : System.Web.UI.Page
{

    protected void Page_Load(object sender, EventArgs e)
    {

        // Restoring only on first load keeps postbacks from overwriting the user's current choices
        // with the cookie values.
        if (!IsPostBack)
        {

            try
            {
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
            }
            catch (Exception)
            {
                lbl_ErrorMessage.Text = "MenuTitle";
            }

            // A missing cookie, a non-numeric value or a rejected index is silently swallowed,
            // leaving the control's default selection.
            try { if (Request.Cookies["Correction_SampleType"].Value != null) cldd_SampleType.SelectedIndex = Convert.ToInt32(Request.Cookies["Correction_SampleType"].Value); }
            catch { }

            try { if (Request.Cookies["Correction_ReportMonth"].Value != null)  dd_Month.SelectedIndex = Convert.ToInt32(Request.Cookies["Correction_ReportMonth"].Value);   }
            catch { }

        }

    }

    protected void Cookies(object sender, EventArgs e)
    {

        HttpCookie Cookie_Post = new HttpCookie("Correction_SampleType");
        Cookie_Post.Value = cldd_SampleType.SelectedIndex.ToString();
        // Both cookies expire three days after the most recent write.
        Cookie_Post.Expires = DateTime.Now.AddDays(3);
        Response.Cookies.Add(Cookie_Post);

        HttpCookie Cookie_ReportMonth = new HttpCookie("Correction_ReportMonth");
        Cookie_ReportMonth.Value = dd_Month.SelectedIndex.ToString();
        Cookie_ReportMonth.Expires = DateTime.Now.AddDays(3);
        Response.Cookies.Add(Cookie_ReportMonth);

    }

    protected void gvActionHistory_OnDataBound(object sender, EventArgs e)
    {

        foreach (GridViewRow row in gv_ActionHistory.Rows)
        {

            try
            {
                if (gv_ActionHistory.DataKeys[row.RowIndex].Values["ActionNo"].ToString() == "1") {

                    // For example, a cell text of 1234.5 becomes $1,234.50 under an en-US culture,
                    // because "C" follows the current culture.
                    row.Cells[4].Text = (Convert.ToDouble((row.Cells[4].Text))).ToString("C");
                    row.Cells[5].Text = (Convert.ToDouble((row.Cells[5].Text))).ToString("C");

                }
            }

            catch (Exception ex)
            {
                lbl_ErrorMessage.Text = "gvActionHistory_OnDataBound:  Currency " + ex.Message;
            }

            // Returning false keeps the link from posting back, so only the script runs.
            try
            {
                ((LinkButton)row.FindControl("lbt_ClaimID")).OnClientClick = "ShowClaimAuditInfo('" + gv_ActionHistory.DataKeys[row.RowIndex].Values[1].ToString() + "'); return false;";
            }
            catch (Exception ex)
            {
                lbl_ErrorMessage.Text = "gvActionHistory_OnDataBound: ShowClaimDetail" + ex.Message;
            }

        }

    }

    protected void ibtExcel_OnClick(object sender, EventArgs e)
    {
        try
        {
            // The file name includes today's short date, whose format depends on the server
            // culture.
            UtilsForGridview.ExportToExcel(gv_ActionHistory, "Correction_Journal_" + DateTime.Today.ToShortDateString());
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = ex.Message;
        }
    }

    protected void ddAuditorList_OnDataBound(object sender, EventArgs e)
    {
        // Rebinding the grid also runs gvActionHistory_OnDataBound again.
        gv_ActionHistory.DataBind();
    }


}
