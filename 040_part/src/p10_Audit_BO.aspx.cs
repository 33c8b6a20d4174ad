/*
 * Runs the business-owner review screen for audit samples, moving a user from a summary grid to a
 * per-sample review and to a closed-case view through a three-item menu and a MultiView. Hidden
 * fields carry the working state between postbacks: stage, report month, audit type, instance,
 * issue and the business owner whose list is shown. Picking a summary row either starts a new
 * instance, resumes an existing one or lists its samples. Review rows are edited in an iframe
 * popup whose values pass back through Session and are copied into hidden row labels. Submit and
 * Hold then write the changed rows through stored procedures and return to the list.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;

public partial class p10_Audit_BO : p10_BasePage
{
    /// <summary>
    /// Footer suffix for row counts. It switches to singular when a grid has exactly one row; a new
    /// page object is built on every request, so it starts plural each time.
    /// </summary>
    private string Record = " Records";
    private string stageNo = "100";
    /// <summary>
    /// Row index taken from the CommandArgument of whichever grid raised the last row command.
    /// </summary>
    private int MyIndex;
    private int RespondCount;

    /// <summary>
    /// Typed access to the current request's profile.
    /// </summary>
    protected DefaultProfile Profile => (DefaultProfile)Context.Profile;

    protected HttpApplication ApplicationInstance => Context.ApplicationInstance;

    #region Page_Load

    protected void Page_Load(object sender, EventArgs e)
    {
        // On postbacks the user number comes back from ViewState, replacing whatever the hidden
        // field posted, and all first-load setup is skipped.
        if (IsPostBack)
        {
            hf_SamUserNo.Value = ViewState["SamUserNo"] as string;
            return;
        }
        // Seeds shared session state for this review run: no instance chosen yet, and the review
        // mode is BO.
        Session["UniqueInstanceNo"] = "0";
        Session["ReviewMode"] = "BO";

        // ### Show the menu title in the header
        const string bop = "Business Owner Review: ";
        // The query-string title is HTML-encoded because label text is rendered as-is.
        lbl_MenuTitle.Text = Request.QueryString["MenuTitle"] != null
            ? HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"])
            : bop;
        // A missing or empty session user becomes "0"; Login then leaves pnl_Top hidden.
        hf_SamUserNo.Value = Session["SAMUserNo"] != null && Session["SAMUserNo"].ToString() != "" ? Session["SAMUserNo"].ToString() : "0";
        ViewState["SamUserNo"] = hf_SamUserNo.Value;
        // Login reads hf_SamUserNo, so it has to run after the field is set above.
        Login();
        // Fills the end-session dropdown with the lookup codes of category EndSession.
        PhoenixUtils.sub_DropDownWithNumber(ddl_EndSession, "p10_List_LookupCode", new[] { "Option", "LookupCategory" },
            new[] { "LookupWithSelect", "EndSession" });
    }

    /// <summary>
    /// Resets every hidden field, looks up the user's name and fills the team dropdown. The
    /// business owner shown defaults to the signed-in user. Any exception sets the name label to
    /// "not found!", but steps that already ran keep their effects.
    /// </summary>
    protected void Login()
    {
        // ### Business Owner
        try
        {
            var SamUserNo = hf_SamUserNo.Value;
            sub_Initialize_HiddenValues();
            lbl_UserName.Text = PhoenixUtils.sub_StoredProcedure_Scalar("p10_Read_UserNo", new[] { "Option", "UserNo" },
                new[] { "UserNo", SamUserNo });
            PhoenixUtils.sub_DropDownWithNumber(ddl_Team, "p10_Get_MyTeam", new[] { "Option", "UserNo" },
                new[] { "MyTeam", SamUserNo });
            ddl_TeamMember.ClearSelection();
            ddl_TeamMember.Visible = false;
            hf_BOUserNo.Value = SamUserNo;
            // Convert.ToInt16 throws for non-numeric text or values outside -32768..32767, and the
            // catch below handles it. A value of "0" keeps the panel hidden.
            if (Convert.ToInt16(SamUserNo) > 0) pnl_Top.Visible = true;
            dgv_Primary.SelectedIndex = -1;
        }
        catch (Exception)
        {
            lbl_UserName.Text = "not found!";
        }
    }

    protected void dgv_Primary_DataBound(object sender, EventArgs e)
    {
        var gv = dgv_Primary;
        // An empty grid has no footer row to style.
        if (gv.Rows.Count <= 0) return;
        UtilsForGridview.CountTotal(gv, 1, 15);
        gv.FooterRow.HorizontalAlign = HorizontalAlign.Center;
        gv.FooterRow.Cells[1].HorizontalAlign = HorizontalAlign.Right;
        gv.FooterRow.Cells[14].HorizontalAlign = HorizontalAlign.Right;
        gv.FooterRow.Cells[15].HorizontalAlign = HorizontalAlign.Right;
        for (var i = 1; i < 16; i++)
            if (gv.FooterRow.Cells[i].Text == "0")
                gv.FooterRow.Cells[i].Text = "";
            else
                gv.FooterRow.Cells[i].Text = Convert.ToDouble(gv.FooterRow.Cells[i].Text).ToString("#,##0");

        gv.FooterStyle.BackColor = Color.White;
        gv.FooterStyle.ForeColor = Color.Black;
        // Header cells 0 and 1 get black text on light blue; the foreground of cells 6, 7 and 10
        // to 15 (except 14) is set to light blue.
        gv.HeaderRow.Cells[0].BackColor = Color.LightBlue;
        gv.HeaderRow.Cells[1].BackColor = Color.LightBlue;
        gv.HeaderRow.Cells[0].ForeColor = Color.Black;
        gv.HeaderRow.Cells[1].ForeColor = Color.Black;
        gv.HeaderRow.Cells[6].ForeColor = Color.LightBlue;
        gv.HeaderRow.Cells[7].ForeColor = Color.LightBlue;
        gv.HeaderRow.Cells[10].ForeColor = Color.LightBlue;
        gv.HeaderRow.Cells[11].ForeColor = Color.LightBlue;
        gv.HeaderRow.Cells[10].ForeColor = Color.LightBlue;
        gv.HeaderRow.Cells[12].ForeColor = Color.LightBlue;
        gv.HeaderRow.Cells[13].ForeColor = Color.LightBlue;
        gv.HeaderRow.Cells[15].ForeColor = Color.LightBlue;
    }

    /// <summary>
    /// Asks the proc for the one business-owner instance matching the current stage, month and
    /// audit type. It stores the instance and evaluation form numbers, and for stage "12" opens the
    /// closed-case view (view 2) for that instance.
    /// </summary>
    protected void sub_FindOne()
    {
        var dt = PhoenixUtils.sub_StoredProcedure_DataTable("p10_Get_InventoryBySample_BusinessOwner",
            new[] { "StageNo", "ReportMonth", "Option", "AuditTypeNo", "UserNo", "UserRole" },
            new[] { hf_StageNo.Value, hf_ReportMonth.Value, "FindOne", hf_AuditTypeNo.Value, hf_SamUserNo.Value, "B" });
        // Zero or several rows leave the hidden fields as they were.
        if (dt.Rows.Count != 1) return;

        // ### Completed
        hf_UniqueInstanceNo.Value = dt.Rows[0]["UniqueInstanceNo"].ToString();
        hf_EvaluationFormNo.Value = dt.Rows[0]["EvaluationFormNo"].ToString();

        if (hf_StageNo.Value != "12") return;
        uc_ClosedCase.Refresh(hf_UniqueInstanceNo.Value);
        MenuMain.Items[0].Enabled = true;
        MenuMain.Items[1].Enabled = false;
        MenuMain.Items[2].Enabled = true;
        MultiViewMain.ActiveViewIndex = 2;
        MenuMain.Items[2].Selected = true;
    }

    #endregion

    #region dgv_Primary

    /// <summary>
    /// The command name carries the stage number and the argument carries the row index. Stages 2/3
    /// set first-review mode and 6/7 set second-review mode. Stage 2 starts a new instance. Other
    /// stages read a per-stage data key and either resume an existing instance or list its samples.
    /// </summary>
    protected void dgv_Primary_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        MyIndex = Convert.ToInt16(e.CommandArgument.ToString());
        dgv_Primary.SelectedIndex = MyIndex;
        hf_StageNo.Value = e.CommandName;
        // The report month is normalized to a short date string in the server's culture before it
        // is used as a proc parameter and in the stage label.
        hf_ReportMonth.Value = Convert.ToDateTime(dgv_Primary.SelectedDataKey["ReportMonth"].ToString())
            .ToShortDateString();
        hf_AuditTypeNo.Value = dgv_Primary.SelectedDataKey["AuditTypeNo"].ToString();
        if (hf_StageNo.Value == "2" || hf_StageNo.Value == "3")
        {
            hf_ReviewLevel.Value = "FirstReview";
            lbl_MenuTitle.Text = "Business Owner 1st Review:";
        }

        if (hf_StageNo.Value == "6" || hf_StageNo.Value == "7")
        {
            lbl_MenuTitle.Text = "Business Owner 2nd Review:";
            hf_ReviewLevel.Value = "SecondReview";
        }

        lbl_Stage.Text = hf_ReportMonth.Value + " - " + dgv_Primary.SelectedDataKey["AuditType"];
        // Stage 2 draws a new sample with SampleNo "0" and opens the review view. hf_IsNew "1"
        // tells the end-session handler to reset this instance.
        if (hf_StageNo.Value == "2")
        {
            // ### New
            sub_Get_UniqueInstanceNo(hf_ReportMonth.Value, "0", hf_AuditTypeNo.Value);
            dgv_Review.DataBind();
            sub_EnableReview();
            MenuMain.Items[0].Enabled = false;
            MenuMain.Items[1].Enabled = true;
            MenuMain.Items[2].Enabled = false;
            MultiViewMain.ActiveViewIndex = 1;
            MenuMain.Items[1].Selected = true;
            dgv_Tertiary.Visible = true;
            btn_Return.Visible = false;
            ddl_EndSession.Visible = true;
            ddl_EndSession.Enabled = true;
            ddl_EndSession.SelectedIndex = 0;
            hf_IsNew.Value = "1";
            // The stage moves to "3" only after the grid is bound and review enabled, so later
            // postbacks (submit, hold, popups) carry stage 3.
            hf_StageNo.Value = "3";
        }
        else
        {
            hf_IsNew.Value = "0";
            // The data key is looked up by the stage number itself; for example, command "6" reads
            // key "6". "0" takes the FindOne path, and any other value loads the sample list.
            var CompleteDate = dgv_Primary.SelectedDataKey[hf_StageNo.Value].ToString();
            if (CompleteDate == "0")
            {
                // ### New sub_FindOne 
                sub_FindOne();

                // hf_StageNo is not changed by sub_FindOne, so these two branches still follow the
                // clicked command name.
                if (hf_StageNo.Value != "12")
                {
                    dgv_Review.DataBind();
                    sub_EnableReview();
                    MenuMain.Items[0].Enabled = false;
                    MenuMain.Items[1].Enabled = true;
                    MenuMain.Items[2].Enabled = false;
                    MultiViewMain.ActiveViewIndex = 1;
                    MenuMain.Items[1].Selected = true;
                }

                if (hf_StageNo.Value == "12")
                {
                    uc_ClosedCase.Refresh(hf_UniqueInstanceNo.Value);
                    MenuMain.Items[0].Enabled = true;
                    MenuMain.Items[1].Enabled = false;
                    MenuMain.Items[2].Enabled = true;
                    MultiViewMain.ActiveViewIndex = 2;
                    MenuMain.Items[2].Selected = true;
                }
            }
            else
            {
                // ### Complete
                sub_Load_Tertiary();
                dgv_Tertiary.Visible = true;
            }

            // Resumed instances get a Return button instead of the end-session choice.
            btn_Return.Visible = true;
            ddl_EndSession.Visible = false;
        }

        // Runs last so the submit panel reflects the final stage value.
        sub_Closed();
    }

    /// <summary>
    /// At stage "12" it hides the submit panel and the reset button of every answered row. Any
    /// other stage shows the submit panel.
    /// </summary>
    protected void sub_Closed()
    {
        if (hf_StageNo.Value == "12")
        {
            // ### Closed: hide the submit panel and the reset buttons
            pnl_Submit.Visible = false;

            var gv = dgv_Review;
            foreach (GridViewRow gvr in gv.Rows)
                if (((Label)gvr.FindControl("lbl_Response")).Text != "")
                    ((Button)gvr.FindControl("btn_Reset")).Visible = false;
        }
        else
        {
            pnl_Submit.Visible = true;
        }
    }

    /// <summary>
    /// Binds the sample list for the chosen stage, month and audit type. It uses hf_BOUserNo (the
    /// user or a chosen team member) and the selected team.
    /// </summary>
    protected void sub_Load_Tertiary()
    {
        PhoenixUtils.sub_GridView(dgv_Tertiary,
            "p10_Get_InventoryBySample_BusinessOwner",
            new[]
                { "StageNo", "ReportMonth", "AuditTypeNo", "UserNo", "Option", "UserRole", "TeamNo" },
            new[]
            {
                hf_StageNo.Value, hf_ReportMonth.Value, hf_AuditTypeNo.Value, hf_BOUserNo.Value, "SampleList", "B",
                ddl_Team.SelectedValue
            }
        );
        dgv_Tertiary.Visible = true;
    }

    #endregion

    #region Unique Instance

    // ### SAMUser
    protected void sub_Get_UniqueInstanceNo(string ReportMonth, string SampleNo, string AuditTypeNo)
    {
        // Requests a random instance for the month and sample. Exactly one row stores its number;
        // anything else shows "No more sample!" and sets the instance to "0".
        var dt = PhoenixUtils.sub_StoredProcedure_DataTable("p10_Get_Instance",
            new[] { "ReportMonth", "SampleNo", "Option", "SamUserNo", "StageNo", "AuditTypeNo" },
            new[] { ReportMonth, SampleNo, "Random", hf_SamUserNo.Value, hf_StageNo.Value, hf_AuditTypeNo.Value }
        );
        if (dt.Rows.Count == 1)
        {
            hf_UniqueInstanceNo.Value = dt.Rows[0]["UniqueInstanceNo"].ToString();
        }
        else
        {
            lbl_Warning.Text = "No more sample!";
            hf_UniqueInstanceNo.Value = "0";
        }
    }

    #endregion

    #region MenuMain_MenuItemClick

    /// <summary>
    /// The menu item value is the view index, and int.Parse throws if it is not numeric. View 0
    /// rebinds the summary and locks the closed-case item. View 1 shows Return except at stage "0".
    /// </summary>
    protected void MenuMain_MenuItemClick(object sender, MenuEventArgs e)
    {
        var iPageNumber = int.Parse(e.Item.Value);
        MultiViewMain.ActiveViewIndex = iPageNumber;
        if (iPageNumber == 0)
        {
            MenuMain.Items[2].Enabled = false;
            lbl_Stage.Text = "";
            dgv_Primary.Visible = true;
            dgv_Tertiary.Visible = false;
            dgv_Primary.DataBind();
        }

        if (iPageNumber != 1) return;
        if (hf_StageNo.Value != "0")
            btn_Return.Visible = true;
        else
            btn_Return.Visible = false;
    }

    #endregion

    #region dgv_Tertiary

    /// <summary>
    /// Records the chosen sample's instance in both the hidden field and Session. "Select" opens
    /// the review or closed-case view, and "SME" opens the question popup.
    /// </summary>
    protected void dgv_Tertiary_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        var gv = dgv_Tertiary;
        MyIndex = Convert.ToInt16(e.CommandArgument.ToString());
        gv.SelectedIndex = MyIndex;
        hf_UniqueInstanceNo.Value = gv.SelectedDataKey["UniqueInstanceNo"].ToString();
        Session["UniqueInstanceNo"] = hf_UniqueInstanceNo.Value;

        if (e.CommandName == "Select")
        {
            // Convert.ToInt16 throws for a non-numeric stage; stages up to 12 enter this block.
            if (Convert.ToInt16(hf_StageNo.Value) <= 12)
            {
                MenuMain.Items[0].Enabled = false;
                if (hf_StageNo.Value != "0")
                    btn_Return.Visible = true;
                else
                    btn_Return.Visible = false;

                #region BO_Selected

                // Stages 0 and 1 only switch views, without binding the review grid.
                if (hf_StageNo.Value == "0" || hf_StageNo.Value == "1")
                {
                    // ### New
                    MenuMain.Items[1].Enabled = true;
                    MenuMain.Items[2].Enabled = false;
                    MultiViewMain.ActiveViewIndex = 1;
                    MenuMain.Items[1].Selected = true;
                    ddl_EndSession.SelectedIndex = 0;
                }

                // Stages above 1 bind the review grid; stage 4 is first advanced to 5, so a
                // stage-4 row is reviewed as stage 5.
                if (Convert.ToInt16(hf_StageNo.Value) > 1)
                {
                    MenuMain.Items[1].Enabled = true;
                    MenuMain.Items[2].Enabled = false;
                    MultiViewMain.ActiveViewIndex = 1;
                    MenuMain.Items[1].Selected = true;
                    if (hf_StageNo.Value == "4") hf_StageNo.Value = "5";
                    dgv_Review.DataBind();
                    sub_EnableReview();
                }
                #endregion
            }

            // Stage 12 also passes the block above, which binds the review grid first, and then
            // lands on the closed-case view.
            if (hf_StageNo.Value == "12")
            {
                uc_ClosedCase.Refresh(hf_UniqueInstanceNo.Value);
                MenuMain.Items[0].Enabled = true;
                MenuMain.Items[0].Enabled = true;
                MenuMain.Items[1].Enabled = false;
                MenuMain.Items[2].Enabled = true;
                MultiViewMain.ActiveViewIndex = 2;
                MenuMain.Items[2].Selected = true;
            }
        }

        if (e.CommandName == "SME")
        {
            // ### Hold stage
            pnl_iframeView.Attributes.Add("class", "visible");
            pnl_iframeView.Visible = true;
            // The popup gets the base stage of a review pair: "3" maps to "2" and "7" to "6";
            // other stages pass unchanged.
            var stage = hf_StageNo.Value == "3" ? "2" : hf_StageNo.Value == "7" ? "6" : hf_StageNo.Value;
            ifm_Child.Attributes.Add("src",
                "p10_SME_Question.aspx?RecordType=Q&UniqueInstanceNo=" + hf_UniqueInstanceNo.Value + "&StageNo=" +
                stage + "&UserNo=" + hf_SamUserNo.Value);
            mpe_iFramePage.Show();
        }
    }

    #endregion

    #region Review

    /// <summary>
    /// Passes the instance to the two detail user controls and enables SME and Hold. Submit starts
    /// disabled, and sub_RefreshReview then decides it from the rows.
    /// </summary>
    protected void sub_EnableReview()
    {
        uc_p10_ViewAllQuestions.InstanceNo = hf_UniqueInstanceNo.Value;
        uc_p10_DetailsView.InstanceNo = hf_UniqueInstanceNo.Value;
        btn_Submit.Enabled = false;
        btn_SMEQuestion.Enabled = true;
        btn_Hold.Enabled = true;
        sub_RefreshReview();
    }

    /// <summary>
    /// Sets each row's Edit/View mode and counts rows that are done. Save counts read-only rows
    /// plus answered ones; Bypass counts read-only rows. For example, with 5 rows, 2 read-only, 2
    /// answered and 1 blank, Save is 4 and Submit stays off. Answering the last row makes Save 5
    /// and turns it on. If all 5 are read-only, Submit, SME and Hold are all disabled.
    /// </summary>
    protected void sub_RefreshReview()
    {
        var Save = 0;
        var Bypass = 0;
        var gv = dgv_Review;
        foreach (GridViewRow gvr in gv.Rows)
        {
            var lbl_Rebuttal = (Label)gvr.FindControl("lbl_Rebuttal"); // ### Check for issue state
            var lbl_MyTeam = (Label)gvr.FindControl("lbl_MyTeam");
            var lbl_Submitted = (Label)gvr.FindControl("lbl_Submitted");
            // A row is read-only when the SME rebuttal is Agree or Remove, the issue is not on the
            // user's team, it was already submitted, or the instance is closed at stage 12.
            if (lbl_Rebuttal.Text == "Agree" || lbl_Rebuttal.Text == "Remove" // ### From SME
                || lbl_MyTeam.Text == "0" || lbl_Submitted.Text == "1" || hf_StageNo.Value == "12") // ### Has Submitted
            {
                var btn_Edit = (Button)gvr.FindControl("btn_Edit");
                btn_Edit.Text = "View";
                btn_Edit.ForeColor = Color.Blue;
                ((Button)gvr.FindControl("btn_Reset")).Enabled = false;
            }
            else
            {
                var btn_Edit = (Button)gvr.FindControl("btn_Edit");
                btn_Edit.Text = "Edit";
                btn_Edit.ForeColor = Color.Black;
                ((Button)gvr.FindControl("btn_Reset")).Enabled = false;
            }

            // ### Check for issue state
            if (lbl_Rebuttal.Text == "Agree" || lbl_Rebuttal.Text == "Remove")
            {
                ((Label)gvr.FindControl("lbl_Status")).Text = "Closed";
                ((Label)gvr.FindControl("lbl_Status")).BackColor = Color.LightGreen;
            }

            // Reset is disabled in both branches above. It is turned back on only for an editable
            // team row that already has a response.
            var lbl_Response = (Label)gvr.FindControl("lbl_Response");
            var btn_Edit1 = (Button)gvr.FindControl("btn_Edit");
            if (lbl_Response.Text != "" && lbl_MyTeam.Text == "1" && btn_Edit1.Text != "View")
                ((Button)gvr.FindControl("btn_Reset")).Enabled = true;
            // Cell 18 is shown in magenta for rows from other teams.
            if (lbl_MyTeam.Text == "0") gvr.Cells[18].ForeColor = Color.Magenta;
            // Read-only rows count both as saved and as bypassed.
            if (btn_Edit1.Text == "View")
            {
                {
                    Save++;
                    Bypass++;
                }
            }
            else if (lbl_Rebuttal.Text == "Agree" || lbl_Rebuttal.Text == "Remove" || lbl_Response.Text != "")
            {
                Save++;
            }
        }

        // ### Enable Save if all questions are done
        if (gv.Rows.Count > 0)
        {
            // With no rows, Submit keeps its earlier state, which is disabled after
            // sub_EnableReview.
            btn_Submit.Enabled = Save == gv.Rows.Count;
            if (gv.Rows.Count == Bypass)
            {
                btn_Submit.Enabled = false;
                btn_SMEQuestion.Enabled = false;
                btn_Hold.Enabled = false;
            }
        }
    }

    /// <summary>
    /// Saves changed rows and files first, then advances the stage with both the acting user and
    /// the owner whose list is shown, then returns to the list.
    /// </summary>
    protected void btn_Submit_Click(object sender, EventArgs e)
    {
        sub_Hold();
        PhoenixUtils.sub_StoredProcedure_NonQuery("p10_Change_StageNo_BO",
            new[] { "UniqueInstanceNo", "StageNo", "UserNo", "OldUserNo" },
            new[] { hf_UniqueInstanceNo.Value, hf_StageNo.Value, hf_SamUserNo.Value, hf_BOUserNo.Value }
        );
        sub_Return();
    }

    /// <summary>
    /// Saves the same way, then calls the stage proc with Option "Hold" and role "B".
    /// hf_UniqueIssueNo is the last issue touched in the review grid, or "0" after initialization.
    /// </summary>
    protected void btn_Hold_Click(object sender, EventArgs e)
    {
        sub_Hold();
        PhoenixUtils.sub_StoredProcedure_NonQuery("p10_Change_StageNo",
            new[] { "Option", "UniqueInstanceNo", "StageNo", "UniqueIssueNo", "RoleType", "UserNo", "OldUserNo" },
            new[]
            {
                "Hold", hf_UniqueInstanceNo.Value, hf_StageNo.Value, hf_UniqueIssueNo.Value, "B", hf_SamUserNo.Value,
                hf_BOUserNo.Value
            }
        );
        sub_Return();
    }

    /// <summary>
    /// Rebinds the summary. For any stage other than "0" it reloads the sample list but hides it
    /// and resets navigation to the list view. At stage "0" it draws the next instance using
    /// hf_SampleNo.
    /// </summary>
    protected void sub_Return()
    {
        dgv_Primary.DataBind();
        if (hf_StageNo.Value != "0")
        {
            dgv_Primary.DataBind();
            sub_Load_Tertiary();
            dgv_Tertiary.Visible = false;
            MenuMain.Items[0].Enabled = true;
            MenuMain.Items[1].Enabled = false;
            MenuMain.Items[2].Enabled = false;
            MultiViewMain.ActiveViewIndex = 0;
            MenuMain.Items[0].Selected = true;
            lbl_Stage.Text = "";
            dgv_Primary.SelectedIndex = -1;
            return;
        }

        if (hf_StageNo.Value == "0")
            sub_Get_UniqueInstanceNo(hf_ReportMonth.Value, hf_SampleNo.Value, hf_AuditTypeNo.Value);
        btn_Return.Visible = false;
        ddl_EndSession.Enabled = true;
    }

    /// <summary>
    /// Writes only rows whose lbl_Selected holds one character ("C" after a popup save, "D" after a
    /// reset). The issue number comes from the row's first cell. The file proc then runs with
    /// Option "Submit".
    /// </summary>
    protected void sub_Hold()
    {
        var gv = dgv_Review;
        foreach (GridViewRow gvr in gv.Rows)
            if (((Label)gvr.FindControl("lbl_Selected")).Text.Length == 1) // ### C = Change
                sub_HoldAuditActivity(hf_StageNo.Value, hf_SamUserNo.Value, ((Label)gvr.FindControl("lbl_Comments")).Text,
                    ((Label)gvr.FindControl("lbl_Response")).Text, ((Label)gvr.FindControl("lbl_Selected")).Text,
                    gvr.Cells[0].Text, ((Label)gvr.FindControl("lbl_DriverNo")).Text,
                    ((Label)gvr.FindControl("lbl_RootCause1No")).Text, ((Label)gvr.FindControl("lbl_RootCause2No")).Text,
                    ((Label)gvr.FindControl("lbl_RootCause3No")).Text, ((Label)gvr.FindControl("lbl_CPOwned")).Text,
                    ((Label)gvr.FindControl("lbl_ErrorLevelNo")).Text);

        PhoenixUtils.sub_StoredProcedure_NonQuery("p10_Load_File",
            new[] { "Option", "UniqueInstanceNo", "UploadedByNo" },
            new[] { "Submit", hf_UniqueInstanceNo.Value, hf_SamUserNo.Value }
        );
    }

    /// <summary>
    /// Name and value arrays are matched by position, so any added parameter needs the same place
    /// in both.
    /// </summary>
    protected void sub_HoldAuditActivity(string StageNo, string UserNo, string Comments, string Response,
        string Selected, string UniqueIssueNo, string DriverNo, string RootCause1No, string RootCause2No,
        string RootCause3No, string CPOwned, string ErrorLevelNo)
    {
        PhoenixUtils.sub_StoredProcedure_NonQuery("p10_Hold_AuditIssue",
            new[]
            {
                "Option", "StageNo", "SAMUserNo", "Comments", "Selected", "UniqueIssueNo", "Response", "DriverNo",
                "RootCause1No", "RootCause2No", "RootCause3No", "CPOwned", "ErrorLevelNo", "UniqueInstanceNo"
            },
            new[]
            {
                "Activity", StageNo, UserNo, Comments, Selected, UniqueIssueNo, Response,
                DriverNo, RootCause1No, RootCause2No, RootCause3No, CPOwned, ErrorLevelNo,
                hf_UniqueInstanceNo.Value
            }
        );
    }

    #endregion

    #region MsgBox

    // ### When close btn is clicked
    protected void btn_CloseQuestion_Click(object sender, EventArgs e)
    {
        // Closes the popup by dropping its class and source and clearing the popup session keys,
        // then reloads the sample list.
        pnl_iframeView.Attributes.Remove("class");
        ifm_Child.Attributes.Remove("src");
        sub_ClearSession();
        pnl_iframeView.Visible = false;
        sub_Load_Tertiary();
    }

    // ### When save btn is clicked
    protected void btn_SaveSMEQustion_Click(object sender, EventArgs e)
    {
        pnl_iframeView.Attributes.Remove("class");
        ifm_Child.Attributes.Remove("src");
        sub_ClearSession();
        pnl_iframeView.Visible = false;
        // After an SME question is saved, the end-session choice is replaced by the Return button.
        sub_DisableEndSession();
    }

    protected void sub_DisableEndSession()
    {
        // Acts only while the dropdown is visible, so repeated calls change nothing.
        if (!ddl_EndSession.Visible) return;
        ddl_EndSession.Visible = false;
        btn_Return.Visible = true;
    }

    /// <summary>
    /// Only these keys are cleared here; response and root-cause keys are removed by the review
    /// grid's Reset command.
    /// </summary>
    protected void sub_ClearSession()
    {
        Session.Remove("UniqueInstanceNo");
        Session.Remove("LostPoint");
        Session.Remove("BusinessOwnerNo");
        Session.Remove("TeamNo");
        Session.Remove("SOPNo");
        Session.Remove("SOPStep");
        Session.Remove("Comments");
        Session.Remove("SOPName");
    }

    #endregion

    #region Save btn_SaveQuestion

    /// <summary>
    /// Copies the popup's results from Session into the selected review row and marks it "C" so
    /// sub_Hold will write it. Each key must be present, because ToString on a missing key throws.
    /// dgv_Review.SelectedIndex must point at a row, which the earlier row command sets.
    /// </summary>
    protected void btn_SaveQuestion_Click(object sender, EventArgs e)
    {
        // ### When save btn is clicked
        pnl_iframeView.Attributes.Remove("class");
        ifm_Child.Attributes.Remove("src");
        var iIndex = dgv_Review.SelectedIndex;
        ((Label)dgv_Review.Rows[iIndex].FindControl("lbl_Response")).Text = Session["Response"].ToString();
        ((Label)dgv_Review.Rows[iIndex].FindControl("lbl_Comments")).Text = Session["Comments"].ToString();
        ((Label)dgv_Review.Rows[iIndex].FindControl("lbl_ErrorLevelNo")).Text = Session["ErrorLevelNo"].ToString();
        ((Label)dgv_Review.Rows[iIndex].FindControl("lbl_DriverNo")).Text = Session["DriverNo"].ToString();
        ((Label)dgv_Review.Rows[iIndex].FindControl("lbl_RootCause1No")).Text = Session["RootCause1No"].ToString();
        ((Label)dgv_Review.Rows[iIndex].FindControl("lbl_RootCause2No")).Text = Session["RootCause2No"].ToString();
        ((Label)dgv_Review.Rows[iIndex].FindControl("lbl_RootCause3No")).Text = Session["RootCause3No"].ToString();
        ((Label)dgv_Review.Rows[iIndex].FindControl("lbl_CPOwned")).Text = Session["CPOwned"].ToString();
        ((Label)dgv_Review.Rows[iIndex].FindControl("lbl_Selected")).Text = "C";
        // Recounts the rows so Submit can turn on once every row is answered.
        sub_RefreshReview();
    }

    #endregion

    #region dgv_Tertiary

    /// <summary>
    /// Shows the row count in footer cell 1 and colors cell 6 red on rows marked "Submitted".
    /// </summary>
    protected void dgv_Tertiary_DataBound(object sender, EventArgs e)
    {
        var gv = dgv_Tertiary;
        if (gv.Rows.Count > 0)
        {
            gv.FooterStyle.BackColor = Color.White;
            gv.FooterStyle.ForeColor = Color.Black;
            // For example, 1 row gives "1 Record" and 3 rows give "3 Records".
            if (gv.Rows.Count == 1) Record = " Record";
            gv.FooterRow.Cells[1].Text = gv.Rows.Count + Record;
        }

        // ### Highlight submitted rows
        foreach (GridViewRow gvr in gv.Rows)
            if (gvr.Cells[6].Text == "Submitted")
                gvr.Cells[6].ForeColor = Color.Red;
    }

    #endregion

    #region btn_SMEQuestion

    protected void btn_SMEQuestion_Click(object sender, EventArgs e)
    {
        // ### Hold stage
        pnl_iframeView.Attributes.Add("class", "visible");
        pnl_iframeView.Visible = true;
        // Uses the same stage mapping and URL as the sample-list SME command.
        var stage = hf_StageNo.Value == "3" ? "2" : hf_StageNo.Value == "7" ? "6" : hf_StageNo.Value;
        ifm_Child.Attributes.Add("src",
            "p10_SME_Question.aspx?RecordType=Q&UniqueInstanceNo=" + hf_UniqueInstanceNo.Value + "&StageNo=" + stage +
            "&UserNo=" + hf_SamUserNo.Value);
        mpe_iFramePage.Show();
    }

    #endregion

    #region btn_Return_Click, ddl_EndSession_SelectedIndexChanged

    /// <summary>
    /// On a first pass (hf_IsNew "1") it resets the instance through p10_Get_Instance with stage
    /// "2" and the chosen end-session value. In every case it then returns to the summary view.
    /// </summary>
    protected void ddl_EndSession_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (hf_IsNew.Value == "1")
        {
            // ### When this process is stop at the 1st time
            PhoenixUtils.sub_StoredProcedure_NonQuery("p10_Get_Instance",
                new[] { "Option", "UniqueInstanceNo", "UniqueIssueNo", "StageNo", "EndSessionNo", "SAMUserNo" },
                new[]
                {
                    "Reset", hf_UniqueInstanceNo.Value, hf_UniqueIssueNo.Value, "2", ddl_EndSession.SelectedValue,
                    hf_SamUserNo.Value
                }
            );
        }

        dgv_Primary.DataBind();
        MenuMain.Items[0].Enabled = true;
        MenuMain.Items[1].Enabled = false;
        MenuMain.Items[2].Enabled = false;
        MultiViewMain.ActiveViewIndex = 0;
        MenuMain.Items[0].Selected = true;
        dgv_Primary.SelectedIndex = -1;
        lbl_Stage.Text = "";
        dgv_Tertiary.Visible = false;
    }

    protected void btn_Return_Click(object sender, EventArgs e)
    {
        // Rebinds the summary, reloads the sample list and goes back to view 0 with the submit
        // panel shown.
        dgv_Primary.DataBind();
        sub_Load_Tertiary();
        MenuMain.Items[0].Enabled = true;
        MenuMain.Items[1].Enabled = false;
        MenuMain.Items[2].Enabled = false;
        MultiViewMain.ActiveViewIndex = 0;
        MenuMain.Items[0].Selected = true;
        pnl_Submit.Visible = true;
    }

    #endregion

    #region btn_MyQuestion

    /// <summary>
    /// Fills the member list for the chosen team, then selects and applies index 0 so the view
    /// returns to the user's own list. The member list is shown only when a team other than the
    /// first entry is chosen.
    /// </summary>
    protected void ddl_Team_SelectedIndexChanged(object sender, EventArgs e)
    {
        sub_Team(ddl_Team.SelectedValue, ddl_TeamMember);
        dgv_Tertiary.Visible = false;
        ddl_TeamMember.SelectedIndex = 0;
        ddl_TeamMember_SelectedIndexChanged();
        ddl_TeamMember.Visible = ddl_Team.SelectedIndex != 0;
    }

    protected void ddl_TeamMember_SelectedIndexChanged(object sender, EventArgs e)
    {
        ddl_TeamMember_SelectedIndexChanged();
    }

    /// <summary>
    /// A member at index above 0 becomes the owner shown; index 0 means the signed-in user. The
    /// summary is rebound for that owner.
    /// </summary>
    protected void ddl_TeamMember_SelectedIndexChanged()
    {
        var SamUserNo = hf_SamUserNo.Value;
        if (ddl_TeamMember.SelectedIndex > 0)
            hf_BOUserNo.Value = ddl_TeamMember.SelectedValue;
        else
            hf_BOUserNo.Value = SamUserNo;
        dgv_Primary.DataBind();
        dgv_Tertiary.Visible = false;
        lbl_Stage.Visible = false;
    }

    /// <summary>
    /// Fills the given dropdown with the team's business owners, as seen by the current user.
    /// </summary>
    protected void sub_Team(string TeamNo, DropDownList dl)
    {
        PhoenixUtils.sub_DropDownWithNumber(dl, "p10_Get_BOList", new[] { "TeamNo", "UserNo" },
            new[] { TeamNo, hf_SamUserNo.Value });
    }

    #endregion

    #region dgv_Review datasouce

    /// <summary>
    /// Writes the row count into footer cell 2 and runs CountTotal on column 4. It then loads the
    /// score grid, removes unused files for the instance and refreshes the buttons, so every rebind
    /// of the review grid repeats these steps.
    /// </summary>
    protected void dgv_Review_DataBound(object sender, EventArgs e)
    {
        var gv = dgv_Review;
        if (gv.Rows.Count > 0)
        {
            UtilsForGridview.CountTotal(gv, 4, 4);
            gv.FooterStyle.BackColor = Color.White;
            gv.FooterStyle.ForeColor = Color.Black;
            gv.FooterRow.Cells[4].HorizontalAlign = HorizontalAlign.Center;
            if (gv.Rows.Count == 1) Record = " Record";
            gv.FooterRow.Cells[2].Text = gv.Rows.Count + Record;
        }

        sub_Load_Score();

        // ### Remove unused files
        PhoenixUtils.sub_StoredProcedure_NonQuery("p10_Load_File", new[] { "Option", "UniqueInstanceNo", "UploadedByNo" },
            new[] { "Remove", hf_UniqueInstanceNo.Value, hf_SamUserNo.Value });

        sub_RefreshReview();
    }

    protected void sub_SubmitButton()
    {
        btn_Submit.Enabled = true;
        btn_Hold.Enabled = true;
    }

    #endregion

    #region dgv_Review RowCommand

    /// <summary>
    /// Stores the clicked row's issue and question numbers. "iframe" hands the row's values to the
    /// response popup through Session and the query string. "Reset" clears the row, deletes its
    /// attachments and recounts.
    /// </summary>
    protected void dgv_Review_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        var gv = dgv_Review;
        MyIndex = Convert.ToInt16(e.CommandArgument.ToString());
        gv.SelectedIndex = MyIndex;
        hf_UniqueIssueNo.Value = gv.SelectedDataKey["UniqueIssueNo"].ToString();
        hf_QuestionNo.Value = gv.SelectedDataKey["QuestionNo"].ToString();

        // ### Encode the question for use in the URL
        var Question = Uri.EscapeDataString(gv.SelectedDataKey["Question"].ToString());
        var lbl_Rebuttal = (Label)gv.SelectedRow.FindControl("lbl_Rebuttal"); // ### From SME
        var Rebuttal = lbl_Rebuttal.Text;

        if (e.CommandName == "iframe")
        {
            Session["Response"] = ((Label)gv.SelectedRow.FindControl("lbl_Response")).Text;
            Session["Comments"] = ((Label)gv.SelectedRow.FindControl("lbl_Comments")).Text;
            Session["ErrorLevelNo"] = ((Label)gv.SelectedRow.FindControl("lbl_ErrorLevelNo")).Text;
            Session["DriverNo"] = ((Label)gv.SelectedRow.FindControl("lbl_DriverNo")).Text;
            Session["RootCause1No"] = ((Label)gv.SelectedRow.FindControl("lbl_RootCause1No")).Text;
            Session["RootCause2No"] = ((Label)gv.SelectedRow.FindControl("lbl_RootCause2No")).Text;
            Session["RootCause3No"] = ((Label)gv.SelectedRow.FindControl("lbl_RootCause3No")).Text;
            Session["CPOwned"] = ((Label)gv.SelectedRow.FindControl("lbl_CPOwned")).Text;
            Session["BusinessOwnerNo"] = "";
            Session["TeamNo"] = "";
            Session["TranferReasonNo"] = "";
            pnl_iframeView.Attributes.Add("class", "visible");
            pnl_iframeView.Visible = true;
            Session["StageNo"] = hf_StageNo.Value;
            // The popup receives the button text, "View" or "Edit", as its edit mode.
            Session["EditMode"] = ((Button)gv.SelectedRow.FindControl("btn_Edit")).Text;
            ifm_Child.Attributes.Add("src",
                "p10_Audit_Respond_PopUp.aspx?UniqueInstanceNo=" + hf_UniqueInstanceNo.Value + "&UniqueIssueNo=" +
                hf_UniqueIssueNo.Value + "&Question=" + Question + "&Response=" + gv.SelectedRow.Cells[9].Text +
                "&Rebuttal=" + Rebuttal + "&SamUserNo=" + hf_SamUserNo.Value + "&QuestionNo=" + hf_QuestionNo.Value +
                "&StageNo=" + hf_StageNo.Value + "&IsNew=" + hf_IsNew.Value);
            mpe_iFramePage.Show();
        }

        // Clearing the labels and marking the row "D" makes sub_Hold send the emptied row on the
        // next Submit or Hold.
        if (e.CommandName == "Reset")
        {
            // ### Clear the response of this issue
            ((Label)gv.SelectedRow.FindControl("lbl_Response")).Text = "";
            ((Label)gv.SelectedRow.FindControl("lbl_Comments")).Text = "";
            ((Label)gv.SelectedRow.FindControl("lbl_ErrorLevelNo")).Text = "";
            ((Label)gv.SelectedRow.FindControl("lbl_DriverNo")).Text = "";
            ((Label)gv.SelectedRow.FindControl("lbl_RootCause1No")).Text = "";
            ((Label)gv.SelectedRow.FindControl("lbl_RootCause2No")).Text = "";
            ((Label)gv.SelectedRow.FindControl("lbl_RootCause3No")).Text = "";
            ((Label)gv.SelectedRow.FindControl("lbl_CPOwned")).Text = "";
            ((Label)gv.SelectedRow.FindControl("lbl_Selected")).Text = "D";
            Session.Remove("Response");
            Session.Remove("Comments");
            Session.Remove("Question");
            Session.Remove("DriverNo");
            Session.Remove("RootCause1No");
            Session.Remove("RootCause2No");
            Session.Remove("RootCause3No");
            Session.Remove("CPOwned");
            Session.Remove("ErrorLevelNo");
            sub_RemoveAttachedFile();
            sub_RefreshReview();
        }
    }

    /// <summary>
    /// Removes files attached to the current issue and question at this stage.
    /// </summary>
    protected void sub_RemoveAttachedFile()
    {
        PhoenixUtils.sub_StoredProcedure_NonQuery("p10_Reset_AttachedFile",
            new[] { "UniqueInstanceNo", "StageNo", "UniqueIssueNo", "QuestionNo" },
            new[] { hf_UniqueInstanceNo.Value, hf_StageNo.Value, hf_UniqueIssueNo.Value, hf_QuestionNo.Value }
        );
    }

    #endregion

    #region Create Group Header

    /// <summary>
    /// Inserts an extra header row above the normal header: "Appeal" spanning 6 columns, "SME
    /// Questions" spanning 3, and two blank cells, 11 columns in all. These spans must be kept in
    /// step with the grid's columns.
    /// </summary>
    protected void dgv_Tertiary_RowCreated(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType != DataControlRowType.Header) return;
        var gv = (GridView)sender;
        var HeaderRow = new GridViewRow(0, 0, DataControlRowType.Header,
            DataControlRowState.Insert);
        HeaderRow.BackColor = Color.LightBlue;
        HeaderRow.ForeColor = Color.Black;

        var HeaderCell = new TableCell();
        HeaderCell.Text = "Appeal";
        HeaderCell.ColumnSpan = 6;
        HeaderRow.Cells.Add(HeaderCell);

        HeaderCell = new TableCell();
        HeaderCell.Text = "SME Questions";
        HeaderCell.ColumnSpan = 3;
        HeaderRow.Cells.Add(HeaderCell);

        HeaderCell = new TableCell();
        HeaderCell.Text = "";
        HeaderRow.Cells.Add(HeaderCell);

        HeaderCell = new TableCell();
        HeaderCell.Text = "";
        HeaderRow.Cells.Add(HeaderCell);

        // Controls[0] is the grid's inner table, and index 0 puts the new row above the standard
        // header.
        dgv_Tertiary.Controls[0].Controls.AddAt(0, HeaderRow);
    }

    #endregion

    #region sub_Initialize_HiddenValues

    /// <summary>
    /// Returns every tracking field to "0", hides the sample list and shows the summary view with
    /// only its menu item enabled.
    /// </summary>
    protected void sub_Initialize_HiddenValues()
    {
        hf_StageNo.Value = "0";
        hf_IsNew.Value = "0";
        hf_EvaluationFormNo.Value = "0";
        hf_UniqueInstanceNo.Value = "0";
        hf_UniqueIssueNo.Value = "0";
        hf_SampleNo.Value = "0";
        hf_ReportMonth.Value = "0";
        hf_ReviewLevel.Value = "0";
        hf_AuditTypeNo.Value = "0";
        hf_QuestionNo.Value = "0";
        dgv_Tertiary.Visible = false;
        lbl_Stage.Text = "";
        MenuMain.Items[0].Enabled = true;
        MenuMain.Items[1].Enabled = false;
        MenuMain.Items[2].Enabled = false;
        MultiViewMain.ActiveViewIndex = 0;
        MenuMain.Items[0].Selected = true;
    }

    #endregion

    #region Transfer

    /// <summary>
    /// Saves a transfer of the current issue from the popup's session values. It then rebinds the
    /// review grid, and if every row is now read-only it returns to the summary.
    /// </summary>
    protected void btn_Transfer_Click(object sender, EventArgs e)
    {
        // ### OK clicked in the popup
        pnl_iframeView.Attributes.Remove("class");
        ifm_Child.Attributes.Remove("src");

        // ### Prepare parameter to be passed
        Session["BusinessOwnerNo"].ToString();
        Session["TeamNo"].ToString();
        Session["TransferReasonNo"].ToString();
        PhoenixUtils.sub_StoredProcedure_NonQuery("p10_Save_Tranfer",
            new[] { "UniqueIssueNo", "BusinessOwnerNo", "TeamNo", "TransferReasonNo", "UserNo", "Option" },
            new[]
            {
                hf_UniqueIssueNo.Value, Session["BusinessOwnerNo"].ToString(), Session["TeamNo"].ToString(),
                Session["TransferReasonNo"].ToString(), hf_SamUserNo.Value, "BO"
            }
        );

        // ### If every appeal were transferred hide this item
        dgv_Review.DataBind();
        sub_EnableReview();
        // Counts read-only rows; when it equals the row count, nothing is left to edit here.
        var IsTransfer = 0;
        var gv = dgv_Review;
        foreach (GridViewRow gvr in gv.Rows)
            if (((Button)gvr.FindControl("btn_Edit")).Text == "View")
                IsTransfer++;

        if (gv.Rows.Count == IsTransfer)
        {
            MenuMain.Items[0].Enabled = true;
            MenuMain.Items[1].Enabled = false;
            MultiViewMain.ActiveViewIndex = 0;
            MenuMain.Items[0].Selected = true;
            dgv_Primary.DataBind();
        }
    }

    #endregion

    #region Load_Score

    /// <summary>
    /// Binds the score grid for the current instance with Option "Read".
    /// </summary>
    protected void sub_Load_Score()
    {
        PhoenixUtils.sub_GridView(dgv_Score, "p10_Update_Points", new[] { "Option", "UniqueInstanceNo" },
            new[] { "Read", hf_UniqueInstanceNo.Value });
    }

    protected void dgv_Score_DataBound(object sender, EventArgs e)
    {
        var gv = dgv_Score;
        // The score grid's footer is hidden whenever it has rows.
        if (gv.Rows.Count > 0) gv.FooterRow.Visible = false;
    }

    #endregion

    #region Checkpoints

    /// <summary>
    /// Only switches back to the summary view without rebinding any grid.
    /// </summary>
    protected void btn_GoBack_Click(object sender, EventArgs e)
    {
        MenuMain.Items[0].Enabled = true;
        MenuMain.Items[1].Enabled = false;
        MenuMain.Items[2].Enabled = false;
        MultiViewMain.ActiveViewIndex = 0;
        MenuMain.Items[0].Selected = true;
    }
    #endregion
}
