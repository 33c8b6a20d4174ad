/// <summary>
/// Manages teams and their members through a three-view MultiView driven by MenuMain. View 0 lists
/// teams filtered by classification, business owner, current status and a deleted flag, with a
/// details view for adding and editing a team. View 1 lists the chosen team's members and lets a
/// user be searched for and added with a role and effective date; view 2 shows a sample grid.
/// Choosing a team row stores its number in hf_TeamNo, which the member insert and the
/// deleted-member count send, so menu items 1 and 2 are enabled only after a team is picked. Hidden
/// fields keep the selected team, user, member row and classification across postbacks.
/// </summary>
public class p10_SetupTeam : global::p10_BasePage, System.Web.SessionState.IRequiresSessionState {
    
    #region Fields
    
    protected global::System.Web.UI.ScriptManager sm_ServiceWorkOrder_Detail;

    protected global::System.Web.UI.WebControls.HiddenField hf_SamUserNo;

    protected global::System.Web.UI.WebControls.HiddenField hf_TeamNo;

    protected global::System.Web.UI.WebControls.HiddenField hf_UserNo;

    protected global::System.Web.UI.WebControls.HiddenField hf_UniqueNo;

    protected global::System.Web.UI.WebControls.HiddenField hf_TeamClassificationNo;

    protected global::System.Web.UI.WebControls.HiddenField hf_Deleted;

    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;

    protected global::System.Web.UI.WebControls.Panel pn_MenuTitle;

    protected global::System.Web.UI.WebControls.Menu MenuMain;

    protected global::System.Web.UI.WebControls.Panel One;

    protected global::System.Web.UI.WebControls.DropDownList ddl_TeamClassification;

    protected global::System.Web.UI.WebControls.DropDownList ddl_BusinessOwner;

    protected global::System.Web.UI.WebControls.Panel pnl_BusinessOwner;

    protected global::System.Web.UI.WebControls.Button btn_AddNew;

    protected global::System.Web.UI.WebControls.RadioButtonList rbt_CurrentStatus;

    protected global::System.Web.UI.WebControls.CheckBox cbx_Deleted;

    protected global::System.Web.UI.WebControls.Label lbl_DeletedCount;

    protected global::System.Web.UI.WebControls.Table tbl_Selection;

    protected global::System.Web.UI.WebControls.GridView dgv_Primary;

    protected global::System.Web.UI.WebControls.DetailsView ddv_Primary;

    protected global::System.Web.UI.WebControls.Panel pnl_ddv_Primary;

    protected global::System.Web.UI.WebControls.Table tbl_Top;

    protected global::System.Web.UI.WebControls.View View0;

    protected global::System.Web.UI.WebControls.Label lbl_Team;

    protected global::System.Web.UI.WebControls.CheckBox cbx_MemberDeleted;

    protected global::System.Web.UI.WebControls.Label lbl_MemberDeleted;

    protected global::System.Web.UI.WebControls.GridView dgv_Secondary;

    protected global::System.Web.UI.WebControls.DetailsView ddv_Member;

    protected global::System.Web.UI.WebControls.Panel pnl_Member;

    protected global::System.Web.UI.WebControls.Panel pnl_dgv_Secondary;

    protected global::System.Web.UI.WebControls.DropDownList ddl_RoleType;

    protected global::System.Web.UI.WebControls.TextBox txt_Member;

    protected global::System.Web.UI.WebControls.Button btn_Member;

    protected global::System.Web.UI.WebControls.Label lbl_MemberList;

    protected global::System.Web.UI.WebControls.Panel pnl_btn_SearchMember;

    protected global::System.Web.UI.WebControls.Label lbl_Member;

    protected global::System.Web.UI.WebControls.GridView dgv_Tertiary;

    protected global::System.Web.UI.WebControls.Label lbl_DateEffective;

    protected global::System.Web.UI.WebControls.TextBox txt_DateEffective;

    protected global::System.Web.UI.WebControls.ImageButton ibt_DateEffective;

    protected global::AjaxControlToolkit.CalendarExtender cal_DateEffective;

    protected global::System.Web.UI.WebControls.Button btn_AddMember;

    protected global::System.Web.UI.WebControls.Panel pnl_DateEffective;

    protected global::System.Web.UI.WebControls.Table tbl_DateEffective;

    protected global::System.Web.UI.WebControls.Table tbl_Member;

    protected global::System.Web.UI.WebControls.View view1;

    protected global::System.Web.UI.WebControls.Label lbl_Team2;

    protected global::System.Web.UI.WebControls.GridView dgv_Sample;

    protected global::System.Web.UI.WebControls.View view2;

    protected global::System.Web.UI.WebControls.MultiView MultiViewMain;

    protected global::telririx.PhoenixSqlDataSource sql_Primary;

    protected global::telririx.PhoenixSqlDataSource sql_PrimaryDV;

    protected global::telririx.PhoenixSqlDataSource sql_Secondary;

