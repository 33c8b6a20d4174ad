/*
 * Serves a hold report page. On first load it shows the menu title from the query string and
 * restores the supervisor dropdown's selected index from a cookie. Each time the hold grid binds,
 * it saves that index back to the cookie and wires every row's claim link to a client script. The
 * Excel button exports the grid.
 */
using System;
using System.Data.SqlClient;

using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using System.Web.SessionState;



public class CR3005 : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected Label lbl_MenuTitle;
    protected Panel pn_MenuTitle;
    protected ScriptManager SM_Report;
    protected telririx.PhoenixSqlDataSource sql_ddAuditorList;
    protected Sam3_Controls.CodeListDropDown cldd_SampleType;
    protected Sam3_Controls.CodeListDropDown cldd_Platform;
    protected Sam3_Controls.DataDropDownList ddl_Supervisor;
    protected DropDownList dd_AuditorList;
    protected Sam3_Controls.CodeListDropDown cldd_AuditStage;
    protected Label lbl_ViewExcel;
    protected ImageButton ibt_Excel;
    protected UpdateProgress Ups_Wait;
    protected Panel pn_SearchBox;
    protected telririx.PhoenixSqlDataSource sql_gvHoldList;
    protected GridView gv_HoldList;
    protected UpdatePanel Up_Report;
    protected Label lbl_ErrorMessage;
    protected Panel pn_ErrorMessage;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            try
            {
                // HtmlEncode keeps query-string text from being rendered as markup; a missing
                // MenuTitle throws and is reported in the error label instead.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
            }
            catch (Exception)
            {
                lbl_ErrorMessage.Text = "MenuTitle";
            }
            try
            {
                if (Request.Cookies["Hold_SampleType"].Value != null)
                {
                    // If the cookie is absent or not a number, this throws and the empty catch
                    // leaves the dropdown at its default.
                    ddl_Supervisor.SelectedIndex = System.Convert.ToInt32(Request.Cookies["Hold_SampleType"].Value);
                }
            }
            catch { }
        }
    }

    protected void ibtExcel_OnClick(object sender, EventArgs e)
    {
        try
        {
            UtilsForGridview.ExportToExcel(gv_HoldList, "Hold_Report_" + DateTime.Today.ToShortDateString());
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = ex.Message;
        }
    }

    protected void gvErrorRemovalReport_OnDataBound(object sender, EventArgs e)
    {
        HttpCookie cookie = new HttpCookie("Hold_SampleType");
        cookie.Value = ddl_Supervisor.SelectedIndex.ToString();
        // A later visit within three days opens with the same supervisor index selected.
        cookie.Expires = DateTime.Now.AddDays(3);
        Response.Cookies.Add(cookie);

        // Each row's link calls ShowClaimAuditInfo with that row's data key, and "return false"
        // stops the postback; rows lacking the link are skipped by the catch.
        foreach (GridViewRow gvr in gv_HoldList.Rows)
        {
            try
            {
                ((LinkButton)gvr.FindControl("lbt_ClaimID")).OnClientClick = "ShowClaimAuditInfo('" + gv_HoldList.DataKeys[gvr.RowIndex].Value.ToString() + "'); return false;";
            }
            catch { }
        }
    }
}
