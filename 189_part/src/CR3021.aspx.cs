/*
 * On first load, shows the query-string MenuTitle HTML-encoded in a label; the Excel button passes
 * the readiness grid to an export helper along with a dated name.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class CR3021 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            try
            {
                // A missing MenuTitle makes ToString throw, which the empty catch absorbs, so the
                // label keeps its default text.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
            }
            catch (Exception) { }
        }
    }

    protected void ibtExcel_OnClick(object sender, EventArgs e)
    {
        try
        {
            // The date part follows the server culture's short date format.
            UtilsForGridview.ExportToExcel(gv_Readiness, "CA_Readiness_" + DateTime.Today.ToShortDateString());
        }
        catch (Exception) { }
    }
}