    protected global::telririx.PhoenixSqlDataSource sql_Member;

    protected global::telririx.PhoenixSqlDataSource sql_Tertiary;

    protected global::telririx.PhoenixSqlDataSource sql_Sample;
    #endregion

    /// <summary>
    /// Suffix for the footer row counts: it starts plural and is switched to singular when a grid
    /// binds exactly one row, so 1 row shows "1 Record" and 3 rows show "3 Records".
    /// </summary>
    private string Record = " Records";

    protected void Page_Load(object sender, System.EventArgs e) {
        // Setup runs only on the first request; on postbacks the lists and labels keep their
        // values through view state.
        if((!this.IsPostBack)) {
            if((this.Request.QueryString["MenuTitle"] != null)) {
                // The query-string title is HTML-encoded before it is shown, so markup in the URL
                // appears as text.
                this.lbl_MenuTitle.Text = System.Web.HttpUtility.HtmlEncode(this.Request.QueryString["MenuTitle"]);
            }
            else {
                this.lbl_MenuTitle.Text = "Team Setup";
            }
            // The "as string" cast yields null for a session value of any other type, so a
            // missing, empty or non-string value falls through to the default of "1".
            if((!string.IsNullOrEmpty(this.Session["SAMUserNo"] as string))) {
                this.hf_SamUserNo.Value = this.Session["SAMUserNo"].ToString();
            }
            else {
                this.hf_SamUserNo.Value = "1";
            }
            string[] sqlparameter;
            string[] sqlvalue;
            // The three lookup lists share one parameter-name array; only the value array changes
            // between calls, giving the category TeamClassification, then BusinessOwner, then
            // RoleType.
            string[] parameter = new string[] {
                    "Option",
                    "LookupCategory"};
            sqlparameter = parameter;
            string[] value = new string[] {
                    "LookupWithSelect",
                    "TeamClassification"};
            sqlvalue = value;
            PhoenixUtils.sub_DropDownWithNumber(this.ddl_TeamClassification, "p10_List_LookupCode", sqlparameter, sqlvalue);
            // The name parameter1 holds values, not names: it is assigned to sqlvalue. Only the
            // role list uses LookupWithoutSelect, so it has no leading placeholder entry.
            string[] parameter1 = new string[] {
                    "LookupWithSelect",
                    "BusinessOwner"};
            sqlvalue = parameter1;
            PhoenixUtils.sub_DropDownWithNumber(this.ddl_BusinessOwner, "p10_List_LookupCode", sqlparameter, sqlvalue);
            string[] parameter2 = new string[] {
                    "LookupWithoutSelect",
                    "RoleType"};
            sqlvalue = parameter2;
            PhoenixUtils.sub_DropDownWithNumber(this.ddl_RoleType, "p10_List_LookupCode", sqlparameter, sqlvalue);
            // Sets the deleted-team count beside the deleted checkbox on the first load.
            sub_DeletedCount();
        }
    }

    /// <summary>
    /// Switches views by the clicked menu item's value, which must parse as an integer matching a
    /// view index (0, 1 or 2); a non-numeric value makes int.Parse throw.
    /// </summary>
    protected void MenuMain_MenuItemClick(object sender, System.Web.UI.WebControls.MenuEventArgs e) {
        int selectedindex = int.Parse(e.Item.Value);
        this.MultiViewMain.ActiveViewIndex = selectedindex;
        // Back on the team list, the member search controls are reset and the member grid
        // selection is cleared so a stale member is not shown later.
        if((selectedindex == 0)) {
            this.dgv_Primary.DataBind();
            this.txt_Member.Text = "";
            this.pnl_btn_SearchMember.Visible = false;
            this.lbl_Member.Visible = false;
            this.pnl_DateEffective.Visible = false;
            this.dgv_Tertiary.Visible = false;
            this.dgv_Secondary.SelectedIndex = -1;
        }
        // On the member view, the member grid is rebound for the current hf_TeamNo and the search
        // box is cleared, focused and its panel shown.
        if((selectedindex == 1)) {
            this.dgv_Secondary.DataBind();
            this.txt_Member.Focus();
            this.txt_Member.Text = "";
            this.lbl_Member.Visible = false;
            this.pnl_DateEffective.Visible = false;
            this.pnl_btn_SearchMember.Visible = true;
            this.dgv_Tertiary.Visible = false;
        }
        if((selectedindex == 2)) {
            this.dgv_Sample.DataBind();
        }
        // After any view switch, the deleted-members filter is turned off and the team details
        // view is hidden.
        this.cbx_MemberDeleted.Checked = false;
        this.ddv_Primary.Visible = false;
    }

