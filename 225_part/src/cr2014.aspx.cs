/*
 * Shows the query-string menu title and exports the gv_PGAccuracy grid to Excel, naming the file
 * with today's date.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class CR2014 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Encoding stops markup in the query value from rendering as HTML.
        lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"]);
    }
    protected void ibtExcel_OnClick(object sender, System.EventArgs e)
    {
        try
        {
            //excel
            UtilsForGridview.ExportToExcel(gv_PGAccuracy, "PG_All_Accuracy_" + DateTime.Today.ToShortDateString());
        }
        catch (Exception ex)
        {
            // Export failures show their message here instead of propagating.
            lbl_ErrorMessage.Text = ex.Message;
        }
    }
}
