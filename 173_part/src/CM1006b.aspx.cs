using System.Data.SqlClient;
using System.Data;
using System.Web;
using System;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using telririx;

public partial class CM1006b : System.Web.UI.Page
{
    protected void Page_Load(object sender, System.EventArgs e) { }

    #region < MENU EVENTS  >
    /// <summary>
    /// DETERMINES WHAT HAPPENS WHEN A MENU BUTTON IS CLICKED.
    /// </summary>
    protected void bt_OnCommand(object sender, System.Web.UI.WebControls.CommandEventArgs e)
    {
        switch(e.CommandName)
        {
            case "AddNewMember":
                    dv_Member.ChangeMode(DetailsViewMode.Insert);
                break;
            case "Close_Member":
                // Clearing the grid selection leaves the details view with no record to show.
                gv_Member.SelectedIndex = -1;
                dv_Member.ChangeMode(DetailsViewMode.ReadOnly);
                break;
        }
    }
    #endregion

    #region < gvMember / dvMember Events >

    /// <summary>
    /// DYNAMICALLY LOADS USERS FROM SELECTED TEAM.
    /// </summary>
    protected void ddUserTeam_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        DropDownList ddTeamList = (DropDownList)sender;
        SqlDataSource sql_ddUserList = (SqlDataSource)dv_Member.FindControl("sql_ddUserList");
        // Setting DefaultValue on TeamNo makes the user list query filter by the chosen team; the
        // explicit Select then reruns it straight away.
        sql_ddUserList.SelectParameters["TeamNo"].DefaultValue = ddTeamList.SelectedValue.ToString();
        sql_ddUserList.Select(DataSourceSelectArguments.Empty);
    }

    /// <summary>
    /// RESETS THE GRIDVIEW AFTER THE FORM HAS BEEN RESET
    /// </summary>
    protected void gvMember_Reset(object sender, EventArgs e)
    {
        gv_Member.DataBind();
        gv_Member.SelectedIndex = -1;
    }
    /// <summary>
    /// REVERTS DETAILSVIEW BACK TO READONLY WHEN NEW RECORD IS SELECTED
    /// </summary>
    protected void gvMember_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // A newly selected member always opens read-only, leaving any unfinished insert.
        dv_Member.ChangeMode(DetailsViewMode.ReadOnly);
    }
    /// <summary>
    /// ALTERS THE LOOK AND FEEL OF THE FORM BASED UPON THE CONTEXT
    /// </summary>
    protected void dvMember_OnDataBound(object sender, EventArgs e)
    {

        // With no member bound there are no rows, so Rows[1] would be out of range; this guard
        // skips the UI changes.
        if (dv_Member.Rows.Count > 0)
        {
            // CONFIGURE READONLY UI
            if (dv_Member.CurrentMode == DetailsViewMode.ReadOnly)
            {
                // Row index 1 holds the textbox/dropdown used only when adding, so it is hidden
                // while viewing and shown again on insert.
                dv_Member.Rows[1].Visible = false;                                              // HIDE THE TEXTBOX/DROPDOWN
            }

            // CONFIGURE INSERT UI
            else if (dv_Member.CurrentMode == DetailsViewMode.Insert)                        //USED TO CHANGE UI IN FORM VIEW OTHER THAN DATABINDING
            {
                Label lbl_dvHeader = (Label)dv_Member.FindControl("lbl_dvHeader");
                lbl_dvHeader.Text = "New Member";

                dv_Member.Rows[1].Visible = true;                                               // SHOW THE TEXTBOX/DROPDOWN
            }
        }
    }
    /// <summary>
    /// SETS THE SELECTED USER NUMBER FOR INSERTION
    /// </summary>
    protected void sqldvMember_OnInserting(object sender, SqlDataSourceCommandEventArgs e)
    {
        try
        {
            // Reads the user picked in the insert form's user list and passes it as @UserNo, so
            // the inserted member is that user. Any failure here is swallowed, so the insert still
            // runs with whatever @UserNo held before.
            e.Command.Parameters["@UserNo"].Value = ((DropDownList)dv_Member.FindControl("dd_UserList")).SelectedValue.ToString();
        }
        catch { } // <--- THIS SHOULD NOT FAIL.
    }

}
    #endregion
