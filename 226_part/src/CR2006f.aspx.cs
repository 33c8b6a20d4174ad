/*
 * Shows two grids of top error reasons, one for ProClaim and one for Power, for the month chosen
 * in dd_Month, with their rows coming from the declared data sources. The recalculation button
 * runs a stored procedure for that month and the session's SampleNo, then rebinds both grids so
 * they query the updated data again. Image buttons export one grid to Excel, chosen by command
 * name, and the footer handlers label each grid with the selected month. Each handler catches
 * exceptions and puts the message in lbl_ErrorMessage.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.Sql;
using System.Data.SqlClient;


public class CR2006f : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected HtmlHead Head1;
    protected Panel pn_MenuTitle;
    protected telririx.PhoenixSqlDataSource sql_ddMonth;
    protected DropDownList dd_Month;
    protected Panel pn_SearchMonth;
    protected telririx.PhoenixSqlDataSource sql_gvTop8ErrorTrend_ProClaim;
    protected Label lbl_ProClaim;
    protected ImageButton ImageButton1;
    protected Label Label1;
    protected GridView gv_Top8ErrorTrend_ProClaim;
    protected telririx.PhoenixSqlDataSource sql_gvTop8ErrorTrend_Power;
    protected Label lbl_Power;
    protected ImageButton img_ExcelPower;
    protected Label lbl_ExcelSPower;
    protected GridView gv_Top8ErrorTrend_Power;
    protected Label lbl_ErrorMessage;
    protected Panel pn_ErrorMessage;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
    }
    /// <summary>
    /// The export file name is the command name followed by today's date in the server culture's
    /// short date format.
    /// </summary>
    protected void ibt_OnCommand(object sender, CommandEventArgs e)
    {
        try
        {
            // Any other command name leaves this new empty grid in place, so the export gets no
            // rows.
            GridView gv = new GridView();
            switch (e.CommandName)
            {
                case "SAM3_SOBI_ProClaim": gv = gv_Top8ErrorTrend_ProClaim; break;
                case "SAM3_SOBI_Power": gv = gv_Top8ErrorTrend_Power; break;
                default: break;
            }
            UtilsForGridview.ExportToExcel(gv, e.CommandName.ToString() + System.DateTime.Today.ToShortDateString());
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = ex.Message;
        }

    }

    protected void ibt_ReCalculation(object sender, ImageClickEventArgs e)
    {
        SqlConnection conn = null;
        // This is parsed outside the try, so a value that is not a date is not shown in
        // lbl_ErrorMessage.
        DateTime reportDate = Convert.ToDateTime(dd_Month.SelectedValue);
        try
        {
            string connetionString = ConfigurationManager.ConnectionStrings["SAMReport"].ConnectionString;
            conn = new SqlConnection(connetionString);
            conn.Open();

            SqlCommand cmd = new SqlCommand("smart.SOBI_PG_Top_ErrorReasons_Update", conn);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@ReportMonth", (object)reportDate);
            // If SampleNo is missing from the session, ToString throws here and the message ends
            // up in lbl_ErrorMessage.
            cmd.Parameters.Add("@SampleNo", (object)Session["SampleNo"].ToString());
            cmd.ExecuteReader();
            conn.Close();
            // Rebinding after the procedure makes both grids read their data sources again.
            gv_Top8ErrorTrend_ProClaim.DataBind();
            gv_Top8ErrorTrend_Power.DataBind();

        }
        catch (Exception ss)
        {
            lbl_ErrorMessage.Text = ss.Message;
        }
        finally
        {
            // This also closes the connection when Open or the command throws, and calling Close
            // again after the earlier close does no harm.
            if (conn != null)
                conn.Close();
        }

    }

    protected void add_footer_notes_ProClaim(object sender, EventArgs e)
    {
        try
        {
            // FooterRow is null unless the grid shows a footer, and in that case the error goes to
            // the label. The text is the prefix followed by the full month name, a comma and the
            // four-digit year.
            gv_Top8ErrorTrend_ProClaim.FooterRow.Cells[0].Text = "ProClaim - " + Convert.ToDateTime(dd_Month.SelectedValue).ToString("MMMM, yyyy");

        }
        catch (Exception ss)
        {
            lbl_ErrorMessage.Text = ss.Message;
        }

    }
    protected void add_footer_notes_Power(object sender, EventArgs e)
    {
        try
        {
            // This works the same way as the ProClaim footer, with the "Power MHS - " prefix.
            gv_Top8ErrorTrend_Power.FooterRow.Cells[0].Text = "Power MHS - " + Convert.ToDateTime(dd_Month.SelectedValue).ToString("MMMM, yyyy");

        }
        catch (Exception ss)
        {
            lbl_ErrorMessage.Text = ss.Message;
        }

    }
}
