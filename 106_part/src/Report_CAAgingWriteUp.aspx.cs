/*
 * On first load, shows the menu title from the query string, HTML-encoded, in a label; the Excel
 * button exports the daily production grid to a spreadsheet.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Data.Sql;

public partial class Report_CAAgingWriteUp : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            try
            {
                // A missing MenuTitle parameter makes ToString throw; the catch then leaves the
                // label unchanged.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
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
            // The file name ends with today's date, formatted by the current culture.
            UtilsForGridview.ExportToExcel(gv_DailyProduction, "CA_Daily_Production_Log_" + DateTime.Today.ToShortDateString());
        }
        catch (Exception ex)
        {
        }
    }
}
