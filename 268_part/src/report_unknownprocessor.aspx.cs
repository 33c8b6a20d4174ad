/*
 * Shows a report grid under a title taken from the query string or a default, centers the first
 * two columns of data rows, and sends the grid to an Excel export.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class p10_Report_UnknownProcessor : p10_BasePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs only on first load, so postbacks keep the title and footer setting.
        if (!IsPostBack)
        {
            if (Request.QueryString["MenuTitle"] != null)
            {
                // Encoded because the text comes straight from the URL.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"]);
            }
            else
            {
                lbl_MenuTitle.Text = "Unknown Processor Report";
            }
            dgv_Primary.ShowFooter = false;
        }
    }

    protected void dgv_Primary_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Header and footer rows keep their default alignment.
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Cells[0].HorizontalAlign = HorizontalAlign.Center;
            e.Row.Cells[1].HorizontalAlign = HorizontalAlign.Center;
        }
    }
    protected void ibt_Excel_Click(object sender, ImageClickEventArgs e)
    {
        string TableHeadingName = "Unknown Processor";
        PhoenixUtils.exportToExcel(dgv_Primary, TableHeadingName);
    }
}
