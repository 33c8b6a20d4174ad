/*
 * Drives a report page that shows error trending data in three grids fed by SQL data sources and
 * switched through a multi-view. The menu title is read from the query string on first load. A
 * Search command copies the sample type and platform choices into all three sources and rebinds
 * the grids only when the range validator passes. Data-bound handlers give each row's claim link a
 * client-side script. Selected handlers warn when the returned row count is 5000. Two Excel export
 * modes are offered.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class Report_TrendsByCM : System.Web.UI.Page
{

    #region Page events

    //Initial page load
    protected void Page_Load(object sender, EventArgs e)
    {
        // The title is set only on the first request; on postbacks the label keeps its text from
        // view state.
        if (!IsPostBack)
        {
            //If the page is the first time it is loaded
            //then update the menu title
            try
            {
                // If MenuTitle is absent, the indexer returns null and ToString throws, which the
                // catch below handles; encoding makes the value render as text, not markup.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
            }
            catch (Exception ex)
            {
                // Only the parameter name is shown, not the exception message.
                lbl_ErrorMessage.Text = "MenuTitle";
            }
        }//End isPostBack

    }//Page_Load

    /// <summary>
    /// The empty override skips ASP.NET's check that a control renders inside a server form, so
    /// rendering one outside the form does not throw.
    /// </summary>
    public override void VerifyRenderingInServerForm(Control control)
    {
    }//VerifyRenderingInServerForm

    #endregion Page events

    #region Control events

    //ddOnSelectedIndexChanged
    protected void dd_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // Any change of filter hides the results and resets to the first view, so grids from
        // earlier criteria are not shown next to the new selections.
        mv_Report.ActiveViewIndex = 0;
        mv_Report.Visible = false;

    }//ddOnSelectedIndexChanged

    //bt_znSearchCommand
    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        if (e.CommandName == "Search")
        {
            // The view is made visible even when validation fails.
            mv_Report.Visible = true;

            if (cv_Range.IsValid)
            {
                // DefaultValue serves as the parameter value at select time; the same two filters
                // go to all three sources so the grids stay in step.
                this.sql_gvErrorTrending.SelectParameters["SampleTypeNo"].DefaultValue = this.cldd_SampleType.SelectedValue;
                this.sql_gvErrorTrending.SelectParameters["PlatformNo"].DefaultValue = this.cldd_Platform.SelectedValue;
                this.sql_gvErrorTrending_Comments.SelectParameters["SampleTypeNo"].DefaultValue = this.cldd_SampleType.SelectedValue;
                this.sql_gvErrorTrending_Comments.SelectParameters["PlatformNo"].DefaultValue = this.cldd_Platform.SelectedValue;
                this.sql_gvErrorTrending_SOP.SelectParameters["SampleTypeNo"].DefaultValue = this.cldd_SampleType.SelectedValue;
                this.sql_gvErrorTrending_SOP.SelectParameters["PlatformNo"].DefaultValue = this.cldd_Platform.SelectedValue;

                // Each DataBind runs its source's select with the parameters set above.
                gv_ErrorTrending.DataBind();
                gv_ErrorTrendingComments.DataBind();
                gv_ErrorTrendingSOP.DataBind();
            }
            else
            {
                // On an invalid range only SampleTypeNo is set, to "-1", and no grid is rebound
                // here.
                this.sql_gvErrorTrending.SelectParameters["SampleTypeNo"].DefaultValue = "-1";
                this.sql_gvErrorTrending_Comments.SelectParameters["SampleTypeNo"].DefaultValue = "-1";
                this.sql_gvErrorTrending_SOP.SelectParameters["SampleTypeNo"].DefaultValue = "-1";
            }

            // Every search returns to the first view, whatever view was active before.
            mv_Report.ActiveViewIndex = 0;
        }

    }//End bt_znSearchCommand

    //MnReportType_OnMenuItemClick
    protected void MnReportType_OnMenuItemClick(object sender, System.Web.UI.WebControls.MenuEventArgs e)
    {
        try
        {
            // The menu item's value is the view index; a non-numeric value or one outside the view
            // count throws and is reported below.
            mv_Report.ActiveViewIndex = Int32.Parse(e.Item.Value);
        }
        catch (Exception ex)
        {
            // The offending item value is appended to aid diagnosis.
            lbl_ErrorMessage.Text = ex.Message + "-" + e.Item.Value;
        }

    }//MnReportType_OnMenuItemClick

    protected void gvErrorTrending_OnDataBound(object sender, EventArgs e)
    {
        // Each claim link runs ShowClaimAuditInfo with the row's data key, e.g. key 123 gives
        // "ShowClaimAuditInfo('123'); return false;", and the return false stops the postback.
        foreach (GridViewRow gvrow in gv_ErrorTrending.Rows)
        {
            try
            {
                ((LinkButton)gvrow.FindControl("lbt_ClaimID")).OnClientClick = "ShowClaimAuditInfo('" + gv_ErrorTrending.DataKeys[gvrow.RowIndex].Value.ToString() + "'); return false;";

                // The outlier image is made visible only for rows whose hidden outlier checkbox is
                // checked; a row missing any of these controls is skipped by the empty catch.
                if (((CheckBox)gvrow.FindControl("cb_Outlier")).Checked)
                {
                    ((System.Web.UI.WebControls.Image)gvrow.FindControl("img_Outlier")).Visible = true;
                }
            }
            catch
            {
            }
        }

    }


    /// <summary>
    /// Same link wiring as the main grid, without the outlier image.
    /// </summary>
    protected void gvErrorTrendingComments_OnDataBound(object sender, EventArgs e)
    {
        foreach (GridViewRow gvrow in gv_ErrorTrendingComments.Rows)
        {
            try
            {
                ((LinkButton)gvrow.FindControl("lbt_ClaimID")).OnClientClick = "ShowClaimAuditInfo('" + gv_ErrorTrendingComments.DataKeys[gvrow.RowIndex].Value.ToString() + "'); return false;";
            }
            catch
            {
            }
        }

    }

    /// <summary>
    /// Same link wiring for the SOP grid.
    /// </summary>
    protected void gv_ErrorTrendingSOP_OnDataBound(object sender, EventArgs e)
    {
        foreach (GridViewRow gvrow in gv_ErrorTrendingSOP.Rows)
        {
            try
            {
                ((LinkButton)gvrow.FindControl("lbt_ClaimID")).OnClientClick = "ShowClaimAuditInfo('" + gv_ErrorTrendingSOP.DataKeys[gvrow.RowIndex].Value.ToString() + "'); return false;";
            }
            catch
            {
            }
        }
    }
       

    protected void sqlgvErrorTrending_OnSelected(object sender, System.Web.UI.WebControls.SqlDataSourceStatusEventArgs e)
    {
        // The output parameter is compared as text, so only exactly "5000" sets the warning; any
        // other count leaves the label unchanged.
        string retValue = e.Command.Parameters["@ReturnRowCount"].Value.ToString();

        if (retValue == "5000")
        {
            lbl_ClaimCount_ErrorTrending.Text = "Refine the search criteria. Your search returned more than 5000 results." + "<br />";
        }
    }

    protected void sql_gvErrorTrending_Comments_OnSelected(object sender, System.Web.UI.WebControls.SqlDataSourceStatusEventArgs e)
    {
        string retValue = e.Command.Parameters["@ReturnRowCount"].Value.ToString();

        if (retValue == "5000")
        {
            lbl_ClaimCount_ErrorTrendingComments.Text = "Refine the search criteria. Your search returned more than 5000 results." + "<br />";
        }
    }

    protected void sql_gvErrorTrending_SOP_OnSelected(object sender, System.Web.UI.WebControls.SqlDataSourceStatusEventArgs e)
    {
        string retValue = e.Command.Parameters["@ReturnRowCount"].Value.ToString();

        if (retValue == "5000")
        {
            lbl_ClaimCount_ErrorSOP.Text = "Refine the search criteria. Your search returned more than 5000 results." + "<br />";
        }
    }

    /// <summary>
    /// "onscreen" exports the whole panel as rendered, "notonscreen" exports the detail grid; the
    /// file name carries today's date in the current culture's short format.
    /// </summary>
    protected void ibtExcel_OnClick(object sender, CommandEventArgs e)
    {
        try
        {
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

    protected void cv_CheckRange_OnServerValidate(Object sender, ServerValidateEventArgs args)
    {
        try
        {
            // Both month values are parsed as dates; the range is valid only when From is not
            // after To and both fall in the same calendar year, e.g. March to June of one year
            // passes, November to February of the next fails.
            if (Convert.ToDateTime(dd_FromMonth.SelectedValue.ToString()) <= Convert.ToDateTime(dd_ToMonth.SelectedValue.ToString()))
            {
                args.IsValid = true;

                if (Convert.ToDateTime(dd_FromMonth.SelectedValue.ToString()).Year != Convert.ToDateTime(dd_ToMonth.SelectedValue.ToString()).Year)
                {
                    args.IsValid = false;
                }
            }
            else
            {
                args.IsValid = false;
            }
        }
        catch
        {
            // Any unparsable selection makes the range invalid rather than raising an error.
            args.IsValid = false;
        }
    }

    #endregion Control events

}//Report_TrendsByCM
