/*
 * Manages teams and their auditor members. A team list starts the flow: picking a row stores the
 * team number in hf_BuddyGroupNo, and the member, search and remove handlers later read that
 * field, so a team must be chosen before members can be added or removed. Member lists, additions
 * and removals all go through sam7_QATeam_Transaction with different Option values, while user
 * search and profile display use sam3_FindUser and sam6_UserProfile through the PhoenixUtils
 * helpers. Panel visibility switches between the team list, the member view and the team profile.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class CM1017 : System.Web.UI.Page 
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Runs only on the first request; the encoded query-string title is shown as plain
            // text, so any markup characters in it are displayed literally.
            lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"]);
            dgv_Team.DataBind();
        }        
    }

    /// <summary>
    /// Reloads the members of the team in hf_BuddyGroupNo with Option 9 and writes a count into the
    /// footer, e.g. one row gives "1 Auditor" and three rows give "3 Auditors"; with no rows the
    /// footer is left untouched.
    /// </summary>
    protected void sub_Load_BuddyGroupMember()
    {
        string s_Team = " Auditors";

        string[] s_CheckPara = { "TeamNo", "Option" };
        string[] s_fValue = { hf_BuddyGroupNo.Value, "9" };

        PhoenixUtils.sub_GridView(dgv_BuddyGroupMember, "sam7_QATeam_Transaction", s_CheckPara, s_fValue);
        dgv_BuddyGroupMember.Visible = true;

        if (dgv_BuddyGroupMember.Rows.Count > 0)
        {
            if (dgv_BuddyGroupMember.Rows.Count == 1)
            {
                s_Team = " Auditor";
            }

            dgv_BuddyGroupMember.FooterRow.Cells[0].Text = dgv_BuddyGroupMember.Rows.Count.ToString() + s_Team;
            dgv_BuddyGroupMember.FooterRow.Cells[0].Font.Bold = false;
            dgv_BuddyGroupMember.FooterRow.Cells[0].HorizontalAlign = HorizontalAlign.Center;
        }
    }

    protected void lbt_BackToList_Click(object sender, EventArgs e)
    {
        Reset();
    }

    /// <summary>
    /// Returns to the team list view, hiding the member, profile and record panels and rebinding
    /// the team grid.
    /// </summary>
    protected void Reset()
    {
        dgv_Team.Visible = true;
        pnl_Member.Visible = false;
        pnl_Profile.Visible = false;
        pn_NewTeam.Visible = true;
        dgv_Team.DataBind();
        dv_Record.Visible = false;
    }

    protected void SqlDataSource1_OnUpdated(object sender, SqlDataSourceStatusEventArgs e)
    {
        // Rebinds after an update so the team grid shows the changed values.
        dgv_Team.DataBind();
    }

    protected void dgv_Team_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // Every command except Sort passes a row index as its argument; the selected row's
        // LookUpNo is kept in hf_BuddyGroupNo for the member handlers that run on later postbacks.
        if (e.CommandName != "Sort")
        {
            int index = System.Convert.ToInt16(e.CommandArgument.ToString());
            dgv_Team.SelectedIndex = index;
            hf_BuddyGroupNo.Value = dgv_Team.SelectedDataKey["LookUpNo"].ToString();
            lbl_SampleTitle.Text = hf_BuddyGroupNo.Value + ". " + dgv_Team.SelectedDataKey["LookUpTitle"].ToString();
        }

        if (e.CommandName == "Member")
        {            
            dgv_Team.Visible = false;
            pnl_Profile.Visible = false;
            pnl_Member.Visible = true;
            pn_NewTeam.Visible = false;

            // Same member load and footer count as sub_Load_BuddyGroupMember, then the search and
            // buddy grids are cleared so results from a previously chosen team do not remain on
            // screen.
            string s_Team = " Auditors";

            string[] s_CheckPara = { "TeamNo", "Option" };
            string[] s_fValue = { hf_BuddyGroupNo.Value, "9" };

            PhoenixUtils.sub_GridView(dgv_BuddyGroupMember, "sam7_QATeam_Transaction", s_CheckPara, s_fValue);

            if (dgv_BuddyGroupMember.Rows.Count > 0)
            {
                if (dgv_BuddyGroupMember.Rows.Count == 1)
                {
                    s_Team = " Auditor";
                }

                dgv_BuddyGroupMember.FooterRow.Cells[0].Text = dgv_BuddyGroupMember.Rows.Count.ToString() + s_Team;
                dgv_BuddyGroupMember.FooterRow.Cells[0].Font.Bold = false;
                dgv_BuddyGroupMember.FooterRow.Cells[0].HorizontalAlign = HorizontalAlign.Center;
            }

            dgv_Auditor.DataSource = null;
            dgv_Auditor.DataBind();

            dgv_BuddyGroup.DataSource = null;
            dgv_BuddyGroup.DataBind();
            return;
        }

        if (e.CommandName == "Profile")
        {
            pnl_Member.Visible = false;
            pnl_Profile.Visible = true;

            // lbt_Add_Click can leave the details view in Insert mode, so it is switched back to
            // ReadOnly before binding, to show the selected team.
            if (ddv_TeamDetail.CurrentMode != DetailsViewMode.ReadOnly)
            {
                ddv_TeamDetail.ChangeMode(DetailsViewMode.ReadOnly);
            }

            ddv_TeamDetail.DataBind();
        }
    }

    protected void btn_Search_Click(object sender, EventArgs e)
    {
        pnl_Profile.Visible = false;

        // An empty search box clears the results instead of querying.
        if (txt_SearchString.Text == "")
        {
            dgv_Auditor.DataSource = null;
            dgv_Auditor.DataBind();            
        }
        else
        {
            string[] s_ddvPara = { "Search" };
            string[] s_fValue = { txt_SearchString.Text };
            PhoenixUtils.sub_GridView(dgv_Auditor, "sam3_FindUser", s_ddvPara, s_fValue);
            dgv_Auditor.Visible = true;
        }

        // The buddy grid is cleared after every search, whether or not it ran.
        dgv_BuddyGroup.DataSource = null;
        dgv_BuddyGroup.DataBind();
    }

    protected void lbt_Add_Click(object sender, EventArgs e)
    {
        pnl_Member.Visible = false;
        pnl_Profile.Visible = true;
        // Insert mode shows an empty form for a new team in the profile panel.
        ddv_TeamDetail.ChangeMode(DetailsViewMode.Insert);
    }

    protected void dgv_Auditor_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        int index = System.Convert.ToInt16(e.CommandArgument.ToString());
        dgv_Auditor.SelectedIndex = index;
        // Both the Add and Profile commands act on this UserNo, taken from the clicked row's data
        // key.
        string s_UserNo = dgv_Auditor.SelectedDataKey["UserNo"].ToString();

        if (e.CommandName == "Add")
        {
            dgv_BuddyGroupMember.Visible = true;
            string[] s_ddvPara = { "TeamNo", "UserNo", "Option", "AdminNo" };
            // Sends Option 4 with the current team, the chosen user and the signed-in admin's
            // SAMUserNo from session, then reloads the member list.
            string[] s_fValue = { hf_BuddyGroupNo.Value, s_UserNo, "4", Session["SAMUserNo"].ToString() };
            PhoenixUtils.sub_StoredProcedure_NonQuery("sam7_QATeam_Transaction", s_ddvPara, s_fValue);

            sub_Load_BuddyGroupMember();

            pnl_Search.Visible = true;
            // Selects the search text on focus so the next search can be typed over it right away.
            txt_SearchString.Attributes.Add("onfocus", "this.select();");
            txt_SearchString.Focus();
        }

        if (e.CommandName == "Profile")
        {
            dv_Record.Visible = true;
            Refresh(s_UserNo);
        }
    }

    /// <summary>
    /// Shows the given user's profile, with role Auditor, in dv_Record.
    /// </summary>
    public void Refresh(string vInputValue)
    {
        string[] SD_CheckPara = { "UserNo", "Role" };
        string[] SD_fValue = { vInputValue, "Auditor" };
        PhoenixUtils.sub_DetailView(dv_Record, "sam6_UserProfile", SD_CheckPara, SD_fValue);
    }

    protected void dgv_BuddyGroupMember_OnClick(object sender, EventArgs e)
    {
        Button button = (Button)sender;
        // The clicked button sits inside a member row, so its NamingContainer gives that row; its
        // index selects the row to read the UserNo, which is sent with Option 6 before the list
        // reloads.
        GridViewRow row = (GridViewRow)button.NamingContainer;
        int index = System.Convert.ToInt16(row.RowIndex.ToString());
        dgv_BuddyGroupMember.SelectedIndex = index;
        string s_UserNo = dgv_BuddyGroupMember.SelectedDataKey["UserNo"].ToString();

        string[] s_ddvPara = { "TeamNo", "UserNo", "Option", "AdminNo" };
        string[] s_fValue = { hf_BuddyGroupNo.Value, s_UserNo, "6", Session["SAMUserNo"].ToString() };
        PhoenixUtils.sub_StoredProcedure_NonQuery("sam7_QATeam_Transaction", s_ddvPara, s_fValue);
        sub_Load_BuddyGroupMember();
    }
}
