/*
 * Renders a reopen report page. On first load it shows the HTML-encoded menu title from the query
 * string and restores the sample type and month drop-down selections from cookies. The Cookies
 * handler saves those selected indexes as three-day cookies, the Excel button exports the grid,
 * and after data binding each claim link calls client script with its row's data key.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;

public partial class _3004_Reopen_Report : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            try { lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString()); }
            catch (Exception) { lbl_ErrorMessage.Text = "MenuTitle"; }

            try
            {
                // A missing cookie makes the indexer null and .Value throw, and so do non-numeric
                // or out-of-range indexes; the empty catch then keeps the default selection.
                if (Request.Cookies["Reopen_SampleType"].Value != null)
                {
                    dd_SampleType.SelectedIndex = Convert.ToInt32(Request.Cookies["Reopen_SampleType"].Value);
                }
            }
            catch
            {
            }

            try
            {
                if (Request.Cookies["Reopen_ReportMonth"].Value != null)
                {
                    dd_Month.SelectedIndex = Convert.ToInt32(Request.Cookies["Reopen_ReportMonth"].Value);
                }
            }
            catch
            {
            }
        }
    }

    protected void Cookies(object sender, EventArgs e)
    {
        HttpCookie myCookiestwo = new HttpCookie("Reopen_SampleType");
        // Saves the position, not the value, so a restore only picks the same item while the list
        // order is unchanged.
        myCookiestwo.Value = dd_SampleType.SelectedIndex.ToString();
        myCookiestwo.Expires = DateTime.Now.AddDays(3);
        Response.Cookies.Add(myCookiestwo);

        HttpCookie myCookiesthree = new HttpCookie("Reopen_ReportMonth");
        myCookiesthree.Value = dd_Month.SelectedIndex.ToString();
        myCookiesthree.Expires = DateTime.Now.AddDays(3);
        Response.Cookies.Add(myCookiesthree);
    }

    protected void ibtExcel_OnClick(object sender, EventArgs e)
    {
        try { UtilsForGridview.ExportToExcel(gv_ReopenReport, "Reopen_Report_" + DateTime.Today.ToShortDateString()); }
        catch (Exception ex) { lbl_ErrorMessage.Text = ex.Message; }
    }
    protected void gvReopenReport_OnDataBound(object sender, EventArgs e)
    {
        foreach (GridViewRow row in gv_ReopenReport.Rows)
        {
            try
            {
                LinkButton lbt_ClaimID = (LinkButton)row.FindControl("lbt_ClaimID");
                // The trailing "return false" stops the LinkButton from posting back; rows lacking
                // the control fall into the empty catch.
                lbt_ClaimID.OnClientClick = "ShowClaimAuditInfo('" + gv_ReopenReport.DataKeys[row.RowIndex].Value.ToString() + "'); return false;";
            }
            catch
            { }
        }
    }
}
