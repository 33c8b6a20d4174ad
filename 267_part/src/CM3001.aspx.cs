/*
 * An ASP.NET Web Forms page for browsing and editing units. The mv_Unit MultiView switches between
 * the unit list (view 0) and the selected-unit workspace (view 1). Inside the workspace, a menu of
 * tabs loaded from the database chooses the active view of mv_SelectedUnit. Each tab's integer
 * value is used directly as a view index, and changing the view rebinds that tab's grids. Every
 * command handler changes DetailsView modes together with panel and button visibility, so these
 * must be kept in step when handlers are edited.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using telririx;

public partial class CM3001 : System.Web.UI.Page
{
    #region EventHandlers

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // The query-string title is HTML-encoded so it renders as text. It is set only on the
            // first request; on postbacks the label keeps its value through view state.
            lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"]);
        }
    }

    /// <summary>
    /// Returns to the list view and clears the selected row so that no unit stays highlighted after
    /// rebinding.
    /// </summary>
    protected void gv_UnitList_Reset(object sender, EventArgs e)
    {
        mv_Unit.ActiveViewIndex = 0;
        gv_UnitList.SelectedIndex = -1;
        gv_UnitList.DataBind();
    }

    protected void gvUnitList_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        mv_Unit.ActiveViewIndex = 1;
        // The unit type chosen in cldd_UnitType decides which tabs PopulateMenuTab builds for the
        // selected unit.
        string strUnitTypeNo = cldd_UnitType.SelectedValue.ToString();
        PopulateMenuTab(strUnitTypeNo); 

        // A SelectedIndex of -1 means no row is selected, so the selected-unit panel is hidden
        // instead of the detail panels being shown.
        if(gv_UnitList.SelectedIndex >= 0)
        {
            pn_Unit_Detail.Visible = true;
            pn_Auditors.Visible = true;
            bt_ChangeDetail.Visible = true;
            dv_UnitDetail.ChangeMode(DetailsViewMode.ReadOnly);
        }
        else
            pn_SelectedUnit.Visible = false;
    }

    protected void mv_Unit_OnActiveViewIndexChanged(object sender, EventArgs e)
    {
        // View 0 is the list and view 1 is the unit workspace. Only the list view offers adding a
        // unit, and only the workspace offers the back link.
        switch (mv_Unit.ActiveViewIndex)
        {
            case 0:
                td_AddNewUnit.Visible = true;
                lbt_BackToTheList.Visible = false;
                gv_UnitList.SelectedIndex = -1;
                break;
            case 1:
                td_AddNewUnit.Visible = false;
                lbt_BackToTheList.Visible = true;
                break;
            default:
                break;
        }
    }

    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "AddNewUnit":
                mv_Unit.ActiveViewIndex = 1;
                // "-1" is passed as the unit type for a new unit, so the tabs come from whatever
                // rows the menu query returns for that value.
                PopulateMenuTab("-1");
                // A new unit has no stored record yet, so the change button and auditors panel are
                // hidden and the detail view opens in insert mode.
                bt_ChangeDetail.Visible = false;
                pn_Auditors.Visible = false;

                pn_Unit_Detail.Visible = true;
                dv_UnitDetail.ChangeMode(DetailsViewMode.Insert);
                break;

            case "ChangeDetail":
                dv_UnitDetail.ChangeMode(DetailsViewMode.Edit);
                bt_ChangeDetail.Visible = false;
                // Shows the last DetailsView row in edit mode. This needs a bound record, because
                // with zero rows the index would be -1 and would throw.
                dv_UnitDetail.Rows[dv_UnitDetail.Rows.Count - 1].Visible = true;
                break;

            case "AddNewMember":
                pn_SelectedMember.Visible = true;
                dv_Member.ChangeMode(DetailsViewMode.Insert);
                break;

            case "Close_Member":
                gv_Member.SelectedIndex = -1;
                dv_Member.ChangeMode(DetailsViewMode.ReadOnly);
                break;

            case "AddNewErrorCode":
                dv_Assignment.ChangeMode(DetailsViewMode.Insert);
                break;

            case "Close_ErrorCode":
                gv_ErrorCode.SelectedIndex = -1;
                dv_Assignment.ChangeMode(DetailsViewMode.ReadOnly);
                break;

            default:
                break;
        }

    }

    protected void bt_dvOnCommand(object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "CancelUpdate":
                dv_UnitDetail.ChangeMode(DetailsViewMode.ReadOnly);
                bt_ChangeDetail.Visible = true;
                break;

            case "UpdateDetail":
                // UpdateItem(true) runs page validation before updating. The view then returns to
                // read-only and the change button is shown again.
                dv_UnitDetail.UpdateItem(true);
                dv_UnitDetail.ChangeMode(DetailsViewMode.ReadOnly);
                bt_ChangeDetail.Visible = true;
                break;

            default:
                break;
        }
    }

    protected void gvMember_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        pn_SelectedMember.Visible = true;
        dv_Member.ChangeMode(DetailsViewMode.ReadOnly);
    }

    protected void sqldvMember_OnInserting(object sender, SqlDataSourceCommandEventArgs e)
    {
        try
        {
            // Reads the analyst from the drop-down inside the insert template. If the lookup or
            // cast throws, the exception is swallowed, @UserNo keeps its prior value and the
            // insert continues.
            DropDownList _dd_AnalystList = (DropDownList)dv_Member.FindControl("dd_AnalystList");
            e.Command.Parameters["@UserNo"].Value = _dd_AnalystList.SelectedValue.ToString();

        }
        catch (System.Exception)
        {
        }
    }

    protected void dvMember_OnDataBound(object sender, EventArgs e)
    {
        // The row index used below requires at least two rows. Row 1 is hidden in read-only mode
        // and shown only when inserting.
        if(dv_Member.Rows.Count > 0)
        {
            switch (dv_Member.CurrentMode)
            {
                case DetailsViewMode.ReadOnly:
                    dv_Member.Rows[(1)].Visible = false;
                    break;
                case DetailsViewMode.Edit:
                    break;
                case DetailsViewMode.Insert:
                    Label _lbl_Header = (Label)dv_Member.FindControl("lbl_dvHeader");
                    _lbl_Header.Text = "New Member";
                    dv_Member.Rows[(1)].Visible = true;
                    break;
            }
        }
    }

    /// <summary>
    /// After an update, the member grid is rebound and its selection cleared, so the grid shows
    /// fresh data with nothing selected.
    /// </summary>
    protected void dvMember_OnUpdated(object sender, EventArgs e)
    {
        gv_Member.DataBind();
        gv_Member.SelectedIndex = -1;
    }

    protected void gvErrorCode_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        dv_Assignment.ChangeMode(DetailsViewMode.ReadOnly);
    }

    protected void gvErrorCode_Reset(object sender, EventArgs e)
    {
        gv_ErrorCode.DataBind();
        gv_ErrorCode.SelectedIndex = -1;
    }

    protected void sqldvAssignment_OnInserting(object sender, SqlDataSourceCommandEventArgs e)
    {
        // The chosen error code comes from the list box in the insert template. A null or empty
        // selection cancels the insert. Otherwise the value is converted to Int32 for
        // @ConnectionNo, and a non-numeric value would throw a FormatException.
        string strErrorCode = ((ListBox)dv_Assignment.FindControl("lb_SearchedErrorCode")).SelectedValue;
        if (String.IsNullOrEmpty(strErrorCode))
        {
            e.Cancel = true;
            return;
        }
        Int32 intErrorCode = Convert.ToInt32(strErrorCode);
        e.Command.Parameters["@ConnectionNo"].Value = intErrorCode;
    }

    protected void dvAssignment_OnDataBound(object sender, EventArgs e)
    {
        switch (dv_Assignment.CurrentMode)
        {
            case DetailsViewMode.Insert:
                Label _lbl_Header = (Label)dv_Assignment.FindControl("lbl_dvHeader");
                _lbl_Header.Text = "New Error Code";
                break;
            default:
                break;
        }

    }

    protected void mv_SelectedUnit_OnActiveViewChanged(object sender, EventArgs e)
    {
        MenuTabReset(mv_SelectedUnit.ActiveViewIndex);
    }

    /// <summary>
    /// Resets a tab to its starting state: 0 for details and auditors, 1 for members, 2 for error
    /// codes. Any other index does nothing.
    /// </summary>
    private void MenuTabReset(int activeIndex)
    {
        switch (activeIndex)
        {
            case 0:
                dv_UnitDetail.ChangeMode(DetailsViewMode.ReadOnly);
                dv_UnitDetail.DataBind();
                gv_Auditors.DataBind();
                bt_ChangeDetail.Visible = true;
                break;
            case 1:
                gv_Member.DataBind();
                gv_Member.SelectedIndex = -1;
                dv_Member.DataBind();
                pn_SelectedMember.Visible = false;
                dv_Member.ChangeMode(DetailsViewMode.ReadOnly);
                break;
            case 2:
                gv_ErrorCode.DataBind();
                gv_ErrorCode.SelectedIndex = -1;
                dv_Assignment.ChangeMode(DetailsViewMode.ReadOnly);
                break;
            default:
                break;
        }

    }

    protected void mn_MenuTab_OnMenuItemClick(object sender, MenuEventArgs e)
    {
        // The menu item value must be an integer view index. For example, a value of "2" opens the
        // error-code view.
        mv_SelectedUnit.ActiveViewIndex = Convert.ToInt32(e.Item.Value);
    }



    #endregion

    /// <summary>
    /// Loads tab rows for the given unit type by setting Condition1 and running the data source's
    /// Select synchronously. The result is cast to DataView, so the data source must return a
    /// DataSet-backed result.
    /// </summary>
    private void PopulateMenuTab(string UnitTypeNo)
    {
        SqlDataSource _sql_Menu = (SqlDataSource)sql_mnMenuTab;
        _sql_Menu.SelectParameters["Condition1"].DefaultValue = UnitTypeNo;

        DataView dvMenu = (DataView)_sql_Menu.Select(DataSourceSelectArguments.Empty);

        mn_MenuTab.Items.Clear();

        // Iterates the underlying table's rows, so any filter or sort applied to the DataView is
        // not reflected in tab order.
        foreach (DataRow dr in dvMenu.Table.Rows)
        {
            MenuItem newMenu = new MenuItem(dr["TabName"].ToString(), dr["TabValue"].ToString());
            mn_MenuTab.Items.Add(newMenu);
        }

        // Selects the first tab and activates its view. For example, a first row with TabValue "0"
        // opens the details view. If no rows are returned, the menu is left empty and the current
        // view is unchanged.
        if (mn_MenuTab.Items.Count > 0)
        {
            mn_MenuTab.Items[0].Selected = true;
            mv_SelectedUnit.ActiveViewIndex = Convert.ToInt32(mn_MenuTab.SelectedValue);
        }

    }


}
