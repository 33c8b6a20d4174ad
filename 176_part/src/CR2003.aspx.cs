/*
 * Shows a population summary grid filtered by sample type, level, group and month, and remembers
 * each filter's selected index in a cookie for three days. On first load the page restores those
 * indexes from the cookies, and the shared change handler writes all four cookies back. After the
 * grid binds, each row's five week links are wired to a client script and shown or swapped for a
 * plain label, then coloured by comparison with the row's ExpectedLines key. The grid can also be
 * exported to Excel.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class CR2003 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Restore only on the first load, because on postback the controls already hold the user's
        // posted choice and restoring would overwrite it.
        if (!IsPostBack)
        {
            try
            {
                // If MenuTitle is missing, the indexer gives null and ToString throws, so the
                // catch writes the key name to the error label instead.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
            }
            catch (Exception)
            {
                lbl_ErrorMessage.Text = "MenuTitle";
            }
            try
            {
                // A missing cookie makes the lookup null and .Value throws, which skips every
                // later restore; for example, with no SampleLevel cookie, SampleGroup and Month
                // keep their defaults even if their cookies exist.
                if (Request.Cookies["PopulationSummary_SampleType"].Value != null)
                {
                    (cldd_SampleType).SelectedIndex = Convert.ToInt32(Request.Cookies["PopulationSummary_SampleType"].Value);
                }

                if (Request.Cookies["PopulationSummary_SampleLevel"].Value != null)
                {
                    (cldd_SampleLevel).SelectedIndex = Convert.ToInt32(Request.Cookies["PopulationSummary_SampleLevel"].Value);
                }

                if (Request.Cookies["PopulationSummary_SampleGroup"].Value != null)
                {
                    (cldd_SampleGroup).SelectedIndex = Convert.ToInt32(Request.Cookies["PopulationSummary_SampleGroup"].Value);
                }

                if (Request.Cookies["PopulationSummary_Month"].Value != null)
                {
                    dd_Month.SelectedIndex = Convert.ToInt32(Request.Cookies["PopulationSummary_Month"].Value);
                }
            }
            catch
            {
                (cldd_SampleType).Focus();
            }            
        }

    }
               
    /// <summary>
    /// Any filter change rewrites all four cookies, so each one holds its list's current selected
    /// index as text, expiring three days from the server's current time.
    /// </summary>
    protected void cldd_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        {
            Sam3_Controls.CodeListDropDown cldd_SampleType = (Sam3_Controls.CodeListDropDown)this.FindControl("cldd_SampleType");

            string Cookie_Name = "PopulationSummary_SampleType";
            HttpCookie cookie = new HttpCookie(Cookie_Name);
            cookie.Value = (cldd_SampleType.SelectedIndex).ToString();
            cookie.Expires = DateTime.Now.AddDays(3);
            Response.Cookies.Add(cookie);
        }

        {
            Sam3_Controls.CodeListDropDown cldd_SampleLevel = (Sam3_Controls.CodeListDropDown)this.FindControl("cldd_SampleLevel");

            string Cookie_Name = "PopulationSummary_SampleLevel";
            HttpCookie cookie = new HttpCookie(Cookie_Name);
            cookie.Value = (cldd_SampleLevel.SelectedIndex).ToString();
            cookie.Expires = DateTime.Now.AddDays(3);
            Response.Cookies.Add(cookie);
        }

        {
            Sam3_Controls.CodeListDropDown cldd_SampleGroup = (Sam3_Controls.CodeListDropDown)this.FindControl("cldd_SampleGroup");

            string Cookie_Name = "PopulationSummary_SampleGroup";
            HttpCookie cookie = new HttpCookie(Cookie_Name);
            cookie.Value = (cldd_SampleGroup.SelectedIndex).ToString();
            cookie.Expires = DateTime.Now.AddDays(3);
            Response.Cookies.Add(cookie);
        }

        {
            DropDownList dd_Month = (DropDownList)this.FindControl("dd_Month");

            string Cookie_Name = "PopulationSummary_Month";
            HttpCookie cookie = new HttpCookie(Cookie_Name);
            cookie.Value = (dd_Month.SelectedIndex).ToString();
            cookie.Expires = DateTime.Now.AddDays(3);
            Response.Cookies.Add(cookie);
        }
    }

    /// <summary>
    /// Runs once after binding and formats every row; each of its two blocks catches its own
    /// errors, so one failing row does not stop the rest.
    /// </summary>
    protected void gvPopulationSummary_OnDataBound(object sender, EventArgs e)
    {
        foreach (GridViewRow row in gv_PopulationSummary.Rows)
        {
            try
            {
                // Each week link's client click passes the week number, the row's first data key
                // and the month value, e.g. "ShowWeeklyPopulationDetail('2', '17', '3'); return
                // false;", where return false stops the postback.
                for (int i = 1; i <= 5; i++)
                {
                    string week = "lbl_Week" + i.ToString();
                    LinkButton lbtn_Week = (LinkButton)row.FindControl(week);
                    lbtn_Week.OnClientClick = "ShowWeeklyPopulationDetail('" + i.ToString() + "', '" + gv_PopulationSummary.DataKeys[row.RowIndex].Value.ToString() + "', '" + ((DropDownList)this.FindControl("dd_Month")).SelectedValue.ToString() + "'); return false;";
                }
            }
            catch (Exception ex)
            {
                lbl_ErrorMessage.Text = "gvSearchedEntity_OnSelectedIndexChanged:" + ex.Message;
            }

            try
            {
                //base value, if lbtnExpectedLines equals to this value, the sampleNumber will be under lbtn(linkbutton).
                string ExpectedLines = gv_PopulationSummary.DataKeys[row.RowIndex].Values["ExpectedLines"].ToString();

                for (int i = 1; i <= 5; i++)
                {
                    string week = "lbl_Week" + i.ToString();
                    string weeklabel = "lb_Week" + i.ToString(); //if sampleNumber = 0, show nothing, if sampleNumber <> 0, show the value under linkbutton

                    

                    // When the link's text is exactly "0", the plain label is shown and the link
                    // hidden; otherwise the link is shown and the label hidden.
                    if (((LinkButton)row.FindControl(week)).Text == "0")
                    {
                        ((Label)row.FindControl(weeklabel)).Visible = true;
                        ((LinkButton)row.FindControl(week)).Visible = false;

                        // Colour is decided by comparing text, not numbers; for example, with
                        // ExpectedLines "4", a visible value of "3" turns red while "4" keeps its
                        // default colour.
                        if (((Label)row.FindControl(weeklabel)).Text != ExpectedLines)
                        { ((Label)row.FindControl(weeklabel)).ForeColor = System.Drawing.Color.Red; }
                    }
                    else
                    {
                        ((Label)row.FindControl(weeklabel)).Visible = false;
                        ((LinkButton)row.FindControl(week)).Visible = true;

                        if (((LinkButton)row.FindControl(week)).Text != ExpectedLines)
                        { ((LinkButton)row.FindControl(week)).ForeColor = System.Drawing.Color.Red; }
                    }
                }
            }
            catch (Exception ex)
            {
                lbl_ErrorMessage.Text = "gvSearchedEntity_OnSelectedIndexChanged:" + ex.Message;
            }
        }
    }
    protected void ibtExcel_OnClick(object sender, EventArgs e)
    {
        try
        {
            // The file name ends with today's date in the server culture's short format, and any
            // export exception is shown in the error label.
            UtilsForGridview.ExportToExcel(gv_PopulationSummary, "PopulationSummary_" + System.DateTime.Today.ToShortDateString());
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = ex.Message;
        }
    }
}
