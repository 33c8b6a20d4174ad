/*
 * Fills a weekly report page for one or two platforms. On first load it reads platform names from
 * a data source into two labels, hides the second platform's panel when only one platform is
 * reported, and shows the week from the query string in the title view. gv_Footer chooses which
 * column range of a grid to total, based on that grid's column count and header text.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class CR2002a : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected telririx.PhoenixSqlDataSource sql_GetPlatformInfo;
    protected telririx.PhoenixSqlDataSource sql_GetWeekNo;
    protected DetailsView dv_Title;
    protected Panel pn_Summary;
    protected telririx.PhoenixSqlDataSource sql_gvWeekly;
    protected Label lbl_WeeklyPlatform1;
    protected GridView gv_Platform1Week;
    protected Panel pn_Platform1Weekly;
    protected Label lbl_WeeklyPlatform2;
    protected GridView gv_Platform2Week;
    protected Panel pn_Platform2Weekly;
    protected HtmlForm form1;

    protected System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return (System.Web.Profile.DefaultProfile)this.Context.Profile;
        }
    }
    protected System.Web.HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs only on the first request, because postbacks restore label text and panel
        // visibility from view state.
        if (!IsPostBack)
        {
            Get_PlatformName();

            // Display Text
            ((Label)(dv_Title.FindControl("lbl_Week"))).Text = HttpUtility.HtmlEncode(Request.QueryString["UniqueWeekNo"].ToString());
        }
    }

    /// <summary>
    /// Grid event handler. Grids with no rows are skipped. For a 3-column grid whose first header
    /// is "Strata", column 0 holds labels, so totals use 1 to 2 instead of 0 to 2. Column counts
    /// other than 2 to 4 get no totals.
    /// </summary>
    protected void gv_Footer(object sender, EventArgs e)
    {
        GridView gv = (GridView)sender;
        if (gv.Rows.Count > 0)
        {
            if (gv.Columns.Count == 4)
            {
                UtilsForGridview.CountTotal(gv, 1, 3);
            }
            else if (gv.Columns.Count == 3 && gv.HeaderRow.Cells[0].Text != "Strata")
            {
                UtilsForGridview.CountTotal(gv, 0, 2);
            }
            else if (gv.Columns.Count == 3 && gv.HeaderRow.Cells[0].Text == "Strata")
            {
                UtilsForGridview.CountTotal(gv, 1, 2);
            }
            else if (gv.Columns.Count == 2)
            {
                UtilsForGridview.CountTotal(gv, 0, 1);
            }
        }
    }

    // Get platform Name
    void Get_PlatformName()
    {
        DataView dv = (DataView)sql_GetPlatformInfo.Select(DataSourceSelectArguments.Empty);
        // Only the first row is read. With no rows, the labels and panel keep their markup
        // defaults.
        if (dv.Table.Rows.Count > 0)
        {
            lbl_WeeklyPlatform1.Text = dv[0]["Platform1"].ToString();
            lbl_WeeklyPlatform2.Text = dv[0]["Platform2"].ToString();
            // This is a string comparison, so any value other than exactly "1" shows the second
            // panel.
            if (dv[0]["PlatformCount"].ToString() == "1")
            {
                pn_Platform2Weekly.Visible = false;
            }
            else
            {
                pn_Platform2Weekly.Visible = true;
            }
        }
    }

    public CR2002a()
    {
    }
}
