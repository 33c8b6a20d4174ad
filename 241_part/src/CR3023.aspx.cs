/*
 * Shows the report's menu title from the query string, HTML-encoded, on first load only, and
 * exports the gv_CA_Overall grid to Excel under a date-stamped name when the Excel button is
 * clicked.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class CR3023 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            try
            {
                // Without a MenuTitle parameter, ToString on the null value throws, and the empty
                // catch leaves the label unchanged.
                lbl_MenuTitle.Text = Server.HtmlEncode(Request.QueryString["MenuTitle"].ToString());

            }
            catch (Exception ex)
            {

            }
        }
    }

    protected void ibtExcel_OnClick(object sender, EventArgs e)
    {
        try
        {
            UtilsForGridview.ExportToExcel(gv_CA_Overall, "CA_Overall_Report_" + DateTime.Today.ToShortDateString());
        }
        catch (Exception ex)
        {
        }
    }
}