    protected void ddl_TeamClassification_SelectedIndexChanged(object sender, System.EventArgs e) {
        // A new classification invalidates any selected team, so the member and sample views are
        // disabled and the team label is cleared until a row is chosen again.
        this.MenuMain.Items[1].Enabled = false;
        this.MenuMain.Items[2].Enabled = false;
        this.lbl_Team.Text = "";
        this.hf_TeamClassificationNo.Value = this.ddl_TeamClassification.SelectedValue;
        this.ddl_BusinessOwner.SelectedIndex = 0;
        this.ddv_Primary.Visible = false;
        this.dgv_Primary.SelectedIndex = -1;
        this.dgv_Primary.Visible = true;
        // Index 0 is treated as no classification chosen throughout this handler.
        if((this.ddl_TeamClassification.SelectedIndex == 0)) {
            this.btn_AddNew.Enabled = false;
        }
        // Role type "1" stays available for every classification; the checks below switch roles 2,
        // 3 and 4. FindByValue returns null for a missing value, so the role list must contain
        // "2", "3" and "4". For "Lead", only 1 and 4 remain enabled; otherwise 1, 2 and 3.
        this.ddl_RoleType.SelectedValue = "1";
        if((this.ddl_TeamClassification.SelectedItem.Text == "Lead")) {
            this.ddl_RoleType.Items.FindByValue("2").Enabled = false;
            this.ddl_RoleType.Items.FindByValue("3").Enabled = false;
            this.ddl_RoleType.Items.FindByValue("4").Enabled = true;
        }
        else {
            this.ddl_RoleType.Items.FindByValue("2").Enabled = true;
            this.ddl_RoleType.Items.FindByValue("3").Enabled = true;
            this.ddl_RoleType.Items.FindByValue("4").Enabled = false;
        }
        // The business-owner panel is hidden by default and shown only for the "Business Owner"
        // classification, where adding a team also needs an owner picked (index above 0).
        this.pnl_BusinessOwner.Visible = false;
        if((this.ddl_TeamClassification.SelectedItem.Text == "Business Owner")) {
            this.ddl_BusinessOwner.Visible = true;
            this.pnl_BusinessOwner.Visible = true;
            if((this.ddl_BusinessOwner.SelectedIndex > 0)) {
                this.btn_AddNew.Enabled = true;
            }
            else {
                this.btn_AddNew.Enabled = false;
            }
        }
        if(((this.ddl_TeamClassification.SelectedIndex > 0) 
                    || (this.ddl_TeamClassification.SelectedIndex == 0))) {
            // Any other classification hides the owner list and allows adding a team.
            if((this.ddl_TeamClassification.SelectedItem.Text != "Business Owner")) {
                this.ddl_BusinessOwner.Visible = false;
                this.btn_AddNew.Enabled = true;
            }
        }
        // Rechecked last so the placeholder choice always ends with adding disabled, overriding
        // the enable set just above.
        if((this.ddl_TeamClassification.SelectedIndex == 0)) {
            this.btn_AddNew.Enabled = false;
        }
    }

    /// <summary>
    /// Changing the owner clears the chosen team and hides its details; adding is allowed only when
    /// a real owner (index above 0) is picked.
    /// </summary>
    protected void ddl_BusinessOwner_SelectedIndexChanged(object sender, System.EventArgs e) {
        this.dgv_Primary.SelectedIndex = -1;
        this.pnl_ddv_Primary.Visible = false;
        if((this.ddl_BusinessOwner.SelectedIndex > 0)) {
            this.btn_AddNew.Enabled = true;
        }
        else {
            this.MenuMain.Items[2].Enabled = false;
            this.btn_AddNew.Enabled = false;
        }
    }

