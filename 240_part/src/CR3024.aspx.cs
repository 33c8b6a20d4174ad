/*
 * Shows the menu title from the query string on first load, and exports the result grid to Excel
 * with today's date in the file name when the button is clicked; both handlers discard any
 * exception.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class CR3024 : System.Web.UI.Page
{
    protected void Page_Load(object sender, System.EventArgs e)
    {
        if (!IsPostBack)
        {
            try
            {
                // HtmlEncode makes the query text display as plain text. A missing MenuTitle
                // throws here, and the label keeps its markup default.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
            }
            catch(Exception ex)
            {

            }
        }
    }
    
    protected void ibtExcel_OnClick(Object sender, EventArgs e)
    {
        try
        {
            // The date text comes from the server culture's short date format.
            UtilsForGridview.ExportToExcel(gv_CA_Client_Result, "CA_Client_Result_Report_" + DateTime.Today.ToShortDateString());
        }
        catch (Exception ex)
        {
        }
    }
}
