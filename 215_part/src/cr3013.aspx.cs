/*
 * Serves a duplicate-claim report page built around a grid of claims. When the grid's data source
 * runs its query, an output parameter supplies the total for a count label. After binding, each
 * row's claim link is wired to a client-side audit popup. The sample-type and month choices are
 * saved to cookies whenever a dropdown changes, and restored from them on the first load. The grid
 * can be exported to Excel, and most failures show their message in an error label instead of
 * propagating.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Web.Profile;
using System.Web.SessionState;
using telririx;

public class CR3013 : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected HtmlHead Head1;
    protected Label lbl_MenuTitle;
    protected Panel pn_MenuTitle;
    protected ScriptManager SM_Report;
    protected PhoenixSqlDataSource sql_ddMonth;
    protected DropDownList dd_Month;
    protected Sam3_Controls.CodeListDropDown cldd_SampleType;
    protected Sam3_Controls.CodeListDropDown cldd_DuplicateReportMethod;
    protected UpdateProgress Ups_Wait;
    protected Label lbl_ViewExcel;
    protected ImageButton ibt_Excel;
    protected Panel pn_Search;
    protected PhoenixSqlDataSource sql_gvDuplicateClaims;
    protected Label lbl_DuplicateClaimCount;
    protected GridView gv_DuplicateClaims;
    protected Panel pn_DuplicateClaims;
    protected UpdatePanel Up_Report;
    protected UpdateProgress UpdateProgress1;
    protected Label lbl_ErrorMessage;
    protected Panel pn_ErrorMessage;
    protected HtmlForm form1;

    protected DefaultProfile Profile
    {
        get { return (DefaultProfile)this.Context.Profile; }
    }

    protected HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }

    /// <summary>
    /// Cookie restore runs only on the first request, so later postbacks keep the user's current
    /// choices.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            try
            {
                // Retrieve the cookie value
                if (Request.Cookies["DuplicateClaimReport_SampleType"].Value != null)
                {
                    cldd_SampleType.SelectedIndex = Convert.ToInt32(Request.Cookies["DuplicateClaimReport_SampleType"].Value);
                }
                if (Request.Cookies["DuplicateClaimReport_Month"].Value != null)
                {
                    dd_Month.SelectedIndex = Convert.ToInt32(Request.Cookies["DuplicateClaimReport_Month"].Value);
                }
            }
            catch {

            }
            
        }
    }

    protected void sql_sqlgvDuplicateClaims_OnSelected(object sender, SqlDataSourceStatusEventArgs e)
    {
        try
        {
            lbl_DuplicateClaimCount.Text = "Duplicate Claim Count: " + e.Command.Parameters["@DuplicateClaimCount"].Value.ToString();
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "sql_sqlgvDuplicateClaims_OnSelected:" + ex.Message;
        }
    }

    protected void gv_OnDataBound(object sender, EventArgs e)
    {

        foreach (GridViewRow row in gv_DuplicateClaims.Rows)
        {
            try
            {
                LinkButton lbt_ClaimID = (LinkButton)row.FindControl("lbt_ClaimID");
                // The row's data key value becomes a quoted script argument. The trailing "return
                // false" stops the link from posting back.
                lbt_ClaimID.OnClientClick = "ShowClaimAuditInfo('" + gv_DuplicateClaims.DataKeys[row.RowIndex].Value.ToString() + "'); return false;";
            }
            catch (Exception ex)
            {
                // A failure in one row overwrites the error label, but the loop still goes on to
                // the remaining rows.
                lbl_ErrorMessage.Text = "gv_OnDataBound:" + ex.Message;
            }
        }
        // show or hide Duplicate Claim Count
        try
        {
            // The count label stays hidden when the grid binds no rows.
            if (gv_DuplicateClaims.Rows.Count > 0)
            {
                lbl_DuplicateClaimCount.Visible = true;
            }
            else
            {
                lbl_DuplicateClaimCount.Visible = false;

            }
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "gv_OnDataBound:" + ex.Message;
        }
    }

    /// <summary>
    /// Both selections are saved on any change, whichever dropdown raised the event. These are the
    /// cookies Page_Load reads back.
    /// </summary>
    protected void dd_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // The cast needs the code-list control to be a DropDownList.
        DropDownList dd = (DropDownList)this.FindControl("cldd_SampleType");
        string cookieName = "DuplicateClaimReport_SampleType";
        HttpCookie acookie = new HttpCookie(cookieName);
        acookie.Value = dd.SelectedIndex.ToString();
        // Each cookie persists for three days from the moment of the change.
        acookie.Expires = DateTime.Now.AddDays(3d);
        Response.Cookies.Add(acookie);
        
        DropDownList dd_Month = (DropDownList)this.FindControl("dd_Month");
        string cookieName1 = "DuplicateClaimReport_Month";
        HttpCookie acookie1 = new HttpCookie(cookieName1);
        acookie1.Value = dd_Month.SelectedIndex.ToString();
        acookie1.Expires = DateTime.Now.AddDays(3d);
        Response.Cookies.Add(acookie1);
    }

    protected void ibtExcel_OnClick(object sender, EventArgs e)
    {
        try
        {
            // The file name embeds today's date in the server culture's short format.
            UtilsForGridview.ExportToExcel(this.gv_DuplicateClaims, "Reopen_Report_" + DateTime.Today.ToShortDateString());
        }
        catch (Exception ex)
        {
            this.lbl_ErrorMessage.Text = ex.Message;
        }
    }
}
