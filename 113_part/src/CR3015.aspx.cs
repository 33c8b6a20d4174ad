/*
 * Renders a tabbed report page: a menu built from a data source query picks which of five grids in
 * a MultiView is shown, and that grid is rebound with the chosen end month. On first load the menu
 * is filled and its first tab selects the view whose index is that tab's value. Clicking a tab
 * changes the view index, and the view-changed handler rebinds the active grid. The Search button
 * rebinds the same way when the range validator passes, and otherwise clears every grid's ToMonth
 * parameter. The Excel button exports the placeholder's contents.
 */
#region "NameSpace Insert"
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.Sql;
#endregion

public partial class CR3015 : System.Web.UI.Page
{
    #region "Page Load"

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)    //UnNecessary to reset every viewstate at CrossWindow each time.
        {
            try
            {
                PopulateMenuTab();
                // PopulateMenuTab runs first, so a failure there also skips the title. If the
                // MenuTitle query value is absent, ToString throws on null. Either failure only
                // leaves the literal text "MenuTitle" in the error label.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
            }
            catch (Exception)
            {
                lbl_ErrorMessage.Text = "MenuTitle";
            }
        }
    }

    #endregion

    #region "Session Profile"

    protected global::System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }

    protected global::System.Web.HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }

    #endregion

    #region "Control Element"

    //Component Needed
    public override void VerifyRenderingInServerForm(Control control)
    {
    }

    private void PopulateMenuTab()
    {
        // The cast holds only if the data source returns a DataView.
        DataView dvContent = (DataView)sql_MnReportType.Select(DataSourceSelectArguments.Empty);

        Mn_ReportType.Items.Clear();

        MenuItem menuItem;

        // Rows come from the view's underlying table, so any sort or row filter on the view is not
        // applied to the tab order.
        foreach (DataRow dr in dvContent.Table.Rows)
        {
            menuItem = new MenuItem(dr["TabName"].ToString(), dr["TabValue"].ToString());
            Mn_ReportType.Items.Add(menuItem);
        }
        if (Mn_ReportType.Items.Count > 0)
        {
            Mn_ReportType.Items[0].Selected = true;
            // TabValue must be an integer view index. For example, a first row with TabValue "2"
            // opens the third view. A non-numeric value throws and lands in Page_Load's catch.
            mv_Report.ActiveViewIndex = Convert.ToInt32(Mn_ReportType.SelectedValue);
        }
    }

    #endregion

    #region "Page ibtExcel Event"

    /// <summary>
    /// Excel export event
    /// </summary>
    protected void ibtExcel_OnClick(object sender, EventArgs e)
    {
        try
        {
            // The file name ends with today's short date, so its text follows the server culture.
            UtilsForPages.PageToExcel(ph_ExportToExcel, "Production_Report_" + System.DateTime.Today.ToShortDateString());
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = ex.Message;
        }
    }

    #endregion

    #region "Claim Table Function"

    /// <summary>
    /// Maps error codes "2" to "6" to display names. Any other code, including null, yields an
    /// empty string.
    /// </summary>
    private string Get_ErrorClaimFullName(string ClaimError)
    {
        string rtnStr = "";

        switch (ClaimError)
        {
            case "2":
                rtnStr = "Final Error";
                break;
            case "3":
                rtnStr = "Internal Error";
                break;
            case "4":
                rtnStr = "Financial Error";
                break;
            case "5":
                rtnStr = "Processing Error";
                break;
            case "6":
                rtnStr = "Error Removed";
                break;
        }

        return rtnStr;
    }

    #endregion
    #region "Other Controls"

    protected void MnReportType_OnMenuItemClick(object sender, MenuEventArgs e)
    {
        try
        {
            // The item value is used directly as the view index. A non-numeric value or an index
            // outside the views throws, and the message is shown with the offending value.
            mv_Report.ActiveViewIndex = int.Parse(e.Item.Value);
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = ex.Message + "-" + e.Item.Value;
        }
    }

    protected void mv_Report_OnActiveViewChanged(object sender, EventArgs e)
    {
        MenuTabReset();
    }

    private void MenuTabReset()
    {
        // The three filter selections are copied into hidden fields before any grid is bound, so
        // they reflect the current dropdowns.
        hf_SampleTypeNo.Value = cldd_SampleType.SelectedValue.ToString();
        hf_SampleNo.Value = dd_SampleTitle.SelectedValue.ToString();
        hf_PlatformNo.Value = cldd_Platform.SelectedValue.ToString();

        // Each case sets the title table width, pushes the end month into only that view's data
        // source, and rebinds only that grid. An index outside 0 to 4 updates just the hidden
        // fields.
        switch (mv_Report.ActiveViewIndex)
        {
            case 0:
                t_Title.Width = "950px";
                sql_gvABSErrorAmount.SelectParameters["ToMonth"].DefaultValue = dd_ToMonth.SelectedValue;
                gv_ABSErrorAmount.DataBind();
                break;

            case 1:
                t_Title.Width = "950px";
                sql_gvVolume.SelectParameters["ToMonth"].DefaultValue = dd_ToMonth.SelectedValue;
                gv_Volume.DataBind();
                break;

            case 2:
                t_Title.Width = "600px";
                sql_BusinessOwner.SelectParameters["ToMonth"].DefaultValue = dd_ToMonth.SelectedValue;
                gv_BusinessOwner.DataBind();
                break;

            case 3:
                t_Title.Width = "650px";
                sql_gvBoCat.SelectParameters["ToMonth"].DefaultValue = dd_ToMonth.SelectedValue;
                gv_BoCat.DataBind();
                break;

            case 4:
                t_Title.Width = "800px";
                sql_gvAttribute.SelectParameters["ToMonth"].DefaultValue = dd_ToMonth.SelectedValue;
                gv_Attribute.DataBind();
                break;
        }
    }

    protected void bt_Search_OnClick(object sender, EventArgs e)
    {
        if (cv_Range.IsValid)
        {
            // SelectedItem is read without a null check, so each dropdown must have a selection.
            lbl_SampleTitle.Text = cldd_SampleType.SelectedItem.Text + " : " + cldd_Platform.SelectedItem.Text + " : " + dd_SampleTitle.SelectedItem.Text;
            lbl_DateRange.Text = dd_FromMonth.SelectedItem.Text + " ~ " + dd_ToMonth.SelectedItem.Text;

            MenuTabReset();
        }
        else
        {
            // When the range is invalid, no grid is rebound here; only the ToMonth defaults are
            // blanked.
            sql_gvABSErrorAmount.SelectParameters["ToMonth"].DefaultValue = "";
            sql_gvVolume.SelectParameters["ToMonth"].DefaultValue = "";
            sql_BusinessOwner.SelectParameters["ToMonth"].DefaultValue = "";
            sql_gvBoCat.SelectParameters["ToMonth"].DefaultValue = "";
            sql_gvAttribute.SelectParameters["ToMonth"].DefaultValue = "";
        }
    }

    protected void cv_CheckRange_OnServerValidate(object sender, ServerValidateEventArgs args)
    {
        try
        {
            // A range is valid only when the start is not after the end and both fall in the same
            // year. March to January of one year fails the first test. November of one year to
            // February of the next fails the year test. Unparseable values are invalid through the
            // catch.
            if (Convert.ToDateTime(dd_FromMonth.SelectedValue.ToString()) <= Convert.ToDateTime(dd_ToMonth.SelectedValue.ToString()))
            {
                DateTime dt_from = Convert.ToDateTime(dd_FromMonth.SelectedValue.ToString());

                if (dt_from.Year == Convert.ToDateTime(dd_ToMonth.SelectedValue.ToString()).Year)
                {
                    args.IsValid = true;
                }
                else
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
            args.IsValid = false;
        }
    }

    #endregion

    #region "Customer Data Control Event"

    protected void sql_gvClaimType_OnSelecting(object sender, SqlDataSourceSelectingEventArgs e)
    {
        // Allows the select command to run for up to 100 seconds before timing out.
        e.Command.CommandTimeout = 100;
    }

    #endregion

}
