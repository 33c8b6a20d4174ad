/*
 * Code-behind for a page that lists VRTeam records in a grid and opens a tabbed detail area for
 * one record, with tabs for detail and status, members, and samples. Page_Load restores three
 * filter dropdowns from cookies, and gv_VRTeam_Reset writes them back. Selecting a row or adding a
 * new one moves the outer MultiView to view 1. PopulateMenuTab then builds the tab menu from a
 * query, and every inner view change reaches MenuTabReset, which rebinds that tab's controls.
 * DataBound handlers switch panels by DetailsView mode so that detail and status are never edited
 * together, and Inserting handlers copy list box selections into SQL parameters.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Sam3_Controls;
using telririx;

public partial class CM1014 : System.Web.UI.Page
{
    ///---------------------------------------------------------------------------------------------------- 
    /// Page Event
    ///---------------------------------------------------------------------------------------------------- 
    #region Page Event

    /// Page Load
    protected void Page_Load(object sender, EventArgs e)
    {
        // Cookies are read only on the first GET, because on postback the dropdowns keep their
        // selection through view state.
        if (!IsPostBack)
        {    
            // Load Cookies
            try
            {
                // A missing cookie, a non-numeric value or an unacceptable index throws, and the
                // empty catch leaves the dropdown at its default; a cookie value of "2" selects
                // index 2.
                if (Request.Cookies["VRTeam_SampleType"].Value != null)
                    cldd_SampleType.SelectedIndex = Convert.ToInt32(Request.Cookies["VRTeam_SampleType"].Value);
            }
            catch { }
            // Each cookie has its own try block so that one bad cookie does not stop the others
            // from being restored.
            try
            {
                // This name, spelled "VRTeamTyp", must match the name written in gv_VRTeam_Reset,
                // or the value is never restored.
                if (Request.Cookies["VRTeam_VRTeamTyp"].Value != null)
                    cldd_VRTeamType.SelectedIndex = Convert.ToInt32(Request.Cookies["VRTeam_VRTeamTyp"].Value);
            }
            catch { }
            try
            {
                if (Request.Cookies["VRTeam_Platform"].Value != null)
                    cldd_Platform.SelectedIndex = Convert.ToInt32(Request.Cookies["VRTeam_Platform"].Value);
            }
            catch { }

            // The query string value is HTML-encoded because a Label writes its Text into the page
            // as is.
            lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"]);
        }
    }

    #endregion

    ///---------------------------------------------------------------------------------------------------- 
    /// gv_VRTeam Event
    ///---------------------------------------------------------------------------------------------------- 
    #region gv_VRTeam Event

    /// gv_VRTeam Reset
    protected void gv_VRTeam_Reset(object sender, EventArgs e)
    {
        // Goes back to the list view, and a change of view runs mv_VRTeam_OnActiveViewChanged,
        // which rebinds the grid.
        mv_VRTeam.ActiveViewIndex = 0;
        gv_VRTeam.SelectedIndex = -1;

        // Save Cookies////////////////////////////////////////////////////////
        HttpCookie cookie1 = new HttpCookie("VRTeam_SampleType");
        // Indexes are stored rather than values because Page_Load restores them through
        // SelectedIndex, so they depend on the order of the dropdown items.
        cookie1.Value = cldd_SampleType.SelectedIndex.ToString();
        // Expiry is three days from the server's local time and is renewed on each reset.
        cookie1.Expires = DateTime.Now.AddDays(3);
        Response.Cookies.Add(cookie1);

        HttpCookie cookie2 = new HttpCookie("VRTeam_VRTeamTyp");
        cookie2.Value = cldd_VRTeamType.SelectedIndex.ToString();
        cookie2.Expires = DateTime.Now.AddDays(3);
        Response.Cookies.Add(cookie2);

        HttpCookie cookie3 = new HttpCookie("VRTeam_Platform");
        cookie3.Value = cldd_Platform.SelectedIndex.ToString();
        cookie3.Expires = DateTime.Now.AddDays(3);
        Response.Cookies.Add(cookie3);
    }

    #endregion

    ///---------------------------------------------------------------------------------------------------- 
    /// mv_VRTeam Event
    ///---------------------------------------------------------------------------------------------------- 
    #region mv_VRTeam Event

    protected void mv_VRTeam_OnActiveViewChanged(object sender, EventArgs e)
    {
        // View 0 is the list and view 1 is the selected record; any other index changes nothing.
        switch (mv_VRTeam.ActiveViewIndex)
        {
            case 0:
                this.td_AddNew.Visible = true;
                this.lbt_BackTotheList.Visible = false;
                // Rebinding makes the list show changes made in the detail view, and clearing the
                // selection afterwards keeps no old row highlighted.
                gv_VRTeam.DataBind();
                gv_VRTeam.SelectedIndex = -1;
                break;

            case 1:
                this.td_AddNew.Visible = false;
                this.lbt_BackTotheList.Visible = true;
                // The detail area opens on the first tab, though PopulateMenuTab may then set the
                // tab from the menu.
                mv_SelectedVRTeam.ActiveViewIndex = 0;
                break;
        }
    }

    #endregion

    ///---------------------------------------------------------------------------------------------------- 
    /// gv_VRTeam Event
    ///---------------------------------------------------------------------------------------------------- 
    #region gv_VRTeam Event

    protected void gv_VRTeam_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // The view is switched before the menu is built, and the type number comes from the
        // selected row's data key, so VRTeamTypeNo must be among the grid's DataKeyNames.
        mv_VRTeam.ActiveViewIndex = 1;
        PopulateMenuTab(gv_VRTeam.SelectedDataKey["VRTeamTypeNo"].ToString());
    }

    #endregion

    ///---------------------------------------------------------------------------------------------------- 
    /// bt_ Event
    ///---------------------------------------------------------------------------------------------------- 
    #region bt_ Event

    protected void bt_OnCommand(Object sender, CommandEventArgs e)
    {
        // Every button that shares this handler is told apart by its CommandName.
        switch (e.CommandName)
        {
            case "AddNewVRTeam":
                mv_VRTeam.ActiveViewIndex = 1;
                
                // With no row selected, "-1" is passed as the type number for the tab query.
                PopulateMenuTab("-1");

                dv_VRTeamDetail.ChangeMode(DetailsViewMode.Insert);
                dv_VRTeamDetail.DataBind();
           
                // The status panel stays hidden while a new record is being entered.
                pn_VRTeamStatus.Visible = false;
                break;

            case "ChangeDetail":
                // The hidden field marks the kind of update in progress, "UD" for detail and "US"
                // for status, and travels with the next postback.
                hf_UpdateTransaction.Value = "UD";
                
                dv_VRTeamDetail.ChangeMode(DetailsViewMode.Edit);
                break;

            case "ChangeStatus":
                hf_UpdateTransaction.Value = "US";

                // Once rebound in Edit mode, dv_VRTeamStatus_OnDataBound hides the detail panel,
                // so only the status form is editable.
                dv_VRTeamStatus.ChangeMode(DetailsViewMode.Edit);
                break;

            case "AddNewMember":
                dv_Member.ChangeMode(DetailsViewMode.Insert);
                break;

            case "Close_Member":
                gv_Member.SelectedIndex = -1;
                dv_Member.ChangeMode(DetailsViewMode.ReadOnly);
                break;

            case "AddNewSample":
                dv_Sample.ChangeMode(DetailsViewMode.Insert);
                break;

            case "SearchSamples":
                // FindControl searches the DetailsView's current template, and rebinding the list
                // box runs its own data source again.
                ListBox lb_SearchedSample = ((ListBox)dv_Sample.FindControl("lb_SearchedSample"));
                lb_SearchedSample.DataBind();     
                break;

            case "Close_Sample":
                gv_Sample.SelectedIndex = -1;
                dv_Sample.ChangeMode(DetailsViewMode.ReadOnly);
                break;
        }
    }

    #endregion

    ///---------------------------------------------------------------------------------------------------- 
    /// mn_ Event
    ///---------------------------------------------------------------------------------------------------- 
    #region mn_ Event

    protected void mn_MenuTab_OnMenuItemClick(object sender, MenuEventArgs e)
    {
        // A menu item's Value is the inner view index, so the TabValue "2" shows view 2, the
        // samples tab.
        mv_SelectedVRTeam.ActiveViewIndex = Convert.ToInt32(e.Item.Value);
    }

    #endregion

    ///---------------------------------------------------------------------------------------------------- 
    /// mv_ Event
    ///---------------------------------------------------------------------------------------------------- 
    #region mv_ Event

    protected void mv_SelectedVRTeam_OnActiveViewChanged(object sender, EventArgs e)
    {
        // This runs whether the view changed by a menu click or by PopulateMenuTab, so the tab's
        // controls are always rebound.
        MenuTabReset(mv_SelectedVRTeam.ActiveViewIndex);
    }

    #endregion

    ///---------------------------------------------------------------------------------------------------- 
    /// Private Method
    ///---------------------------------------------------------------------------------------------------- 
    #region Private Method

    /// Populate Menu Tab
    private void PopulateMenuTab(string VRTeamTypeNo)
    {
        // The parameter's default is set before Select so the query is filtered by this type
        // number.
        sql_mn_MenuTab.SelectParameters["Condition1"].DefaultValue = VRTeamTypeNo;

        // The cast expects the SqlDataSource to return a DataView, which it does in DataSet mode.
        System.Data.DataView MenuTabDV = (System.Data.DataView)sql_mn_MenuTab.Select(DataSourceSelectArguments.Empty);
        // The menu is cleared first so that tabs from a previously opened record do not remain.
        mn_MenuTab.Items.Clear();

        // Rows are read from the underlying Table rather than the view, so the tabs follow the
        // table's row order.
        foreach (System.Data.DataRow row in MenuTabDV.Table.Rows)
        {
            MenuItem item = new MenuItem(row["TabName"].ToString(), row["TabValue"].ToString());
            mn_MenuTab.Items.Add(item);
        }

        // If the query returns no rows, the inner view keeps its current index, and MenuTabReset
        // still runs for it.
        if (mn_MenuTab.Items.Count > 0)
        {
            mn_MenuTab.Items[0].Selected = true;
            // This may raise the view-changed event, which resets the tab, but the event does not
            // fire when the index is unchanged.
            mv_SelectedVRTeam.ActiveViewIndex = Convert.ToInt32(mn_MenuTab.SelectedValue);
        }

        // This call makes sure the tab is reset even when the index did not change, at the cost of
        // a second reset when it did.
        MenuTabReset(mv_SelectedVRTeam.ActiveViewIndex);
    }

    /// MenuTab Reset
    private void MenuTabReset(int activeIndex)
    {
        // Indexes follow the inner views: 0 is detail and status, 1 is members and 2 is samples.
        switch (activeIndex)
        {
            case 0:
                pn_VRTeamDetail.Visible = true;
                pn_VRTeamStatus.Visible = true;
                
                bt_VRTeamDetail.Visible = true;
                pn_VRTeamStatus.Visible = true;

                // The controls are put into ReadOnly mode before binding so that their DataBound
                // handlers set the panels and buttons for viewing.
                dv_VRTeamDetail.ChangeMode(DetailsViewMode.ReadOnly);
                dv_VRTeamDetail.DataBind();

                dv_VRTeamStatus.ChangeMode(DetailsViewMode.ReadOnly);
                dv_VRTeamStatus.DataBind();
             
                break;

            // Member
            case 1:          
                gv_Member.DataBind();
                // The selection is cleared after binding so that no member from an earlier record
                // stays selected.
                gv_Member.SelectedIndex = -1;

                gv_HistoryMember.DataBind();  
                break;

            // Sample
            case 2:            
                gv_Sample.DataBind();
                gv_Sample.SelectedIndex = -1;

                gv_HistorySample.DataBind();               
                break;
        }
    }
    #endregion

    ///---------------------------------------------------------------------------------------------------- 
    /// dv_VRTeamDetail Event
    ///---------------------------------------------------------------------------------------------------- 
    #region dv_VRTeamDetail Event

    protected void dv_VRTeamDetail_OnDataBound(object sender, EventArgs e)
    {
        // The sender is cast to a local that hides the field of the same name, and both refer to
        // this control.
        DetailsView dv_VRTeamDetail = (DetailsView)sender;
        // With no rows there is nothing to toggle, and Rows.Count - 1 would give an index of -1.
        if (dv_VRTeamDetail.Rows.Count > 0)
        {
            // Row 8 is addressed by its fixed position: type "2" shows it and any other type hides
            // it, so adding a field before it shifts the row that is toggled.
            if (dv_VRTeamDetail.CurrentMode == DetailsViewMode.ReadOnly)
            {
                // Last Row Invisible
                dv_VRTeamDetail.Rows[dv_VRTeamDetail.Rows.Count - 1].Visible = false;

                // OMD Team No. Row
                if (dv_VRTeamDetail.DataKey["VRTeamTypeNo"].ToString() == "2")
                    dv_VRTeamDetail.Rows[8].Visible = true;
                else
                    dv_VRTeamDetail.Rows[8].Visible = false;

                // In read-only mode the status panel is shown alongside the detail.
                pn_VRTeamStatus.Visible = true;

                bt_VRTeamDetail.Visible = true;

                return;
            }
            else if (dv_VRTeamDetail.CurrentMode == DetailsViewMode.Edit)
            {
                // Last Row Visible
                dv_VRTeamDetail.Rows[dv_VRTeamDetail.Rows.Count - 1].Visible = true;

                // OMD Team No. Row
                if (dv_VRTeamDetail.DataKey["VRTeamTypeNo"].ToString() == "2")
                    dv_VRTeamDetail.Rows[8].Visible = true;
                else
                    dv_VRTeamDetail.Rows[8].Visible = false;

                // While the detail is being edited the status panel is hidden, so the two forms
                // are never edited at once.
                pn_VRTeamStatus.Visible = false;

                bt_VRTeamDetail.Visible = true;
            }
            else
            {
                // Last Row Visible
                dv_VRTeamDetail.Rows[dv_VRTeamDetail.Rows.Count - 1].Visible = true;

                // This branch covers Insert mode, where both the status panel and the detail
                // button are hidden.
                pn_VRTeamStatus.Visible = false;

                bt_VRTeamDetail.Visible = false;
            }
        }
    }

    #endregion

    ///---------------------------------------------------------------------------------------------------- 
    /// dv_VRTeamStatus Event
    ///---------------------------------------------------------------------------------------------------- 
    #region dv_VRTeamStatus Event

    protected void dv_VRTeamStatus_OnDataBound(object sender, EventArgs e)
    {
        DetailsView dv_VRTeamStatus = (DetailsView)sender;
        // The guard skips empty results, where Rows.Count - 1 would give -1.
        if (dv_VRTeamStatus.Rows.Count > 0)
        {
            if (dv_VRTeamStatus.CurrentMode == DetailsViewMode.ReadOnly)
            {
                // Last Row Invisible
                dv_VRTeamStatus.Rows[dv_VRTeamStatus.Rows.Count - 1].Visible = false;

                // This mirrors the detail handler: viewing the status shows the detail panel, and
                // editing the status hides it.
                pn_VRTeamDetail.Visible = true;

                bt_VRTeamStatus.Visible = true;
                
                return;
            }
            else
            {
                // Last Row Visible
                dv_VRTeamStatus.Rows[dv_VRTeamStatus.Rows.Count - 1].Visible = true;

                pn_VRTeamDetail.Visible = false;

                bt_VRTeamStatus.Visible = false;
            }
        }
    }

    #endregion

    ///----------------------------------------------------------------------------------------------------
    /// clrbl_ Event
    ///----------------------------------------------------------------------------------------------------
    #region clrbl_ Event

    protected void clrbl_VRTeamType_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // Value "2" shows row 8 immediately, using the same rule as dv_VRTeamDetail_OnDataBound.
        CodeListRadioButtonList clrbl_VRTeamType = (CodeListRadioButtonList)sender;
        if (clrbl_VRTeamType.SelectedValue == "2")
        {
            dv_VRTeamDetail.Rows[8].Visible = true;
        }
        else
        {
            dv_VRTeamDetail.Rows[8].Visible = false;
        }
    }

    #endregion

    ///---------------------------------------------------------------------------------------------------- 
    /// sql_dv_ Event
    ///---------------------------------------------------------------------------------------------------- 
    #region sql_dv_ Event

    protected void sql_dv_VRTeamDetail_OnInserting(object sender, SqlDataSourceCommandEventArgs e)
    {
        // Only when row 8 is shown is @OMDTeamNo taken from the list box, and otherwise the
        // parameter keeps the value the form bound.
        if (dv_VRTeamDetail.Rows[8].Visible == true)
        {
            ListBox lb_SearchedMailBox = ((ListBox)dv_VRTeamDetail.FindControl("lb_SearchedMailBox"));
            e.Command.Parameters["@OMDTeamNo"].Value = lb_SearchedMailBox.SelectedValue.ToString();
        }

        CodeListRadioButtonList clrbl_SampleType = ((CodeListRadioButtonList)dv_VRTeamDetail.FindControl("clrbl_SampleType"));
        // The filter dropdowns are set to the new record's sample type, team type and platform.
        cldd_SampleType.SelectedValue = clrbl_SampleType.SelectedValue.ToString();

        CodeListRadioButtonList clrbl_VRTeamType = ((CodeListRadioButtonList)dv_VRTeamDetail.FindControl("clrbl_VRTeamType"));
        cldd_VRTeamType.SelectedValue = clrbl_VRTeamType.SelectedValue.ToString();

        CodeListRadioButtonList clrbl_Platform = ((CodeListRadioButtonList)dv_VRTeamDetail.FindControl("clrbl_Platform"));
        cldd_Platform.SelectedValue = clrbl_Platform.SelectedValue.ToString();
    }

    /// <summary>
    /// After an insert, the page returns to the list, sorts it by VRTeamNo in descending order and
    /// selects the top row.
    /// </summary>
    protected void sql_dv_VRTeamDetail_OnInserted(object sender, EventArgs e)
    {
        mv_VRTeam.ActiveViewIndex = 0;
        gv_VRTeam.DataBind();
        gv_VRTeam.Sort("VRTeamNo", SortDirection.Descending);
        // Setting SelectedIndex in code does not raise SelectedIndexChanged, so the record is not
        // opened.
        gv_VRTeam.SelectedIndex = 0;
        dv_VRTeamDetail.DataBind();
    }

    #endregion

    ///---------------------------------------------------------------------------------------------------- 
    /// dv_Sample Event
    ///---------------------------------------------------------------------------------------------------- 
    #region dv_Sample Event

    protected void dv_Sample_OnDataBound(object sender, EventArgs e)
    {
        // The header text is replaced only in Insert mode, and other modes keep the text from the
        // markup.
        if (dv_Sample.CurrentMode == DetailsViewMode.Insert)
        {
            Label lbl_dvHeader = ((Label)dv_Sample.FindControl("lbl_dvHeader"));
            lbl_dvHeader.Text = "New Sample";
        }
    }

    #endregion

    ///---------------------------------------------------------------------------------------------------- 
    /// sql_dv_Sample Event
    ///---------------------------------------------------------------------------------------------------- 
    #region sql_dv_Sample Event

    protected void sql_dv_Sample_OnInserting(object sender, SqlDataSourceCommandEventArgs e)
    {
        // @SampleNo comes from the list box filled by the "SearchSamples" command rather than from
        // a bound field.
        ListBox lb_SearchedSample = ((ListBox)dv_Sample.FindControl("lb_SearchedSample"));
        e.Command.Parameters["@SampleNo"].Value = lb_SearchedSample.SelectedValue.ToString();
    }

    #endregion

    ///---------------------------------------------------------------------------------------------------- 
    /// gv_Sample Event
    ///---------------------------------------------------------------------------------------------------- 
    #region gv_Sample Event

    protected void gv_Sample_Reset(object sender, EventArgs e)
    {
        // 2 is the samples tab in MenuTabReset, so both sample grids are rebound and the selection
        // is cleared.
        MenuTabReset(2);
    }

    #endregion


    ///---------------------------------------------------------------------------------------------------- 
    /// dv_Member Event
    ///---------------------------------------------------------------------------------------------------- 
    #region dv_Member Event

    protected void dv_Member_OnDataBound(object sender, EventArgs e)
    {
        if (dv_Member.CurrentMode == DetailsViewMode.Insert)
        {
            Label lbl_dvHeader = ((Label)dv_Member.FindControl("lbl_dvHeader"));
            // The header is set only for Insert, in the same way as dv_Sample_OnDataBound.
            lbl_dvHeader.Text = "New Validation Reviewer";
        }
    }

    #endregion

    ///---------------------------------------------------------------------------------------------------- 
    /// sql_dv_Member Event
    ///---------------------------------------------------------------------------------------------------- 
    #region sql_dv_Member Event

    protected void sql_dv_Member_OnInserting(object sender, SqlDataSourceCommandEventArgs e)
    {
        // @UserNo is taken from the member list box's selected value.
        ListBox lb_SearchedMember = ((ListBox)dv_Member.FindControl("lb_SearchedMember"));
        e.Command.Parameters["@UserNo"].Value = lb_SearchedMember.SelectedValue.ToString();
    }

    #endregion

    ///---------------------------------------------------------------------------------------------------- 
    /// gv_Member Event
    ///---------------------------------------------------------------------------------------------------- 
    #region gv_Member Event

    protected void gv_Member_Reset(object sender, EventArgs e)
    {
        // 1 is the members tab in MenuTabReset, which rebinds the member and history grids.
        MenuTabReset(1);
    }

    #endregion
}
