/*
 * Runs a report page in ASP.NET Web Forms. Filter dropdowns feed the select parameters of three
 * SQL data sources, and their grids sit in views of a MultiView that a menu switches between. A
 * Search command or a menu click goes through RefreshMe, which copies sample type, platform and
 * business org into each source and rebinds them. The grid handlers then point each claim link at
 * a client-side script, passing the row's data key. Selected handlers read a returned row count to
 * show a refine-search message, and the Excel buttons export either the report panel or the detail
 * grid.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public class VELLENOR_Report_RootCause : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected Label lbl_MenuTitle;
    protected Panel pn_MenuTitle;
    protected ScriptManager SM_Report;
    protected Sam3_Controls.CodeListDropDown cldd_SampleType;
    protected Sam3_Controls.CodeListDropDown cldd_Platform;
    protected DropDownList dd_SampleTitle;
    protected Sam3_Controls.CodeListDropDown cldd_ErrorFlag;
    protected CheckBox cb_Internal;
    protected Label lbl_Internal;
    protected UpdateProgress Ups_Wait;
    protected Sam3_Controls.CodeListDropDown cldd_BusinessOrg;
    protected telririx.PhoenixSqlDataSource sql_TeamSearch;
    protected DropDownList dd_TeamName;
    protected Sam3_Controls.CodeListDropDown cldd_ErrorType;
    protected Sam3_Controls.CodeListDropDown cldd_ClaimType;
    protected Label lbl_StartDate;
    protected ImageButton ibt_StartDate;
    protected AjaxControlToolkit.CalendarExtender cal_StartDate;
    protected TextBox txt_StartDate;
    protected Label Label2;
    protected ImageButton ibt_EndDate;
    protected AjaxControlToolkit.CalendarExtender cal_EndDate;
    protected TextBox txt_EndDate;
    protected CheckBox cb_Outlier;
    protected Label lbl_Outlier;
    protected CheckBox cb_NonOutlier;
    protected Label lbl_NonOutlier;
    protected Button bt_Search;
    protected ImageButton ibt_Excel;
    protected Label lbl_ViewInExcel;
    protected ImageButton ibt_ExcelDetails;
    protected Label lbl_ViewInExcelDetails;
    protected Label lbl_Title;
    protected Panel pn_Search;
    protected Menu Mn_ReportType;
    protected Panel pn_Menu;
    protected Label lbl_ClaimCount_ErrorTrending;
    protected GridView gv_ErrorTrending;
    protected View mvv_250KTrending;
    protected Label lbl_ClaimCount_ErrorTrendingComments;
    protected GridView gv_ErrorTrendingComments;
    protected View mvv_250KComments;
    protected Label lbl_ClaimCount_ErrorSOP;
    protected GridView gv_ErrorTrendingSOP;
    protected View mvv_250KSOP;
    protected GridView gv_ErrorTrendingDetail;
    protected View mvv_250KTrendExtract;
    protected MultiView mv_Report;
    protected Panel pn_ErrorTrending250K;
    protected Label lbl_ErrorMessage;
    protected Panel pn_ErrorMessage;
    protected telririx.PhoenixSqlDataSource sql_ddMonth;
    protected telririx.PhoenixSqlDataSource sql_ddSampleTitle;
    protected telririx.PhoenixSqlDataSource sql_gvErrorTrending;
    protected telririx.PhoenixSqlDataSource sql_gvErrorTrending_Comments;
    protected telririx.PhoenixSqlDataSource sql_gvErrorTrending_SOP;

    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)this.Context.Profile; }
    }

    protected System.Web.HttpApplication ApplicationInstance
    {
        get { return this.Context.ApplicationInstance; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            try
            {
                // This runs only on the first request. The title comes from the query string and
                // is HTML-encoded before display. If the MenuTitle key is missing, ToString on
                // null throws, and the catch writes the key name into the error label instead.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
            }
            catch (Exception)
            {
                lbl_ErrorMessage.Text = "MenuTitle";
            }
        }
    }

    /// <summary>
    /// The empty body replaces the base check, which throws when a server control renders outside a
    /// server form. That lets panels and grids be rendered on their own, as in the Excel exports.
    /// </summary>
    public override void VerifyRenderingInServerForm(Control control)
    {
    }

    protected void dd_SampleTitle_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // The sample title list depends on the chosen sample type and platform. Both values are
        // copied as parameter defaults before dd_SampleTitle is rebound.
        sql_ddSampleTitle.SelectParameters["SampleTypeNo"].DefaultValue = cldd_SampleType.SelectedValue;
        sql_ddSampleTitle.SelectParameters["PlatformNo"].DefaultValue = cldd_Platform.SelectedValue;
        dd_SampleTitle.DataBind();
    }

    protected void bt_OnCommand(Object sender, CommandEventArgs e)
    {
        // Only the "Search" command acts; other command names do nothing. After the refresh, the
        // first view and the first menu item are both selected so the menu matches the shown
        // report.
        if (e.CommandName == "Search")
        {
            RefreshMe();
            mv_Report.ActiveViewIndex = 0;
            Mn_ReportType.Items[0].Selected = true;
        }
    }

    protected void RefreshMe()
    {
        // All three sources get the same three filter values. The error flag, date, team and
        // outlier controls are not copied into any source here.
        sql_gvErrorTrending.SelectParameters["SampleTypeNo"].DefaultValue = cldd_SampleType.SelectedValue;
        sql_gvErrorTrending.SelectParameters["PlatformNo"].DefaultValue = cldd_Platform.SelectedValue;
        sql_gvErrorTrending.SelectParameters["BusinessOrgNo"].DefaultValue = cldd_BusinessOrg.SelectedValue;

        sql_gvErrorTrending_Comments.SelectParameters["SampleTypeNo"].DefaultValue = cldd_SampleType.SelectedValue;
        sql_gvErrorTrending_Comments.SelectParameters["PlatformNo"].DefaultValue = cldd_Platform.SelectedValue;
        sql_gvErrorTrending_Comments.SelectParameters["BusinessOrgNo"].DefaultValue = cldd_BusinessOrg.SelectedValue;

        sql_gvErrorTrending_SOP.SelectParameters["SampleTypeNo"].DefaultValue = cldd_SampleType.SelectedValue;
        sql_gvErrorTrending_SOP.SelectParameters["PlatformNo"].DefaultValue = cldd_Platform.SelectedValue;
        sql_gvErrorTrending_SOP.SelectParameters["BusinessOrgNo"].DefaultValue = cldd_BusinessOrg.SelectedValue;
        
        // The defaults are set above before these binds, so each source binds with the current
        // filter values.
        sql_gvErrorTrending.DataBind();
        sql_gvErrorTrending_Comments.DataBind();
        sql_gvErrorTrending_SOP.DataBind();
    }

    protected void cldd_BusinessOrg_OnDataBound(object sender, EventArgs e)
    {
        // The team list is rebound whenever the business org list finishes its own binding, so the
        // teams refresh after the org list has items.
        dd_TeamName.DataBind();
    }

    protected void MnReportType_OnMenuItemClick(object sender, MenuEventArgs e)
    {
        try
        {
            // The menu item's Value holds the view index; for example, Value "2" shows the third
            // view. A non-numeric value makes int.Parse throw, which skips RefreshMe and shows the
            // message with the value appended.
            mv_Report.ActiveViewIndex = int.Parse(e.Item.Value);
            RefreshMe();
        }
        catch (Exception err)
        {
            lbl_ErrorMessage.Text = err.Message + "-" + e.Item.Value;
        }
    }

    protected void gvErrorTrending_OnDataBound(object sender, EventArgs e)
    {
        // Each claim link gets a client click that calls ShowClaimAuditInfo with the row's data
        // key and then returns false, so no postback follows; a key of 1234 gives
        // "ShowClaimAuditInfo('1234'); return false;". The outlier image is shown only when the
        // row's cb_Outlier box is checked. A row whose controls are not found throws and is passed
        // over by the empty catch.
        foreach (GridViewRow row in gv_ErrorTrending.Rows)
        {
            try
            {
                ((LinkButton)row.FindControl("lbt_ClaimID")).OnClientClick = "ShowClaimAuditInfo('" + gv_ErrorTrending.DataKeys[row.RowIndex].Value.ToString() + "'); return false;";
                if (((CheckBox)row.FindControl("cb_Outlier")).Checked)
                {
                    ((Image)row.FindControl("img_Outlier")).Visible = true;
                }
            }
            catch
            {
            }
            
        }
    }

    protected void gvErrorTrendingComments_OnDataBound(object sender, EventArgs e)
    {
        // This uses the same link wiring as the trending grid, keyed by this grid's DataKeys, with
        // no outlier image.
        foreach (GridViewRow row in gv_ErrorTrendingComments.Rows)
        {
            try
            {
                ((LinkButton)row.FindControl("lbt_ClaimID")).OnClientClick = "ShowClaimAuditInfo('" + gv_ErrorTrendingComments.DataKeys[row.RowIndex].Value.ToString() + "'); return false;";
            }
            catch
            {
            }

        }
    }

    protected void gv_ErrorTrendingSOP_OnDataBound(object sender, EventArgs e)
    {
        // This uses the same link wiring again, keyed by the SOP grid's DataKeys.
        foreach (GridViewRow row in gv_ErrorTrendingSOP.Rows)
        {
            try
            {
                ((LinkButton)row.FindControl("lbt_ClaimID")).OnClientClick = "ShowClaimAuditInfo('" + gv_ErrorTrendingSOP.DataKeys[row.RowIndex].Value.ToString() + "'); return false;";
            }
            catch
            {
            }

        }
    }

    protected void sql_gvErrorTrending_Comments_OnSelected(object sender, SqlDataSourceStatusEventArgs e)
    {
        // The @ReturnRowCount output parameter is read after the query runs. The message appears
        // only when its text is exactly "5000"; otherwise the label is left as it was.
        string outcome = e.Command.Parameters["@ReturnRowCount"].Value.ToString();
        if (outcome == "5000")
        {
            lbl_ClaimCount_ErrorTrendingComments.Text = "Refine the search criteria. Your search returned more than 5000 results.<br />";
        }
    }

    protected void sql_gvErrorTrending_SOP_OnSelected(object sender, SqlDataSourceStatusEventArgs e)
    {
        // This uses the same row count check as the comments source, writing to the SOP count
        // label.
        string outcome = e.Command.Parameters["@ReturnRowCount"].Value.ToString();
        if (outcome == "5000")
        {
            lbl_ClaimCount_ErrorSOP.Text = "Refine the search criteria. Your search returned more than 5000 results.<br />";
        }

    }

    protected void ibtExcel_OnClick(object sender, CommandEventArgs e)
    {
        try
        {
            // "onscreen" exports the whole panel that holds the report views. "notonscreen"
            // exports the detail grid from the extract view. The file name is "ErrorTrending_"
            // plus today's short date string, which follows the server's culture. Other command
            // names do nothing, and any exception's message goes to the error label.
            switch (e.CommandName)
            {
                case "onscreen":
                    UtilsForPages.PageToExcel(pn_ErrorTrending250K, "ErrorTrending_" + DateTime.Today.ToShortDateString());
                    break;
                case "notonscreen":
                    UtilsForGridview.ExportToExcel(gv_ErrorTrendingDetail, "ErrorTrending_" + DateTime.Today.ToShortDateString());
                    break;
            }


        }
        catch (Exception err)
        {
            lbl_ErrorMessage.Text = err.Message;
        }
    }
}
