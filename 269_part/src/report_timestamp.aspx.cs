/*
 * Report page for timestamp data with a supervisor filter, a minutes range, a grid and an Excel
 * export. On first load it shows the HTML-encoded menu title from the query string and restores
 * the supervisor selection from a cookie, which the Cookies handler writes. After data binding,
 * each grid row's claim link is set to open audit info in the browser. The two minutes handlers
 * move the other dropdown so From never exceeds To.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


#region web pageclass
public class Report_TimeStamp : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected System.Web.UI.WebControls.Panel pn_MenuTitle;
    protected System.Web.UI.ScriptManager SM_Report;
    protected telririx.PhoenixSqlDataSource sql_ddAuditorList;
    protected telririx.PhoenixSqlDataSource sql_ddMonth;
    protected Sam3_Controls.CodeListDropDown cldd_SampleType;
    protected Sam3_Controls.CodeListDropDown cldd_Platform;
    protected Sam3_Controls.DataDropDownList ddl_Supervisor;
    protected System.Web.UI.WebControls.DropDownList dd_AuditorList;
    protected System.Web.UI.WebControls.DropDownList dd_Month;
    protected System.Web.UI.WebControls.Label lbl_Minutes;
    protected Sam3_Controls.CodeListDropDown cldd_FromMinutes;
    protected System.Web.UI.WebControls.Label lbl_Between;
    protected Sam3_Controls.CodeListDropDown cldd_ToMinutes;
    protected System.Web.UI.WebControls.ImageButton ibt_Excel;
    protected System.Web.UI.WebControls.Label lbl_ViewExcel;
    protected System.Web.UI.UpdateProgress Ups_Wait;
    protected telririx.PhoenixSqlDataSource sql_gvTimeStamp;
    protected System.Web.UI.WebControls.Label test;
    protected System.Web.UI.WebControls.GridView gv_TimeStamp;
    protected System.Web.UI.UpdatePanel Up_Report;
    protected System.Web.UI.WebControls.Label lbl_ErrorMessage;
    protected System.Web.UI.WebControls.Panel pn_ErrorMessage;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return ((System.Web.Profile.DefaultProfile)(this.Context.Profile)); }
    }

    protected System.Web.HttpApplication ApplicationInstance
    {
        get { return this.Context.ApplicationInstance; }
    }
    
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs only on the first request, so the cookie restore does not overwrite a choice the
        // user makes on a later postback.
        if (!IsPostBack)
        {
            // MenuTitle
            try
            {
                // A missing MenuTitle parameter gives null here, and ToString then throws; the
                // catch puts a marker in the error label instead. Encoding keeps query text from
                // being rendered as markup.
                this.lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
            }
            catch (Exception)
            {
                this.lbl_ErrorMessage.Text = "MenuTitle";
            }

            try
            {
                // A missing cookie or a non-numeric value throws, and the empty catch leaves the
                // default supervisor selected.
                if (Request.Cookies["EndSession_Team"].Value != null)
                {
                    this.ddl_Supervisor.SelectedIndex = Convert.ToInt32(Request.Cookies["EndSession_Team"].Value);
                }
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Cookies
    /// </summary>
    protected void Cookies(object sender, EventArgs e)
    {
        HttpCookie UserNameCookie = new HttpCookie("EndSession_Team");
        // Stores the position rather than the value, so the restored supervisor matches only while
        // the list keeps the same order.
        UserNameCookie.Value = this.ddl_Supervisor.SelectedIndex.ToString();
        UserNameCookie.Expires = DateTime.Now.AddDays(3);
        Response.Cookies.Add(UserNameCookie);
    }

    protected void ibtExcel_OnClick(object sender, EventArgs e)
    {
        try
        {
            // The file name ends with today's date in the server culture's short format.
            UtilsForGridview.ExportToExcel(this.gv_TimeStamp, "Over_48_Hours_Report_" + DateTime.Today.ToShortDateString());
        }

        catch (Exception ex)
        {
            this.lbl_ErrorMessage.Text = ex.Message;
        }
    }

    protected void gvTimeStamp_OnDataBound(object sender, EventArgs e)
    {
        foreach (GridViewRow gr in gv_TimeStamp.Rows)
        {
            // Each row's link calls ShowClaimAuditInfo with that row's data key and returns false,
            // so the click stays in the browser with no postback. Rows without the link are
            // skipped by the empty catch.
            try
            {
                ((LinkButton) gr.FindControl("lbt_ClaimID")).OnClientClick = @"ShowClaimAuditInfo('" + gv_TimeStamp.DataKeys[gr.RowIndex].Value.ToString() + "'); return false;";
            }
            catch
            {
            }
        }
    }

    protected void dd_FromMinutes_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // Raising From above To pulls To up: From 30 with To 15 sets To to 30. Non-numeric values
        // throw here.
        if (Convert.ToInt16(this.cldd_ToMinutes.SelectedValue) < Convert.ToInt16(this.cldd_FromMinutes.SelectedValue))
        {
            this.cldd_ToMinutes.SelectedValue = this.cldd_FromMinutes.SelectedValue;
        }
    }

    protected void dd_ToMinutes_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // Lowering To below From pulls From down instead: To 10 with From 20 sets From to 10.
        if (Convert.ToInt16(this.cldd_ToMinutes.SelectedValue) < Convert.ToInt16(this.cldd_FromMinutes.SelectedValue))
        {
            this.cldd_FromMinutes.SelectedValue = this.cldd_ToMinutes.SelectedValue;
        }
    }
}
#endregion