    /// <summary>
    /// Handles both the "Select" and "Count" row buttons; each first records the row's TeamNo in
    /// hf_TeamNo and enables the member view.
    /// </summary>
    protected void dgv_Primary_RowCommand(object sender, System.Web.UI.WebControls.GridViewCommandEventArgs e) {
        this.MenuMain.Items[1].Enabled = true;
        this.ddv_Primary.Visible = true;
        // The command argument is the row index: "3" selects the fourth row. A value past the
        // Int16 range makes Convert throw an OverflowException.
        int num = System.Convert.ToInt16(e.CommandArgument.ToString());
        this.dgv_Primary.SelectedIndex = num;
        this.hf_TeamNo.Value = this.dgv_Primary.SelectedDataKey["TeamNo"].ToString();
        this.dgv_Tertiary.Visible = false;
        // The sample view is enabled from a row select only for the "Quality" classification.
        if(((this.ddl_TeamClassification.SelectedItem.Text == "Quality") 
                    && (e.CommandName == "Select"))) {
            this.MenuMain.Items[2].Enabled = true;
        }
        // Classification value "0" labels the team as "12: Name"; any other gives e.g. "Quality
        // Team 12: Name". Only the team name from the data key is HTML-encoded.
        if((this.ddl_TeamClassification.SelectedValue == "0")) {
            this.lbl_Team.Text = ((this.hf_TeamNo.Value + ": ") 
                        + System.Web.HttpUtility.HtmlEncode(this.dgv_Primary.SelectedDataKey["TeamName"].ToString()));
            this.lbl_Team2.Text = ((this.hf_TeamNo.Value + ": ") 
                        + System.Web.HttpUtility.HtmlEncode(this.dgv_Primary.SelectedDataKey["TeamName"].ToString()));
        }
        else {
            this.lbl_Team.Text = (((((this.ddl_TeamClassification.SelectedItem.Text + " Team ") + this.hf_TeamNo.Value) + ": ") 
                        + System.Web.HttpUtility.HtmlEncode(this.dgv_Primary.SelectedDataKey["TeamName"].ToString())) + "");
            this.lbl_Team2.Text = (((((this.ddl_TeamClassification.SelectedItem.Text + " Team ") + this.hf_TeamNo.Value) + ": ") 
                        + System.Web.HttpUtility.HtmlEncode(this.dgv_Primary.SelectedDataKey["TeamName"].ToString())) + "");
        }
        if((e.CommandName == "Select")) {
            this.pnl_ddv_Primary.Visible = true;
            this.txt_Member.Text = "";
            this.ddv_Primary.ChangeMode(System.Web.UI.WebControls.DetailsViewMode.ReadOnly);
        }
        // "Count" jumps straight to the member view and rebinds its grid, like choosing menu item
        // 1; classification values "2" and "3" keep the sample view disabled.
        if((e.CommandName == "Count")) {
            this.MultiViewMain.ActiveViewIndex = 1;
            this.MenuMain.Items[1].Selected = true;
            this.MenuMain.Items[2].Enabled = true;
            this.pnl_btn_SearchMember.Visible = true;
            this.lbl_Member.Visible = false;
            this.pnl_DateEffective.Visible = false;
            this.dgv_Tertiary.Visible = false;
            this.dgv_Secondary.DataBind();
            this.txt_Member.Focus();
            this.txt_Member.Text = "";
            if(((this.ddl_TeamClassification.SelectedValue == "2") 
                        || (this.ddl_TeamClassification.SelectedValue == "3"))) {
                this.MenuMain.Items[2].Enabled = false;
            }
        }
        // Both commands re-enable panel One, hide the member details and refresh the
        // deleted-member count for the team just chosen.
        this.One.Enabled = true;
        this.pnl_Member.Visible = false;
        this.sub_MemberDeletedCount();
    }

    /// <summary>
    /// A "Select" command from the details view drops the grid selection, so the member and sample
    /// views are disabled again.
    /// </summary>
    protected void ddv_Primary_ItemCommand(object sender, System.Web.UI.WebControls.DetailsViewCommandEventArgs e) {
        if((e.CommandName == "Select")) {
            this.dgv_Primary.SelectedIndex = -1;
            this.MenuMain.Items[1].Enabled = false;
            this.MenuMain.Items[2].Enabled = false;
        }
        // Cancel re-shows the team grid that btn_AddNew_Click hid while inserting.
        if((e.CommandName == "Cancel")) {
            this.dgv_Primary.Visible = true;
        }
    }

    /// <summary>
    /// After a team insert, the grid hidden for insert mode is shown again and rebound with no row
    /// selected.
    /// </summary>
    protected void sql_PrimaryDV_Inserted(object sender, System.Web.UI.WebControls.SqlDataSourceStatusEventArgs e) {
        this.dgv_Primary.Visible = true;
        this.dgv_Primary.SelectedIndex = -1;
        this.dgv_Primary.DataBind();
    }

    /// <summary>
    /// The deleted count is refreshed first because sub_DeletedCount unchecks cbx_Deleted when the
    /// count is "0", before the empty-grid checks below run.
    /// </summary>
    protected void sql_PrimaryDV_Updated(object sender, System.Web.UI.WebControls.SqlDataSourceStatusEventArgs e) {
        this.dgv_Primary.DataBind();
        this.sub_DeletedCount();
        // If an update leaves the inactive list empty, the status is switched back to active
        // ("1"); setting SelectedValue from code does not raise
        // rbt_CurrentStatus_SelectedIndexChanged.
        if(((this.dgv_Primary.Rows.Count == 0) 
                    && (this.rbt_CurrentStatus.SelectedValue == "0"))) {
            this.rbt_CurrentStatus.SelectedValue = "1";
        }
        // An empty grid re-enables the controls that cbx_Deleted_CheckedChanged and
        // rbt_CurrentStatus_SelectedIndexChanged disable, so the user can leave the deleted or
        // inactive view.
        if((this.dgv_Primary.Rows.Count == 0)) {
            this.btn_AddNew.Enabled = true;
            this.ddl_TeamClassification.Enabled = true;
            this.rbt_CurrentStatus.Enabled = true;
        }
        this.MenuMain.Items[1].Enabled = false;
        this.MenuMain.Items[2].Enabled = false;
        this.pnl_ddv_Primary.Visible = true;
    }

