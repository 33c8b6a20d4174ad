/*
 * Code-behind for an ASP.NET Web Forms page that runs a root-cause error-trending report. On first
 * load it shows the menu title taken from the query string. A Search command copies the selected
 * sample type, platform and business org into the select parameters of three SqlDataSource
 * controls, rebinds three grids and returns the multiview to its first view. Menu clicks switch
 * views by item value. After each grid binds, its rows get client-side click scripts, and after
 * each data source selects, a returned row count of 5000 shows a message asking the user to refine
 * the search. The Excel buttons export either a panel or a detail grid.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class p14_Report_RootCause : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            try
            {
                // A missing MenuTitle makes QueryString return null, so ToString throws and the
                // catch below runs. HtmlEncode stops markup in the parameter from rendering as
                // HTML.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
            }
            catch (Exception)
            {
                // Only the missing parameter's name is shown.
                lbl_ErrorMessage.Text = "MenuTitle";
            }
        }
    }
    /// <summary>
    /// The empty override stops the base page from throwing when a control is rendered outside a
    /// server form, as happens when a panel or grid is rendered on its own.
    /// </summary>
    public override void VerifyRenderingInServerForm(Control control)
    {
        //No Delete
    }

    protected void dd_SampleTitle_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // The title list depends on both the sample type and platform selections, so both
        // parameters must be set before the DataBind call.
        sql_ddSampleTitle.SelectParameters["SampleTypeNo"].DefaultValue = cldd_SampleType.SelectedValue;
        sql_ddSampleTitle.SelectParameters["PlatformNo"].DefaultValue = cldd_Platform.SelectedValue;
        dd_SampleTitle.DataBind();
    }

    #region Event Handler

    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        // Any other command name does nothing.
        if (e.CommandName == "Search")
        {
            //Error Trending 
            sql_gvErrorTrending.SelectParameters["SampleTypeNo"].DefaultValue = cldd_SampleType.SelectedValue;
            // All three sources get the same three filters, so the three grids show matching data.
            sql_gvErrorTrending.SelectParameters["PlatformNo"].DefaultValue = cldd_Platform.SelectedValue;
            sql_gvErrorTrending.SelectParameters["BusinessOrgNo"].DefaultValue = cldd_BusinessOrg.SelectedValue;
            
            //Error Trending Comments
            sql_gvErrorTrending_Comments.SelectParameters["SampleTypeNo"].DefaultValue = cldd_SampleType.SelectedValue;
            sql_gvErrorTrending_Comments.SelectParameters["PlatformNo"].DefaultValue = cldd_Platform.SelectedValue;
            sql_gvErrorTrending_Comments.SelectParameters["BusinessOrgNo"].DefaultValue = cldd_BusinessOrg.SelectedValue;
            
            //Error Trending SOP
            sql_gvErrorTrending_SOP.SelectParameters["SampleTypeNo"].DefaultValue = cldd_SampleType.SelectedValue;
            sql_gvErrorTrending_SOP.SelectParameters["PlatformNo"].DefaultValue = cldd_Platform.SelectedValue;
            sql_gvErrorTrending_SOP.SelectParameters["BusinessOrgNo"].DefaultValue = cldd_BusinessOrg.SelectedValue;

            // Each DataBind runs its source's Selected handler and the grid's OnDataBound handler
            // below.
            gv_ErrorTrending.DataBind();
            gv_ErrorTrendingComments.DataBind();
            
            gv_ErrorTrendingSOP.DataBind();
            

            // reset active view to Error Trending Report View
            mv_Report.ActiveViewIndex = 0;
            // This keeps the highlighted menu item in step with view index 0.
            Mn_ReportType.Items[0].Selected = true;
        }
    }
    
    //Team Name Report
    protected void cldd_BusinessOrg_OnDataBound(object sender, EventArgs e)
    {
        // The team name list rebinds every time the business org list finishes binding, so it
        // follows the org list's current values.
        dd_TeamName.DataBind();
    }

    #endregion

    #region Menu
    protected void MnReportType_OnMenuItemClick(object sender, MenuEventArgs e)
    {
        try
        {
            // The item value must be an integer view index. A non-numeric value throws
            // FormatException, and an out-of-range index also throws; the message is shown
            // together with the value.
            mv_Report.ActiveViewIndex = int.Parse(e.Item.Value);
        }
        catch (Exception ex )
        {
            lbl_ErrorMessage.Text = ex.Message + "-" + e.Item.Value;
        }
    }
    #endregion

    #region DataBind
    protected void gvErrorTrending_OnDataBound(object sender, EventArgs e)
    {
        //for dynamic linkbutton, for dynamic image
        foreach (GridViewRow gvr in gv_ErrorTrending.Rows)
        {
            // Each row has its own empty catch, so a row that lacks a control or has a null key is
            // skipped and later rows are still processed. For key 123 the script is
            // ShowClaimAuditInfo('123'); return false;, and the return false stops the postback.
            try
            {
                //finding dynamic link button control and assigning it to a javascript function
                ((LinkButton)gvr.FindControl("lbt_ClaimID")).OnClientClick =
                    "ShowClaimAuditInfo('" + gv_ErrorTrending.DataKeys[gvr.RowIndex].Value.ToString() + "'); return false;";

                //to make image visible if claim data is Outlier
                if (((CheckBox)gvr.FindControl("cb_Outlier")).Checked)
                {
                    ((Image)gvr.FindControl("img_Outlier")).Visible = true;
                }
            }
            catch{}
        }
    }

    protected void gvErrorTrendingComments_OnDataBound(object sender, EventArgs e)
    {
        //for dynamic linkbutton
        foreach (GridViewRow gvr in gv_ErrorTrendingComments.Rows)
        {
            // This uses the same per-row pattern as the trending grid, without the outlier image.
            try
            {
                //finding dynamic link button control and assigning it to a javascript function
                ((LinkButton)gvr.FindControl("lbt_ClaimID")).OnClientClick =
                    "ShowClaimAuditInfo('" + gv_ErrorTrendingComments.DataKeys[gvr.RowIndex].Value.ToString() + "'); return false;";
            }
            catch{}
        }
    }

    protected void gv_ErrorTrendingSOP_OnDataBound(object sender, EventArgs e)
    {
        //for dynamic linkbutton
        foreach (GridViewRow gvr in gv_ErrorTrendingSOP.Rows)
        {
            // This uses the same per-row pattern, applied to the SOP grid.
            try
            {
                //finding dynamic link button control and assigning it to a javascript function
                ((LinkButton)gvr.FindControl("lbt_ClaimID")).OnClientClick =
                    "ShowClaimAuditInfo('" + gv_ErrorTrendingSOP.DataKeys[gvr.RowIndex].Value.ToString() + "'); return false;";
            }
            catch {}
        }
    }

    #endregion

    protected void sqlgvErrorTrending_OnSelected(object sender, SqlDataSourceStatusEventArgs e)
    {
        //Returnrowcount handling
        string rowCount = e.Command.Parameters["@ReturnRowCount"].Value.ToString();

        // The output parameter is compared as text, so only the exact value 5000 shows the
        // message.
        if (rowCount == "5000")
        {
            lbl_ClaimCount_ErrorTrending.Text = "Refine the search criteria. " +
                                        "Your search returned more than 5000 results.<br />";
        }     
    }

    protected void sql_gvErrorTrending_Comments_OnSelected(object sender, SqlDataSourceStatusEventArgs e)
    {
        //Returnrowcount handling
        string rowCount = e.Command.Parameters["@ReturnRowCount"].Value.ToString();

        if (rowCount == "5000")
        {
            lbl_ClaimCount_ErrorTrendingComments.Text = "Refine the search criteria. " +
                                        "Your search returned more than 5000 results.<br />";
        }
    }

    protected void sql_gvErrorTrending_SOP_OnSelected(object sender, SqlDataSourceStatusEventArgs e)
    {
        //Returnrowcount handling
        string rowCount = e.Command.Parameters["@ReturnRowCount"].Value.ToString();

        if (rowCount == "5000")
        {
            lbl_ClaimCount_ErrorSOP.Text = "Refine the search criteria. " +
                                        "Your search returned more than 5000 results.<br />";
        }
    }

    #region Button Event Handler
    protected void ibtExcel_OnClick(object sender, CommandEventArgs e)
    {
        try
        {
            // onscreen exports the on-screen panel and notonscreen exports the detail grid; other
            // names do nothing. The file name ends with today's short date in the server's
            // culture.
            switch (e.CommandName)
            {
                case "onscreen":
                    UtilsForPages.PageToExcel(pn_ErrorTrendingE2E, "ErrorTrending_" + DateTime.Today.ToShortDateString());
                    break;
                case "notonscreen":
                    UtilsForGridview.ExportToExcel(gv_ErrorTrendingDetail, "ErrorTrending_" + DateTime.Today.ToShortDateString());
                    break;
            }
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = ex.Message;
        }
    }
    #endregion
}
