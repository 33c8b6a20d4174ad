/*
 * Serves a report page where the user picks a sample type and filters, then views results in three
 * grids held in a MultiView. The tabs of the Mn_ReportType menu come from a data source query
 * keyed on the sample type. On the first request the page reads the MenuTitle query string and
 * builds the tabs for sample type "1". Searching, clicking a tab or changing views binds the grid
 * of the active view. The select handlers report row counts from output parameters. The DataBound
 * handlers set column visibility and attach a client-side click script to each row's claim link.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Profile;

/// <summary>
/// Implementing IRequiresSessionState gives the page read/write access to session state during the
/// request.
/// </summary>
public class CR2008 : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected Label lbl_MenuTitle;
    protected Panel pn_MenuTitle;
    protected telririx.PhoenixSqlDataSource sql_ddMonth;
    protected telririx.PhoenixSqlDataSource sql_gvErrorTrending;
    protected telririx.PhoenixSqlDataSource sql_gvErrorTrending_Comments;
    protected telririx.PhoenixSqlDataSource sql_gvErrorTrending_SOP;
    protected ScriptManager SM_Report;
    protected Sam3_Controls.CodeListDropDown cldd_SampleType;
    protected Sam3_Controls.CodeListDropDown cldd_SampleGroup;
    protected Sam3_Controls.CodeListDropDown cldd_SampleLevel;
    protected Sam3_Controls.CodeListDropDown cldd_Platform;
    protected Sam3_Controls.DataDropDownList ddd_Office;
    protected Sam3_Controls.CodeListDropDown cldd_AdjudicationType;
    protected Sam3_Controls.CodeListDropDown cldd_ClaimType;
    protected CheckBox cb_Outlier;
    protected Label lbl_Outlier;
    protected CheckBox cb_NonOutlier;
    protected Label lbl_NonOutlier;
    protected CheckBox cb_FINNo;
    protected Label lbl_FINNo;
    protected Panel pn_CheckBox;
    protected DropDownList dd_FromMonth;
    protected Label lbl_Between;
    protected DropDownList dd_ToMonth;
    protected CompareValidator cv_Range;
    protected TextBox tb_ErrorCode;
    protected AjaxControlToolkit.TextBoxWatermarkExtender tbw_tb_ErrorCode;
    protected RequiredFieldValidator rfv_tbErrorCode;
    protected Sam3_Controls.CodeListDropDown cldd_ErrorFlag;
    protected Sam3_Controls.CodeListDropDown cldd_ErrorLevel;
    protected Sam3_Controls.CodeListDropDown cldd_ErrorCategory;
    protected Sam3_Controls.CodeListDropDown cldd_BusinessOwner;
    protected Button bt_Search;
    protected UpdateProgress Ups_Wait;
    protected Panel pn_Search;
    protected Label lbl_Title;
    protected telririx.PhoenixSqlDataSource sql_MnReportType;
    protected Menu Mn_ReportType;
    protected Panel pn_Menu;
    protected Label lbl_MoreThan5000_ETR;
    protected ImageButton ibt_Excel;
    protected Label lbl_ViewExcel;
    protected GridView gv_ErrorTrending;
    protected View mvv_PGTrend;
    protected Label lbl_MoreThan5000_Comments;
    protected ImageButton ibt_Excel2;
    protected Label lbl_ViewExcel2;
    protected GridView gv_ErrorTrendingComments;
    protected View mvv_PGTrendDetail;
    protected Label lbl_MoreThan5000_SOP;
    protected ImageButton ibt_Excel3;
    protected Label lbl_ViewExcel3;
    protected GridView gv_ErrorTrendingSOP;
    protected View mvv_PA;
    protected MultiView mv_Report;
    protected Panel pn_ErrorTrending;
    protected UpdatePanel Up_Report;
    protected Label lbl_ErrorMessage;
    protected Panel pn_ErrorMessage;
    protected HtmlForm form1;

    /// <summary>
    /// Typed view of the request's profile, cast from Context.Profile.
    /// </summary>
    protected DefaultProfile Profile
    {
        get { return (DefaultProfile)Context.Profile; }
    }

    protected HttpApplication ApplicationInstance
    {
        get { return Context.ApplicationInstance; }
    }

    /// <summary>
    /// Runs its setup only on the first request; postbacks keep the menu and label state restored
    /// by ASP.NET.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (IsPostBack == false)
        {
            try
            {
                // If the MenuTitle query string is absent, ToString on null throws, the catch
                // below runs, and PopulateMenuTab is skipped, so the menu stays empty.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());

                // Builds the default tabs for sample type "1" before the user has chosen one.
                PopulateMenuTab("1");

            }
            catch (Exception)
            {
                this.lbl_ErrorMessage.Text = "MenuTitle";
            }
        }
    }

    /// <summary>
    /// The empty override skips the base check that throws when a server control renders outside a
    /// runat=server form, so controls can be rendered on their own.
    /// </summary>
    public override void VerifyRenderingInServerForm(Control control)
    {

    }

    /// <summary>
    /// Rebuilds the tabs for the chosen sample type first, then resets the checkboxes and the group
    /// dropdown for the three known values; any other value leaves them as they were.
    /// </summary>
    protected void cldd_SampleType_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        PopulateMenuTab(cldd_SampleType.SelectedValue.ToString());

        if (cldd_SampleType.SelectedValue == "1")
        {
            this.pn_CheckBox.Visible = true;

            cb_FINNo.Checked = false;
            cb_NonOutlier.Checked = true;
            cb_Outlier.Checked = true;

            cldd_SampleGroup.Enabled = true;
        }
        else if (cldd_SampleType.SelectedValue == "4")
        {
            this.pn_CheckBox.Visible = false;

            cb_FINNo.Checked = false;
            cb_NonOutlier.Checked = true;
            cb_Outlier.Checked = false;

            cldd_SampleGroup.Enabled = true;
        }
        else if (cldd_SampleType.SelectedValue == "5")
        {
            this.pn_CheckBox.Visible = true;

            cb_FINNo.Checked = false;
            cb_NonOutlier.Checked = true;
            cb_Outlier.Checked = true;

            cldd_SampleGroup.Enabled = false;
            // Clears the group selection while the dropdown is disabled, so no stale group value
            // stays selected.
            cldd_SampleGroup.SelectedIndex = -1;
        }
    }

    /// <summary>
    /// The search binds the first two grids at once; gv_ErrorTrendingSOP is bound only when its
    /// view becomes active through MenuTabReset.
    /// </summary>
    protected void bt_OnCommand(Object sender, CommandEventArgs e)
    {
        if (e.CommandName == "Search")
        {
            gv_ErrorTrending.DataBind();
            gv_ErrorTrendingComments.DataBind();
            // Needs at least one tab; with an empty menu, Items[0] throws
            // ArgumentOutOfRangeException.
            Mn_ReportType.Items[0].Selected = true;
            // If this changes the active view, mv_Report_OnActiveViewChanged also rebinds the grid
            // for view 0.
            mv_Report.ActiveViewIndex = 0;
        }
    }

    /// <summary>
    /// Each tab's Value is the index of the view to show; for example, a tab with Value "2"
    /// activates the third view.
    /// </summary>
    protected void MnReportType_OnMenuItemClick(object sender, MenuEventArgs e)
    {
        try
        {
            mv_Report.ActiveViewIndex = Int32.Parse(e.Item.Value);

        }
        catch (Exception ex)
        {
            // A non-numeric tab value lands here, and the message shows both the exception text
            // and the offending value.
            lbl_ErrorMessage.Text = ex.Message + "-" + e.Item.Value;
        }
    }

    /// <summary>
    /// Binds only the grid of the newly active view, so hidden grids do not query the database.
    /// </summary>
    protected void mv_Report_OnActiveViewChanged(object sender, EventArgs e)
    {
        MenuTabReset(mv_Report.ActiveViewIndex);
    }

    /// <summary>
    /// Maps view index 0, 1 and 2 to the three grids; any other index binds nothing.
    /// </summary>
    private void MenuTabReset(Int32 activeIndex)
    {
        switch (activeIndex)
        {
            case 0:
                gv_ErrorTrending.DataBind();
                break;
            case 1:
                gv_ErrorTrendingComments.DataBind();
                break;
            case 2:
                gv_ErrorTrendingSOP.DataBind();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Passes the sample type as the default value of Condition1, runs the query directly, and
    /// rebuilds the menu from each row's TabName (text) and TabValue (value).
    /// </summary>
    private void PopulateMenuTab(String SampleTypeNo)
    {
        sql_MnReportType.SelectParameters["Condition1"].DefaultValue = SampleTypeNo;
        // The cast to DataView holds only when the data source returns a DataSet-backed result
        // rather than a reader.
        DataView dv = (DataView)sql_MnReportType.Select(System.Web.UI.DataSourceSelectArguments.Empty);
        Mn_ReportType.Items.Clear();
        foreach (DataRow dr in dv.Table.Rows)
        {
            MenuItem mi = new MenuItem(dr["TabName"].ToString(), dr["TabValue"].ToString());
            Mn_ReportType.Items.Add(mi);
        }

        // With no rows returned, the menu stays empty and the active view is left unchanged.
        if (Mn_ReportType.Items.Count > 0)
        {
            Mn_ReportType.Items[0].Selected = true;
            // The first tab's value becomes the view index; for example, TabValue "1" shows the
            // second view.
            mv_Report.ActiveViewIndex = Convert.ToInt32(Mn_ReportType.SelectedValue);
        }
    }

    /// <summary>
    /// For sample types "1" and "5", shows the first, third and second-to-last columns and hides
    /// the last. For "4" it does the reverse. Other values leave visibility as set in markup.
    /// </summary>
    protected void gvErrorTrending_OnDataBound(object sender, EventArgs e)
    {
        if (cldd_SampleType.SelectedValue == "1" || cldd_SampleType.SelectedValue == "5")
        {
            gv_ErrorTrending.Columns[0].Visible = true;
            gv_ErrorTrending.Columns[2].Visible = true;
            gv_ErrorTrending.Columns[gv_ErrorTrending.Columns.Count - 2].Visible = true;
            gv_ErrorTrending.Columns[gv_ErrorTrending.Columns.Count - 1].Visible = false;
        }
        else if (cldd_SampleType.SelectedValue == "4")
        {
            gv_ErrorTrending.Columns[0].Visible = false;
            gv_ErrorTrending.Columns[2].Visible = false;
            gv_ErrorTrending.Columns[gv_ErrorTrending.Columns.Count - 2].Visible = false;
            gv_ErrorTrending.Columns[gv_ErrorTrending.Columns.Count - 1].Visible = true;
        }



        // Each row's claim link calls ShowClaimAuditInfo with the row's data key, and "return
        // false" stops the postback. Exceptions in one row are swallowed, so the remaining rows
        // are still processed.
        foreach (GridViewRow gr in gv_ErrorTrending.Rows)
        {
            try
            {
                LinkButton lbt = (LinkButton)gr.FindControl("lbt_ClaimID");
                lbt.OnClientClick = "ShowClaimAuditInfo('" + gv_ErrorTrending.DataKeys[gr.RowIndex].Value.ToString() + "'); return false;";

                Image img_Outlier = (Image)gr.FindControl("img_Outlier");
                // This local variable hides the page's cb_Outlier field inside the loop, so it
                // refers to the row's own checkbox.
                CheckBox cb_Outlier = (CheckBox)gr.FindControl("cb_Outlier");

                // The outlier image is switched on only when the row's checkbox is checked;
                // otherwise it keeps its markup visibility.
                if (cb_Outlier.Checked == true)
                {
                    img_Outlier.Visible = true;
                }
            }
#pragma warning disable CS0168 // Variable is declared but never used
            catch (Exception ex)
#pragma warning restore CS0168 // Variable is declared but never used
            {

            }
        }
    }

    /// <summary>
    /// Same pattern as gvErrorTrending_OnDataBound, but only column 1 depends on the sample type,
    /// shown for "1" and "5" and hidden for "4".
    /// </summary>
    protected void gvErrorTrendingComments_OnDataBound(object sender, EventArgs e)
    {
        if (cldd_SampleType.SelectedValue == "1" || cldd_SampleType.SelectedValue == "5")
        {
            gv_ErrorTrendingComments.Columns[1].Visible = true;
        }
        else if (cldd_SampleType.SelectedValue == "4")
        {
            gv_ErrorTrendingComments.Columns[1].Visible = false;
        }



        foreach (GridViewRow gr in gv_ErrorTrendingComments.Rows)
        {
            try
            {
                LinkButton lbt = (LinkButton)gr.FindControl("lbt_ClaimID2");
                lbt.OnClientClick = "ShowClaimAuditInfo('" + gv_ErrorTrendingComments.DataKeys[gr.RowIndex].Value.ToString() + "'); return false;";
            }
#pragma warning disable CS0168 // Variable is declared but never used
            catch (Exception ex)
#pragma warning restore CS0168 // Variable is declared but never used
            {

            }
        }
    }

    /// <summary>
    /// This grid has no sample-type column switching; it only wires the claim links by data key.
    /// </summary>
    protected void gv_ErrorTrendingSOP_OnDataBound(object sender, EventArgs e)
    {
        foreach (GridViewRow gr in gv_ErrorTrendingSOP.Rows)
        {
            try
            {
                LinkButton lbt = (LinkButton)gr.FindControl("lbt_ClaimID");
                lbt.OnClientClick = "ShowClaimAuditInfo('" + gv_ErrorTrendingSOP.DataKeys[gr.RowIndex].Value.ToString() + "'); return false;";
            }
#pragma warning disable CS0168 // Variable is declared but never used
            catch (Exception ex)
#pragma warning restore CS0168 // Variable is declared but never used
            {

            }
        }
    }

    protected void sqlgvErrorTrending_OnSelected(object sender, SqlDataSourceStatusEventArgs e)
    {
        String return_row_count = e.Command.Parameters["@ReturnRowCount"].Value.ToString();

        if (return_row_count == "5000")
        {
            lbl_MoreThan5000_ETR.Text = "Refine the search criteria. Your search returned more than " + return_row_count + " results." + "<br />";
        }
        else
        {
            lbl_MoreThan5000_ETR.Text = return_row_count + " Record(s) Found." + "<br /><br />";
        }

        // A database NULL arrives as DBNull.Value, which passes this check and sets the title to
        // an empty string. All three select handlers write lbl_Title, so the last one to run wins.
        if (e.Command.Parameters["@ReturnMessage"].Value != null)
        {
            lbl_Title.Text = e.Command.Parameters["@ReturnMessage"].Value.ToString();
        }
    }

    /// <summary>
    /// Same row-count and title logic as sqlgvErrorTrending_OnSelected, writing to the comments
    /// grid's label.
    /// </summary>
    protected void sql_gvErrorTrending_Comments_OnSelected(object sender, SqlDataSourceStatusEventArgs e)
    {
        String return_row_count = e.Command.Parameters["@ReturnRowCount"].Value.ToString();

        if (return_row_count == "5000")
        {
            lbl_MoreThan5000_Comments.Text = "Refine the search criteria. Your search returned more than " + return_row_count + " results." + "<br />";
        }
        else
        {
            lbl_MoreThan5000_Comments.Text = return_row_count + " Record(s) Found." + "<br /><br />";
        }

        if (e.Command.Parameters["@ReturnMessage"].Value != null)
        {
            lbl_Title.Text = e.Command.Parameters["@ReturnMessage"].Value.ToString();
        }
    }

    /// <summary>
    /// Same row-count and title logic, writing to the SOP grid's label.
    /// </summary>
    protected void sql_gvErrorTrending_SOP_OnSelected(object sender, SqlDataSourceStatusEventArgs e)
    {
        String return_row_count = e.Command.Parameters["@ReturnRowCount"].Value.ToString();

        if (return_row_count == "5000")
        {
            lbl_MoreThan5000_SOP.Text = "Refine the search criteria. Your search returned more than " + return_row_count + " results." + "<br />";
        }
        else
        {
            lbl_MoreThan5000_SOP.Text = return_row_count + " Record(s) Found." + "<br /><br />";
        }

        if (e.Command.Parameters["@ReturnMessage"].Value != null)
        {
            lbl_Title.Text = e.Command.Parameters["@ReturnMessage"].Value.ToString();
        }
    }

    /// <summary>
    /// Exports pn_ErrorTrending, the panel that holds all three views. The file name ends with
    /// today's short date, whose format depends on the server culture. Any exception's message is
    /// shown in lbl_ErrorMessage.
    /// </summary>
    protected void ibtExcel_OnClick(object sender, EventArgs e)
    {
        try
        {
            UtilsForPages.PageToExcel(pn_ErrorTrending, "ErrorTrending_" + DateTime.Today.ToShortDateString());
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = ex.Message;
        }
    }
}
