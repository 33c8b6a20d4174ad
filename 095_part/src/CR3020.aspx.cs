/*
 * Saves and restores a report page's dropdown selections through two cookies, and wires its
 * cancel-log grid to client script. gvCookies stores the selected indexes of ddl_Supervisor and
 * dd_Month in cookies that expire after three days. Page_Load reads them back on a later first
 * load, so the choices carry over between visits.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

public partial class CR3020 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // This runs only on the first load, so a postback keeps the user's current choices instead
        // of resetting them from cookies.
        if (!IsPostBack)
        {
            try{
                // If MenuTitle is missing, ToString throws and the catch writes "MenuTitle" to the
                // error label instead.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
            }
            catch (Exception){
                lbl_ErrorMessage.Text = "MenuTitle";
            }

            try
            {
                // A missing cookie throws on .Value, and a stored index outside the list throws on
                // assignment. In both cases the empty catch leaves the default selection.
                if (Request.Cookies["Transfer_SampleType"].Value != null)
                {
                    ddl_Supervisor.SelectedIndex = Convert.ToInt32(Request.Cookies["Transfer_SampleType"].Value);
                }
            }
            catch { }
            try
            {
                if (Request.Cookies["Transfer_ReportMonth"].Value != null)
                {
                    dd_Month.SelectedIndex = Convert.ToInt32(Request.Cookies["Transfer_ReportMonth"].Value);
                }
            }
            catch { }
        }
    }

    #region -- gvCancelRecord --
    protected void gvCancelLog_OnDataBound(object sender, EventArgs e)
    {
        foreach (GridViewRow r in gv_CancelLog.Rows)
        {
            // The button calls ShowClaimAuditInfo with its row's data key, and "return false"
            // stops a postback. Rows without the button fall into the empty catch.
            try
            {
                ((LinkButton)r.FindControl("lbt_ClaimID")).OnClientClick = "ShowClaimAuditInfo('" + gv_CancelLog.DataKeys[r.RowIndex].Value.ToString() + "'); return false;";
            }
            catch { }
        }
    }
    #endregion

    #region -- gvCookies --
    protected void gvCookies(object sender, EventArgs e)
    {
        HttpCookie info = new HttpCookie("Transfer_SampleType");
        info.Value = ddl_Supervisor.SelectedIndex.ToString();
        info.Expires = DateTime.Now.AddDays(3);
        Response.Cookies.Add(info);
        HttpCookie info_detail = new HttpCookie("Transfer_ReportMonth");
        info_detail.Value = dd_Month.SelectedIndex.ToString();
        info_detail.Expires = DateTime.Now.AddDays(3);
        Response.Cookies.Add(info_detail);
    }
    #endregion

    protected void ibtExcel_OnClick(object sender, EventArgs e)
    {
        try
        {
            // The date in the file name follows the server's short date format.
            UtilsForGridview.ExportToExcel(gv_CancelLog, "Auditor_Transfer_Report_" + DateTime.Today.ToShortDateString());
        }
        catch (Exception x)
        {
            lbl_ErrorMessage.Text = x.Message;
        }
    }
}
