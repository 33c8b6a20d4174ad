/*
 * An ASP.NET user control that shows a month drop-down, summary detail views and two grids, and
 * shows the calculation panel only when the population grid has rows. On first load, Refresh binds
 * every control. After that, the CalculateNeyman command runs a data source select and rebinds
 * both grids. Each grid's OnDataBound handler totals columns into the footer through
 * UtilsForGridview.CountTotal, then rewrites the numeric cell text as grouped integers, currency
 * or two-decimal numbers. Most steps catch their own exceptions and write the message to
 * lbl_ErrorMessage, so a failure in one step does not skip the steps after it.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data;
using System.Data.SqlClient;

public class SAM3_Control_CM2001_Neyman : System.Web.UI.UserControl
{
    protected telririx.PhoenixSqlDataSource sql_ddMonth;
    protected DropDownList dd_Month;
    protected ImageButton ibt_CalculatingNeyman;
    protected LinkButton lbt_CalculatingNeyman;
    protected telririx.PhoenixSqlDataSource sql_CalculatingNeyman;
    protected Panel pn_CalculatingNeyman;
    protected telririx.PhoenixSqlDataSource sql_dvMSummary;
    protected DetailsView dv_Title;
    protected DetailsView dv_MSummary1;
    protected DetailsView dv_MSummary2;
    protected telririx.PhoenixSqlDataSource sql_gvMPopulation;
    protected GridView gv_MPopulation;
    protected GridView gv_Detail;
    protected Panel pn_MSummary;
    protected Label lbl_ErrorMessage;
    protected Panel pn_ErrorMessage;

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // Binding happens only on the first request. On postbacks the controls keep the state
            // restored from view state rather than being rebound.
            if (!IsPostBack)
            {

                Refresh();
            }
        }
        catch (Exception ex)
        {
            // The handler name is prepended to the exception text with no separator, so the label
            // reads like "Page_LoadSome message".
            lbl_ErrorMessage.Text = "Page_Load" + ex.Message;
        }

    }
    /// <summary>
    /// Binds the drop-down first, then the three detail views, then both grids. Binding each grid
    /// raises its OnDataBound handler below, which formats cells and sets visibility.
    /// </summary>
    public void Refresh()
    {

        dd_Month.DataBind();

        dv_Title.DataBind();
        dv_MSummary1.DataBind();
        dv_MSummary2.DataBind();

        gv_MPopulation.DataBind();
        gv_Detail.DataBind();

    }
    protected void gvMPopulation_OnDataBound(Object sender, EventArgs e)
    {
        try
        {
            // Sum Total
            if (gv_MPopulation.Rows.Count > 0)
            {
                // Totals columns 1 through 5 into the footer as plain numbers. The formatting
                // block below parses those footer values again, so it must run after this call.
                UtilsForGridview.CountTotal(gv_MPopulation, 1, 5);
            }
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "gvMPopulation_OnDataBound:[UtilsForGridview.CountTotal]" + ex.Message;
        }
        try
        {
            if (gv_MPopulation.Rows.Count > 0)
            {
                foreach (GridViewRow row in gv_MPopulation.Rows)
                {
                    // Cell text is parsed and reformatted in the current culture. For example,
                    // under en-US "1234" becomes "1,234" and "2.5" becomes "$2.50" in column 2.
                    // Because the grouped or currency text cannot be parsed again by Convert, this
                    // rewrite works only once per bind.
                    row.Cells[1].Text = Convert.ToInt32(row.Cells[1].Text).ToString("N0");
                    row.Cells[2].Text = Convert.ToDouble(row.Cells[2].Text).ToString("C");
                    row.Cells[3].Text = Convert.ToDouble(row.Cells[3].Text).ToString("N2");
                    row.Cells[4].Text = Convert.ToDouble(row.Cells[4].Text).ToString("N2");
                }

                //Footer
                gv_MPopulation.FooterRow.Cells[0].Text = "Total";
                gv_MPopulation.FooterRow.Cells[1].Text = Convert.ToInt32(gv_MPopulation.FooterRow.Cells[1].Text).ToString("N0");
                gv_MPopulation.FooterRow.Cells[2].Text = Convert.ToDouble(gv_MPopulation.FooterRow.Cells[2].Text).ToString("C");
                gv_MPopulation.FooterRow.Cells[3].Text = Convert.ToDouble(gv_MPopulation.FooterRow.Cells[3].Text).ToString("N2");
                gv_MPopulation.FooterRow.Cells[4].Text = Convert.ToDouble(gv_MPopulation.FooterRow.Cells[4].Text).ToString("N2");

            }

        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "gvMPopulation_OnDataBound:[Formatting]" + ex.Message;
        }


        try
        {
            if (gv_MPopulation.Rows.Count > 0)
            {
                // The calculation panel is shown only when there is population data to calculate
                // from.
                pn_CalculatingNeyman.Visible = true;
            }
            else
            {
                pn_CalculatingNeyman.Visible = false;
            }
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "gvMPopulation_OnDataBound:[pn_CalculatingNeyman.Visible]" + ex.Message;
        }
    }

    protected void gvDetail_OnDataBound(Object sender, EventArgs e)
    {
        try
        {
            //hide Distribution Record
            if (((Label)dv_MSummary1.FindControl("lbl_Platform1")).Text == "0" ||
                ((Label)dv_MSummary1.FindControl("lbl_Platform2")).Text == "0")
            {
                // The detail grid is hidden when either platform label in dv_MSummary1 reads "0".
                // If either label is not found, the .Text access throws and the catch below
                // records it.
                gv_Detail.Visible = false;
            }
            else
            {
                gv_Detail.Visible = true;

            }
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "gvDetail_OnDataBound:" + ex.Message;
        }

        // Sum Total
        UtilsForGridview.CountTotal(gv_Detail, 1, 6);
        // CountTotal runs outside any try block, so an exception there leaves this handler rather
        // than being written to the label.
        try
        {
            if (gv_Detail.Rows.Count > 0)
            {
                foreach (GridViewRow row in gv_Detail.Rows)
                {
                    row.Cells[1].Text = Convert.ToInt32(row.Cells[1].Text).ToString("N0");
                    row.Cells[2].Text = Convert.ToDouble(row.Cells[2].Text).ToString("C");
                    row.Cells[3].Text = Convert.ToInt32(row.Cells[3].Text).ToString("N0");
                    row.Cells[4].Text = Convert.ToInt32(row.Cells[4].Text).ToString("N0");
                    row.Cells[5].Text = Convert.ToDouble(row.Cells[5].Text).ToString("C");
                    row.Cells[6].Text = Convert.ToInt32(row.Cells[6].Text).ToString("N0");
                }

                //Footer
                gv_Detail.FooterRow.Cells[0].Text = "Total";
                gv_Detail.FooterRow.Cells[1].Text = Convert.ToInt32(gv_Detail.FooterRow.Cells[1].Text).ToString("N0");
                gv_Detail.FooterRow.Cells[2].Text = Convert.ToDouble(gv_Detail.FooterRow.Cells[2].Text).ToString("C");
                gv_Detail.FooterRow.Cells[3].Text = Convert.ToDouble(gv_Detail.FooterRow.Cells[3].Text).ToString("N0");
                gv_Detail.FooterRow.Cells[4].Text = Convert.ToDouble(gv_Detail.FooterRow.Cells[4].Text).ToString("N2");
                gv_Detail.FooterRow.Cells[5].Text = Convert.ToDouble(gv_Detail.FooterRow.Cells[5].Text).ToString("C");
                gv_Detail.FooterRow.Cells[6].Text = Convert.ToDouble(gv_Detail.FooterRow.Cells[6].Text).ToString("N0");
            }
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "gvDetail_OnDataBound (Formatting):" + ex.Message;
        }

    }


    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "CalculateNeyman":
                {
                    // The select is run only for its effect, and its returned data is discarded.
                    // Rebinding both grids afterwards makes them re-query and show the new values.
                    // Any other command name falls through the switch and does nothing.
                    sql_CalculatingNeyman.Select(DataSourceSelectArguments.Empty);
                    gv_MPopulation.DataBind();
                    gv_Detail.DataBind();
                    break;

                }
        }
    }

}
