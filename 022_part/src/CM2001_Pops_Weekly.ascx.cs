/*
 * Backs a user control whose month, week and platform selections drive a grid and an add-new
 * panel. Changing a selection stores the platform and month indexes in cookies that last three
 * days, and rebinding the month list restores the month index from its cookie. Each rebind of the
 * week list rebinds the grid. The add-new panel shows only when the platform value is not "0" and
 * hides once the grid holds 16 or more rows. Editing a row copies its reason dropdown value into
 * the data source's update parameter.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using telririx;
using Sam3_Controls;

public class SAM3_Control_CM2001_Pops_Weekly : System.Web.UI.UserControl
{
    protected telririx.PhoenixSqlDataSource sql_ddMonth;
    protected System.Web.UI.WebControls.DropDownList dd_Month;
    protected telririx.PhoenixSqlDataSource sql_ddWeek;
    protected System.Web.UI.WebControls.DropDownList dd_Week;
    protected Sam3_Controls.CodeListDropDown cldd_Platform;
    protected System.Web.UI.WebControls.ImageButton ibt_AddNew;
    protected System.Web.UI.WebControls.LinkButton lbt_AddNew;
    protected System.Web.UI.WebControls.Panel pn_AddNew;
    protected System.Web.UI.WebControls.Panel pn_Search;
    protected telririx.PhoenixSqlDataSource sql_gvWPopulation;
    protected System.Web.UI.WebControls.GridView gv_WPopulation;
    protected System.Web.UI.WebControls.Panel pn_WSummary;
    protected System.Web.UI.WebControls.Label lbl_ErrorMessage;
    protected System.Web.UI.WebControls.Panel pn_ErrorMessage;

    protected System.Web.Profile.DefaultProfile Profile { get { return (System.Web.Profile.DefaultProfile)this.Context.Profile; } }
    protected System.Web.HttpApplication ApplicationInstance { get { return this.Context.ApplicationInstance; } }

    
    public void Refresh()
    {

    }

    protected void Page_Load(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Indexes rather than values are stored, so a restored index points at the same item only
    /// while the list order is unchanged.
    /// </summary>
    protected void dd_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        //Remember Select Platform & Month
        string cookieName_Platform = "WeeklyPopulationSetup_Platform";
        HttpCookie cookie_Platform = new HttpCookie(cookieName_Platform);
        cookie_Platform.Value = cldd_Platform.SelectedIndex.ToString();
        cookie_Platform.Expires = DateTime.Now.AddDays(3);
        Response.Cookies.Add(cookie_Platform);

        string cookieName_Month = "WeeklyPopulationSetup_Month";
        HttpCookie cookie_Month = new HttpCookie(cookieName_Month);
        cookie_Month.Value = dd_Month.SelectedIndex.ToString();
        cookie_Month.Expires = DateTime.Now.AddDays(3);
        Response.Cookies.Add(cookie_Month);

        // A platform value of "0" hides the add-new panel.
        if (cldd_Platform.SelectedValue != "0")
        {
            pn_AddNew.Visible = true;
        }
        else
        {
            pn_AddNew.Visible = false;
        }


        // Setting -1 takes the grid out of edit mode and clears its selection after the filter
        // changes.
        gv_WPopulation.EditIndex = -1;
        gv_WPopulation.SelectedIndex = -1;

    }
    protected void dd_Month_OnDataBound(object sender, EventArgs e)
    {
        //Recall Select Platform & Month
        try
        {
            // If the cookie is missing, reading Value throws and the empty catch leaves the
            // default selection; a non-numeric or out-of-range value is ignored the same way.
            if (Request.Cookies["WeeklyPopulationSetup_Month"].Value != null)
            {
                dd_Month.SelectedIndex = Convert.ToInt32(Request.Cookies["WeeklyPopulationSetup_Month"].Value);
            }
        }
        catch
        {
        }
    }
    protected void dd_Week_OnDataBound(object sender, EventArgs e)
    {
        gv_WPopulation.DataBind();
    }
    protected void gvWPopulation_OnDataBound(object sender, EventArgs e)
    {
        // This handler only hides the panel, so at 16 rows it overrides the visibility set by the
        // selection handler.
        if (gv_WPopulation.Rows.Count >= 16)
        {
            pn_AddNew.Visible = false;
        }
    }
    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {
            // Other command names are ignored.
            case "AddNew":
                sql_gvWPopulation.Insert();
                break;
        }
    }
    protected void gvWPopulation_OnRowUpdating(object sender, EventArgs e)
    {
        // EditIndex must point at the row being edited, or the indexer throws.
        string PopUpdateReasonNo = ((Sam3_Controls.CodeListDropDown)gv_WPopulation.Rows[gv_WPopulation.EditIndex].FindControl("cldd_PopUpdateReasonNo")).SelectedValue.ToString();
        sql_gvWPopulation.UpdateParameters["PopUpdateReasonNo"].DefaultValue = PopUpdateReasonNo;
    }
}
