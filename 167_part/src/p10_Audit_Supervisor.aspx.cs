/*
 * Code-behind for a supervisor review page that walks a signed-in user from a summary grid of
 * audit stages down to single audit instances and their issues. dgv_Primary lists stage counts per
 * report month and audit type, and choosing a stage loads dgv_Tertiary with the matching samples
 * through a stored procedure. Choosing a sample fills dgv_Review, whose rows are answered in a
 * pop-up iframe page that hands its results back through Session. Hidden fields carry the user,
 * stage, month, audit type and instance between postbacks, and Hold or Submit writes every touched
 * row and then moves the instance to another stage.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Drawing;

public partial class p10_Audit_Supervisor : p10_BasePage, System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// Suffix for the footer row count. The DataBound handlers switch it to the singular form when
    /// a grid has exactly one row, so the footer reads "1 Record" rather than "1 Records".
    /// </summary>
    string Record = " Records";
    /// <summary>
    /// Row index taken from the last grid command's CommandArgument.
    /// </summary>
    private int MyIndex;

    protected void Page_Load(object sender, EventArgs e)
    {
        // On postback the user number is restored from ViewState. Later handlers therefore use the
        // value stored on first load, not whatever the hidden field posted back.
        if (IsPostBack)
            hf_SamUserNo.Value = ViewState["SamUserNo"] as string;
        if (!IsPostBack)
        {
            Session["ReviewMode"] = "Supervisor";

            if (Request.QueryString["MenuTitle"] != null)
            {
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"]);
            }
            else
            {
                lbl_MenuTitle.Text = "Supervisor Acknowledgement";
            }

            // An empty string is treated the same as a missing session value, so the user number
            // falls back to "0".
            if (Session["SAMUserNo"] != null && Session["SAMUserNo"] as string != "")
            {
                hf_SamUserNo.Value = Session["SAMUserNo"].ToString();
            }
            else
            {
                hf_SamUserNo.Value = "0";
            }

            Login();

            hf_AcknowledgeBy.Value = "Supervisor";
            // Stored only after Login has run, so ViewState holds the same user number that Login
            // resolved.
            ViewState["SamUserNo"] = hf_SamUserNo.Value;
        }
    }

    protected void Login()
    {

        try
        {
            string sam = hf_SamUserNo.Value;

            string[] key1 = { "Option", "UserNo" };
            string[] value1 = { "UserNo", sam };
            // The user name comes from the scalar procedure even when the number is "0". Only the
            // panel below depends on the number being positive.
            lbl_UserName.Text = PhoenixUtils.sub_StoredProcedure_Scalar("p10_Read_UserNo", key1, value1);
            // A non-numeric user number makes Convert.ToInt16 throw, which lands in the catch and
            // shows "not found!". A value of "0" leaves pnl_Top untouched.
            if (Convert.ToInt16(sam) > 0 )
            {
                pnl_Top.Visible = true;
            }
        }
        catch (Exception)
        {
            lbl_UserName.Text = "not found!";
        }


    }

    protected void MenuMain_MenuItemClick(object sender, MenuEventArgs e)
    {
        // Each menu item's Value is the index of the MultiView view it shows.
        int SelectedIndex = int.Parse(e.Item.Value);

        MultiViewMain.ActiveViewIndex = SelectedIndex;

        // Returning to the list view disables the closed-case tab and rebinds the summary grid, so
        // the counts are current.
        if (SelectedIndex == 0)
        {
            MenuMain.Items[2].Enabled = false;
            lbl_Stage.Text = "";
            dgv_Primary.Visible = true;
            dgv_Tertiary.Visible = false;
            dgv_Primary.DataBind();
        }
    }

    protected void dgv_Primary_DataBound(object sender, EventArgs e)
    {
        GridView dgv = dgv_Primary;
        if (dgv.Rows.Count > 0)
        {
            UtilsForGridview.CountTotal(dgv, 2, 5);

            dgv.FooterRow.HorizontalAlign = HorizontalAlign.Center;
            dgv.FooterRow.Cells[1].HorizontalAlign = HorizontalAlign.Right;
            dgv.FooterRow.Cells[4].HorizontalAlign = HorizontalAlign.Right;
            dgv.FooterRow.Cells[5].HorizontalAlign = HorizontalAlign.Right;

            for (int i = 2; i < 6; i++)
            {
                
                if (dgv.FooterRow.Cells[i].Text == "0")
                {
                    dgv.FooterRow.Cells[i].Text = "";
                }
                else
                {
                    dgv.FooterRow.Cells[i].Text = Convert.ToDouble(dgv.FooterRow.Cells[i].Text).ToString("#,##0");
                }
            }
            dgv.HeaderRow.Cells[0].BackColor = Color.LightBlue;
            dgv.HeaderRow.Cells[1].BackColor = Color.LightBlue;
            dgv.FooterStyle.BackColor = System.Drawing.Color.White;
            dgv.FooterStyle.ForeColor = System.Drawing.Color.Black;
            // Header cell 15 is coloured as well, so this grid must render at least 16 columns or
            // the indexer throws.
            dgv.HeaderRow.Cells[15].BackColor = Color.LightBlue;
            dgv.HeaderRow.Cells[0].ForeColor = Color.Black;
            dgv.HeaderRow.Cells[1].ForeColor = Color.Black;
        }
    }

    protected void dgv_Tertiary_RowCommand(object sender, GridViewCommandEventArgs e)
    {

        // hf_StageNo holds the stage number set from the summary grid's CommandName. Stages above
        // 12 skip the whole selection block, and a non-numeric value throws here.
        if (Convert.ToInt16(hf_StageNo.Value) <= 12)
        {
            
            MenuMain.Items[0].Enabled = false;
            MyIndex = Convert.ToInt16(e.CommandArgument.ToString());
            hf_MyIndex.Value = e.CommandArgument.ToString();
            dgv_Tertiary.SelectedIndex = MyIndex;
            // The instance key and form name come from the DataKeys of the row named by
            // CommandArgument. dgv_Review then rebinds for that instance, which runs
            // dgv_Review_DataBound.
            hf_UniqueInstanceNo.Value = dgv_Tertiary.SelectedDataKey["UniqueInstanceNo"].ToString();

            lbl_EvaluationFormName.Text = dgv_Tertiary.SelectedDataKey["EvaluationName"].ToString();
            dgv_Review.DataBind();
            // At stages 2 and 6 the procedure is called with Option "Hold" for this user before
            // review starts.
            if (hf_StageNo.Value == "2" || hf_StageNo.Value == "6")
            {
                string[] key = { "Option", "SamUserNo", "UniqueInstanceNo", "StageNo" };
                string[] value = { "Hold", hf_SamUserNo.Value, hf_UniqueInstanceNo.Value, hf_StageNo.Value };
                PhoenixUtils.sub_StoredProcedure_NonQuery("p10_Get_Instance", key, value);
            }
            // From stage 3 up the review tab opens. For example, stage "6" runs the hold call
            // above and then switches to view 1, while stage "2" runs the hold call but stays on
            // the current view.
            if (Convert.ToInt16(hf_StageNo.Value) > 2)
            {
                btn_Return.Visible = true;
                MenuMain.Items[1].Enabled = true;
                MultiViewMain.ActiveViewIndex = 1;
                MenuMain.Items[1].Selected = true;

                uc_p10_ViewAllQuestions.InstanceNo = hf_UniqueInstanceNo.Value;
            }

            dgv_Review.Enabled = true;
        }

        // Stage 12 runs both the block above and this one. This block runs last, so it overrides
        // the view with the closed-case view 2 and disables the review tab.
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

    protected void dgv_Tertiary_DataBound(object sender, EventArgs e)
    {
        GridView dgv = dgv_Tertiary;
        if (dgv.Rows.Count > 0)
        {
            dgv.FooterStyle.BackColor = System.Drawing.Color.White;
            dgv.FooterStyle.ForeColor = System.Drawing.Color.Black;
            if (dgv.Rows.Count == 1)
                Record = " Record";
            dgv.FooterRow.Cells[1].Text = dgv.Rows.Count + Record;
        }
        else
        {
            // With no rows, the grid is hidden rather than showing an empty footer.
            dgv.Visible = false;
        }
    }

    protected void sub_Load_Tertiary()
    {
        // The two branches differ only in UserRole: "S" for the supervisor and "SB" for the
        // back-up supervisor. This matches the role that cbx_BackUp_Manager_CheckedChanged sets on
        // sql_Primary.
        if (!cbx_BackUp_Manager.Checked)
        {
            string[] key = { "StageNo", "ReportMonth", "AuditTypeNo", "UserNo", "Option", "UserRole" };
            string[] value = { hf_StageNo.Value, hf_ReportMonth.Value, hf_AuditTypeNo.Value, hf_SamUserNo.Value, "SampleList", "S" };

            PhoenixUtils.sub_GridView(dgv_Tertiary, "p10_Get_InventoryBySample_BusinessOwner", key, value);
        }
        else 
        {
            string[] key = { "StageNo", "ReportMonth", "AuditTypeNo", "UserNo", "Option", "UserRole" };
            string[] value = { hf_StageNo.Value, hf_ReportMonth.Value, hf_AuditTypeNo.Value, hf_SamUserNo.Value, "SampleList", "SB" };

            PhoenixUtils.sub_GridView(dgv_Tertiary, "p10_Get_InventoryBySample_BusinessOwner", key, value);
        }
        dgv_Tertiary.Visible = true;
        
    }

    protected void btn_Return_Click(object sender, EventArgs e)
    {
        sub_Return();
    }

    protected void btn_CloseQuestion_Click(object sender, EventArgs e)
    {
        // Removing the class and src clears the iframe, so the next open starts fresh.
        pnl_iframeView.Attributes.Remove("class");
        ifm_Child.Attributes.Remove("src");
        pnl_iframeView.Visible = false;
    }

    protected void dgv_Primary_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // CommandArgument carries the row index, and CommandName carries the stage number for the
        // clicked column.
        MyIndex = Convert.ToInt16(e.CommandArgument.ToString());
        dgv_Primary.SelectedIndex = MyIndex;
        hf_StageNo.Value = e.CommandName;
        // The month is reparsed and written back as a short date string. The same text is then
        // sent to the tertiary query and shown in lbl_Stage.
        hf_ReportMonth.Value = Convert.ToDateTime(dgv_Primary.SelectedDataKey["ReportMonth"].ToString()).ToShortDateString();
        hf_AuditTypeNo.Value = dgv_Primary.SelectedDataKey["AuditTypeNo"].ToString();
      
        sub_Load_Tertiary();
        lbl_Stage.Visible = true;
        dgv_Tertiary.Visible = true;
        sub_Closed();

        lbl_Stage.Text = hf_ReportMonth.Value + " - " + dgv_Primary.SelectedDataKey["AuditType"].ToString();

    }

    protected void sub_Closed()
    {
        // For a closed stage 12 the submit panel is hidden, and rows that already have a response
        // lose their reset button. At any other stage the submit panel is shown.
        if (hf_StageNo.Value == "12")
        {
            pnl_Submit.Visible = false;
            GridView dgv = dgv_Review;
            foreach (GridViewRow rowHeader in dgv.Rows)
            {
                // The variable btn_Edit holds the row's btn_Reset control.
                Button btn_Edit = rowHeader.FindControl("btn_Reset") as Button;
                Label lbl_Label = rowHeader.FindControl("lbl_Response") as Label;
                if (lbl_Label.Text != "")
                {
                    btn_Edit.Visible = false;
                }
            }
        }
        else
        {
            pnl_Submit.Visible = true;

        }
    }

    protected void sub_FindOne()
    {
        string[] key = { "StageNo", "ReportMonth", "Option", "AuditTypeNo", "UserNo", "UserRole" };
        string[] value = { hf_StageNo.Value, hf_ReportMonth.Value, "FindOne", hf_AuditTypeNo.Value, hf_SamUserNo.Value, "S" };
        // The same procedure as the sample list, called with Option "FindOne". The hidden fields
        // are set only when exactly one row comes back; otherwise they keep their earlier values.
        System.Data.DataTable dt = PhoenixUtils.sub_StoredProcedure_DataTable("[p10_Get_InventoryBySample_BusinessOwner]", key, value);
        if (dt.Rows.Count == 1)
        {
            hf_UniqueInstanceNo.Value = dt.Rows[0]["UniqueInstanceNo"].ToString();
            hf_EvaluationFormNo.Value = dt.Rows[0]["EvaluationFormNo"].ToString();
        }
    }

    protected void dgv_Review_DataBound(object sender, EventArgs e)
    {
        GridView dgv = dgv_Review;

        if (dgv.Rows.Count > 0)
        {
            dgv.FooterStyle.BackColor = System.Drawing.Color.White;
            dgv.FooterStyle.ForeColor = System.Drawing.Color.Black;
            dgv.FooterRow.Cells[2].HorizontalAlign = HorizontalAlign.Center;
            if (dgv.Rows.Count == 1)
                Record = " Record";
            dgv.FooterRow.Cells[1].Text = dgv.Rows.Count + Record;
        }


        // Reads the saved activity for the current stage and instance. This marks which issues
        // already have a stored response.
        string[] key = { "Option", "StageNo", "UniqueInstanceNo" };
        string[] value = { "Select", hf_StageNo.Value, hf_UniqueInstanceNo.Value };
        System.Data.DataTable sel_dt = PhoenixUtils.sub_StoredProcedure_DataTable("p10_Update_AuditActivity", key, value);

        btn_Submit.Enabled = true;
        if (sel_dt.Rows.Count > 0)
        {
            for (int k = 0; k < sel_dt.Rows.Count; k++)
            {
                foreach (GridViewRow grid in dgv.Rows)
                {
                    // Cell 0 of each review row holds the UniqueIssueNo, which is how saved rows
                    // are matched. A match is flagged "S", so sub_Hold writes it again on Hold or
                    // Submit.
                    if (sel_dt.Rows[k]["UniqueIssueNo"].ToString() == grid.Cells[0].Text)
                    {
                        Label selected = grid.FindControl("lbl_Selected") as Label;
                        selected.Text = "S";

                        if (sel_dt.Rows[k]["Response"].ToString() != "Acknowledge")
                            btn_Submit.Enabled = false;
                    }
                }
            }
        }
        // sub_EnableSubmitButton below sets btn_Submit.Enabled again from the row labels, and that
        // result is the one that stays.
        uc_p10_DetailsView.InstanceNo = hf_UniqueInstanceNo.Value;
        sub_EnableResetButton();
        sub_EnableSubmitButton(dgv);
        sub_Load_Score();

    }

    protected void dgv_Review_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        GridView dgv = dgv_Review;
        MyIndex = Convert.ToInt16(e.CommandArgument.ToString());
        dgv.SelectedIndex = MyIndex;
        hf_UniqueIssueNo.Value = dgv.SelectedDataKey["UniqueIssueNo"].ToString();
        hf_QuestionNo.Value = dgv.SelectedDataKey["QuestionNo"].ToString();

        // CPOwned, ErrorLevel and the row's rebuttal label decide whether the pop-up asks for a
        // correction only.
        string cpOwned =  dgv.SelectedDataKey["CPOwned"].ToString();
        string businessOwnerResponse = ((Label)dgv.SelectedRow.FindControl("lbl_Rebuttal")).Text;
        string errorLevel = dgv.SelectedDataKey["ErrorLevel"].ToString();
        string correctionOnly = "Yes";
        string supervisorRole = "Supervisor";

        // correctionOnly becomes "No" when the business owner agreed on a CP-owned issue, or
        // disagreed on a processor-level error. For example, "Agree" with CPOwned "0" stays "Yes".
        if ((businessOwnerResponse == "Agree" && cpOwned == "1") || (businessOwnerResponse != "Agree" && errorLevel == "Processor"))
            correctionOnly = "No";

       

       
            // The question is escaped so that spaces, ampersands and other reserved characters do
            // not break the pop-up's query string.
            string question = Uri.EscapeDataString(dgv.SelectedDataKey["Question"].ToString());

            if (e.CommandName == "iframe")
            {
                // The row's current answer is copied into Session so the pop-up can prefill it.
                // btn_SaveQuestion_Click later reads the same keys back.
                Session["Response"] = ((Label)dgv.SelectedRow.FindControl("lbl_Response")).Text;
                Session["Comments"] = ((Label)dgv.SelectedRow.FindControl("lbl_Comments")).Text;
                Session["ResponseNo"] = ((Label)dgv.SelectedRow.FindControl("lbl_ResponseNo")).Text;
                Session["EditMode"] = ((Button)dgv.SelectedRow.FindControl("btn_Edit")).Text;
                pnl_iframeView.Attributes.Add("class", "visible");
                pnl_iframeView.Visible = true;
                ifm_Child.Attributes["src"] = "p10_Audit_Supervisor_PopUp.aspx?UniqueInstanceNo=" + hf_UniqueInstanceNo.Value + "&UniqueIssueNo=" + hf_UniqueIssueNo.Value + "&Question=" + question + "&QuestionNo=" + hf_QuestionNo.Value + "&StageNo=" + hf_StageNo.Value + "&CorrectionOnly=" + correctionOnly + "&SupervisorRole=" + supervisorRole;
                mpe_iFramePage.Show();

            }

            // Reset blanks the row and flags it "D". sub_Hold still writes a one-character flag,
            // so the cleared state is saved on Hold or Submit.
            if (e.CommandName == "Reset")
            {
                ((Label)dgv.SelectedRow.FindControl("lbl_Response")).Text = "";
                ((Label)dgv.SelectedRow.FindControl("lbl_Comments")).Text = "";
                ((Label)dgv.SelectedRow.FindControl("lbl_Selected")).Text = "D";
                ((Label)dgv.SelectedRow.FindControl("lbl_ResponseNo")).Text = "";
                // The Session copies are dropped so that a later save cannot bring back the
                // cleared answer.
                Session.Remove("Response");
                Session.Remove("ResponseNo");
                Session.Remove("Comments");
                sub_EnableResetButton();
                sub_EnableSubmitButton(dgv);
                
            }

       

    }

    protected void sub_EnableResetButton()
    {
        GridView dgv = dgv_Review;
        foreach (GridViewRow rowHeader in dgv.Rows)
        {
            Button btn_Reset = rowHeader.FindControl("btn_Reset") as Button;
            Label lbl_Label = rowHeader.FindControl("lbl_Response") as Label;
            // Reset is available only on rows that already have a response.
            if (lbl_Label.Text != "")
                btn_Reset.Enabled = true;
            else
                btn_Reset.Enabled = false;
            Label lbl_Rebuttal = rowHeader.FindControl("lbl_Rebuttal") as Label;
            // Rows whose rebuttal is "Remove" become read-only: the edit button reads "View", and
            // reset is turned off even when a response exists.
            if (lbl_Rebuttal.Text == "Remove")
            {
                Button editing = rowHeader.FindControl("btn_Edit") as Button;
                editing.Text = "View";
                editing.ForeColor = System.Drawing.Color.Blue;
                btn_Reset.Enabled = false;

            }
        }
    }

    protected void sub_EnableSubmitButton(GridView gv)
    {
        // Counts rows that are either removed or answered. Submit is enabled only when that count
        // equals the row count. For example, with 3 rows (one "Remove", one answered, one blank)
        // the count is 2, so submit is disabled. An empty grid gives 0 == 0, so submit is enabled.
        int errorCount = 0;
        foreach (GridViewRow rowHeader in gv.Rows)
        {
            Label lbl_Rebuttal = rowHeader.FindControl("lbl_Rebuttal") as Label;
            Label lbl_Label = rowHeader.FindControl("lbl_Response") as Label;
            if (lbl_Rebuttal.Text == "Remove" || lbl_Label.Text != "")
                errorCount = errorCount + 1;
        }

        if (errorCount == gv.Rows.Count)
            btn_Submit.Enabled = true;
        else
            btn_Submit.Enabled = false;
    }

    protected void sub_ResetNonBlankSpace(GridView gv)
    {

        foreach (GridViewRow row in gv.Rows)
        {

            // GridView renders empty bound cells as "&nbsp;". This clears them from column 4 up
            // to, but not including, the last column.
            for (int i = 4; i < row.Cells.Count - 1; i++)
            {
                if (row.Cells[i].Text == "&nbsp;")
                {
                    row.Cells[i].Text = "";
                }
            }
        }
    }

    protected void btn_SaveQuestion_Click(object sender, EventArgs e)
    {
        GridView dgv = dgv_Review;
        pnl_iframeView.Attributes.Remove("class");
        ifm_Child.Attributes.Remove("src");

        // The row comes from the grid's SelectedIndex set by the iframe command. Session must
        // still hold Response, ResponseNo and Comments, or ToString on a missing key throws.
        int MyIndex = dgv.SelectedIndex;
        ((Label)dgv.Rows[MyIndex].FindControl("lbl_Response")).Text = Session["Response"].ToString();
        ((Label)dgv.Rows[MyIndex].FindControl("lbl_ResponseNo")).Text = Session["ResponseNo"].ToString();
        ((Label)dgv.Rows[MyIndex].FindControl("lbl_Comments")).Text = Session["Comments"].ToString();
        ((Label)dgv.Rows[MyIndex].FindControl("lbl_Selected")).Text = "S";
        sub_EnableResetButton();
        sub_EnableSubmitButton(dgv);

    }

    protected void btn_Hold_Click(object sender, EventArgs e)
    {
        // The row answers are saved before the stage change, so the hold is recorded with the
        // latest answers.
        sub_Hold();
        string[] key = { "Option", "UniqueInstanceNo", "StageNo", "RoleType" };
        string[] value = { "Hold", hf_UniqueInstanceNo.Value, hf_StageNo.Value, "S" };
        PhoenixUtils.sub_StoredProcedure_NonQuery("p10_Change_StageNo", key, value);
        sub_Return();
    }

    protected void btn_Submit_Click(object sender, EventArgs e)
    {
        sub_Hold();

        // Update Stage No. and EvaluationFormNo
        string[] key = { "Option", "UniqueInstanceNo", "StageNo", "RoleType", "EvaluationFormNo" };
        // Submit uses Option "Save" with RoleType "A" and passes the evaluation form number, where
        // Hold uses Option "Hold" with RoleType "S".
        string[] value = { "Save", hf_UniqueInstanceNo.Value, hf_StageNo.Value, "A", hf_EvaluationFormNo.Value };
        PhoenixUtils.sub_StoredProcedure_NonQuery("p10_Change_StageNo", key, value);

        sub_Return();
    }

    protected void sub_Hold()
    {
        foreach (GridViewRow row in dgv_Review.Rows)
        {

            Label lbl_Selected = row.FindControl("lbl_Selected") as Label;
            // Only rows flagged with one character ("S" for saved or answered, "D" for reset) are
            // written. Rows with an empty flag are skipped.
            if (lbl_Selected.Text.Length == 1)
            {
                Label comments = row.FindControl("lbl_Comments") as Label;
                Label response = row.FindControl("lbl_Response") as Label;
                Label resNo = row.FindControl("lbl_ResponseNo") as Label;
                // The AcknowledgeBy text is "Supervisor" or "BackUp Supervisor", depending on the
                // back-up checkbox.
                sub_HoldAuditActivity(hf_StageNo.Value, hf_SamUserNo.Value, comments.Text, response.Text, lbl_Selected.Text, row.Cells[0].Text,resNo.Text, hf_AcknowledgeBy.Value);
            }
        }
    }

    protected void sub_HoldAuditActivity(string StageNo, string UserNo, string Comments, string Response, string Selected, string UniqueIssueNo, string ResponseNo, string AcknowledgeBy)
    {
        string[] key = { "Option", "StageNo", "SAMUserNo", "Comments", "Selected", "UniqueIssueNo", "Response", "ResponseNo", "AcknowledgeBy" };
        string[] value = { "Activity", StageNo, UserNo, Comments, Selected, UniqueIssueNo, Response, ResponseNo, AcknowledgeBy};
        PhoenixUtils.sub_StoredProcedure_NonQuery("p10_Hold_AuditIssue", key, value);
    }

    protected void sub_Load_Score()
    {
        string[] key = { "Option", "UniqueInstanceNo" };
        string[] value = { "Read", hf_UniqueInstanceNo.Value };

        // The score grid is reloaded on every review rebind, so it follows the current instance.
        PhoenixUtils.sub_GridView(dgv_Score, "p10_Update_Points", key, value);
    }

    protected void dgv_Score_DataBound(object sender, EventArgs e)
    {
        GridView dgv = dgv_Score;
        if (dgv.Rows.Count > 0)
        {
            // Score rows use no footer, so it is hidden whenever rows exist.
            dgv.FooterRow.Visible = false;
        }
    }

    protected void sub_Return()
    {
        // Rebinding the summary and reloading the samples shows the counts after a hold or submit.
        // The stage, month and audit type hidden fields still select the same sample list.
        dgv_Primary.DataBind();
        sub_Load_Tertiary();
        MenuMain.Items[0].Enabled = true;
        MenuMain.Items[1].Enabled = false;
        MultiViewMain.ActiveViewIndex = 0;
        MenuMain.Items[0].Selected = true;
        dgv_Primary.SelectedIndex = -1;

        // Once no samples are left for the chosen stage, the stage caption is cleared.
        if (dgv_Tertiary.Rows.Count == 0)
        {
            lbl_Stage.Text = "";

        }
    }
    protected void cbx_BackUp_Manager_CheckedChanged(object sender, EventArgs e)
    {
        if (cbx_BackUp_Manager.Checked)
        {

            // The summary grid's data source is filtered by role. Switching to "SB" lists the
            // back-up supervisor's queue and changes the AcknowledgeBy text saved with each
            // answer.
            sql_Primary.SelectParameters["UserRole"].DefaultValue = "SB";
            hf_AcknowledgeBy.Value = "BackUp Supervisor";
        }
        else
        {
            sql_Primary.SelectParameters["UserRole"].DefaultValue = "S";
            hf_AcknowledgeBy.Value = "Supervisor";
        }
        dgv_Primary.DataBind();

        // The stage caption is hidden because the earlier stage selection no longer matches the
        // new role's summary.
        lbl_Stage.Visible = false;
        dgv_Tertiary.DataBind();

    }

}
