/*
 * Page that shows an HTML-encoded menu title from the query string, exports the vendor grid to
 * Excel, and formats every grid column after the first as a percentage.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class CR3025 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            try
            {
                // If MenuTitle is absent, ToString throws, the catch swallows it, and the label
                // keeps its markup text.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
            }
            catch (Exception)
            {
            }
        }
    }

    protected void ibtExcel_OnClick(object sender, EventArgs e)
    {
        try
        {
            // The export file name ends with today's short date in the server culture.
            UtilsForGridview.ExportToExcel(gv_RCS_Vendor, "CA_RCS_Audit_Vendor_" + DateTime.Today.ToShortDateString());
        }
        catch (Exception)
        {
        }
    }

 
    protected void gv_RCS_Vendor_OnDataBound(object sender, EventArgs e)
    {
        // Starting at 1 leaves the first column's format untouched.
        for (int i = 1; i < gv_RCS_Vendor.Columns.Count; i++)
        {
            BoundField bf = gv_RCS_Vendor.Columns[i] as BoundField;
            // The p format multiplies by 100, so 0.25 shows as 25 percent.
            bf.DataFormatString = "{0:p}";

            gv_RCS_Vendor.Columns[i].ItemStyle.Width = 100;
                }
    }
}
