/*
 * Shows a read-only daily projection for the month picked in the drop-down. When the form view
 * binds a record, it reveals the calendar panel, binds the daily population grid, moves the
 * calendar to that month and colors the planned-total label. As the calendar renders each day, it
 * walks the grid's data keys in order, using the hidden field as a cursor, and writes actual and
 * planned counts into the matching cells. Exceptions in every handler are swallowed.
 */
using System;
using System.Data.SqlClient;
using System.Globalization;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Drawing;

public class SAM3_Control_CM2001_Projection_Daily_Read_Only : System.Web.UI.UserControl
{
    protected HiddenField hf_ProjectionIndex;
    protected telririx.PhoenixSqlDataSource sql_ddMonth;
    protected DropDownList dd_Month;
    protected UpdateProgress Ups_Wait;
    protected telririx.PhoenixSqlDataSource sql_fv_DailyProjection;
    protected FormView fv_DailyProjection;
    protected telririx.PhoenixSqlDataSource sql_gv_DPopulation;
    protected GridView gv_DPopulation;
    protected System.Web.UI.WebControls.Calendar cal_ProjectionDaily;
    protected telririx.PhoenixSqlDataSource sql_dv_AdjustDaySample;
    protected DetailsView dv_AdjustDaySample;
    protected Label lbl_Description;
    protected Panel pn_CalendarArea;
    protected UpdatePanel Up_DSample;
    protected new System.Web.Profile.DefaultProfile Profile {
        get { return (System.Web.Profile.DefaultProfile)Context.Profile; }
    }
    protected System.Web.HttpApplication ApplicationInstance {
        get { return this.Context.ApplicationInstance; }
    }
    /// <summary>
    /// Binding the form view runs fv_DailyProjection_OnDataBound, which already rebinds the grid
    /// and calendar when a record exists; the calendar is then bound once more here.
    /// </summary>
    public void Projection_Daily_Refresh()
    {
        this.fv_DailyProjection.DataBind();
        this.cal_ProjectionDaily.DataBind();
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Each request starts the render cursor at the first grid row, instead of the value posted
        // back from the previous render.
        this.hf_ProjectionIndex.Value = "0";
    }

    protected void cal_Refresh(object sender, EventArgs e)
    {
        this.fv_DailyProjection.DataBind();
    }

    protected void fv_DailyProjection_OnDataBound(object sender, EventArgs e)
    {
        if (this.fv_DailyProjection.DataItemCount > 0)
        {
            try
            {
                this.pn_CalendarArea.Visible = true;
                this.gv_DPopulation.DataBind();
                // SelectedValue must convert to a date; if it doesn't, the catch skips the
                // calendar bind, but the panel stays visible and the grid stays bound.
                this.cal_ProjectionDaily.VisibleDate = Convert.ToDateTime(this.dd_Month.SelectedValue);
                this.cal_ProjectionDaily.DataBind();
            }
            catch (Exception)
            { }

            try
            {
                // The two keys are compared as text, so 120 and 120 give a bold blue label, and
                // 120 against 118 gives bold red.
                if (fv_DailyProjection.DataKey["SampleSize"].ToString() == fv_DailyProjection.DataKey["TotalPlanSize"].ToString())
                {
                    ((Label)fv_DailyProjection.FindControl("lbl_TotalPlanned")).ForeColor = Color.Blue;
                    ((Label)fv_DailyProjection.FindControl("lbl_TotalPlanned")).Font.Bold = true;
                }
                else
                {
                    ((Label)fv_DailyProjection.FindControl("lbl_TotalPlanned")).ForeColor = Color.Red;
                    ((Label)fv_DailyProjection.FindControl("lbl_TotalPlanned")).Font.Bold = true;
                }
            }
            catch (Exception)
            { }
        }
        else
        {
            this.pn_CalendarArea.Visible = false;
        }
    }

    protected void cal_ProjectionDaily_OnDayRender(object sender, DayRenderEventArgs e)
    {
        try
        {
            TableCell tc = e.Cell;
            DateTime sampleDate;
            int plannedQty = 0, actualQty = 0;
            
            // With no grid rows, DataKeys[0] throws, and the catch leaves this cell unchanged and
            // selectable.
            if (e.Day.IsWeekend || e.Day.Date < Convert.ToDateTime(this.gv_DPopulation.DataKeys[0]["SampleDate"]))
            {
                //Disable Click Weekend and before first SampleDate
                e.Day.IsSelectable = false;
            }
            else
            {
                // Today and earlier days stay unclickable but still get their counts below.
                if (e.Day.Date <= DateTime.Today)
                {
                    //Disable Click under Today
                    e.Day.IsSelectable = false;
                }

                // The cursor advances only on a date match, so keys must run in ascending date
                // order. For keys on the 3rd, 4th and 5th, each day consumes one key. A key dated
                // on a weekend or a skipped day is never matched, which stalls the cursor, so no
                // later counts appear.
                if (Convert.ToInt16(this.hf_ProjectionIndex.Value.ToString()) < this.gv_DPopulation.Rows.Count)
                {
                    sampleDate = Convert.ToDateTime(this.gv_DPopulation.DataKeys[Convert.ToInt16(this.hf_ProjectionIndex.Value.ToString())]["SampleDate"].ToString());

                    //Found SampleDate
                    if (sampleDate == e.Day.Date)
                    {
                        actualQty = Convert.ToInt32(this.gv_DPopulation.DataKeys[Convert.ToInt16(this.hf_ProjectionIndex.Value.ToString())]["TotalActualSize"].ToString());
                        plannedQty = Convert.ToInt32(this.gv_DPopulation.DataKeys[Convert.ToInt16(this.hf_ProjectionIndex.Value.ToString())]["TotalPlanSize"].ToString());
                        // For example, 40 actual and 50 planned renders "40 / 50" under the day
                        // number.
                        tc.Controls.Add(new LiteralControl("<br /><br /><table><tr align=\"right\"><td>" + actualQty + " / " + plannedQty + " </td></tr></table>"));
                        //Prepare next record pointer
                        this.hf_ProjectionIndex.Value = (Convert.ToInt16(this.hf_ProjectionIndex.Value) + 1).ToString();
                    }
                }
            }            
        }
        catch (Exception)
        { }
    }

    protected void dv_AdjustDaySample_OnItemCommand(object sender, DetailsViewCommandEventArgs e)
    {
        // Selected dates are cleared for any command, even when the update below fails.
        cal_ProjectionDaily.SelectedDates.Clear();

        try
        {
            if (e.CommandName == "Update")
            {
                GridView gv_AdjustDaySample = (GridView)dv_AdjustDaySample.FindControl("gv_AdjustDaySample");

                foreach (GridViewRow row in gv_AdjustDaySample.Rows)
                {
                    // The rows are updated one by one; if one throws, the remaining rows are
                    // skipped, and earlier updates are not undone.
                    gv_AdjustDaySample.UpdateRow(row.RowIndex, true);
                }
            }
        }
        catch (Exception)
        {}
    }
}
