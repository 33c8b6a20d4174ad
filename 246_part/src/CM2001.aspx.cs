/*
 * Runs a sample search page: the user filters samples by type, level and group, picks one from a
 * grid or starts a new one, then works through tabs whose list comes from a SQL query keyed on
 * sample type. On each search the three dropdown indexes are saved in cookies, and they are
 * restored on the first load. Choosing a row or adding new stores the sample number in Session and
 * switches to the detail view. PopulateMenu rebuilds the tab menu there, and MenuTabReset
 * refreshes the user control behind the active tab.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

public partial class CM2001 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        tb_SearchBox.Focus();
        if (!IsPostBack)
        {
            try
            {
                // A missing cookie makes Request.Cookies return null, so reading Value throws;
                // that exception, a non-numeric value or a bad index all fall into the empty catch
                // and leave the dropdown's default.
                if (Request.Cookies["Sample_SampleType"].Value != null)
                {
                    cldd_SampleType.SelectedIndex = System.Convert.ToInt32(Request.Cookies["Sample_SampleType"].Value);
                }
            }
            catch { }
            try
            {
                if (Request.Cookies["Sample_SampleLevel"].Value != null)
                {
                    cldd_SampleLevel.SelectedIndex = System.Convert.ToInt32(Request.Cookies["Sample_SampleLevel"].Value);
                }
            }
            catch { }
            try
            {
                if (Request.Cookies["Sample_SampleGroup"].Value != null)
                {
                    cldd_SampleGroup.SelectedIndex = System.Convert.ToInt32(Request.Cookies["Sample_SampleGroup"].Value);
                }
            }
            catch { }
            // The query string value is HTML-encoded before it reaches the label, so markup in
            // MenuTitle shows as text.
            lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"]);
        }
    }



    /// <summary>
    /// Setting ExceptionHandled stops the data source from rethrowing, so the page still renders
    /// with the message in the error label.
    /// </summary>
    protected void SQL_ExceptionHandle(Object sender, SqlDataSourceStatusEventArgs e)
    {
        if (e.Exception != null)
        {
            lbl_ErrorMessage.Text = "SQL Exception: " + e.Exception.Message;
            e.ExceptionHandled = true;
        }
    }
    protected void mvSample_SearchedSample(object sender, EventArgs e)
    {
        try
        {
            mv_Sample.ActiveViewIndex = 0;
            td_AddNew.Visible = true;
            lbt_BackTotheList.Visible = false;

            // Clearing the grid selection means a later row click always raises a fresh selection
            // change.
            gv_SearchedSample.SelectedIndex = -1;
            // The cookies keep positions, not values, so a restored index only means the same
            // choice while the dropdown items keep their order; each cookie lasts three days from
            // this search.
            HttpCookie sampleTypeCookie = new HttpCookie("Sample_SampleType");
            sampleTypeCookie.Value = cldd_SampleType.SelectedIndex.ToString();
            sampleTypeCookie.Expires = DateTime.Now.AddDays(3);
            Response.Cookies.Add(sampleTypeCookie);

            HttpCookie sampleLevelCookie = new HttpCookie("Sample_SampleLevel");
            sampleLevelCookie.Value = cldd_SampleLevel.SelectedIndex.ToString();
            sampleLevelCookie.Expires = DateTime.Now.AddDays(3);
            Response.Cookies.Add(sampleLevelCookie);

            HttpCookie sampleGroupCookie = new HttpCookie("Sample_SampleGroup");
            sampleGroupCookie.Value = cldd_SampleGroup.SelectedIndex.ToString();
            sampleGroupCookie.Expires = DateTime.Now.AddDays(3);
            Response.Cookies.Add(sampleGroupCookie);

        }
        catch (Exception ex)
        { lbl_ErrorMessage.Text = "mvSample_SearchedSample: " + ex.Message; }
    }
    protected void gvSearchedSample_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            // SelectedValue is the grid's first data key; "SampleTypeNo" and "SamplingMethodNo"
            // must also be data keys or these lookups throw, and the empty catch then leaves the
            // view half switched.
            Session["SampleNo"] = gv_SearchedSample.SelectedValue.ToString();
            Session["SampleTypeNo"] = gv_SearchedSample.SelectedDataKey["SampleTypeNo"].ToString();
            mv_Sample.ActiveViewIndex = 1;
            PopulateMenu(gv_SearchedSample.SelectedDataKey["SampleTypeNo"].ToString());
            td_AddNew.Visible = false;
            lbt_BackTotheList.Visible = true;
            fv_SampleHeader.Visible = true;
        }
        catch (Exception)
        {
        }
    }
    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        try
        {
            switch (e.CommandName)
            {
                case "AddNew":
                    // "-1" marks a new sample, which also makes PopulateMenu skip the grid lookup;
                    // the header form is hidden because no record exists yet.
                    Session["SampleNo"] = "-1";
                    mv_Sample.ActiveViewIndex = 1;
                    PopulateMenu("-1");
                    td_AddNew.Visible = false;
                    lbt_BackTotheList.Visible = true;
                    fv_SampleHeader.Visible = false;
                    break;
                case "ClosePanel":
                    uc_Rule.hideErrorPanel();
                    break;

            }
        }
        catch (Exception e1)
        {
            lbl_ErrorMessage.Text = "bt_Click: " + e1.Message;
        }
    }
    protected void mn_MenuTab_OnMenuItemClick(object sender, MenuEventArgs e)
    {
        try
        {
            // Each tab's value is the view index to show, so "2" activates the third view; a
            // non-numeric value reports the message together with that value.
            mv_SelectedSample.ActiveViewIndex = int.Parse(e.Item.Value);
            MenuTabReset(mv_SelectedSample.ActiveViewIndex);
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = ex.Message + "-" + e.Item.Value;
        }
    }


    private void PopulateMenu(string SampleTypeNo)
    {
        try
        {
            ((SqlDataSource)sql_mn_MenuTab).SelectParameters["Condition1"].DefaultValue = SampleTypeNo;
            ((SqlDataSource)sql_mn_MenuTab).SelectParameters["Condition2"].DefaultValue = " ";
            {
                // For an existing sample, SamplingMethodNo "7" passes "7" as Condition2 and
                // anything else passes "0"; new samples ("-1") and calls with no row selected
                // skip the grid lookup.
                if (SampleTypeNo != "-1" && gv_SearchedSample.SelectedDataKey != null && gv_SearchedSample.SelectedDataKey["SamplingMethodNo"].ToString() == "7")
                {
                    ((SqlDataSource)sql_mn_MenuTab).SelectParameters["Condition2"].DefaultValue = "7";
                }
                else
                {
                    ((SqlDataSource)sql_mn_MenuTab).SelectParameters["Condition2"].DefaultValue = "0";
                }
            }

            // The DataView cast holds only while the data source returns a DataSet; any failure
            // here ends in the empty catch and leaves the old menu.
            DataView dv1 = (DataView)((SqlDataSource)sql_mn_MenuTab).Select(DataSourceSelectArguments.Empty);

            mn_MenuTab.Items.Clear();

            foreach (DataRow dr in dv1.Table.Rows)
            {
                MenuItem mn = new MenuItem(dr["TabName"].ToString(), dr["TabValue"].ToString());
                mn_MenuTab.Items.Add(mn);
            } if (mn_MenuTab.Items.Count > 0)
            {
                // The first tab becomes active and its TabValue picks the view; with no rows, the
                // previous view stays active and is refreshed anyway.
                mn_MenuTab.Items[0].Selected = true;
                mv_SelectedSample.ActiveViewIndex = Convert.ToInt32(mn_MenuTab.SelectedValue);
            }
            MenuTabReset(mv_SelectedSample.ActiveViewIndex);

        }
        catch (Exception) { }
    }
    /// <summary>
    /// Only the control behind the visible view is refreshed; an index with no case, such as 3,
    /// refreshes nothing. For example, TabValue "5" runs the daily projection refresh.
    /// </summary>
    private void MenuTabReset(int activeIndex)
    {
        switch (activeIndex)
        {
            case 0:
                uc_SampleDetail.Refresh();
                break;
            case 1:
                uc_Neyman.Refresh();
                break;
            case 2:
                uc_ProjectionMonthly.Refresh();
                break;
            case 4:
                uc_PopsMonthly.Refresh();
                break;
            case 5:
                uc_ProjectionDaily.Projection_Daily_Refresh();
                break;
            case 6:
                uc_Rule.Refresh();
                break;
            case 7:
                uc_Intake.Refresh();
                break;
        }

    }
    protected void uc_SampleDetail_OngvSampleDataBound(object sender, EventArgs e)
    {
        // After the detail control binds, the type dropdown is synced to the sample's type and the
        // tabs are rebuilt for that type.
        cldd_SampleType.SelectedValue = uc_SampleDetail.SampleTypeNo;
        PopulateMenu(uc_SampleDetail.SampleTypeNo);

    }
    protected void uc_SampleDetail_OnInsertCanceled(Object sender, EventArgs e)
    {
        // Cancelling an insert goes back to the list by the same path as a search, so the filter
        // cookies are written again.
        mvSample_SearchedSample(sender, e);

    }
}
