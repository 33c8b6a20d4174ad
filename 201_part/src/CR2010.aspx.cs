/*
 * Drives a report page where a menu switches a MultiView between report views, each of which has
 * filter drop-downs, a grid and an Excel export button. Picking a row in the overall accuracy grid
 * reveals a detail panel, and both the menu and the button hide it again and clear the selection.
 * Errors from parsing, export or any data source that uses the shared SQL handler are written to
 * one error label instead of being thrown. The menu title is read from the query string only on
 * the first request.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.SessionState;

using Sam3_Controls;


/// <summary>
/// IRequiresSessionState is a marker interface that gives the page read and write access to session
/// state.
/// </summary>
public class CR2010 : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    protected System.Web.UI.WebControls.Label lbl_MenuTitle;
    protected System.Web.UI.WebControls.Panel pn_MenuTitle;
    protected System.Web.UI.WebControls.Menu Mn_ReportType;
    protected System.Web.UI.WebControls.Panel pn_Menu;
    protected telririx.PhoenixSqlDataSource sql_ddMonth;
    protected System.Web.UI.WebControls.DropDownList dd_Year;
    protected Sam3_Controls.CodeListDropDown cldd_SampleGroup;
    protected telririx.PhoenixSqlDataSource sql_cldd_Platform;
    protected System.Web.UI.WebControls.DropDownList cldd_Platform1;
    protected Sam3_Controls.CodeListDropDown cldd_ReportPeriod;
    protected System.Web.UI.WebControls.Label lbl_ViewExcel1;
    protected System.Web.UI.WebControls.ImageButton ibt_Excel1;
    protected telririx.PhoenixSqlDataSource sql_gvOverallAccuracy;
    protected System.Web.UI.WebControls.GridView gv_OverallAccuracy;
    protected telririx.PhoenixSqlDataSource sql_gvAccuracyDetail;
    protected System.Web.UI.WebControls.Label lbl_Detail;
    protected System.Web.UI.WebControls.Button bt_SubmitResponse;
    protected System.Web.UI.WebControls.GridView gv_AccuracyDetail;
    protected System.Web.UI.WebControls.Panel pn_AccuracyDetail;
    protected System.Web.UI.WebControls.View mvv_AccuracyReport;
    protected telririx.PhoenixSqlDataSource sql_ddReportMonth;
    protected System.Web.UI.WebControls.DropDownList dd_ReportMonth;
    protected Sam3_Controls.CodeListDropDown cldd_SampleGroup2;
    protected System.Web.UI.WebControls.DropDownList cldd_Platform2;
    protected System.Web.UI.WebControls.Label lbl_Excel2;
    protected System.Web.UI.WebControls.ImageButton ibt_Excel2;
    protected telririx.PhoenixSqlDataSource sql_gvErrorCategory;
    protected System.Web.UI.WebControls.GridView gv_ErrorCategory;
    protected System.Web.UI.WebControls.View mvv_ErrorCategory;
    protected System.Web.UI.WebControls.DropDownList dd_ReportMonth2;
    protected Sam3_Controls.CodeListDropDown cldd_SampleGroup3;
    protected System.Web.UI.WebControls.DropDownList cldd_Platform3;
    protected System.Web.UI.WebControls.Label lbl_Excel3;
    protected System.Web.UI.WebControls.ImageButton ibt_Excel3;
    protected telririx.PhoenixSqlDataSource sql_gvErrorCode;
    protected System.Web.UI.WebControls.GridView gv_ErrorCode;
    protected System.Web.UI.WebControls.View mvv_ErrorCode;
    protected System.Web.UI.WebControls.DropDownList dd_ReportMonth4;
    protected Sam3_Controls.CodeListDropDown cldd_SampleGroup4;
    protected System.Web.UI.WebControls.DropDownList cldd_Platform4;
    protected System.Web.UI.WebControls.Label lbl_Excel4;
    protected System.Web.UI.WebControls.ImageButton ibt_Excel4;
    protected telririx.PhoenixSqlDataSource sql_gvRootCause;
    protected System.Web.UI.WebControls.GridView gv_RootCause;
    protected System.Web.UI.WebControls.View mvv_RootCause;
    protected System.Web.UI.WebControls.MultiView mv_Report;
    protected System.Web.UI.WebControls.Panel pn_Report;
    protected System.Web.UI.WebControls.Label lbl_ErrorMessage;
    protected System.Web.UI.WebControls.Panel pn_ErrorMessage;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    
    protected void Page_Load(object sender, EventArgs e)
    {
        // The title is set only on the first request; on postbacks the label keeps its value
        // through view state.
        if (!IsPostBack)
        {

            try
            {
                // The value is HTML-encoded because it comes straight from the URL. If MenuTitle
                // is absent, the indexer returns null and ToString throws, which the catch turns
                // into a message.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
            }
            catch (Exception er)
            {
                // "MenuTitle" is appended so the message shows which query-string key failed.
                lbl_ErrorMessage.Text = er.Message + "MenuTitle";
            }
        }
    }

    protected void SQL_ExceptionHandle(object sender, SqlDataSourceStatusEventArgs e)
    {
        if (e.Exception != null)
        {
            lbl_ErrorMessage.Text = "SQL Exception: " + e.Exception.Message;
            // Marking the exception handled stops the data source from rethrowing it, so the page
            // still renders and shows the message.
            e.ExceptionHandled = true;
        }
    }

    protected void MnReportType_OnMenuItemClick(object sender, MenuEventArgs e)
    {
        try
        {
            // Each menu item's Value holds a zero-based view index, so a value of "2" shows the
            // third view. A value that is not a number fails in int.Parse, and an index outside
            // the views makes the MultiView throw; both are reported with the value appended.
            mv_Report.ActiveViewIndex = int.Parse(e.Item.Value);
            // The detail panel is hidden and the selection cleared on every switch, so a detail
            // from an earlier row does not reappear when the user returns to the accuracy view.
            pn_AccuracyDetail.Visible = false;
            gv_OverallAccuracy.SelectedIndex = -1;
        }
        catch (Exception er)
        {
            lbl_ErrorMessage.Text = er.Message +"-"+ e.Item.Value;
        }
    }

    protected void gvOverallAccuracy_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        pn_AccuracyDetail.Visible = true;
    }

    protected void ibtExcel_OnCommand(object sender, System.Web.UI.WebControls.CommandEventArgs e)
    {
        try
        {
            // CommandArgument carries the ID of the grid to export, for example "gv_ErrorCode". A
            // control that is not a GridView causes a cast exception, which the catch reports.
            GridView Gv = (GridView)FindControl(e.CommandArgument.ToString());
            // Every grid is exported under the same "PG_Overall_" prefix, followed by today's date
            // in the server culture's short format.
            UtilsForGridview.ExportToExcel(Gv, "PG_Overall_" + System.DateTime.Today.ToShortDateString());
        }
        catch (Exception er) { lbl_ErrorMessage.Text = er.Message; }
    }

    protected void bt_OnCommand(object sender, System.Web.UI.WebControls.CommandEventArgs e)
    {
        // This closes the detail view the same way a menu switch does, but it leaves the active
        // report unchanged.
        pn_AccuracyDetail.Visible = false;
        gv_OverallAccuracy.SelectedIndex = -1; 
    }
}
