/*
 * Keeps a weekly population grid in step with its filter drop-downs. A drop-down change handler
 * saves the platform and month selected indices in cookies for three days and takes the grid out
 * of edit and selection mode. When the month list binds, the saved month index is read back from
 * its cookie. When the week list binds, the grid binds again. Before a grid row update, the reason
 * picked in the edited row is passed to the data source's update parameter.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using telririx;
using Sam3_Controls;
using System.Data.SqlClient;

public class SAM3_Control_CM2001_Pops_Weekly_Read_Only : System.Web.UI.UserControl
{
    protected telririx.PhoenixSqlDataSource sql_ddMonth;
    protected DropDownList dd_Month;
    protected telririx.PhoenixSqlDataSource sql_ddWeek;
    protected DropDownList dd_Week;
    protected CodeListDropDown cldd_Platform;
    protected Panel pn_Search;
    protected telririx.PhoenixSqlDataSource sql_gvWPopulation;
    protected GridView gv_WPopulation;
    protected Panel pn_WSummary;
    protected Label lbl_ErrorMessage;
    protected Panel pn_ErrorMessage;

    public void Refresh()
    {

    }

    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)this.Context.Profile; }
    }

    protected HttpApplication ApplicationInstance
    {
        get { return this.Context.ApplicationInstance; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Saving Cookie on Select Change
    /// </summary>
    protected void dd_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        string cookieName = "WeeklyPopulationSetup_Platform";
        HttpCookie cookie = new HttpCookie(cookieName);
        // The index is stored, not the value, so restoring it only picks the same item while the
        // list keeps the same order.
        cookie.Value = cldd_Platform.SelectedIndex.ToString();
        cookie.Expires = DateTime.Now.AddDays(3d);
        Response.Cookies.Add(cookie);

        string cookieName2 = "WeeklyPopulationSetup_Month";
        HttpCookie cookie2 = new HttpCookie(cookieName2);
        cookie2.Value = dd_Month.SelectedIndex.ToString();
        cookie2.Expires = DateTime.Now.AddDays(3d);
        Response.Cookies.Add(cookie2);

        //Resetting Indices Of Gridview
        gv_WPopulation.EditIndex = -1;
        // A value of -1 means no row is in edit or selected mode.
        gv_WPopulation.SelectedIndex = -1;
    }

    protected void dd_Month_OnDataBound(object sender, EventArgs e)
    {
        try
        {
            // If the cookie is missing, holds a non-number or is out of range, the exception is
            // swallowed and the default month stays selected.
            if (Request.Cookies["WeeklyPopulationSetup_Month"].Value != null)
            {
                dd_Month.SelectedIndex = Convert.ToInt32(Request.Cookies["WeeklyPopulationSetup_Month"].Value);
            }
        }
        catch (Exception) { }
    }

    protected void dd_Week_OnDataBound(object sender, EventArgs e)
    {
        gv_WPopulation.DataBind();
    }

    protected void gvWPopulation_OnDataBound(object sender, EventArgs e)
    {
    }

    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        string cmd = e.CommandName;
    }

    protected void gvWPopulation_OnRowUpdating(object sender, EventArgs e)
    {
        // EditIndex points at the row being edited, and that row must contain a CodeListDropDown
        // with this ID, or the lookup or cast throws.
        string sUpdateReason =  ((CodeListDropDown)gv_WPopulation.Rows[ gv_WPopulation.EditIndex ].FindControl("cldd_PopUpdateReasonNo")).SelectedValue.ToString();

        sql_gvWPopulation.UpdateParameters["PopUpdateReasonNo"].DefaultValue = sUpdateReason;
    }

    public SAM3_Control_CM2001_Pops_Weekly_Read_Only()
    {
    }
}
