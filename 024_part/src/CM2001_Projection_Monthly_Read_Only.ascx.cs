/*
 * Shows a month's projection grids and, for weeks 0 to 5, weekly grids for two platforms, and
 * keeps the selected month in a cookie across requests. The month list's data-bound and
 * selection-change handlers both apply or store that index, then rebuild the weekly grids and
 * platform labels through gvWeekkly_Refresh. All weekly grids share the sql_gvWeekly source, whose
 * WeekNo parameter is overwritten before each select. Button commands insert or update projection
 * rows or save edited plan sizes, then rebind while keeping the chosen month. Grid footers get
 * totals picked by column layout.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class SAM3_Control_CM2001_Projection_Monthly_Read_Only : System.Web.UI.UserControl
{
    public void Refresh()
    {
        gv_MonthlyProjection.DataBind();
        gv_MonthlyPlatform1.DataBind();
        gv_MonthlyPlatform2.DataBind();
        dd_Month.DataBind();
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            try
            {
                // If the cookie is absent the collection returns null and reading Value throws; a
                // non-numeric or out-of-range index also throws, and the empty catch leaves the
                // default selection.
                if (Request.Cookies["SampleSetupSampleSize_Month"].Value != null)
                {
                    dd_Month.SelectedIndex = Convert.ToInt32(Request.Cookies["SampleSetupSampleSize_Month"].Value);
                }
            }
            catch
            {
            }
        }
    }

    protected void ddMonth_OnDataBound(object sender, EventArgs e)
    {
        try
        {
            // Binding repopulates the list, so the stored index is applied again here before the
            // weekly grids are rebuilt for that month.
            if (Request.Cookies["SampleSetupSampleSize_Month"].Value != null)
            {
                dd_Month.SelectedIndex = Convert.ToInt32(Request.Cookies["SampleSetupSampleSize_Month"].Value);
            }
        }
        catch
        {
        }

        try
        {
            gvWeekkly_Refresh();
        }
        catch
        {
        }
    }

    protected void ddMonth_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            // The index is stored, not the item value, so if the list order changes within the
            // three days the cookie lasts, a different month is restored.
            string cookieName = "SampleSetupSampleSize_Month";
            HttpCookie monthCookie = new HttpCookie(cookieName);
            monthCookie.Value = dd_Month.SelectedIndex.ToString();
            monthCookie.Expires = DateTime.Now.AddDays(3);
            Response.Cookies.Add(monthCookie);
        }
        catch
        {
        }

        try
        {
            gvWeekkly_Refresh();
        }
        catch
        {
        }
    }

    protected void gvMonthlyProjection_OnDataBound(object sender, EventArgs e)
    {
        try
        {
            // An empty projection for the chosen month shows the panel that offers to create one,
            // titled with that month's text.
            if (gv_MonthlyProjection.Rows.Count == 0)
            {
                pn_ProjectSampleSize.Visible = true;
                lbt_ProjectSampleSize.Text = "Project Sample Size for " + dd_Month.SelectedItem.Text;
                lbt_DummyProjectSampleSize.Text = "Project Dummy Sample Size for " + dd_Month.SelectedItem.Text;
            }
            else
            {
                pn_ProjectSampleSize.Visible = false;
            }
        }
        catch (Exception)
        {
        }

        try
        {
            // The sender is passed on so the footer totals go to the grid that raised this event.
            gv_Footer(sender, e);
        }
        catch (Exception)
        {
        }
    }

    protected void gv_Footer(object sender, EventArgs e)
    {
        try
        {
            GridView grid = (GridView)sender;
            if (grid.Rows.Count > 0)
            {
                // Layout picks the index pair given to CountTotal: 4 columns gives (1,3), 3
                // columns gives (1,2) when the first header reads "Strata" and (0,2) otherwise, 2
                // columns gives (0,1), and any other count gets no total.
                if (grid.Columns.Count == 4)
                {
                    UtilsForGridview.CountTotal(grid, 1, 3);
                }
                else if (grid.Columns.Count == 3 && grid.HeaderRow.Cells[0].Text != "Strata")
                {
                    UtilsForGridview.CountTotal(grid, 0, 2);
                }
                else if (grid.Columns.Count == 3 && grid.HeaderRow.Cells[0].Text == "Strata")
                {
                    UtilsForGridview.CountTotal(grid, 1, 2);
                }
                else if (grid.Columns.Count == 2)
                {
                    UtilsForGridview.CountTotal(grid, 0, 1);
                }
            }
        }
        catch (Exception)
        {
        }
    }

    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        int selectedMonth = 0;
        switch (e.CommandName)
        {
            case "Close_Panel":
                pn_UpdatePlanSize.Visible = false;
                break;
            case "Update":
                Update_PlanSize();
                pn_UpdatePlanSize.Visible = false;
                break;
            // The month index is saved before rebinding the list and restored afterwards, because
            // rebinding the list would otherwise lose it.
            case "ProjectSampleSize":
                sql_gvMonthlyProjection.Insert();
                selectedMonth = dd_Month.SelectedIndex;
                dd_Month.DataBind();
                gv_MonthlyProjection.DataBind();
                gv_MonthlyPlatform1.DataBind();
                gv_MonthlyPlatform2.DataBind();
                dd_Month.SelectedIndex = selectedMonth;
                break;
            case "ProjectDummySize":
                sql_gvMonthlyProjection.Update();
                selectedMonth = dd_Month.SelectedIndex;
                dd_Month.DataBind();
                gv_MonthlyProjection.DataBind();
                gv_MonthlyPlatform1.DataBind();
                gv_MonthlyPlatform2.DataBind();
                dd_Month.SelectedIndex = selectedMonth;
                break;
        }
    }

    private void gvWeekkly_Refresh()
    {
        // Weeks 0 through 5 with two grids each gives twelve binds, each running its own select.
        for (int week = 0; week <= 5; week++)
        {
            gv_DataBind("gv_Platform1Week" + week.ToString(), week.ToString());
            gv_DataBind("gv_Platform2Week" + week.ToString(), week.ToString());
        }

        DataView platformInfo = (DataView)sql_GetPlatformInfo.Select(DataSourceSelectArguments.Empty);
        // With no platform row the labels keep their previous text and only the week 1 to 5 link
        // buttons are disabled; week 0 has no link button here.
        if (platformInfo.Table.Rows.Count > 0)
        {
            lbl_Platform1.Text = platformInfo[0]["Platform1"].ToString();
            lbl_Platform2.Text = platformInfo[0]["Platform2"].ToString();
            lbl_WeeklyPlatform1.Text = platformInfo[0]["Platform1"].ToString();
            lbl_WeeklyPlatform2.Text = platformInfo[0]["Platform2"].ToString();
            // PlatformCount is compared as text, so only the exact string "1" hides the second
            // platform's grids.
            if (platformInfo[0]["PlatformCount"].ToString() == "1")
            {
                pn_Platform2Weekly.Visible = false;
                gv_MonthlyPlatform2.Visible = false;
            }
            else
            {
                pn_Platform2Weekly.Visible = true;
                gv_MonthlyPlatform2.Visible = true;
            }

            for (int week = 1; week <= 5; week++)
            {
                LinkButton_Week(week, true);
            }
            return;
        }

        for (int week = 1; week <= 5; week++)
        {
            LinkButton_Week(week, false);
        }
    }

    private void LinkButton_Week(int WeekNo, bool Enabled)
    {
        // A control id that does not exist makes FindControl return null, and the cast line then
        // throws.
        string platform1Id = "lbt_Platform1Week" + WeekNo.ToString();
        string platform2Id = "lbt_Platform2Week" + WeekNo.ToString();
        ((WebControl)FindControl(platform1Id)).Enabled = Enabled;
        ((WebControl)FindControl(platform2Id)).Enabled = Enabled;
    }

    private void gv_DataBind(string gv_ID, string weekNo)
    {
        // The shared data source must get its week number before every select, or it returns the
        // previous week's rows.
        sql_gvWeekly.SelectParameters["WeekNo"].DefaultValue = weekNo;
        DataView weeklyData = (DataView)sql_gvWeekly.Select(DataSourceSelectArguments.Empty);
        ((GridView)FindControl(gv_ID)).DataSource = weeklyData;
        ((GridView)FindControl(gv_ID)).DataBind();
    }

    private void Update_PlanSize()
    {
        // The second character of the transaction type picks the control suffix, e.g. "X2" gives
        // "lbl_PlanSize2"; a text shorter than two characters throws.
        string planSizeId = "lbl_PlanSize" + lbl_TransactionType.Text.Substring(1, 1);
        string newPlanSizeId = "tb_NewPlanSize" + lbl_TransactionType.Text.Substring(1, 1);
        foreach (GridViewRow row in gv_UpdateWeekPlan.Rows)
        {
            // Only rows whose text differs are written, compared as strings, so "10" against "010"
            // still counts as a change.
            if (((Label)row.FindControl(planSizeId)).Text != ((TextBox)row.FindControl(newPlanSizeId)).Text)
            {
                sql_gvWeekly.UpdateParameters["Transaction"].DefaultValue = lbl_TransactionType.Text;
                sql_gvWeekly.UpdateParameters["UniqueNo"].DefaultValue = gv_UpdateWeekPlan.DataKeys[row.RowIndex].Value.ToString();
                sql_gvWeekly.UpdateParameters["NewPlanSize"].DefaultValue = ((TextBox)row.FindControl(newPlanSizeId)).Text;
                sql_gvWeekly.Update();
            }
        }

        // The grid name's last character is its week, e.g. "gv_Platform1Week3" rebinds with week
        // "3"; that platform's week 0 grid is then rebound as well.
        gv_DataBind(lbl_gvName.Text, lbl_gvName.Text.Substring(lbl_gvName.Text.Length - 1, 1));
        gv_DataBind("gv_Platform" + lbl_TransactionType.Text.Substring(1, 1) + "Week0", "0");
    }
}
