/*
 * Restores and saves a report's sample type, level, group and month filter choices, links each
 * summary grid row to a client-side detail popup, and exports that grid to Excel. On the first
 * request, Page_Load shows the menu title from the query string and reapplies dropdown indices
 * saved in cookies. The selection-changed handler writes all four current indices back as cookies
 * that last three days. Each handler catches its own exceptions and reports them in
 * lbl_ErrorMessage.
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

public class CR2002 : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
	protected Label lbl_MenuTitle;
	protected Panel pn_MenuTitle;
	protected ScriptManager SM_Report;
	protected PhoenixSqlDataSource sql_ddMonth;
	protected DropDownList dd_Month;
	protected CodeListDropDown cldd_SampleType;
	protected CodeListDropDown cldd_SampleLevel;
	protected CodeListDropDown cldd_SampleGroup;
	protected CheckBox cb_Status;
	protected Label lbl_ViewExcel;
	protected ImageButton ibt_Excel;
	protected UpdateProgress Ups_Wait;
	protected Panel pn_Search;
	protected PhoenixSqlDataSource sql_gvSampleSummary;
	protected GridView gv_SampleSummary;
	protected Panel pn_SearchedSampleList;
	protected UpdatePanel Up_Report;
	protected Label lbl_ErrorMessage;
	protected Panel pn_ErrorMessage;
	protected HtmlForm form1;

	protected System.Web.Profile.DefaultProfile Profile
	{ get { return (System.Web.Profile.DefaultProfile)Context.Profile; } }

	protected System.Web.HttpApplication ApplicationInstance
	{
		get { return this.Context.ApplicationInstance; }
	}

    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs only on the first request, so postbacks keep the user's current selections instead
        // of resetting them to the saved ones.
        if (!IsPostBack)
        {
            try
            {
                // The query string value is HTML-encoded before it goes into the label; if
                // MenuTitle is absent, ToString throws and the catch puts "MenuTitle" in the error
                // label.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
            }
            catch (Exception ex)
            {
                lbl_ErrorMessage.Text = "MenuTitle";
            }
            // A missing cookie makes the indexer return null, so reading Value throws and the
            // remaining restores are skipped. For example, with no SampleType cookie, none of the
            // four indices is restored. A non-numeric value also throws here.
            try
            {
                if (Request.Cookies["SampleSummary_SampleType"].Value != null)
                    cldd_SampleType.SelectedIndex = Convert.ToInt32(Request.Cookies["SampleSummary_SampleType"].Value);
                if (Request.Cookies["SampleSummary_SampleLevel"].Value != null)
                    cldd_SampleLevel.SelectedIndex = Convert.ToInt32(Request.Cookies["SampleSummary_SampleLevel"].Value);
                if (Request.Cookies["SampleSummary_SampleGroup"].Value != null)
                    cldd_SampleGroup.SelectedIndex = Convert.ToInt32(Request.Cookies["SampleSummary_SampleGroup"].Value);
                if (Request.Cookies["SampleSummary_Month"].Value != null)
                    dd_Month.SelectedIndex = Convert.ToInt32(Request.Cookies["SampleSummary_Month"].Value);
            }
            catch
            {
                cldd_SampleType.Focus();
            }
        }
    }

    /// <summary>
    /// Saves every filter's index, not only the one that changed, so the four cookies stay in step.
    /// The locals shadow the fields of the same names and are looked up by ID.
    /// </summary>
    protected void cldd_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        CodeListDropDown cldd_SampleType = (CodeListDropDown)this.FindControl("cldd_SampleType");
        string cookieName = "SampleSummary_SampleType";
        HttpCookie cookie = new HttpCookie(cookieName);
        cookie.Value = cldd_SampleType.SelectedIndex.ToString();
        // Expiry is three days from the server's local time; an index of 2 is stored as "2".
        cookie.Expires = DateTime.Now.AddDays(3);
        Response.Cookies.Add(cookie);

        CodeListDropDown cldd_SampleLevel = (CodeListDropDown)this.FindControl("cldd_SampleLevel");
        string cookieName2 = "SampleSummary_SampleLevel";
        HttpCookie cookie2 = new HttpCookie(cookieName2);
        cookie2.Value = cldd_SampleLevel.SelectedIndex.ToString();
        cookie2.Expires = DateTime.Now.AddDays(3);
        Response.Cookies.Add(cookie2);

        CodeListDropDown cldd_SampleGroup = (CodeListDropDown)this.FindControl("cldd_SampleGroup");
        string cookieName3 = "SampleSummary_SampleGroup";
        HttpCookie cookie3 = new HttpCookie(cookieName3);
        cookie3.Value = cldd_SampleGroup.SelectedIndex.ToString();
        cookie3.Expires = DateTime.Now.AddDays(3);
        Response.Cookies.Add(cookie3);

        DropDownList dd_Month = (DropDownList)this.FindControl("dd_Month");
        string cookieName4 = "SampleSummary_Month";
        HttpCookie cookie4 = new HttpCookie(cookieName4);
        cookie4.Value = dd_Month.SelectedIndex.ToString();
        cookie4.Expires = DateTime.Now.AddDays(3);
        Response.Cookies.Add(cookie4);

    }

    protected void gvSampleSummary_OnDataBound(object sender, EventArgs e)
    {
        // For each row, it wires week links lbl_Week1 to lbl_Week5 to the client script.
        foreach (GridViewRow gvRow in this.gv_SampleSummary.Rows)
        {
            // A failure in one row sets the error label and moves on to the next row, so later
            // rows are still wired.
            try
            {
                for (int i = 1; i <= 5; i++)
                {
                    string controlName = "lbl_Week" + i.ToString();
                    LinkButton lbtn = (LinkButton)gvRow.FindControl(controlName);
                    // For week 3, row key 42 and month value "5", the script is
                    // "ShowPopulationDetail('3', '42', '5'); return false;". Returning false stops
                    // the link from posting back.
                    lbtn.OnClientClick = "ShowPopulationDetail('" + i.ToString() + "', '" + this.gv_SampleSummary.DataKeys[gvRow.RowIndex].Value.ToString() + "', '" + ((DropDownList)this.FindControl("dd_Month")).SelectedValue.ToString() + "'); return false;";
                }

            }
            catch (Exception ex)
            {
                this.lbl_ErrorMessage.Text = "gvSearchedEntity_OnSelectedIndexChanged:" + ex.Message;
            }
        }
    }

    protected void ibtExcel_OnClick(object sender, EventArgs e)
    {
        try
        {
            // The file name is "SampleSummary_" plus today's date in the server culture's short
            // format.
            UtilsForGridview.ExportToExcel(this.gv_SampleSummary, "SampleSummary_" + DateTime.Today.ToShortDateString());
        }
        catch (Exception ex)
        {
            this.lbl_ErrorMessage.Text = ex.Message;
        }
    }
}
