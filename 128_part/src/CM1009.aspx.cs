/*
 * Runs a page that lists teams in a grid filtered by job group, sample type and a status checkbox,
 * and shows a selected team's details, status and members in DetailsView controls. Each event
 * handler decides which panels are visible; the job-group value "2" swaps the plain member panel
 * for the per-platform member panel and disables the sample-type filter. Change buttons switch one
 * view into Edit or Insert mode, and commands raised inside the views save through SqlDataSource
 * controls and return the views to ReadOnly. Member and platform changes are saved by comparing an
 * edited list with a copy of the list as loaded and issuing one insert or update per changed item.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using telririx;
using Sam3_Controls;

public partial class CM1009 : System.Web.UI.Page
{
    /// <summary>
    /// On first load only, the MenuTitle query-string value is HTML-encoded into the title label so
    /// it shows as literal text. If the parameter is absent, ToString on null throws and the
    /// message goes to the error label instead.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            try
            {
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
            }
            catch (Exception ex)
            {
                lbl_ErrorMessage.Text = "MenuTitle:" + ex.Message;
            }
        }
    }

    /// <summary>
    /// Starts a new team: the grid selection is cleared so no existing row stays bound, only the
    /// detail panel is shown in Insert mode, and both change buttons are hidden because there is no
    /// saved record for them to act on.
    /// </summary>
    protected void bt_NewTeam(object sender, CommandEventArgs e)
    {
        pn_TeamDetail.Visible = true;
        pn_TeamStatus.Visible = false;
        pn_MemberList.Visible = false;
        pn_MemberByPlatform.Visible = false;
        gv_TeamList.SelectedIndex = -1;
        dv_TeamDetail.ChangeMode(DetailsViewMode.Insert);
        bt_ChangeDetail.Visible = false;
        bt_ChangeMemberList.Visible = false;
    }

    /// <summary>
    /// Returns the page to its list-only state: no selection, every record panel hidden and the
    /// new-team panel shown.
    /// </summary>
    protected void gvSearchedTeam_Reset(object sender, EventArgs e)
    {
        try
        {
            gv_TeamList.SelectedIndex = -1;
            pn_NewTeam.Visible = true;
            pn_TeamDetail.Visible = false;
            pn_TeamStatus.Visible = false;
            pn_MemberList.Visible = false;
            pn_MemberByPlatform.Visible = false;
            // For job group "2" the sample-type filter is reset to its first entry before it is
            // disabled, so it cannot keep a value the user can no longer change.
            if (cldd_JobGroup.SelectedValue == "2")
            {
                cldd_SampleType.SelectedIndex = 0;
                cldd_SampleType.Enabled = false;
            }
            else
            {
                cldd_SampleType.Enabled = true;
            }
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "gvSearchedEntity_Reset:" + ex.Message;
        }
    }

    /// <summary>
    /// Reapplies the job-group rule after every grid bind: for "2" the grid's second column (index
    /// 1) and the sample-type filter are turned off, otherwise both are turned back on. Exceptions
    /// are discarded.
    /// </summary>
    protected void gvTeamList_OnDataBound(object sender, EventArgs e)
    {
        try
        {
            if (cldd_JobGroup.SelectedValue == "2")
            {
                cldd_SampleType.Enabled = false;
                gv_TeamList.Columns[1].Visible = false;
            }
            else
            {
                gv_TeamList.Columns[1].Visible = true;
                cldd_SampleType.Enabled = true;
            }
        }
        catch (Exception ex)
        {

        }
    }

    /// <summary>
    /// Recomputes row and button visibility for the detail, status and member-list views after a
    /// bind, reading each view's current mode.
    /// </summary>
    protected void dv_OnDataBound(object sender, EventArgs e)
    {
        try
        {
            // No detail row means no team is bound, so the detail and status panels are hidden.
            if (dv_TeamDetail.Rows.Count == 0)
            {
                pn_TeamDetail.Visible = false;
                pn_TeamStatus.Visible = false;
            }
            else if (dv_TeamDetail.CurrentMode == DetailsViewMode.ReadOnly && dv_TeamDetail.Rows.Count > 0)
            {
                // In ReadOnly mode the last row is hidden and the change button shown;
                // bt_OnCommand makes that row visible again when it switches the view to Edit.
                dv_TeamDetail.Rows[dv_TeamDetail.Rows.Count - 1].Visible = false;
                bt_ChangeDetail.Visible = true;
            }

            if (dv_TeamStatus.CurrentMode == DetailsViewMode.ReadOnly && dv_TeamStatus.Rows.Count > 0)
            {
                dv_TeamStatus.Rows[dv_TeamStatus.Rows.Count - 1].Visible = false;
                bt_ChangeStatus.Visible = true;
            }

            // The member change button appears in ReadOnly mode even when there is no member data,
            // because bt_OnCommand then opens the view in Insert mode instead of Edit.
            if (dv_MemberList.CurrentMode == DetailsViewMode.ReadOnly)
            {
                bt_ChangeMemberList.Visible = true;
                if (dv_MemberList.DataItemCount > 0)
                {
                    // With member data the last row is hidden; with no data item but some rendered
                    // rows, the last row is shown.
                    dv_MemberList.Rows[dv_MemberList.Rows.Count - 1].Visible = false;
                }
                else if (dv_MemberList.Rows.Count > 0)
                {
                    dv_MemberList.Rows[dv_MemberList.Rows.Count - 1].Visible = true;
                }
            }

            // Row index 7 needs at least eight rows in the detail view; with fewer, the indexer
            // throws, and the catch skips the cb_Status step below.
            if (cldd_JobGroup.SelectedValue == "2")
            {
                cldd_SampleType.Enabled = false;
                dv_TeamDetail.Rows[7].Visible = false;
            }
            else
            {
                cldd_SampleType.Enabled = true;
                dv_TeamDetail.Rows[7].Visible = true;
            }
            // While cb_Status is unchecked, the detail and member change buttons stay hidden
            // whatever was set above, so those records cannot be opened for editing from this
            // page.
            if (!cb_Status.Checked)
            {
                bt_ChangeDetail.Visible = false;
                bt_ChangeMemberList.Visible = false;
            }
        }
        catch (Exception ex)
        {

        }
    }

    /// <summary>
    /// Shows one set of rows per mode: ReadOnly shows row 0 and the add button, Edit shows rows 1
    /// and 2, and any other mode such as Insert shows rows 0 and 2. The add button is hidden while
    /// editing or inserting.
    /// </summary>
    protected void dvMemberListPlatform_OnDataBound(object sender, EventArgs e)
    {
        try
        {
            if (dv_MemberListPlatform.CurrentMode == DetailsViewMode.ReadOnly)
            {
                dv_MemberListPlatform.Rows[0].Visible = true;
                dv_MemberListPlatform.Rows[1].Visible = false;
                dv_MemberListPlatform.Rows[2].Visible = false;
                bt_AddMember.Visible = true;
            }
            else if (dv_MemberListPlatform.CurrentMode == DetailsViewMode.Edit)
            {
                dv_MemberListPlatform.Rows[0].Visible = false;
                dv_MemberListPlatform.Rows[1].Visible = true;
                dv_MemberListPlatform.Rows[2].Visible = true;
                bt_AddMember.Visible = false;
            }
            else
            {
                dv_MemberListPlatform.Rows[0].Visible = true;
                dv_MemberListPlatform.Rows[1].Visible = false;
                dv_MemberListPlatform.Rows[2].Visible = true;
                bt_AddMember.Visible = false;
            }
        }
        catch (Exception ex)
        {
        }
    }

    /// <summary>
    /// After the platform checkbox list binds, this re-runs the sql_clcbl_Platform select and
    /// checks every item whose value equals a returned PlatformNo, so stored assignments appear
    /// ticked. Values are compared as strings: a row with PlatformNo 3 ticks the item with value
    /// "3", and rows with no matching item are ignored.
    /// </summary>
    protected void clrblPlatform_OnDataBound(object sender, EventArgs e)
    {
        try
        {
            CodeListCheckBoxList clcblPlatform = (CodeListCheckBoxList)sender;

            // Select returns an IEnumerable; the cast to DataView holds only when the data source
            // runs in DataSet mode, otherwise it throws into the catch.
            DataView oDv = (DataView)sql_clcbl_Platform.Select(DataSourceSelectArguments.Empty);
            foreach (DataRow oDr in oDv.Table.Rows)
            {
                foreach (ListItem li in clcblPlatform.Items)
                {
                    if (li.Value == oDr["PlatformNo"].ToString())
                    {
                        li.Selected = true;
                        break;
                    }
                }
            }

        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "clrblPlatform_OnDataBound:" + ex.Message;
        }
    }

    /// <summary>
    /// When a row is selected, the detail and status panels are shown together with the member
    /// panel that matches the job group, and all three views are forced back to ReadOnly so an edit
    /// mode left over from the previous team is not carried over.
    /// </summary>
    protected void gvTeamList_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            if (gv_TeamList.SelectedIndex >= 0)
            {
                pn_TeamDetail.Visible = true;
                pn_TeamStatus.Visible = true;
                if (cldd_JobGroup.SelectedValue == "2")
                {
                    cldd_SampleType.Enabled = false;
                    pn_MemberList.Visible = false;
                    pn_MemberByPlatform.Visible = true;
                }
                else
                {
                    cldd_SampleType.Enabled = true;
                    pn_MemberList.Visible = true;
                    pn_MemberByPlatform.Visible = false;
                }
                dv_TeamDetail.ChangeMode(DetailsViewMode.ReadOnly);
                dv_TeamStatus.ChangeMode(DetailsViewMode.ReadOnly);
                dv_MemberList.ChangeMode(DetailsViewMode.ReadOnly);
                lbl_Message.Text = "";
            }

            else
            {
                pn_TeamList.Visible = false;
                pn_TeamStatus.Visible = false;
                pn_MemberList.Visible = false;
                pn_MemberByPlatform.Visible = false;
            }
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "gvSearchedEntity_OnSelectedIndexChanged:" + ex.Message;
        }
    }

    /// <summary>
    /// Reacts to the job-group dropdown inside the detail view by hiding row 7 for "2", the same
    /// rule dv_OnDataBound applies for the page filter.
    /// </summary>
    protected void cldd_JobGroupNo_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            if (((CodeListDropDown)dv_TeamDetail.FindControl("cldd_JobGroupNo")).SelectedValue == "2")
            {

                dv_TeamDetail.Rows[7].Visible = false;
            }
            else
            {
                dv_TeamDetail.Rows[7].Visible = true;
            }
        }
        catch (Exception ex)
        {

        }
    }

    /// <summary>
    /// Handles the change buttons that sit outside the views. Each Change case opens one view for
    /// editing, hides the other record panels so only one area is open, and shows again the last
    /// row that dv_OnDataBound hid.
    /// </summary>
    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        try
        {
            lbl_Message.Text = "";
            switch (e.CommandName)
            {
                case "ChangeDetail":
                    // The hidden field stores a code that tells a detail change ("UD") apart from
                    // a status change ("US"), and it keeps that value across the postback that
                    // performs the save.
                    UpdateTransaction.Value = "UD";                 
                    dv_TeamDetail.ChangeMode(DetailsViewMode.Edit);
                    pn_TeamStatus.Visible = false;
                    pn_MemberList.Visible = false;
                    pn_MemberByPlatform.Visible = false;
                    bt_ChangeDetail.Visible = false;
                    dv_TeamDetail.Rows[dv_TeamDetail.Rows.Count - 1].Visible = true;
                    break;

                case "AddMemberPlatform":
                    // Insert mode shows the member dropdown row; the save comes back through
                    // dv_OnCommand as InsertMemberPList.
                    dv_MemberListPlatform.ChangeMode(DetailsViewMode.Insert);
                    break;

                case "ChangeStatus":
                    UpdateTransaction.Value = "US"; 
                    dv_TeamStatus.ChangeMode(DetailsViewMode.Edit);
                    pn_TeamDetail.Visible = false;
                    pn_MemberList.Visible = false;
                    pn_MemberByPlatform.Visible = false;
                    bt_ChangeStatus.Visible = false;
                    dv_TeamStatus.Rows[dv_TeamStatus.Rows.Count - 1].Visible = true;
                    break;

                case "ChangeMemberList":
                    // A team that has member data is edited in place; a team with none opens in
                    // Insert mode, and its last row is shown only if any rows exist.
                    if (dv_MemberList.DataItemCount > 0)
                    {
                        dv_MemberList.ChangeMode(DetailsViewMode.Edit);
                        dv_MemberList.Rows[dv_MemberList.Rows.Count - 1].Visible = true;
                    }
                    else
                    {
                        dv_MemberList.ChangeMode(DetailsViewMode.Insert);
                        if (dv_MemberList.Rows.Count > 0)
                            dv_MemberList.Rows[dv_MemberList.Rows.Count - 1].Visible = true;
                    }

                    pn_TeamDetail.Visible = false;
                    pn_TeamStatus.Visible = false;
                    bt_ChangeMemberList.Visible = false;
                    break;
            }
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "dv_OnCommand:" + ex.Message;
        }
    }

    /// <summary>
    /// Handles the save and cancel commands raised inside the views. Most cases restore the detail
    /// and status panels and choose the member panel by job group, the same rule
    /// gvTeamList_OnSelectedIndexChanged uses; the member cases also write membership changes
    /// through the SqlDataSources.
    /// </summary>
    protected void dv_OnCommand(object sender, CommandEventArgs e)
    {
        try
        {

            switch (e.CommandName)
            {
                case "Update":
                    pn_TeamStatus.Visible = true;
                    pn_TeamDetail.Visible = true;
                    if (cldd_JobGroup.SelectedValue == "2")
                    {
                        cldd_SampleType.Enabled = false;
                        pn_MemberList.Visible = false;
                        pn_MemberByPlatform.Visible = true;
                    }
                    else
                    {
                        cldd_SampleType.Enabled = true;
                        pn_MemberList.Visible = true;
                        pn_MemberByPlatform.Visible = false;
                    }

                    // If the edit moved the team to another job group, the page filter is set to
                    // the new group and the grid selection is cleared.
                    if (cldd_JobGroup.SelectedValue != ((CodeListDropDown)dv_TeamDetail.FindControl("cldd_JobGroupNo")).SelectedValue)
                    {
                        cldd_JobGroup.SelectedValue = ((CodeListDropDown)dv_TeamDetail.FindControl("cldd_JobGroupNo")).SelectedValue;
                        gv_TeamList.SelectedIndex = -1;
                    }
                    break;

                case "Insert":
                    pn_TeamStatus.Visible = true;
                    pn_TeamDetail.Visible = true;
                    if (cldd_JobGroup.SelectedValue == "2")
                    {
                        cldd_SampleType.Enabled = false;
                        pn_MemberList.Visible = false;
                        pn_MemberByPlatform.Visible = true;
                    }
                    else
                    {
                        cldd_SampleType.Enabled = true;
                        pn_MemberList.Visible = true;
                        pn_MemberByPlatform.Visible = false;
                    }
                    // After a new team is saved, the status filter is checked and the job-group
                    // filter is set to the new team's group.
                    cb_Status.Checked = true;
                    cldd_JobGroup.SelectedValue = ((CodeListDropDown)dv_TeamDetail.FindControl("cldd_JobGroupNo")).SelectedValue;                    
                    break;

                case "Cancel":
                    pn_TeamStatus.Visible = true;
                    pn_TeamDetail.Visible = true;
                    if (cldd_JobGroup.SelectedValue == "2")
                    {
                        cldd_SampleType.Enabled = false;
                        pn_MemberList.Visible = false;
                        pn_MemberByPlatform.Visible = true;
                    }
                    else
                    {
                        cldd_SampleType.Enabled = true;
                        pn_MemberList.Visible = true;
                        pn_MemberByPlatform.Visible = false;
                    }
                    dv_TeamDetail.ChangeMode(DetailsViewMode.ReadOnly);
                    dv_TeamStatus.ChangeMode(DetailsViewMode.ReadOnly);
                    dv_MemberList.ChangeMode(DetailsViewMode.ReadOnly);
                    break;


                case "UpdateMemberPList":

                    // In Edit mode the member's user number comes from hf_UserNo, which
                    // gv_MemberListP_OnRowCommand set when the row was picked.
                    sql_clcbl_Platform.UpdateParameters["UserNo"].DefaultValue = hf_UserNo.Value;
                    dvMemberListPlatform_OnItemUpdating();
                    dv_MemberListPlatform.ChangeMode(DetailsViewMode.ReadOnly);
                    bt_AddMember.Visible = true;
                    break;

                case "InsertMemberPList":
                    // For a new member, the user number comes instead from the dd_Member dropdown
                    // in the view's insert row.
                    sql_clcbl_Platform.UpdateParameters["UserNo"].DefaultValue = ((DropDownList)dv_MemberListPlatform.FindControl("dd_Member")).SelectedValue.ToString();
                    dvMemberListPlatform_OnInsert();
                    dv_MemberListPlatform.ChangeMode(DetailsViewMode.ReadOnly);
                    bt_AddMember.Visible = true;
                    break;

                case "UpdateMemberList":
                    pn_TeamStatus.Visible = true;
                    pn_TeamDetail.Visible = true;
                    if (cldd_JobGroup.SelectedValue == "2")
                    {
                        cldd_SampleType.Enabled = false;
                        pn_MemberList.Visible = false;
                        pn_MemberByPlatform.Visible = true;
                    }
                    else
                    {
                        cldd_SampleType.Enabled = true;
                        pn_MemberList.Visible = true;
                        pn_MemberByPlatform.Visible = false;
                    }
                    dv_MemberList.ChangeMode(DetailsViewMode.ReadOnly);

                    // cbl_MemberNo holds the edited list and cbl_OriginMemberNo the list as
                    // loaded; the two loops below compare them by item text.
                    CheckBoxList cbMemberNo = (CheckBoxList)dv_MemberList.FindControl("cbl_MemberNo");
                    CheckBoxList cbOriginMemberNo = (CheckBoxList)dv_MemberList.FindControl("cbl_OriginMemberNo");
                    lbl_Message.Text = "";
                    // Each edited member whose text is not in the original list is inserted.
                    // Example: original {A, B} and edited {B, C}: C is inserted here, A goes to
                    // Update in the next loop, and B is left alone.
                    foreach (ListItem li in cbMemberNo.Items)
                    {
                        bool blInsert = false;
                        foreach (ListItem liOrigin in cbOriginMemberNo.Items)
                        {
                            if (li.Text == liOrigin.Text)
                            {
                                blInsert = true;
                                break;
                            }
                        }
                        if (!blInsert)
                        {
                            sql_dvMemberList.InsertParameters["UserNo"].DefaultValue = li.Value.ToString();
                            sql_dvMemberList.Insert();
                        }
                    }
                    foreach (ListItem li in cbOriginMemberNo.Items)
                    {
                        bool blUpdate = false;
                        foreach (ListItem liOrigin in cbMemberNo.Items)
                        {
                            if (li.Text == liOrigin.Text)
                            {
                                blUpdate = true;
                                break;
                            }
                        }
                        if (!blUpdate)
                        {
                            sql_dvMemberList.UpdateParameters["UserNo"].DefaultValue = li.Value.ToString();
                            // Each Update can add a returned message followed by ", " to
                            // lbl_Message through sqldvMemberList_OnUpdated, which is why the
                            // label was cleared before these loops.
                            sql_dvMemberList.Update();
                        }
                    }

                    // Removes the trailing ", " left by the last message and appends the
                    // explanation, so "A, B, " becomes "A, B cannot be removed. ...".
                    if (lbl_Message.Text.Length > 0)
                    {
                        lbl_Message.Text = lbl_Message.Text.Substring(0, lbl_Message.Text.Length - 2) + " cannot be removed. Each user needs to be assigned to at least one team.";
                    }
                    break;

                case "InsertMemberList":
                    pn_TeamStatus.Visible = true;
                    pn_TeamDetail.Visible = true;
                    if (cldd_JobGroup.SelectedValue == "2")
                    {
                        cldd_SampleType.Enabled = false;
                        pn_MemberList.Visible = false;
                        pn_MemberByPlatform.Visible = true;
                    }
                    else
                    {
                        cldd_SampleType.Enabled = true;
                        pn_MemberList.Visible = true;
                        pn_MemberByPlatform.Visible = false;
                    }
                    dv_MemberList.ChangeMode(DetailsViewMode.ReadOnly);
                    // In Insert mode there is no original list to compare with, so every listed
                    // member is inserted.
                    cbMemberNo = (CheckBoxList)dv_MemberList.FindControl("cbl_MemberNo");
                    foreach (ListItem li in cbMemberNo.Items)
                    {
                        sql_dvMemberList.InsertParameters["UserNo"].DefaultValue = li.Value.ToString();
                        sql_dvMemberList.Insert();
                    }
                    break;
            }
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "bt_OnCommand:" + ex.Message;
        }
    }

    /// <summary>
    /// Edits the member checklist on the page only; nothing is saved until UpdateMemberList or
    /// InsertMemberList runs. The dropdown's selected item is deselected first because AddMember
    /// adds that same ListItem object to the checklist, where it would otherwise arrive already
    /// checked.
    /// </summary>
    protected void btMember_OnCommand(object sender, CommandEventArgs e)
    {
        CheckBoxList cbMemberNo = (CheckBoxList)dv_MemberList.FindControl("cbl_MemberNo");
        ListItem liMember = ((DropDownList)dv_MemberList.FindControl("dd_Member")).SelectedItem;
        liMember.Selected = false;

        switch (e.CommandName)
        {
            case "AddMember":
                // Duplicates are detected by text, the same comparison the save uses.
                bool blInserted = false;
                foreach (ListItem li in cbMemberNo.Items)
                {
                    if (li.Text == liMember.Text)
                    {
                        blInserted = true;
                        break;
                    }
                }
                if (!blInserted)
                    cbMemberNo.Items.Add(liMember);
                break;

            case "RemoveMember":
                // Removes every checked item, walking backwards so that RemoveAt does not shift
                // the indexes still to be visited.
                for (int i = cbMemberNo.Items.Count - 1; i >= 0; i--)
                {
                    if (cbMemberNo.Items[i].Selected == true)
                        cbMemberNo.Items.RemoveAt(i);
                }
                break;
        }
    }

    protected void gv_MemberListP_OnRowCommand(object sender, GridViewCommandEventArgs e)
    {
        ((GridView)dv_MemberListPlatform.FindControl("gv_MemberListP")).SelectedIndex = Convert.ToInt32(e.CommandArgument);
        // The command argument is used as the row index. The selected row's first data key gives
        // the user number and its second key value gives the user name; both are kept in hidden
        // fields for the later UpdateMemberPList save, and the platform view then switches to
        // Edit.
        hf_UserNo.Value = ((GridView)dv_MemberListPlatform.FindControl("gv_MemberListP")).SelectedValue.ToString();
        hf_UserName.Value = ((GridView)dv_MemberListPlatform.FindControl("gv_MemberListP")).SelectedDataKey.Values[1].ToString();
        dv_MemberListPlatform.ChangeMode(DetailsViewMode.Edit);
    }

    protected void dv_OnItemUpdated(object sender, EventArgs e)
    {
        // Rebinds the team grid after a detail or status save so the list shows the new values.
        gv_TeamList.DataBind();
    }

    protected void sqldvMemberList_OnUpdated(object sender, SqlDataSourceStatusEventArgs e)
    {
        if (e.Command.Parameters["@ReturnMessage"].Value.ToString().Length > 0)
        {
            lbl_Message.Text += e.Command.Parameters["@ReturnMessage"].Value.ToString() + ", ";
        }
    }

    protected void dv_OnItemInserted(object sender, EventArgs e)
    {
        // After an insert the grid is rebound and its last row on the current page is selected.
        gv_TeamList.DataBind();
        gv_TeamList.SelectedIndex = gv_TeamList.Rows.Count - 1;
    }

    /// <summary>
    /// Saves platform changes for the member whose UserNo the caller set, by comparing each
    /// checkbox with the one at the same index in clcbl_Platform_BackUp, the list as loaded. Items
    /// are paired by index, so both lists must hold the same items in the same order. Only changed
    /// items cause an Update: newly checked ones with Transaction "PI", newly unchecked ones with
    /// "PD". Example: backup {1 on, 2 off} and current {1 off, 2 on} gives PD for 1 and PI for 2.
    /// </summary>
    protected void dvMemberListPlatform_OnItemUpdating()
    {

        CodeListCheckBoxList clcblPlatform = (CodeListCheckBoxList)dv_MemberListPlatform.FindControl("clcbl_Platform");
        CodeListCheckBoxList clcblPlatformBackUp = (CodeListCheckBoxList)dv_MemberListPlatform.FindControl("clcbl_Platform_BackUp");

        for (int i = 0; i < clcblPlatformBackUp.Items.Count; i++)
        {
            if (clcblPlatform.Items[i].Selected != clcblPlatformBackUp.Items[i].Selected)
            {
                if (clcblPlatform.Items[i].Selected == true)
                    sql_clcbl_Platform.UpdateParameters["Transaction"].DefaultValue = "PI";
                else
                    sql_clcbl_Platform.UpdateParameters["Transaction"].DefaultValue = "PD";
                sql_clcbl_Platform.UpdateParameters["PlatformNo"].DefaultValue = clcblPlatform.Items[i].Value;
                sql_clcbl_Platform.Update();
            }
        }
    }
    /// <summary>
    /// A newly added member has no backup list, so every platform sends an Update: "PI" for checked
    /// items and "PD" for unchecked ones, using the UserNo the caller took from dd_Member.
    /// </summary>
    protected void dvMemberListPlatform_OnInsert()
    {
        CodeListCheckBoxList clcblPlatform = (CodeListCheckBoxList)dv_MemberListPlatform.FindControl("clcbl_Platform");

            for (int i = 0; i < clcblPlatform.Items.Count; i++)
            {
                if (clcblPlatform.Items[i].Selected == true)
                    sql_clcbl_Platform.UpdateParameters["Transaction"].DefaultValue = "PI";
                else
                    sql_clcbl_Platform.UpdateParameters["Transaction"].DefaultValue = "PD";
                sql_clcbl_Platform.UpdateParameters["PlatformNo"].DefaultValue = clcblPlatform.Items[i].Value;
                sql_clcbl_Platform.Update();
            }
        
    }
}
