/*
 * A date-picker page whose calendar cells each call cal_SelectDate with their short date when
 * clicked. The "Days" query string limits which days stay selectable: ReturnDayOfWeek turns its
 * code into a mode word, and the day-render handler switches on that word to grey out and disable
 * the other cells.
 */
#pragma warning disable 1591

using System;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public class CM0003 : Page
{
    protected Calendar Calendar1;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
    }

    protected void Calendar1_OnDayRender(object source, DayRenderEventArgs e)
    {
        e.Cell.Attributes.Add("onclick", "cal_SelectDate('" + e.Day.Date.ToShortDateString() + "');");

        // For example, ?Days=3 gives "Tuesday", which disables every non-Tuesday cell. A missing
        // or unknown value gives "Default".
        string days = ReturnDayOfWeek(Request.QueryString["Days"]);

        switch (days)
        {
            case "ALL":
                break;
            case "Past":
                // Past mode disables today and every later day, so only dates before today stay
                // selectable.
                if (e.Day.Date >= DateTime.Today)
                {
                    e.Cell.ForeColor = Color.Gray;
                    e.Cell.Enabled = false;
                }
                break;
            case "Default":
                if (e.Day.Date < DateTime.Today)
                {
                    e.Cell.ForeColor = Color.Gray;
                    e.Cell.Enabled = false;
                }
                break;
            default:
                // Compares against the DayOfWeek enum name, so the mapped names must match those
                // English spellings exactly.
                if (e.Day.Date.DayOfWeek.ToString() != days)
                {
                    e.Cell.ForeColor = Color.Gray;
                    e.Cell.Enabled = false;
                }
                break;
        }

        // Runs after the switch, so other-month days show brown text even if they were greyed
        // above. Their enabled state is left as set.
        if (e.Day.IsOtherMonth)
        {
            e.Cell.ForeColor = Color.Brown;
        }
    }

    private string ReturnDayOfWeek(string Days)
    {
        switch (Days)
        {
            case "P":
                return "Past";
            case "A":
                return "ALL";
            case "1":
                return "Sunday";
            case "2":
                return "Monday";
            case "3":
                return "Tuesday";
            case "4":
                return "Wednesday";
            case "5":
                return "Thursday";
            case "6":
                return "Friday";
            case "7":
                return "Saturday";
            default:
                return "Default";
        }
    }

    public CM0003()
    {
    }
}
#pragma warning restore 1591
