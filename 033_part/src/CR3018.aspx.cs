/*
 * ASP.NET Web Forms code-behind for a report page that shows three tabbed grids (error detail,
 * comments and SOP) in a MultiView, chosen through a Menu. On first load it shows the HTML-encoded
 * menu title from the query string and restores the client drop-down from a cookie that the client
 * selection handler writes. When the year drop-down finishes binding, the tab menu is rebuilt from
 * a data source, its first tab picks the active view, and each change of view rebinds that view's
 * grid and header form view. Each grid's data-bound handler points every row's claim link at a
 * client-side script, and the Excel and Word buttons export the placeholder of the active view.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.Security;


/// <summary>
/// IRequiresSessionState gives the page read/write Session access, which fvSampleHeader_OnDataBound
/// needs to store the selected sample.
/// </summary>
public class CR3018 : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected ScriptManager ScriptManager1;
    protected telririx.PhoenixSqlDataSource sql_fvSampleHeader;
    protected Label lbl_MenuTitle;
    protected Panel pn_MenuTitle;
    protected telririx.PhoenixSqlDataSource sql_dd_Year;
    protected telririx.PhoenixSqlDataSource sql_cldd_AuditType;
    protected telririx.PhoenixSqlDataSource sql_cldd_Client;
    protected telririx.PhoenixSqlDataSource sql_cldd_SampleGroup;
    protected DropDownList cldd_Client;
    protected DropDownList dd_SampleGroup;
    protected DropDownList dd_AuditType;
    protected DropDownList dd_Year;
    protected Panel pn_SearchSampleType;
    protected FormView fv_SampleHeader;
    protected CheckBox cb_Internal;
    protected Label lbl_ViewExcel;
    protected ImageButton ibt_Excel;
    protected Label lbl_ViewWord;
    protected ImageButton ibt_Word;
    protected Panel pn_SearchMonth;
    protected telririx.PhoenixSqlDataSource sql_mnMenuTab;
    protected Menu mn_MenuTab;
    protected FormView fv_SampleHeader2;
    protected telririx.PhoenixSqlDataSource sql_gvErrorDetail;
    protected GridView gv_ErrorDetail;
    protected Panel pn_ErrorDetail;
    protected PlaceHolder ph_ErrorDetail;
    protected View mvv_ErrorDetail;
    protected FormView fv_SampleHeader3;
    protected telririx.PhoenixSqlDataSource sql_gv_CommentsBySample;
    protected GridView gv_CommentsBySample;
    protected Panel pn_Comments;
    protected PlaceHolder ph_Comments;
    protected View mvv_Comments;
    protected FormView fv_SampleHeader4;
    protected telririx.PhoenixSqlDataSource sql_gvSOP;
    protected GridView gv_SOP;
    protected PlaceHolder ph_SOP;
    protected View mvv_SOP;
    protected MultiView mv_SelectedReport;
    protected Panel pn_SelectedReport;
    protected Label lbl_ErrorMessage;
    protected Panel pn_ErrorMessage;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // A missing MenuTitle key or missing cookie throws here, and the empty catch swallows
            // it; a missing title also skips the cookie restore, because control leaves the try
            // first.
            try
            {
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());

                if (Request.Cookies["Auditor_SampleTitle"].Value != null && (Request.Cookies["Auditor_SampleTitle"].Value != "0"))
                {
                    // The cookie holds a list index, not an item value, so it only restores the
                    // right client while the list order stays the same.
                    cldd_Client.SelectedIndex = Convert.ToInt32(Request.Cookies["Auditor_SampleTitle"].Value);
                }

            }
            catch (Exception ex)
            {
            }     
        }
    }

    /// <summary>
    /// Runs after every bind of the year list; view 0 is set first, then PopulateMenuTab may
    /// replace it with the first tab's value.
    /// </summary>
    protected void dd_Year_OnDataBound(object sender, EventArgs e)
    {
        try
        {
            mv_SelectedReport.ActiveViewIndex = 0;
            gv_ErrorDetail.DataBind();
            PopulateMenuTab("8");
        }
        catch (Exception ex)
        {
           
        }
    }

    /// <summary>
    /// The empty override skips the base check that throws when a control renders outside a server
    /// form, so rendering placeholders for export does not fail.
    /// </summary>
    public override void VerifyRenderingInServerForm(Control control)
    {

    }

    protected void cldd_Client_OnSelectedIndexChanged(object sender, EventArgs e)
    {        
        // Saves the selected index for three days so Page_Load can restore it on a later first
        // visit.
        HttpCookie c = new HttpCookie("Auditor_SampleTitle");
        c.Value = cldd_Client.SelectedIndex.ToString();
        c.Expires = DateTime.Now.AddDays(3);
        Response.Cookies.Add(c);   
    }
    
    /// <summary>
    /// Shared status handler for data sources: setting ExceptionHandled stops the SQL error from
    /// propagating, and the message is shown in lbl_ErrorMessage instead.
    /// </summary>
    protected void SQL_ExceptionHandle(object sender, SqlDataSourceStatusEventArgs e)
    {
        if (e.Exception != null)
        {
            lbl_ErrorMessage.Text = "SQL Exception: " + e.Exception.Message;
            e.ExceptionHandled = true;
        }
    }


    protected void fvSampleHeader_OnDataBound(object sender, EventArgs e)
    {
        try
        {
            // Session is written only when the title label has text; if either label is missing
            // from the rendered template, the cast throws, the catch swallows it and the grid is
            // not rebound.
            if (((Label)fv_SampleHeader.FindControl("lbl_SampleTitle")).Text.Length > 0)
            {
                Session["SelectedSampleName"] = ((Label)fv_SampleHeader.FindControl("lbl_SampleTitle")).Text;
                Session["SelectedSampleGroup"] = ((Label)fv_SampleHeader.FindControl("lbl_SampleGroup")).Text;
            }

            gv_ErrorDetail.DataBind();

        }
        catch (Exception ex)
        {
        }
    }

    #region Jquery Tab
    protected void mn_MenuTab_OnMenuItemClick(object sender, MenuEventArgs e)
    {
        // Each menu item's value is a view index, so a tab valued "2" shows the SOP view.
        mv_SelectedReport.ActiveViewIndex = Convert.ToInt32(e.Item.Value);        
    }


    protected void mv_SelectedReport_OnActiveViewChanged(object sender, EventArgs e)
    {   
        // MultiView raises this event only when the index actually changes, so clicking the
        // already active tab does not rebind anything.
        MenuTabReset(mv_SelectedReport.ActiveViewIndex);
    }


    private void MenuTabReset(int activeIndex)
    {
        // Cases follow the view order: 0 error detail, 1 comments, 2 SOP; any other index binds
        // nothing.
        switch (activeIndex)
        {
            case 0:
                gv_ErrorDetail.DataBind();
                fv_SampleHeader2.DataBind();
                break;
            case 1:
                gv_CommentsBySample.DataBind();
                fv_SampleHeader3.DataBind();
                break;
            case 2:
                gv_SOP.DataBind();
                fv_SampleHeader4.DataBind();
                break;
            default:
                break;
        }
    }


    private void PopulateMenuTab(string SampleTypeNo)
    {
        // Rows are read from the underlying Table, so any sort or filter on the returned DataView
        // is not applied to the tab order.
        DataView dvTabNames = (DataView)sql_mnMenuTab.Select(DataSourceSelectArguments.Empty);

        mn_MenuTab.Items.Clear();

        foreach (DataRow dr in dvTabNames.Table.Rows)
        {
            MenuItem mn_item = new MenuItem(dr["TabName"].ToString(), dr["TabValue"].ToString());
            mn_MenuTab.Items.Add(mn_item);
        }

        // With no rows the menu stays empty and the active view is left as it was; otherwise the
        // first row's TabValue becomes the active view index.
        if (mn_MenuTab.Items.Count > 0)
        {
            mn_MenuTab.Items[0].Selected = true;
            mv_SelectedReport.ActiveViewIndex = Convert.ToInt32(mn_MenuTab.SelectedValue);
        }
    }

    #endregion

    protected void gvErrorDetail_OnDataBound(object sender, EventArgs e)
    {
        int iExceptionRemark = 0;
        foreach (GridViewRow gvr in gv_ErrorDetail.Rows)
        {
            try
            {
                ((LinkButton)gvr.FindControl("lbt_ClaimID")).OnClientClick = "ShowClaimAuditInfo('" + gv_ErrorDetail.DataKeys[gvr.RowIndex].Value.ToString() + "'); return false;";
                // ErrorFlagNo must be listed in the grid's DataKeyNames; flag "2" blanks the row's
                // first cell, and a row that throws is skipped without stopping the loop.
                if (gv_ErrorDetail.DataKeys[gvr.RowIndex].Values["ErrorFlagNo"].ToString() == "2")
                {
                    gv_ErrorDetail.Rows[gvr.RowIndex].Cells[0].Text = "";
                }
                else if (gv_ErrorDetail.DataKeys[gvr.RowIndex].Values["ErrorFlagNo"].ToString() == "1")
                {
                    iExceptionRemark++;                    
                }             
            }
            catch { }
        }              
    }


    protected void gv_CommentsBySample_OnDataBound(object sender, EventArgs e)
    {
        foreach (GridViewRow gvr in gv_CommentsBySample.Rows)
        {
            // Same client-side wiring as the error grid, using this grid's first data key.
            try
            {
                ((LinkButton)gvr.FindControl("lbt_ClaimID")).OnClientClick = "ShowClaimAuditInfo('" + gv_CommentsBySample.DataKeys[gvr.RowIndex].Value.ToString() + "'); return false;";
            }
            catch { }
        }

    }


    protected void gv_SOP_OnDataBound(object sender, EventArgs e)
    {
        foreach (GridViewRow gvr in gv_SOP.Rows)
        {
            // Same client-side wiring again, for the SOP grid.
            try
            {
                ((LinkButton)gvr.FindControl("lbt_ClaimID")).OnClientClick = "ShowClaimAuditInfo('" + gv_SOP.DataKeys[gvr.RowIndex].Value.ToString() + "'); return false;";
            }
            catch { }
        }


    }


    protected void bt_Run_OnClick(object sender, EventArgs e)
    {
        // Only the active view's grid is rebound; its header form view is not.
        if (mv_SelectedReport.ActiveViewIndex == 0)         
        {
            gv_ErrorDetail.DataBind();
        }
        else if (mv_SelectedReport.ActiveViewIndex == 1)
        {
            gv_CommentsBySample.DataBind();
        }
        else if (mv_SelectedReport.ActiveViewIndex == 2)
        {
            gv_SOP.DataBind();
        }
    }


    protected void ibtExcel_OnClick(object sender, EventArgs e)
    {
        try
        {
            if (mv_SelectedReport.ActiveViewIndex == 0)
            {
                // The file name ends with the current culture's short date string, so its
                // separators, such as slashes, vary by culture.
                UtilsForPages.PageToExcel(ph_ErrorDetail, "Error_Detail_" + DateTime.Today.ToShortDateString());
            }
            else if (mv_SelectedReport.ActiveViewIndex == 1)
            {
                UtilsForPages.PageToExcel(ph_Comments, "Comments_" + DateTime.Today.ToShortDateString());
            }
            else if (mv_SelectedReport.ActiveViewIndex == 2)
            {
                UtilsForPages.PageToExcel(ph_SOP, "SOP_" + DateTime.Today.ToShortDateString());
            }
           

        }
        catch (Exception ex)
        {
            // Any export failure is shown in the error label instead of reaching the user as an
            // error page.
            lbl_ErrorMessage.Text = ex.Message;        
        }
    }


    protected void ibtWord_OnClick(object sender, EventArgs e)
    {
        try
        {
            if (mv_SelectedReport.ActiveViewIndex == 0)
            {
                // Uses the same view-to-placeholder mapping as the Excel export, but exports to
                // Word in landscape.
                UtilsForPages.PageToWordwithLandscape(ph_ErrorDetail, "Error_Detail_" + DateTime.Today.ToShortDateString());
            }
            else if (mv_SelectedReport.ActiveViewIndex == 1)
            {
                UtilsForPages.PageToWordwithLandscape(ph_Comments, "Comments_" + DateTime.Today.ToShortDateString());
            }
            else if (mv_SelectedReport.ActiveViewIndex == 2)
            {
                UtilsForPages.PageToWordwithLandscape(ph_SOP, "SOP_" + DateTime.Today.ToShortDateString());
            }
            
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = ex.Message;            
        }
    }

}
