/*
 * A report page that shows an HTML-encoded menu title taken from the query string on first load.
 * After data binding, it reformats each grid row's date column according to that row's data key,
 * and it exports the grid to Excel when the image button is clicked. Each handler catches its own
 * exceptions and shows them in the error label instead of throwing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public class CR3012 : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected Label lbl_MenuTitle;
    protected Panel pn_MenuTitle;
    protected ScriptManager SM_Report;
    protected telririx.PhoenixSqlDataSource sql_ddMonth;
    protected Sam3_Controls.CodeListDropDown cldd_SampleType;
    protected DropDownList dd_Month;
    protected Label lbl_ViewExcel;
    protected ImageButton ibt_Excel;
    protected UpdateProgress Ups_Wait;
    protected Panel pn_SearchBox;
    protected telririx.PhoenixSqlDataSource sql_gvPopulationUpdated;
    protected GridView gv_PopulationUpdated;
    protected UpdatePanel Up_Report;
    protected Label lbl_ErrorMessage;
    protected Panel pn_ErrorMessage;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs only on the first request, not on postbacks.
        if (!IsPostBack)
        {
            try
            {
                // A missing MenuTitle key makes the indexer return null, so ToString throws and
                // the catch runs.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
            }
            catch (Exception ex)
            {
                lbl_ErrorMessage.Text = "MenuTitle";
            }
        }
    }

    protected void ibtExcel_OnClick(object sender, EventArgs e)
    {
        try
        {
            // The file name ends with today's short date, whose format follows the current
            // culture.
            UtilsForGridview.ExportToExcel(gv_PopulationUpdated, "PopulationUpdated_Report_" + DateTime.Today.ToShortDateString());
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = ex.Message;
        }
    }

    protected void gvPopulationUpdated_OnDataBound(object sender, EventArgs e)
    {
        try
        {
            string update_period;
            DateTime date_updated;

            foreach (GridViewRow r in gv_PopulationUpdated.Rows)
            {
                // A key of "1" gives month/day/year, "2" gives the abbreviated month name and
                // year, and any other key leaves the cell as bound.
                update_period = gv_PopulationUpdated.DataKeys[r.RowIndex].Value.ToString();
                // The third cell must parse as a date. A blank or non-date cell throws, which
                // stops formatting of all remaining rows.
                date_updated = Convert.ToDateTime(r.Cells[2].Text);
                if(update_period == "1")
                {
                    r.Cells[2].Text = date_updated.ToString("MM/dd/yyyy");
                }
                else if(update_period == "2")
                {
                    r.Cells[2].Text = date_updated.ToString("MMM, yyyy");
                }               
            }
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = ex.Message;
        }
    }
}