    /// <summary>
    /// Writes the row count into the footer's second cell and tints rows by the current filter; it
    /// needs the grid's footer and header rows to be present.
    /// </summary>
    protected void dgv_Primary_DataBound(object sender, System.EventArgs e) {
        System.Web.UI.WebControls.GridView GV = this.dgv_Primary;
        if((GV.Rows.Count > 0)) {
            if((GV.Rows.Count == 1)) {
                this.Record = " Record";
            }
            GV.FooterRow.Cells[1].Text = (GV.Rows.Count.ToString() + this.Record);
            foreach (System.Web.UI.WebControls.GridViewRow row in GV.Rows) {
                for (int i = 0; (i < GV.Columns.Count); i = (i + 1)) {
                    // Inactive teams ("0") are shown salmon; the deleted check runs after it, so
                    // khaki and "Deleted Team" win when both apply.
                    if((this.rbt_CurrentStatus.SelectedValue == "0")) {
                        row.BackColor = System.Drawing.Color.LightSalmon;
                        GV.HeaderRow.Cells[1].Text = "Inactive Team";
                    }
                    if((this.cbx_Deleted.Checked == true)) {
                        row.BackColor = System.Drawing.Color.Khaki;
                        GV.HeaderRow.Cells[1].Text = "Deleted Team";
                    }
                    // For active teams ("1") the grid-wide row style is set rather than each row's
                    // color.
                    if((this.rbt_CurrentStatus.SelectedValue == "1")) {
                        GV.RowStyle.BackColor = System.Drawing.Color.FromArgb(255, 247, 246, 243);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Shows the user search results and hides any member chosen from an earlier search.
    /// </summary>
    protected void btn_Member_Click(object sender, System.EventArgs e) {
        this.dgv_Tertiary.Visible = true;
        this.lbl_Member.Visible = false;
        this.pnl_DateEffective.Visible = false;
    }

    protected void bt_OnCommand(object sender, System.Web.UI.WebControls.CommandEventArgs e) {
        this.pnl_Member.Visible = false;
    }

    /// <summary>
    /// Picks a user from the search results: stores UserNo, shows "Member 7: Full Name" and opens
    /// the effective-date panel.
    /// </summary>
    protected void dgv_Tertiary_RowCommand(object sender, System.Web.UI.WebControls.GridViewCommandEventArgs e) {
        int num = System.Convert.ToInt16(e.CommandArgument.ToString());
        this.dgv_Tertiary.SelectedIndex = num;
        this.hf_UserNo.Value = this.dgv_Tertiary.SelectedDataKey["UserNo"].ToString();
        this.lbl_Member.Text = ((("Member " + this.hf_UserNo.Value) 
                    + ": ") 
                    + this.dgv_Tertiary.SelectedDataKey["FullName"].ToString());
        this.lbl_Member.Visible = true;
        this.pnl_DateEffective.Visible = true;
        // The date defaults to today in the server culture's short date format;
        // btn_AddMember_Click passes this text unchanged.
        this.txt_DateEffective.Text = System.DateTime.Today.ToShortDateString();
    }

    /// <summary>
    /// Unlike the other grids, this footer always uses the plural suffix, so one row shows "1
    /// Records".
    /// </summary>
    protected void dgv_Tertiary_DataBound(object sender, System.EventArgs e) {
        if((this.dgv_Tertiary.Rows.Count > 0)) {
            this.dgv_Tertiary.FooterRow.Cells[1].Text = (this.dgv_Tertiary.Rows.Count.ToString() + " Records");
        }
    }

    /// <summary>
    /// Needs a row chosen in dgv_Tertiary, since SelectedDataKey is read for UserNo, and a team
    /// chosen earlier so hf_TeamNo is set.
    /// </summary>
    protected void btn_AddMember_Click(object sender, System.EventArgs e) {
        string[] sqlparameter;
        string[] sqlvalue;
        string[] parameter = new string[] {
                "Option",
                "UserNo",
                "TeamNo",
                "RoleTypeNo",
                "DateEffective"};
        sqlparameter = parameter;
        // Values are matched to the names above by position: Option, UserNo, TeamNo, RoleTypeNo,
        // DateEffective.
        string[] value = new string[] {
                "Insert",
                this.dgv_Tertiary.SelectedDataKey["UserNo"].ToString(),
                this.hf_TeamNo.Value,
                this.ddl_RoleType.SelectedValue,
                this.txt_DateEffective.Text};
        sqlvalue = value;
        PhoenixUtils.sub_StoredProcedure_NonQuery("p10_List_Member", sqlparameter, sqlvalue);
        // Both grids are rebound so the new member appears in the team list and the search results
        // reflect the change; selections and the date panel are then cleared.
        this.dgv_Secondary.DataBind();
        this.dgv_Tertiary.DataBind();
        this.pnl_DateEffective.Visible = false;
        this.dgv_Secondary.SelectedIndex = -1;
        this.lbl_Member.Visible = false;
        this.ddv_Member.Visible = false;
        this.dgv_Tertiary.SelectedIndex = -1;
    }

    /// <summary>
    /// Fetches the deleted-team count as a scalar string and shows it as "(3)" beside the deleted
    /// checkbox; a count of "0" shows nothing and unchecks the box.
    /// </summary>
    protected void sub_DeletedCount() {
        string[] sqlparameter;
        string[] sqlvalue;
        string[] parameter = new string[] {
                "Option"};
        sqlparameter = parameter;
        string[] value = new string[] {
                "DeletedCount"};
        sqlvalue = value;
        string DeletedCount;
        DeletedCount = PhoenixUtils.sub_StoredProcedure_Scalar("p10_Search_Team", sqlparameter, sqlvalue);
        this.lbl_DeletedCount.Text = "";
        this.dgv_Primary.SelectedIndex = -1;
        // The comparison is on the returned text, so only exactly "0" counts as none.
        if((DeletedCount == "0")) {
            this.cbx_Deleted.Checked = false;
        }
        else {
            this.lbl_DeletedCount.Text = ("(" 
                        + (DeletedCount + ")"));
        }
    }

    /// <summary>
    /// Fetches the number of deleted members for hf_TeamNo and writes the returned text to
    /// lbl_MemberDeleted as is.
    /// </summary>
    protected void sub_MemberDeletedCount() {
        string[] sqlparameter;
        string[] sqlvalue;
        string[] parameter = new string[] {
                "Option",
                "TeamNo"};
        sqlparameter = parameter;
        string[] value = new string[] {
                "DeletedCount",
                this.hf_TeamNo.Value};
        sqlvalue = value;
        this.lbl_MemberDeleted.Text = PhoenixUtils.sub_StoredProcedure_Scalar("p10_List_Member", sqlparameter, sqlvalue);
    }

    /// <summary>
    /// Hides the team grid and opens the details view in insert mode; the grid returns on insert or
    /// cancel.
    /// </summary>
    protected void btn_AddNew_Click(object sender, System.EventArgs e) {
        this.dgv_Primary.Visible = false;
        this.pnl_ddv_Primary.Visible = true;
        this.ddv_Primary.ChangeMode(System.Web.UI.WebControls.DetailsViewMode.Insert);
    }

    /// <summary>
    /// Adjusts the team details view for its mode each time it binds.
    /// </summary>
    protected void ddv_Primary_DataBound(object sender, System.EventArgs e) {
        // In insert mode the name box gets focus and selects its text whenever it is focused.
        if((this.ddv_Primary.CurrentMode.CompareTo(System.Web.UI.WebControls.DetailsViewMode.Insert) == 0)) {
            System.Web.UI.WebControls.TextBox txt_TeamName = ((System.Web.UI.WebControls.TextBox)(this.ddv_Primary.FindControl("txt_TeamName")));
            txt_TeamName.Focus();
            txt_TeamName.Attributes.Add("onfocus", "this.select();");
        }
        if((this.ddv_Primary.CurrentMode == System.Web.UI.WebControls.DetailsViewMode.ReadOnly)) {
            // Disables the button found at a fixed position in read-only mode; if that row, cell
            // or control is missing or is not a Button, the exception is ignored and nothing is
            // disabled.
            try {
                ((System.Web.UI.WebControls.Button)(this.ddv_Primary.Rows[4].Cells[0].Controls[2])).Enabled = false;
            }
            catch (System.Exception ) {
            }
        }
        // In edit mode the IsUsed key decides deletion: "0" enables the deleted checkbox, "1"
        // shows the in-use label; any other value leaves the checkbox disabled and the label
        // hidden.
        if((this.ddv_Primary.CurrentMode.CompareTo(System.Web.UI.WebControls.DetailsViewMode.Edit) == 0)) {
            string IsUsed = this.ddv_Primary.DataKey["IsUsed"].ToString();
            ((System.Web.UI.WebControls.CheckBox)(this.ddv_Primary.FindControl("cbx_Deleted"))).Enabled = (IsUsed == "0");
            ((System.Web.UI.WebControls.Label)(this.ddv_Primary.FindControl("lbl_Used"))).Visible = (IsUsed == "1");
        }
    }

    /// <summary>
    /// Writes the member count into the footer and sets the row buttons for the current filter.
    /// </summary>
    protected void dgv_Secondary_DataBound(object sender, System.EventArgs e) {
        System.Web.UI.WebControls.GridView GV = this.dgv_Secondary;
        if((GV.Rows.Count > 0)) {
            if((GV.Rows.Count == 1)) {
                this.Record = " Record";
            }
            GV.FooterRow.Cells[1].Text = (GV.Rows.Count.ToString() + this.Record);
            foreach (System.Web.UI.WebControls.GridViewRow row in GV.Rows) {
                for (int i = 0; (i < GV.Columns.Count); i = (i + 1)) {
                    // Column 5 holds the member status text; an "Active" row sets the grid-wide
                    // row style.
                    if((row.Cells[5].Text == "Active")) {
                        GV.RowStyle.BackColor = System.Drawing.Color.FromArgb(255, 247, 246, 243);
                    }
                }
                // In the deleted-members view the delete button reads "Restore" and Select is
                // hidden; otherwise it reads "Remove" and Select is shown. Each row must contain
                // bt_Delete and bt_Select.
                if((this.cbx_MemberDeleted.Checked == true)) {
                    ((System.Web.UI.WebControls.Button)(row.FindControl("bt_Delete"))).Text = "Restore";
                    ((System.Web.UI.WebControls.Button)(row.FindControl("bt_Select"))).Visible = false;
                }
                else {
                    ((System.Web.UI.WebControls.Button)(row.FindControl("bt_Delete"))).Text = "Remove";
                    ((System.Web.UI.WebControls.Button)(row.FindControl("bt_Select"))).Visible = true;
                }
            }
        }
    }

    /// <summary>
    /// Colors each data row by the status text in column 5: Inactive salmon, Future light blue,
    /// Deleted khaki; header and footer rows are skipped.
    /// </summary>
    protected void dgv_Secondary_RowDataBound(object sender, System.Web.UI.WebControls.GridViewRowEventArgs e) {
        int columnIndex = 5;
        if((e.Row.RowType == System.Web.UI.WebControls.DataControlRowType.DataRow)) {
            foreach (System.Web.UI.WebControls.DataControlFieldCell cell in e.Row.Cells) {
                if((e.Row.Cells[columnIndex].Text == "Inactive")) {
                    e.Row.BackColor = System.Drawing.Color.LightSalmon;
                }
                if((e.Row.Cells[columnIndex].Text == "Future")) {
                    e.Row.BackColor = System.Drawing.Color.LightBlue;
                }
                if((e.Row.Cells[columnIndex].Text == "Deleted")) {
                    e.Row.BackColor = System.Drawing.Color.Khaki;
                }
            }
        }
    }

    /// <summary>
    /// Writes the sample row count into the footer's second cell.
    /// </summary>
    protected void dgv_Sample_DataBound(object sender, System.EventArgs e) {
        System.Web.UI.WebControls.GridView GV = this.dgv_Sample;
        if((GV.Rows.Count > 0)) {
            if((GV.Rows.Count == 1)) {
                this.Record = " Record";
            }
            GV.FooterRow.Cells[1].Text = (GV.Rows.Count.ToString() + this.Record);
        }
    }

    /// <summary>
    /// Viewing deleted members locks the search and add controls and hides any pending member pick;
    /// turning it off unlocks them.
    /// </summary>
    protected void cbx_MemberDeleted_CheckedChanged(object sender, System.EventArgs e) {
        if((this.cbx_MemberDeleted.Checked == true)) {
            this.btn_Member.Enabled = false;
            this.txt_Member.Enabled = false;
            this.dgv_Tertiary.Visible = false;
            this.lbl_Member.Visible = false;
            this.pnl_DateEffective.Visible = false;
            this.ddl_RoleType.Enabled = false;
            this.pnl_Member.Visible = false;
        }
        else {
            this.btn_Member.Enabled = true;
            this.txt_Member.Enabled = true;
            this.dgv_Tertiary.Visible = true;
            this.ddl_RoleType.Enabled = true;
        }
        // The search-result selection is cleared either way, so btn_AddMember_Click cannot reuse a
        // user picked before the filter changed.
        this.dgv_Tertiary.SelectedIndex = -1;
    }

    /// <summary>
    /// Runs after a member remove or restore: rebinds the list, clears the chosen user and hides
    /// the member details.
    /// </summary>
    protected void sql_Member_Deleted(object sender, System.Web.UI.WebControls.SqlDataSourceStatusEventArgs e) {
        this.dgv_Secondary.DataBind();
        this.hf_UserNo.Value = "0";
        this.pnl_Member.Visible = false;
        // When the current list is empty (for example the last deleted member was restored), the
        // deleted filter is turned off and searching is re-enabled.
        if((this.dgv_Secondary.Rows.Count == 0)) {
            this.cbx_MemberDeleted.Checked = false;
            this.btn_Member.Enabled = true;
            this.txt_Member.Enabled = true;
            this.dgv_Tertiary.Visible = true;
        }
        this.sub_MemberDeletedCount();
    }

    /// <summary>
    /// The "Close_Member" command hides the member details panel.
    /// </summary>
    protected void ddv_Member_ItemCommand(object sender, System.Web.UI.WebControls.DetailsViewCommandEventArgs e) {
        if((e.CommandName == "Close_Member")) {
            this.pnl_Member.Visible = false;
        }
    }

    /// <summary>
    /// In edit mode, sets up the member's SME checkbox and fills its role list from the page's role
    /// list.
    /// </summary>
    protected void ddv_Member_DataBound(object sender, System.EventArgs e) {
        if((this.ddv_Member.CurrentMode == System.Web.UI.WebControls.DetailsViewMode.Edit)) {
            System.Web.UI.WebControls.CheckBox cb_SME = ((System.Web.UI.WebControls.CheckBox)(this.ddv_Member.FindControl("cb_SME")));
            // Classification "3", stored in hf_TeamClassificationNo by
            // ddl_TeamClassification_SelectedIndexChanged, disables the SME checkbox.
            if((this.hf_TeamClassificationNo.Value == "3")) {
                cb_SME.Enabled = false;
            }
            else {
                cb_SME.Enabled = true;
            }
            // Copying only enabled items carries over the Lead or non-Lead filter: for "Lead",
            // roles 1 and 4 are offered.
            System.Web.UI.WebControls.DropDownList ddl = ((System.Web.UI.WebControls.DropDownList)(this.ddv_Member.FindControl("ddl_Role")));
            System.Web.UI.WebControls.Label lbl_Role = ((System.Web.UI.WebControls.Label)(this.ddv_Member.FindControl("lbl_Role")));
            // Emptying the list first stops items from piling up each time the view binds.
            ddl.Items.Clear();
            foreach (System.Web.UI.WebControls.ListItem lt in this.ddl_RoleType.Items) {
                if(lt.Enabled) {
                    // Copies of the ListItem objects are added, so the two lists do not share
                    // items.
                    ddl.Items.Add(new System.Web.UI.WebControls.ListItem(lt.Text, lt.Value));
                }
            }
            // Clearing first keeps any earlier selection from conflicting
            // with the one set next. The current role is matched by display text, so if the label
            // text is not found, nothing is selected.
            ddl.ClearSelection();
            if((ddl.Items.FindByText(lbl_Role.Text) != null)) {
                ddl.Items.FindByText(lbl_Role.Text).Selected = true;
            }
        }
    }

    /// <summary>
    /// Picks a member row: stores TeamNo, UniqueNo and UserNo from the row's data keys for the
    /// member details view.
    /// </summary>
    protected void dgv_Secondary_RowCommand(object sender, System.Web.UI.WebControls.GridViewCommandEventArgs e) {
        int num = System.Convert.ToInt16(e.CommandArgument.ToString());
        this.dgv_Secondary.SelectedIndex = num;
        this.hf_TeamNo.Value = this.dgv_Secondary.SelectedDataKey["TeamNo"].ToString();
        this.hf_UniqueNo.Value = this.dgv_Secondary.SelectedDataKey["UniqueNo"].ToString();
        this.hf_UserNo.Value = this.dgv_Secondary.SelectedDataKey["UserNo"].ToString();
        this.ddv_Member.Visible = true;
        // Details are shown only outside the deleted-members view.
        if((this.cbx_MemberDeleted.Checked == true)) {
            this.pnl_Member.Visible = false;
        }
        else {
            this.pnl_Member.Visible = true;
        }
    }

    /// <summary>
    /// Rebinds the member list so an edited role or status shows at once.
    /// </summary>
    protected void sql_Member_Updated(object sender, System.Web.UI.WebControls.SqlDataSourceStatusEventArgs e) {
        this.dgv_Secondary.DataBind();
    }

    /// <summary>
    /// While deleted teams are shown, adding, classification and status are locked; unchecking
    /// unlocks them. The selection is cleared either way.
    /// </summary>
    protected void cbx_Deleted_CheckedChanged(object sender, System.EventArgs e) {
        if((this.cbx_Deleted.Checked == true)) {
            this.btn_AddNew.Enabled = false;
            this.ddl_TeamClassification.Enabled = false;
            this.rbt_CurrentStatus.Enabled = false;
        }
        else {
            this.btn_AddNew.Enabled = true;
            this.ddl_TeamClassification.Enabled = true;
            this.rbt_CurrentStatus.Enabled = true;
        }
        this.dgv_Primary.SelectedIndex = -1;
    }

    /// <summary>
    /// Inactive status ("0") blocks adding, the deleted filter and the member and sample views;
    /// active re-enables adding and the deleted filter.
    /// </summary>
    protected void rbt_CurrentStatus_SelectedIndexChanged(object sender, System.EventArgs e) {
        if((this.rbt_CurrentStatus.SelectedValue == "0")) {
            this.btn_AddNew.Enabled = false;
            this.cbx_Deleted.Enabled = false;
            this.MenuMain.Items[1].Enabled = false;
            this.MenuMain.Items[2].Enabled = false;
        }
        else {
            this.btn_AddNew.Enabled = true;
            this.cbx_Deleted.Enabled = true;
        }
        // Clears the team selection so no row stays highlighted after the status list changes.
        this.dgv_Primary.SelectedIndex = -1;
    }
}
