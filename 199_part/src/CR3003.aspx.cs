/*
 * Drives a three-level drill-down report held in a MultiView: a grouped inventory grid, then an
 * auditor grid, then a claim list, all filtered by a sample type and a month drop-down. Each step
 * forward sets the active view index and then calls LinkButtonControl, which shows breadcrumb link
 * buttons only for the earlier views so lbt_OnCommand can step back. The two drop-down choices are
 * saved to cookies by Reset_gv and restored on the next first load. The Excel button exports the
 * whole form.
 */
using System;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class CR3003 : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected Label lbl_MenuTitle;
    protected Panel pn_MenuTitle;
    protected ScriptManager SM_Report;
    protected telririx.PhoenixSqlDataSource sql_ddSampleType;
    protected DropDownList dd_SampleType;
    protected telririx.PhoenixSqlDataSource sql_ddMonth;
    protected DropDownList ddd_Month;
    protected Button bt_Refresh;
    protected Label lbl_ViewExcel;
    protected ImageButton ibt_Excel;
    protected UpdateProgress Ups_Wait;
    protected Panel pn_Search;
    protected LinkButton lbt_View0;
    protected LinkButton lbt_View1;
    protected LinkButton lbt_View2;
    protected LinkButton lbt_View3;
    protected Panel pn_Navigate;
    protected telririx.PhoenixSqlDataSource sql_gvGroupInventory;
    protected GridView gv_GroupInventory;
    protected View mvv_SampleClass;
    protected telririx.PhoenixSqlDataSource sql_gvAuditor;
    protected GridView gv_Auditor;
    protected View mvv_SampleDate;
    protected Label lbl_AuditStageNo;
    protected telririx.PhoenixSqlDataSource sql_gvClaimList;
    protected GridView gv_ClaimList;
    protected View mvv_ClaimList;
    protected MultiView mv_Claim;
    protected UpdatePanel Up_Report;
    protected Label lbl_ErrorMessage;
    protected Panel pn_ErrorMessage;
    protected HtmlForm form1;

    protected DefaultProfile Profile
    {
        get
        {
            return (DefaultProfile)Context.Profile;
        }
    }

    protected System.Web.HttpApplication ApplicationInstance
    {
        get
        {
            return Context.ApplicationInstance;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            try
            {
                // A missing MenuTitle query value makes ToString throw, so the catch writes the
                // exception message, prefixed with "MenuTitle", into the error label instead of
                // stopping the page.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
            }
            catch (Exception ex)
            {
                lbl_ErrorMessage.Text = "MenuTitle" + ex.Message;
            }

            try
            {
                // If the cookie is absent, reading Value throws. Any exception here, including a
                // value that fails to convert, is swallowed and the drop-down keeps its default
                // selection.
                if (Request.Cookies["Buddy_SampleType"].Value != null)
                    dd_SampleType.SelectedIndex = Convert.ToInt32(Request.Cookies["Buddy_SampleType"].Value);
            }
            catch
            {
            }

            try
            {
                if (Request.Cookies["Buddy_ReportMonth"].Value != null)
                    ddd_Month.SelectedIndex = Convert.ToInt32(Request.Cookies["Buddy_ReportMonth"].Value);
            }
            catch
            {
            }

            // Every first request starts on the inventory summary view, whatever view was active
            // before.
            mv_Claim.ActiveViewIndex = 0;
        }
    }

    protected void ibtExcel_OnClick(object sender, EventArgs e)
    {
        try
        {
            UtilsForPages.PageToExcel(form1, "Buddy_Inventory_Report_" + DateTime.Today.ToShortDateString());
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = ex.Message;
        }
    }

    /// <summary>
    /// Each saved cookie holds a selected index, not a value, and lasts three days. The grid is
    /// rebound before its selection is cleared, so no row stays selected from the previous filter.
    /// </summary>
    protected void Reset_gv(object sender, EventArgs e)
    {
        HttpCookie Cookie_ddAreaList = new HttpCookie("Buddy_SampleType");
        Cookie_ddAreaList.Value = dd_SampleType.SelectedIndex.ToString();
        Cookie_ddAreaList.Expires = DateTime.Now.AddDays(3);
        Response.Cookies.Add(Cookie_ddAreaList);

        HttpCookie Cookie_ddReportMonth = new HttpCookie("Buddy_ReportMonth");
        Cookie_ddReportMonth.Value = ddd_Month.SelectedIndex.ToString();
        Cookie_ddReportMonth.Expires = DateTime.Now.AddDays(3);
        Response.Cookies.Add(Cookie_ddReportMonth);

        mv_Claim.ActiveViewIndex = 0;
        gv_GroupInventory.DataBind();
        gv_GroupInventory.SelectedIndex = -1;

        LinkButtonControl();
    }

    protected void gvGroupInventory_OnDataBound(object sender, EventArgs e)
    {
        // Column 7 is only shown when the sample type value is "6". It is set on every bind, so
        // switching types hides it again.
        if (dd_SampleType.SelectedValue == "6")
            gv_GroupInventory.Columns[7].Visible = true;
        else
            gv_GroupInventory.Columns[7].Visible = false;

        UtilsForGridview.CountTotal((GridView)sender, 1, gv_GroupInventory.Columns.Count - 1);
    }

    protected void gvAuditor_OnDataBound(object sender, EventArgs e)
    {
        if (dd_SampleType.SelectedValue == "6")
            gv_Auditor.Columns[6].Visible = true;
        else
            gv_Auditor.Columns[6].Visible = false;

        UtilsForGridview.CountTotal((GridView)sender, 1, gv_Auditor.Columns.Count - 1);
    }

    protected void gvGroupInventory_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        mv_Claim.ActiveViewIndex = 1;
        LinkButtonControl();
    }

    protected void gvAuditor_OnRowCommand(object sender, GridViewCommandEventArgs e)
    {
        // CommandArgument carries the row index and CommandName the audit stage number. The stage
        // number is put in lbl_AuditStageNo before gv_ClaimList is rebound, so the label already
        // holds it while the claim list binds.
        gv_Auditor.SelectedIndex = Convert.ToInt32(e.CommandArgument);
        lbl_AuditStageNo.Text = e.CommandName;
        gv_ClaimList.DataBind();

        mv_Claim.ActiveViewIndex = 2;
        LinkButtonControl();
    }

    protected void gvClaimList_OnDataBound(object sender, EventArgs e)
    {
        // Each claim link is wired to call ShowClaimAuditInfo with that row's data key. The
        // trailing "return false" cancels the postback. A row missing the control or data key is
        // skipped by the empty catch.
        foreach (GridViewRow gvr in gv_ClaimList.Rows)
        {
            try
            {
                ((LinkButton)gvr.FindControl("lbt_ClaimID")).OnClientClick = "ShowClaimAuditInfo('" + gv_ClaimList.DataKeys[gvr.RowIndex].Value.ToString() + "'); return false;";
            }
            catch
            { }

            try
            {
                // The flag images are only made visible here and are never hidden, so they rely on
                // their default visibility.
                if (((CheckBox)gvr.FindControl("cb_FinalError")).Checked)
                {
                    gvr.FindControl("img_FinalError").Visible = true;
                }

                if (((CheckBox)gvr.FindControl("cb_OnHold")).Checked)
                {
                    gvr.FindControl("img_OnHold").Visible = true;
                }
            }
            catch
            { }
        }
    }

    protected void lbt_OnCommand(object sender, CommandEventArgs e)
    {
        // CommandName holds the target view index as text. For example, "1" returns to the auditor
        // view.
        mv_Claim.ActiveViewIndex = Convert.ToInt32(e.CommandName.ToString());
        LinkButtonControl();
    }

    private void LinkButtonControl()
    {
        // Example: with ActiveViewIndex 2, lbt_View0 and lbt_View1 are shown and lbt_View2 and
        // lbt_View3 are hidden. On view 0, all four are hidden.
        for (int i = 0; i < 4; i++)
        {
            string lbt = "lbt_View" + i.ToString();

            if (i < mv_Claim.ActiveViewIndex)
                pn_Navigate.FindControl(lbt).Visible = true;
            else
                pn_Navigate.FindControl(lbt).Visible = false;
        }
    }
}
