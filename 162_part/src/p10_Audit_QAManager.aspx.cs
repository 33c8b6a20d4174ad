/*
 * Runs a quality-manager review page. On first load it stores the signed-in user number, fills the
 * user name and buddy-group list, and binds the primary summary grid. A command in the primary
 * grid puts the stage, report month and audit type into hidden fields. It then loads either a
 * per-sample grid or the case list, and picking a case opens the review view. Hidden fields and
 * view state carry the current selection across postbacks, while session values pass row data to
 * and from popup pages shown in an iframe. Submit and Hold first save the marked issue rows, then
 * change the case stage through stored procedures and return to the primary grid.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using telririx;

public partial class p10_Audit_QAManager : p10_BasePage 
{
    #region Variables


    /// <summary>
    /// Row index parsed from the last row command's argument; each handler sets it before use, so
    /// it holds nothing between requests.
    /// </summary>
    private int MyIndex;
    /// <summary>
    /// Footer suffix for row counts; the data-bound handlers switch it to the singular when a grid
    /// has exactly one row, and since a new page instance serves each request it starts plural
    /// again every time.
    /// </summary>
    string Record = " Records";
    #endregion
    #region Events
    protected void Page_Load(object sender, EventArgs e)
    {
        // The posted hidden field is not trusted: every postback takes the user number kept in
        // view state on the first load, so the reads and writes below use the signed-in user.
        if (IsPostBack)
            hf_SamUserNo.Value = ViewState["SamUserNo"] as string;
        // Everything below runs once per visit; later postbacks rely on view state and hidden
        // fields for the user number and the selection.
        if (!IsPostBack)
        {
            // The session flag is set on every first load, so any page reading ReviewMode in the
            // same session sees this page's mode after a visit here.
            Session["ReviewMode"] = "QAManager";
            // The menu title comes from the query string and is HTML-encoded before it goes into
            // the label; without a parameter a fixed caption is shown.
            if (Request.QueryString["MenuTitle"] != null)
                lbl_MenuTitle.Text = Server.HtmlEncode(Request.QueryString["MenuTitle"]);
            else
                lbl_MenuTitle.Text = "Quality Manager:";


            // A missing or empty session user number becomes "0", which Login treats as no user
            // and so never shows the top panel.
            if (Session["SAMUserNo"] != null && Session["SAMUserNo"] as string != "")
                hf_SamUserNo.Value = Session["SAMUserNo"].ToString();
            else
                hf_SamUserNo.Value = "0";
            // Keeping the value in view state lets each postback restore the field from this
            // first-load copy.
            ViewState["SamUserNo"] = hf_SamUserNo.Value;

            // Login resets all hidden fields and binds the primary grid, so it must run after the
            // user number is set.
            Login();
        }
    }
    /// <summary>
    /// Sets up the page for the stored user number: hidden state is reset, the name label and
    /// buddy-group drop-down are filled, and the top panel is shown only for a positive user
    /// number.
    /// </summary>
    protected void Login()
    {
        // Any failure here, including a user number that Convert.ToInt16 cannot parse, is caught
        // and shown only as "not found!" in the name label.
        try
        {
            string UserNo = hf_SamUserNo.Value;

            // Resetting first means the primary grid binds with stage, month and sample all at "0"
            // before any selection exists.
            sub_Initialize_HiddenValues();

            #region Labels
            string[] MyKeys;
            string[] MyValues;
            // Keys and values are passed as two parallel arrays, so each key must stay at the same
            // position as its value.
            MyKeys    = new string[] { "Option", "UserNo" };
            MyValues  = new string[] { "UserNo", UserNo };
            this.lbl_UserName.Text = PhoenixUtils.sub_StoredProcedure_Scalar("p10_Read_UserNo", MyKeys, MyValues);
            #endregion
            #region DropDowns
            string[] DDKeys;
            string[] DDValues;
            DDKeys      = new string[] { "Option", "UserNo" };
            DDValues    = new string[] { "MyBuddyGroup", UserNo };
            // The buddy-group list is filled from p10_Get_MyTeam with the "MyBuddyGroup" option;
            // sub_Load_Secondary later passes its selected value on.
            PhoenixUtils.sub_DropDownWithNumber(ddl_BuddyGroup, "p10_Get_MyTeam", DDKeys, DDValues);
            #endregion

            // For user "0" the panel keeps whatever visibility the markup gives it.
            if (Convert.ToInt16(UserNo) > 0)
                pnl_Top.Visible = true;
        }
        catch (Exception) { this.lbl_UserName.Text = "not found!"; }
    }
    /// <summary>
    /// Adds the footer totals and header colours to the primary grid, then adds each row's Total
    /// cell into its link button. For example, Total 3 and link text 2 show as 5 and add 5 to the
    /// footer of column 5.
    /// </summary>
    protected void dgv_Primary_DataBound(object sender, EventArgs e)
    {
        GridView MyView = this.dgv_Primary;
        if (MyView.Rows.Count > 0)
        {
            // CountTotal fills footer cells for columns 1 to 15, which the loop below then
            // reformats.
            UtilsForGridview.CountTotal(MyView, 1, 15);
            MyView.FooterRow.HorizontalAlign = HorizontalAlign.Center;
            MyView.FooterRow.Cells[1].HorizontalAlign = HorizontalAlign.Right;
            MyView.FooterRow.Cells[14].HorizontalAlign = HorizontalAlign.Right;
            MyView.FooterRow.Cells[15].HorizontalAlign = HorizontalAlign.Right;
            // A footer total of "0" is blanked, and any other total is shown with thousands
            // separators, so "1234" becomes "1,234".
            for (int x = 1; x < 16; x++)
            {
                if (MyView.FooterRow.Cells[x].Text == "0")
                    MyView.FooterRow.Cells[x].Text = "";
                else
                    MyView.FooterRow.Cells[x].Text = Convert.ToDouble(MyView.FooterRow.Cells[x].Text).ToString("#,##0");
            }
            MyView.FooterStyle.BackColor = System.Drawing.Color.White;
            MyView.FooterStyle.ForeColor = System.Drawing.Color.Black;
            MyView.HeaderRow.Cells[0].ForeColor = System.Drawing.Color.Black;
            MyView.HeaderRow.Cells[1].ForeColor = System.Drawing.Color.Black;
            MyView.HeaderRow.Cells[0].BackColor = System.Drawing.Color.LightBlue;
            MyView.HeaderRow.Cells[1].BackColor = System.Drawing.Color.LightBlue;
            // These header cells get the same colour as the header background, so their text is
            // hidden.
            MyView.HeaderRow.Cells[2].ForeColor = System.Drawing.Color.LightBlue;
            MyView.HeaderRow.Cells[3].ForeColor = System.Drawing.Color.LightBlue;
            MyView.HeaderRow.Cells[4].ForeColor = System.Drawing.Color.LightBlue;
            MyView.HeaderRow.Cells[5].ForeColor = System.Drawing.Color.LightBlue;
            MyView.HeaderRow.Cells[6].ForeColor = System.Drawing.Color.LightBlue;
            MyView.HeaderRow.Cells[7].ForeColor = System.Drawing.Color.LightBlue;
            MyView.HeaderRow.Cells[8].ForeColor = System.Drawing.Color.LightBlue;
            MyView.HeaderRow.Cells[9].ForeColor = System.Drawing.Color.LightBlue;
            MyView.HeaderRow.Cells[12].ForeColor = System.Drawing.Color.LightBlue;
            MyView.HeaderRow.Cells[13].ForeColor = System.Drawing.Color.LightBlue;
            MyView.HeaderRow.Cells[15].ForeColor = System.Drawing.Color.LightBlue;
        }

        // t1 and t2 are cleared after each row, so a blank Total cell or an empty link counts as 0
        // rather than keeping the previous row's value.
        int y = 0, count = 0;
        int t1 = 0, t2 = 0;
        foreach (GridViewRow Row in MyView.Rows)
        {
            // Column 2 can be used only in sample-level mode; the same rule is reapplied when the
            // checkbox changes.
            if (cbx_SampleLevel.Checked)
                Row.Cells[2].Enabled = true;                // Refenrence Sample
            else
                Row.Cells[2].Enabled = false;               // Refenrence Sample

            // The Total cell may hold a non-breaking space, either as a character or as the
            // "&nbsp;" entity; both are skipped before parsing.
            if (Row.Cells[4].Text != " " && Row.Cells[4].Text != "&nbsp;")
                t1 = Convert.ToInt16(Row.Cells[4].Text);    // Total

            if ((Row.Cells[5].Controls[0] as LinkButton).Text != "")
                t2 = Convert.ToInt16((Row.Cells[5].Controls[0] as LinkButton).Text);    // IE

            y = t1 + t2;
            // A zero sum leaves the link text unchanged, so an empty link stays empty instead of
            // showing "0".
            if (y > 0)
                (Row.Cells[5].Controls[0] as LinkButton).Text = y.ToString();

            count = count + y;
            y = 0;
            t1 = 0; t2 = 0;
        }
        // The summed count replaces the CountTotal value in footer column 5, and a zero sum shows
        // as a space.
        if (MyView.Rows.Count > 0)
            MyView.FooterRow.Cells[5].Text = count.ToString() == "0" ? " " : count.ToString();
    }
    /// <summary>
    /// The command name is used as the stage number and the argument as the row index. Selecting
    /// that row exposes its data keys for the month, audit type and caption.
    /// </summary>
    protected void dgv_Primary_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        MyIndex = Convert.ToInt16(e.CommandArgument.ToString());

        dgv_Primary.SelectedIndex = MyIndex;
        hf_StageNo.Value          = e.CommandName;
        // The report month is reformatted as a short date string in the server's culture before it
        // is stored and sent to the procedures.
        hf_ReportMonth.Value      = Convert.ToDateTime(dgv_Primary.SelectedDataKey["ReportMonth"].ToString()).ToShortDateString();
        hf_AuditTypeNo.Value      = dgv_Primary.SelectedDataKey["AuditTypeNo"].ToString();
        lbl_Stage.Text            = hf_ReportMonth.Value + " - " + dgv_Primary.SelectedDataKey["AuditType"].ToString();

        // All detail views are hidden first, so only the one chosen below is shown.
        txt_CaseNotes.Visible     = false;
        dgv_Secondary.Visible     = false;
        dgv_Tertiary.Visible      = false;

        // In sample-level mode the per-sample grid is shown and the case list waits for a sample
        // to be chosen; otherwise the case list loads at once with the current sample number.
        if (cbx_SampleLevel.Checked)
        {
            dgv_Secondary.Visible   = true;
            sub_Load_Secondary();
        }
        else
        {
            dgv_Tertiary.Visible    = true;
            sub_Load_Tertiary();
        }
    }
    /// <summary>
    /// Binds the per-sample grid from the current stage, month and audit type, the selected buddy
    /// group and the user, using the "ShowByStage" option and user type "Q".
    /// </summary>
    protected void sub_Load_Secondary()
    {
        #region Grid
        string[] MyKeys;
        string[] MyValues;
        MyKeys   = new string[] { "StageNo", "ReportMonth", "Option", "AuditTypeNo", "BuddyGroupNo", "AuditorNo", "UserType" };
        MyValues = new string[] { hf_StageNo.Value, hf_ReportMonth.Value, "ShowByStage", hf_AuditTypeNo.Value, ddl_BuddyGroup.SelectedValue, hf_SamUserNo.Value, "Q" };
        PhoenixUtils.sub_GridView(dgv_Secondary, "p10_Get_InventoryBySample", MyKeys, MyValues);
        #endregion
    }
    /// <summary>
    /// Switching sample mode clears the stage caption and the chosen sample and hides both detail
    /// grids, so nothing from the other mode stays on screen.
    /// </summary>
    protected void cbx_SampleLevel_CheckedChanged(object sender, EventArgs e)
    {
        lbl_Stage.Text                  = "";

        // Resetting the sample to "0" keeps a later case-list load from being filtered by a sample
        // picked earlier.
        hf_SampleNo.Value               = "0";

        dgv_Secondary.Visible           = false;
        dgv_Tertiary.Visible            = false;

        // Keeps column 2 of the primary grid usable only in sample-level mode, as the data-bound
        // handler does.
        foreach (GridViewRow Item in dgv_Primary.Rows)
        {
            if (cbx_SampleLevel.Checked)
                Item.Cells[2].Enabled   = true;
            else
                Item.Cells[2].Enabled   = false;
        }
    }
    /// <summary>
    /// Totals and button states are applied only when more than one row is bound; a one-row grid
    /// keeps its default footer and buttons.
    /// </summary>
    protected void dgv_Secondary_DataBound(object sender, EventArgs e)
    {
        GridView MyView = this.dgv_Secondary;
        if (MyView.Rows.Count > 1)
        {
            MyView.FooterStyle.BackColor    
                = System.Drawing.Color.White;
            MyView.FooterStyle.ForeColor    
                = System.Drawing.Color.Black;
            // CountTotal is asked for column 2 only.
            UtilsForGridview.CountTotal(MyView, 2, 2);
            MyView.FooterRow.HorizontalAlign    
                = HorizontalAlign.Center;

            foreach (GridViewRow Row in MyView.Rows)
            {
                // Stage "0" is the reset value from sub_Initialize_HiddenValues, so rows bound
                // before any stage command cannot be selected.
                if (hf_StageNo.Value == "0")
                {
                    Row.Cells[2].Enabled            = false;            // Disable Selection Button
                    Row.Cells[3].Enabled            = false;            // Disable Sample Link Button
                }
                else
                {
                    Row.Cells[2].Enabled            = true;             // Enable Selection Button
                    Row.Cells[3].Enabled            = true;             // Enable Sample Link Button
                }
            }
        }
    }
    /// <summary>
    /// Picking a sample stores its month and sample number from the row's data keys and loads the
    /// case list filtered by that sample.
    /// </summary>
    protected void dgv_Secondary_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        MyIndex                                     = Convert.ToInt16(e.CommandArgument.ToString());
        dgv_Secondary.SelectedIndex                 = MyIndex;

        // Here the month is the data key's own string, without the short-date reformatting used
        // for the primary grid.
        hf_ReportMonth.Value                        = dgv_Secondary.SelectedDataKey["ReportMonth"].ToString();
        hf_SampleNo.Value                           = dgv_Secondary.SelectedDataKey["SampleNo"].ToString();
        
        dgv_Tertiary.Visible                        = true;
        sub_Load_Tertiary();
    }
    /// <summary>
    /// Binds the case list from the stage, month, audit type, user and sample number in the hidden
    /// fields; a sample of "0" comes from the reset or from leaving sample mode.
    /// </summary>
    protected void sub_Load_Tertiary()
    {
        #region Grid
        string[] MyKeys;
        string[] MyValues;
        MyKeys   = new string[] { "StageNo", "ReportMonth", "AuditTypeNo", "UserNo", "SampleNo" };
        MyValues = new string[] { hf_StageNo.Value, hf_ReportMonth.Value, hf_AuditTypeNo.Value, hf_SamUserNo.Value, hf_SampleNo.Value };
        PhoenixUtils.sub_GridView(dgv_Tertiary, "p10_Get_InventoryBySample_QAManager", MyKeys, MyValues);
        #endregion
    }
    /// <summary>
    /// Each menu item's value is parsed as the MultiView index, so the values must be integers
    /// within the range of views.
    /// </summary>
    protected void MenuMain_MenuItemClick(object sender, MenuEventArgs e)
    {
        int ViewIndex = int.Parse(e.Item.Value);
        MultiViewMain.ActiveViewIndex = ViewIndex;

        //Return
        if (ViewIndex == 0)
        {
            // Going back to view 0 disables the closed-case tab and rebinds the primary grid so
            // its counts are current.
            MenuMain.Items[2].Enabled   = false;        // Closed Case
            lbl_Stage.Text              = "";           // Stage Text
            dgv_Primary.Visible         = true;
            dgv_Tertiary.Visible        = false;

            dgv_Primary.DataBind();
        }
        // The stage caption is cleared whichever view is chosen.
        lbl_Stage.Text = ""; 
    }
    /// <summary>
    /// Handles the case list: "Select" opens the case in review or closed-case view depending on
    /// the stage, and "SME" opens the SME question page in the iframe popup.
    /// </summary>
    protected void dgv_Tertiary_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        GridView MyView                 = this.dgv_Tertiary;
        
        MyIndex                         = Convert.ToInt16(e.CommandArgument.ToString());
        MyView.SelectedIndex            = MyIndex;
        // The instance number is stored for both commands, because the review controls, the popups
        // and later submits all read it from this hidden field.
        hf_UniqueInstanceNo.Value       = MyView.SelectedDataKey["UniqueInstanceNo"].ToString();

        // View
        if (e.CommandName == "Select")
        {
            // The Return tab is disabled while a case is open; Submit, Hold and the return buttons
            // enable it again.
            MenuMain.Items[0].Enabled   = false;                                    // Return Button
            MyView.SelectedIndex        = MyIndex;
            hf_EvaluationFormNo.Value   = MyView.SelectedDataKey["EvaluationFormNo"].ToString();

            //Enabled page 'review' during Auditor, Closed and Recorded Errors Stage
            if ((Convert.ToInt16(hf_StageNo.Value) > 0 && Convert.ToInt16(hf_StageNo.Value) < 12))
            {
                MenuMain.Items[1].Enabled               = true;
                MenuMain.Items[2].Enabled               = false;                    // Closed Case

                MultiViewMain.ActiveViewIndex           = 1;
                MenuMain.Items[1].Selected              = true;
                btn_Submit.Enabled                      = true;

                dgv_Review.Visible                      = true;
                pnl_Submit.Visible                      = true;
                pnl_ReadOnly.Visible                    = false;
                dgv_Review.EmptyDataText                = "No cases found";

                // Only stages 8 and 9 allow editing: other stages show the read-only panel with a
                // different empty-grid message.
                if(hf_StageNo.Value != "8" && hf_StageNo.Value != "9")  // Hide Detail, Submit
                {
                    pnl_Submit.Visible                  = false;
                    pnl_ReadOnly.Visible                = true;
                    dgv_Review.EmptyDataText            = "No errors have been charged yet.";
                }
                
                // Binding the review grid fires its data-bound handler, which sets the lost points
                // and loads the score grid; sub_EnableReview relies on both being done.
                dgv_Review.DataBind();
                sub_EnableReview();
            }

            // Stage 12 skips the review grid and shows the closed-case control for this instance
            // in view 2.
            if (hf_StageNo.Value == "12")
            {
                uc_ClosedCase.Refresh(hf_UniqueInstanceNo.Value);                   // Disable closed case (view) - no editing
                MenuMain.Items[0].Enabled       = true;                             // Return Button
                MenuMain.Items[1].Enabled       = false;                            // Details Button
                MenuMain.Items[2].Enabled       = true;                             // Closed Case Button
                MultiViewMain.ActiveViewIndex   = 2;
                MenuMain.Items[2].Selected      = true;
            }
        }
        //SME
        if (e.CommandName == "SME")
        {
            // The popup is read-only except in stages 8 and 9, the same rule used for the review
            // view.
            string ReadOnly = "false";
            if(hf_StageNo.Value != "8" && hf_StageNo.Value != "9")
                ReadOnly = "true";

            // Adding the "visible" class and showing the panel before Show makes the extender
            // display the iframe with its new source.
            this.pnl_iframeView.Attributes.Add("class", "visible");
            this.pnl_iframeView.Visible = true;
            this.ifm_Child.Attributes.Add("src", "p10_SME_Question.aspx?RecordType=QI&UniqueInstanceNo=" + hf_UniqueInstanceNo.Value + "&StageNo=" + hf_StageNo.Value + "&UserNo=" + hf_SamUserNo.Value + "&ReadOnly=" + ReadOnly);
            mpe_iFramePage.Show();
        }
    }
    /// <summary>
    /// Points the question, details and history controls at the current instance, enables the
    /// History tab only when history exists, and then refreshes the row buttons and the Submit
    /// state.
    /// </summary>
    protected void sub_EnableReview()
    {
        uc_p10_ViewAllQuestions.InstanceNo      = hf_UniqueInstanceNo.Value;                // Load all questions
        uc_p10_DetailsView.InstanceNo           = hf_UniqueInstanceNo.Value;                // Set instance to summary

        uc_p10_History.PrimaryKeyNo             = hf_UniqueInstanceNo.Value;
        if(uc_p10_History.sub_GetCount() > 0)
            MenuMain.Items[3].Enabled           = true;

        sub_RefreshReview();
    }
    /// <summary>
    /// Sets each review row's Edit and Reset buttons from its rebuttal and response labels, counts
    /// rows that are settled, and allows Submit only when every row is settled.
    /// </summary>
    protected void sub_RefreshReview()
    {
        int MyIssue             = 0;
        GridView MyView         = this.dgv_Review;
        foreach (GridViewRow Row in MyView.Rows)
        {
            // A row whose rebuttal is Agree, Remove, Closed or empty is view-only.
            if ((Row.FindControl("lbl_Rebuttal") as Label).Text == "Agree" || (Row.FindControl("lbl_Rebuttal") as Label).Text == "Remove" || (Row.FindControl("lbl_Rebuttal") as Label).Text == "Closed" || (Row.FindControl("lbl_Rebuttal") as Label).Text == "")
            {
                (Row.FindControl("btn_Edit") as Button).Text = "View";
                (Row.FindControl("btn_Edit") as Button).ForeColor = System.Drawing.Color.Blue;
                (Row.FindControl("btn_Edit") as Button).Enabled = true;
            }

            // Once a response is recorded the row can be edited and reset; without one, Reset is
            // off.
            if ((Row.FindControl("lbl_Response") as Label).Text != "")
            {
                (Row.FindControl("btn_Edit") as Button).Text = "Edit";
                (Row.FindControl("btn_Reset") as Button).Enabled = true;
            }
            else
                (Row.FindControl("btn_Reset") as Button).Enabled = false;

            // A "Remove" response sets the row's points cell to 0, so the footer total and lost
            // points drop by that row.
            if ((Row.FindControl("lbl_Response") as Label).Text == "Remove")
                Row.Cells[3].Text = "0";

            // Outside stages 8 and 9 this overrides the choices above, so every row can only be
            // viewed and none reset.
            if (hf_StageNo.Value != "8" && hf_StageNo.Value != "9")                 // Disable selction if sample is declined
            {
                (Row.FindControl("btn_Edit") as Button).Text = "View";
                (Row.FindControl("btn_Edit") as Button).ForeColor = System.Drawing.Color.Blue;
                (Row.FindControl("btn_Edit") as Button).Enabled = true;
                (Row.FindControl("btn_Reset") as Button).Enabled = false;
            }

            // A row is settled unless it is a Disagree with no response; with no rows both counts
            // are 0 and Submit is enabled.
            if ((Row.FindControl("lbl_Rebuttal") as Label).Text != "Disagree" || (Row.FindControl("lbl_Response") as Label).Text != "")
                MyIssue++;
        }

        if (MyView.Rows.Count > 0)
        {
            // The total is recounted after the edits above, so hf_LostPoint reflects removed rows
            // before the score is updated.
            UtilsForGridview.CountTotal(MyView, 3, 3);
            hf_LostPoint.Value              = MyView.FooterRow.Cells[3].Text;

            sub_IssueCount();
        }

        btn_Submit.Enabled = (MyIssue == MyView.Rows.Count);
    }
    /// <summary>
    /// The marked issue rows and attachments are saved first, then the stage is changed for the
    /// instance, and the page returns to the primary grid.
    /// </summary>
    protected void btn_Submit_Click(object sender, EventArgs e)
    {
        sub_Hold();

        string[] MyKeys;
        string[] MyValues;
        MyKeys      = new string[] { "UniqueInstanceNo" };
        MyValues    = new string[] { hf_UniqueInstanceNo.Value };
        PhoenixUtils.sub_StoredProcedure_NonQuery("p10_Change_StageNo_Manager", MyKeys, MyValues);

        sub_Return();
    }
    /// <summary>
    /// Saves the same way as Submit but calls the stage procedure with the "Hold" option, the
    /// current stage and role type "M".
    /// </summary>
    protected void btn_Hold_Click(object sender, EventArgs e)
    {
        sub_Hold();

        string[] MyKeys;
        string[] MyValues;
        MyKeys      = new string[] { "Option", "UniqueInstanceNo", "StageNo", "RoleType" };
        MyValues    = new string[] { "Hold", hf_UniqueInstanceNo.Value, hf_StageNo.Value, "M" };
        PhoenixUtils.sub_StoredProcedure_NonQuery("p10_Change_StageNo", MyKeys, MyValues);

        sub_Return();
    }
    /// <summary>
    /// Rebinds the primary grid, hides both detail grids and resets the menu to view 0 with only
    /// Return enabled.
    /// </summary>
    protected void sub_Return()
    {
        dgv_Primary.DataBind();
        dgv_Tertiary.Visible            = false;
        dgv_Secondary.Visible           = false;
        MenuMain.Items[0].Enabled       = true;                 // Return Button
        MenuMain.Items[1].Enabled       = false;                // Details Button
        MenuMain.Items[2].Enabled       = false;                // Closed Case Button
        MenuMain.Items[3].Enabled       = false;                // History
        MultiViewMain.ActiveViewIndex   = 0;
        MenuMain.Items[0].Selected      = true;
        lbl_Stage.Text                  = "";
        dgv_Primary.SelectedIndex       = -1;
    }
    /// <summary>
    /// Saves every review row marked with a one-letter selection code and then posts the attachment
    /// submit for the instance.
    /// </summary>
    protected void sub_Hold()
    {
        foreach (GridViewRow Row in dgv_Review.Rows)
        {
            // Only rows marked by save ("C") or reset ("D") have a one-letter code; unchanged rows
            // are not sent.
            if ((Row.FindControl("lbl_Selected") as Label).Text.Length == 1)
            {
                // An error level of "Processor" is sent as "1"; every other text, including empty,
                // is sent as "2".
                string ErrorLevelNo = (Row.FindControl("lbl_ErrorLevel") as Label).Text == "Processor" ? "1" : "2";
                sub_HoldAuditActivity(hf_StageNo.Value, hf_SamUserNo.Value,
                (Row.FindControl("lbl_Comments") as Label).Text,                // Comments
                (Row.FindControl("lbl_Response") as Label).Text,                // Response
                (Row.FindControl("lbl_Selected") as Label).Text,                // Selection Code
                    Row.Cells[8].Text,
                (Row.FindControl("lbl_DriverNo") as Label).Text,
                (Row.FindControl("lbl_RootCause1No") as Label).Text,
                (Row.FindControl("lbl_RootCause2No") as Label).Text,
                (Row.FindControl("lbl_RootCause3No") as Label).Text,
                (Row.FindControl("lbl_CPOwned") as Label).Text,
                ErrorLevelNo
                );
            }
        }

        #region Post to Attachments
        // The attachment procedure runs even when no row was marked.
        string[] ArrPostL;
        string[] ArrPostV;
        ArrPostL = new string[] { "Option", "UniqueInstanceNo", "UploadedByNo" };
        ArrPostV = new string[] { "Submit", hf_UniqueInstanceNo.Value, hf_SamUserNo.Value };
        PhoenixUtils.sub_StoredProcedure_NonQuery("p10_Load_File", ArrPostL, ArrPostV);
        #endregion
    }
    /// <summary>
    /// Sends one issue row to p10_Hold_AuditIssue with the "Activity" option; the instance number
    /// comes from the hidden field, not from a parameter.
    /// </summary>
    protected void sub_HoldAuditActivity(string StageNo, string UserNo, string Comments, string Response, string Selected, string UniqueIssueNo, string DriverNo, string RootCause1No, string RootCause2No, string RootCause3No, string CPOwned, string ErrorLevelNo)
    {
        PhoenixUtils.sub_StoredProcedure_NonQuery("p10_Hold_AuditIssue",
            new string[] { "Option", "StageNo", "SAMUserNo", "Comments", "Selected", "UniqueIssueNo", "Response", "DriverNo", "RootCause1No", "RootCause2No", "RootCause3No", "CPOwned", "ErrorLevelNo", "UniqueInstanceNo" },
            new string[] { "Activity", StageNo, UserNo, Comments, Selected, UniqueIssueNo, Response, DriverNo, RootCause1No, RootCause2No, RootCause3No, CPOwned, ErrorLevelNo, hf_UniqueInstanceNo.Value });
    }
    /// <summary>
    /// Sends one issue update to p10_Update_AuditActivity with the "Save" option and action code
    /// "H".
    /// </summary>
    protected void sub_SaveAuditActivity(string UniqueIssueNo, string StageNo, string UserNo, string Comments, string CommentLevelNo, string Response, string Selected)
    {
        PhoenixUtils.sub_StoredProcedure_NonQuery("p10_Update_AuditActivity",
            new string[] { "UniqueIssueNo", "StageNo", "Comments", "CommentLevelNo", "SAMUserNo", "Response", "Selected", "Option", "ActionCode" },
            new string[] { UniqueIssueNo,     StageNo,  Comments,   CommentLevelNo,   UserNo,      Response,   Selected,   "Save",    "H" });
    }

    /// <summary>
    /// Closing the popup removes its class and source so the next open starts empty, and clears the
    /// session keys listed in sub_ClearSession.
    /// </summary>
    protected void btn_CloseQuestion_Click(object sender, EventArgs e)
    {
        this.pnl_iframeView.Attributes.Remove("class");
        this.ifm_Child.Attributes.Remove("src");

        sub_ClearSession();
        this.pnl_iframeView.Visible = false;
    }
    /// <summary>
    /// Removes the case-level session keys.
    /// </summary>
    protected void sub_ClearSession()
    {
        Session.Remove("UniqueInstanceNo");
        Session.Remove("LostPoint");
        Session.Remove("BusinessOwnerNo");
        Session.Remove("TeamNo");
        Session.Remove("ErrorLevelNo");
        Session.Remove("ErrorLevel");
        Session.Remove("SOPNo");
        Session.Remove("SOPStep");
        Session.Remove("Comments");
        Session.Remove("SOPName");
    }
    /// <summary>
    /// Copies what the popup left in session into the selected review row and marks it "C" so
    /// sub_Hold will save it. It relies on dgv_Review_RowCommand having selected the row and on
    /// every session key being set.
    /// </summary>
    protected void btn_SaveQuestion_Click(object sender, EventArgs e)
    {
        this.pnl_iframeView.Attributes.Remove("class");
        this.ifm_Child.Attributes.Remove("src");

        // The row index comes from the review grid's selection, so it must still match the row the
        // popup was opened for.
        int Index = dgv_Review.SelectedIndex;
        (dgv_Review.Rows[Index].FindControl("lbl_Response") as Label).Text = Session["Response"].ToString();
        (dgv_Review.Rows[Index].FindControl("lbl_Comments") as Label).Text = Session["Comments"].ToString();
        (dgv_Review.Rows[Index].FindControl("lbl_DriverNo") as Label).Text = Session["DriverNo"].ToString();
        (dgv_Review.Rows[Index].FindControl("lbl_RootCause1No") as Label).Text = Session["RootCause1No"].ToString();
        (dgv_Review.Rows[Index].FindControl("lbl_RootCause2No") as Label).Text = Session["RootCause2No"].ToString();
        (dgv_Review.Rows[Index].FindControl("lbl_RootCause3No") as Label).Text = Session["RootCause3No"].ToString();
        (dgv_Review.Rows[Index].FindControl("lbl_CPOwned") as Label).Text = Session["CPOwned"].ToString();
        (dgv_Review.Rows[Index].FindControl("lbl_ErrorLevel") as Label).Text = Session["ErrorLevel"].ToString();
        (dgv_Review.Rows[Index].FindControl("lbl_Selected") as Label).Text = "C";

        // Refreshing recounts points, issues and the score after the row changes.
        sub_RefreshReview();
    }
    
    /// <summary>
    /// Shows the case count in the footer, for example "1 Record" or "3 Records".
    /// </summary>
    protected void dgv_Tertiary_DataBound(object sender, EventArgs e)
    {
        GridView MyView = this.dgv_Tertiary;
        if (MyView.Rows.Count > 0)
        {
            MyView.FooterStyle.BackColor    
                = System.Drawing.Color.White;
            MyView.FooterStyle.ForeColor    
                = System.Drawing.Color.Black;
            int T0  = MyView.Rows.Count;
            if (T0 == 1)
            {
                Record      = " Record";
            }
            MyView.FooterRow.Cells[1].Text  
                = MyView.Rows.Count.ToString() + Record;
        }
    }
    /// <summary>
    /// Opens the SME question page for the current case from a button, with the same read-only rule
    /// and query values as the case-list "SME" command.
    /// </summary>
    protected void btn_SMEQuestion_Click(object sender, EventArgs e)
    {
        string ReadOnly = "false";
        if(hf_StageNo.Value != "8" && hf_StageNo.Value != "9")
            ReadOnly = "true";

        this.pnl_iframeView.Attributes.Add("class", "visible");
        this.pnl_iframeView.Visible = true;
        this.ifm_Child.Attributes.Add("src", "p10_SME_Question.aspx?RecordType=QI&UniqueInstanceNo=" + hf_UniqueInstanceNo.Value + "&StageNo=" + hf_StageNo.Value + "&UserNo=" + hf_SamUserNo.Value + "&ReadOnly=" + ReadOnly);
        mpe_iFramePage.Show();
    }
    /// <summary>
    /// Rebinds the primary grid and reloads the case list with the current hidden values, then
    /// shows view 0 with only Return enabled.
    /// </summary>
    protected void btn_Return_Click(object sender, EventArgs e)
    {
        dgv_Primary.DataBind();
        sub_Load_Tertiary();
        MenuMain.Items[0].Enabled       = true;                 // Return Button
        MenuMain.Items[1].Enabled       = false;                // Details Button
        MenuMain.Items[2].Enabled       = false;                // Closed Case Button
        MenuMain.Items[3].Enabled       = false;                // History
        MultiViewMain.ActiveViewIndex   = 0;
        MenuMain.Items[0].Selected      = true;
    }
    /// <summary>
    /// A new buddy group hides the case list and clears the caption; the next primary command loads
    /// with the new group.
    /// </summary>
    protected void ddl_BuddyGroup_SelectedIndexChanged(object sender, EventArgs e)
    {
        dgv_Tertiary.Visible            = false;
        lbl_Stage.Text                  = "";
    }
    /// <summary>
    /// Shows the history view in view 3 and marks its tab.
    /// </summary>
    protected void btn_History_Click(object sender, EventArgs e)
    {
        MultiViewMain.ActiveViewIndex   = 3;
        MenuMain.Items[3].Enabled       = true;
        MenuMain.Items[3].Selected      = true;
    }
    /// <summary>
    /// Totals the points column into the footer and into hf_LostPoint, shows the row count, then
    /// loads the score grid for the current instance.
    /// </summary>
    protected void dgv_Review_DataBound(object sender, EventArgs e)
    {
        GridView MyView                     = this.dgv_Review;

        if (MyView.Rows.Count > 0)
        {
            // The footer total of column 3 is the lost-point figure that sub_UpdateScore subtracts
            // from the maximum score.
            UtilsForGridview.CountTotal(MyView, 3, 3);
            MyView.FooterStyle.BackColor    = System.Drawing.Color.White;
            MyView.FooterStyle.ForeColor    = System.Drawing.Color.Black;
            hf_LostPoint.Value              = MyView.FooterRow.Cells[3].Text;
            MyView.FooterRow.Cells[3].HorizontalAlign = HorizontalAlign.Center;
            int T0  = MyView.Rows.Count;
            if (T0 == 1)
            {
                Record      = " Record";
            }
            MyView.FooterRow.Cells[1].Text  = MyView.Rows.Count.ToString() + Record;
        }

        // The score grid is bound even when the review grid is empty.
        sub_Load_Score();
    }
    /// <summary>
    /// Handles a review row: "iframe" opens the review popup with the row's values, and "Reset"
    /// clears the row's recorded answer and its attached file.
    /// </summary>
    protected void dgv_Review_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        GridView MyView = this.dgv_Review;

        MyIndex = Convert.ToInt16(e.CommandArgument.ToString());
        MyView.SelectedIndex = MyIndex;
        hf_UniqueIssueNo.Value = MyView.SelectedDataKey["UniqueIssueNo"].ToString();
        hf_QuestionNo.Value = MyView.SelectedDataKey["QuestionNo"].ToString();
        // The question text is escaped with Uri.EscapeDataString, so spaces, ampersands and
        // similar characters survive in the query string.
        string QuestionEnc = Uri.EscapeDataString(MyView.SelectedDataKey["Question"].ToString());

        if (e.CommandName == "iframe")
        {
            // The row's labels go into session so the popup can read them and
            // btn_SaveQuestion_Click can read its answers back.
            Session["Response"] = (MyView.SelectedRow.FindControl("lbl_Response") as Label).Text;
            Session["Comments"] = (MyView.SelectedRow.FindControl("lbl_Comments") as Label).Text;
            Session["ErrorLevel"] = (MyView.SelectedRow.FindControl("lbl_ErrorLevel") as Label).Text;
            Session["DriverNo"] = (MyView.SelectedRow.FindControl("lbl_DriverNo") as Label).Text;
            Session["RootCause1No"] = (MyView.SelectedRow.FindControl("lbl_RootCause1No") as Label).Text;
            Session["RootCause2No"] = (MyView.SelectedRow.FindControl("lbl_RootCause2No") as Label).Text;
            Session["RootCause3No"] = (MyView.SelectedRow.FindControl("lbl_RootCause3No") as Label).Text;
            Session["CPOwned"] = (MyView.SelectedRow.FindControl("lbl_CPOwned") as Label).Text;
            Session["EditMode"] = (MyView.SelectedRow.FindControl("btn_Edit") as Button).Text;
            Session["ErrorLevel"] = (MyView.SelectedRow.FindControl("lbl_ErrorLevel") as Label).Text;
            pnl_iframeView.Attributes.Add("class", "visible");
            pnl_iframeView.Visible = true;
            ifm_Child.Attributes.Add("src", "p10_Audit_Review_PopUp.aspx?UniqueInstanceNo=" + hf_UniqueInstanceNo.Value + "&UniqueIssueNo=" + hf_UniqueIssueNo.Value + "&Question=" + QuestionEnc + "&SamUserNo=" + hf_SamUserNo.Value + "&QuestionNo=" + hf_QuestionNo.Value + "&StageNo=" + hf_StageNo.Value + "&QAManager=1");
            mpe_iFramePage.Show();
        }

        // Reset copies column 2 into column 3, the column summed into lost points, so an earlier
        // "Remove" that set it to 0 is undone.
        if (e.CommandName == "Reset")
        {
            MyView.SelectedRow.Cells[3].Text                                                            = MyView.SelectedRow.Cells[2].Text;

            (MyView.SelectedRow.FindControl("lbl_Response") as Label).Text                              = "";   // Response
            (MyView.SelectedRow.FindControl("lbl_Comments") as Label).Text                              = "";   // Comments
            (MyView.SelectedRow.FindControl("lbl_Selected") as Label).Text                              = "D";  // Selected; No return from Drop Down
            (MyView.SelectedRow.FindControl("lbl_ErrorLevel") as Label).Text                            = "";   // Level of error
            (MyView.SelectedRow.FindControl("lbl_DriverNo") as Label).Text                              = "";   // DriverNo
            (MyView.SelectedRow.FindControl("lbl_RootCause1No") as Label).Text                          = "";   // RootCause1No
            (MyView.SelectedRow.FindControl("lbl_RootCause2No") as Label).Text                          = "";   // RootCause2No
            (MyView.SelectedRow.FindControl("lbl_RootCause3No") as Label).Text                          = "";   // RootCause3No
            (MyView.SelectedRow.FindControl("lbl_CPOwned") as Label).Text                               = "";   // CPOwned

            // The popup's session values are dropped so a later save cannot reapply the cleared
            // answer.
            Session.Remove("Response");   // Response
            Session.Remove("Comments");   // Comments
            Session.Remove("Question");   // Question
            Session.Remove("DriverNo");   // Driver
            Session.Remove("RootCause1No");   // RootCause1
            Session.Remove("RootCause2No");   // RootCause2
            Session.Remove("RootCause3No");   // RootCause3
            Session.Remove("CPOwned");   // CP Owned
            Session.Remove("ErrorLevel");   // ErrorLevel

            // The attached file is cleared before the refresh, and the refresh then recounts
            // points and the Submit state.
            sub_RemoveAttachedFile();
            sub_RefreshReview();
        }
    }
    /// <summary>
    /// Clears the attached file for the current instance, stage, issue and question.
    /// </summary>
    protected void sub_RemoveAttachedFile()
    {
        string[] MyKeys;
        string[] MyValues;
        MyKeys      = new string[] { "UniqueInstanceNo", "StageNo", "UniqueIssueNo", "QuestionNo" };
        MyValues    = new string[] { hf_UniqueInstanceNo.Value, hf_StageNo.Value, hf_UniqueIssueNo.Value, hf_QuestionNo.Value };
        PhoenixUtils.sub_StoredProcedure_NonQuery("p10_Reset_AttachedFile", MyKeys, MyValues);
    }
    /// <summary>
    /// Inserts an extra header row above the case list's normal header, grouping the columns as
    /// "Appeal" over 6, "SME Questions" over 3, and two single blank cells, 11 columns in all.
    /// </summary>
    protected void dgv_Tertiary_RowCreated(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.Header)
        {
            GridViewRow headerRow = new GridViewRow(0, 0, DataControlRowType.Header, DataControlRowState.Insert);

            headerRow.BackColor     = System.Drawing.Color.LightBlue;
            headerRow.ForeColor     = System.Drawing.Color.Black;

            TableCell headerCell    = new TableCell();
            headerCell.Text         = "Appeal";
            headerCell.ColumnSpan   = 6;
            headerRow.Cells.Add(headerCell);

            headerCell              = new TableCell();
            headerCell.Text         = "SME Questions";
            headerCell.ColumnSpan   = 3;
            headerRow.Cells.Add(headerCell);

            headerCell              = new TableCell();
            headerCell.Text         = "";
            headerRow.Cells.Add(headerCell);

            headerCell              = new TableCell();
            headerCell.Text         = "";
            headerRow.Cells.Add(headerCell);

            // Controls[0] is the grid's inner table; inserting at 0 puts the group row above the
            // normal header.
            dgv_Tertiary.Controls[0].Controls.AddAt(0, headerRow);
        }
    }
    #endregion
    #region Section Initialize Hidden-Values
    /// <summary>
    /// Resets every selection field to "0", binds the primary grid, hides the review and case grids
    /// and returns the menu to view 0 with only Return enabled.
    /// </summary>
    protected void sub_Initialize_HiddenValues()
    {
        hf_StageNo.Value            = "0";
        hf_EvaluationFormNo.Value   = "0";
        hf_UniqueInstanceNo.Value   = "0";
        hf_UniqueIssueNo.Value      = "0";
        hf_Index.Value              = "0";
        hf_Point.Value              = "0";
        hf_SampleNo.Value           = "0";
        hf_ReportMonth.Value        = "0";
        hf_NewSample.Value          = "0";
        hf_AuditTypeNo.Value        = "0";
        hf_IssueCount.Value         = "0";
        hf_QuestionNo.Value         = "0";
        hf_LostPoint.Value          = "0";

        // The primary grid binds after the reset, so it loads with no stage or sample selected.
        dgv_Primary.DataBind();

        dgv_Review.Visible          = false;
        dgv_Tertiary.Visible        = false;

        MenuMain.Items[0].Enabled   = true;                 // Return Button
        MenuMain.Items[1].Enabled   = false;                // Details Button
        MenuMain.Items[2].Enabled   = false;                // Closed Case Button
        MenuMain.Items[3].Enabled   = false;                // History

        MultiViewMain.ActiveViewIndex   = 0;
        MenuMain.Items[0].Selected      = true;
        lbl_Stage.Text                  = "";               // Stage
        dgv_Primary.SelectedIndex       = -1;               // Primary  
    }
    #endregion

    #region Scores
    /// <summary>
    /// Hides the score grid's footer whenever it has rows.
    /// </summary>
    protected void dgv_Score_DataBound(object sender, EventArgs e)
    {
        GridView MyView = this.dgv_Score;
        if (MyView.Rows.Count > 0)
        {
            MyView.FooterRow.Visible = false;
        }
    }
    /// <summary>
    /// Binds the score grid for the current instance with the "Read" option.
    /// </summary>
    protected void sub_Load_Score()
    {
        string[] MyKeys;
        string[] MyValues;
        MyKeys = new string[] { "Option", "UniqueInstanceNo" };
        MyValues = new string[] { "Read", hf_UniqueInstanceNo.Value};

        PhoenixUtils.sub_GridView(dgv_Score, "p10_Update_Points", MyKeys, MyValues);
    }
    /// <summary>
    /// Counts review rows whose rebuttal is Agree, Disagree, ErrorCharged or Uphold and whose
    /// response is not "Remove", stores the count, then updates the score.
    /// </summary>
    protected void sub_IssueCount()
    {
        GridView MyView = this.dgv_Review;
        int Count = 0;
        foreach (GridViewRow Row in MyView.Rows)
        {
            string Response = (Row.FindControl("lbl_Response") as Label).Text;
            if ((Row.FindControl("lbl_Rebuttal") as Label).Text == "Agree" || (Row.FindControl("lbl_Rebuttal") as Label).Text == "Disagree" || (Row.FindControl("lbl_Rebuttal") as Label).Text == "ErrorCharged" || (Row.FindControl("lbl_Rebuttal") as Label).Text == "Uphold")
            {
                if (Response != "Remove")
                    Count++;
            }
        }
        hf_IssueCount.Value = Count.ToString();
        sub_UpdateScore();
    }
    /// <summary>
    /// Fills the single score row: earned points are the maximum minus hf_LostPoint, and the score
    /// is their ratio. For example, maximum 100 and 7 lost give 93 earned and 0.93, shown as a
    /// percentage with two decimals.
    /// </summary>
    protected void sub_UpdateScore()
    {
        GridView MyView = this.dgv_Score;
        MyView.Visible = true;
        float Score = 0;
        float PointsEarned = 0;
        float Maxscore = 0;
        // Any number of rows other than exactly one leaves the score grid unchanged.
        if (MyView.Rows.Count == 1)
        {
            foreach (GridViewRow Row in MyView.Rows)
            {
                (Row.FindControl("lbl_IssueCount") as Label).Text = hf_IssueCount.Value;
                // Column 1 holds the maximum score and is parsed as Int16.
                Maxscore = Convert.ToInt16(Row.Cells[1].Text);
                PointsEarned = Maxscore - Convert.ToInt16(hf_LostPoint.Value);
                (Row.FindControl("lbl_PointsEarned") as Label).Text = PointsEarned.ToString();
                Score = PointsEarned / Maxscore;
                (Row.FindControl("lbl_OverallScore") as Label).Text = String.Format("{0:P2}", Score);
            }
        }
    }
    #endregion

    /// <summary>
    /// Returns to view 0 with only Return enabled, without rebinding any grid.
    /// </summary>
    protected void btn_GoBack_Click(object sender, EventArgs e)
    {
        MenuMain.Items[0].Enabled = true;
        MenuMain.Items[1].Enabled = false;
        MenuMain.Items[2].Enabled = false;
        MenuMain.Items[3].Enabled = false;
        MultiViewMain.ActiveViewIndex = 0;
        MenuMain.Items[0].Selected = true;
    }
}
