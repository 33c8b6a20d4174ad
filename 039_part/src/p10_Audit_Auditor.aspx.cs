/*
 * Runs an auditor's QA review page, drilling from an inventory grid to optional samples, then to
 * case instances, and then to one case's questions. Hidden fields carry the working state across
 * postbacks: stage, report month, sample, instance, question and lost points. Session values pass
 * question details to and from the popup pages shown in an iframe. Row commands fill these hidden
 * fields and then load the next grid or switch the multiview. Grid edits stay on the page until
 * Submit, Hold or Save, which first persist them through sub_Hold, change the stage, and then call
 * sub_Return to go on.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Drawing;
using System.Drawing.Imaging;

public partial class p10_Audit_Auditor : p10_BasePage
{
    /// <summary>
    /// Row index parsed from the latest grid command argument. Each RowCommand handler overwrites
    /// it and then uses it only to set that grid's SelectedIndex.
    /// </summary>
    private int MyIndex;

    /// <summary>
    /// The Updated subscription is made on every request because event wiring does not survive a
    /// postback. Without it, edits in the details control would not refresh the history tab.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        uc_p10_DetailsViewEdit.Updated += new EventHandler(handleDetailsUpdated);

        // On postbacks the user number is taken back from ViewState, which replaces whatever the
        // posted hidden field holds. The ViewState copy is written at the end of the first load.
        if (IsPostBack)
            hf_SamUserNo.Value = ViewState["SamUserNo"] as string;
        if (!IsPostBack)
        {
            Session["StageNo"] = "0";
            Session["ReviewMode"] = "Auditor";
            if (Request.QueryString["MenuTitle"] != null)
            {
                // The query-string title is HTML-encoded before it goes into the label, so markup
                // in the URL is shown as text.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"]);
            }
            else
            {
                lbl_MenuTitle.Text = "QA Review: ";
            }

            // A missing or empty session user becomes "0". Login then leaves pnl_Top hidden
            // because 0 is not greater than 0.
            if (Session["SAMUserNo"] != null && Session["SAMUserNo"] as string != "")
                hf_SamUserNo.Value = Session["SAMUserNo"].ToString();
            else
                hf_SamUserNo.Value = "0";

            // Login resets every hidden field, so it must run before the user number is copied
            // into ViewState below.
            Login();
            
            string[] data, parameter;
            // The data and parameter arrays are parallel: the name at each index in data pairs
            // with the value at the same index in parameter. This pattern is used for every
            // stored-procedure call in the page.
            data = new string[] { "Option", "LookupCategory" };
            parameter = new string[] { "LookupWithSelect", "EndSession" };
            PhoenixUtils.sub_DropDownWithNumber(ddl_EndSession, "p10_List_LookupCode", data, parameter);
            // Saved only after Login so that every later postback restores the user number chosen
            // on this first load.
            ViewState["SamUserNo"] = hf_SamUserNo.Value;
        }
    }

    /// <summary>
    /// Resets the page state, looks up the user's display name and fills the buddy-group list for
    /// that user. Any exception sets the name label to "not found!" and skips the remaining steps.
    /// One example is a non-numeric user number, which makes Convert.ToInt16 throw.
    /// </summary>
    protected void Login()
    {
        try
        {
            string SamUserNo = hf_SamUserNo.Value;
            
            sub_Initialize_HiddenValues();

            string[] data, parameter;

            data = new string[] { "Option", "UserNo" };
            parameter = new string[] { "UserNo", SamUserNo };
            lbl_UserName.Text = PhoenixUtils.sub_StoredProcedure_Scalar("p10_Read_UserNo", data, parameter);

            data = new string[] { "Option", "UserNo" };
            parameter = new string[] { "MyBuddyGroup", SamUserNo };
            PhoenixUtils.sub_DropDownWithNumber(ddl_BuddyGroup, "p10_Get_MyTeam", data, parameter);

            // Convert.ToInt16 throws on text that is not a number or is outside -32768..32767,
            // which sends control to the catch block. The top panel is shown only for a positive
            // user number.
            if (Convert.ToInt16(SamUserNo) > 0)
                pnl_Top.Visible = true;

            ddl_BuddyGroupAuditor.ClearSelection();
            ddl_BuddyGroupAuditor.Visible = false;
            // The inventory is filtered by the auditor number, which defaults to the logged-in
            // user. Choosing a different entry in ddl_BuddyGroupAuditor later replaces it.
            hf_AuditorNo.Value = SamUserNo;

            // -1 clears any selected row, so no inventory line stays highlighted after a fresh
            // login.
            dgv_Primary.SelectedIndex = -1;
          
        }
        catch (Exception)
        {
            lbl_UserName.Text = "not found!";
        }
    }

    /// <summary>
    /// Formats the inventory footer totals, then merges columns 4 and 5 so that column 5 shows
    /// their sum and the footer shows the grand total of that sum.
    /// </summary>
    protected void dgv_Primary_DataBound(object sender, EventArgs e)
    {
        GridView dv = dgv_Primary;
        int i;

        if (dv.Rows.Count > 0)
        {
            // CountTotal is called for columns 1 through 15. The loop below then reads footer
            // cells 1..15 as numbers, so each must hold numeric text or "0".
            UtilsForGridview.CountTotal(dv, 1, 15);
            dv.FooterRow.HorizontalAlign = HorizontalAlign.Center;
            dv.FooterRow.Cells[1].HorizontalAlign = HorizontalAlign.Right;
            dv.FooterRow.Cells[14].HorizontalAlign = HorizontalAlign.Right;
            dv.FooterRow.Cells[15].HorizontalAlign = HorizontalAlign.Right;
            for (i = 1; i < 16; i++)
            {
                if (dv.FooterRow.Cells[i].Text == "0")
                {
                    dv.FooterRow.Cells[i].Text = "";
                }
                else
                {
                    dv.FooterRow.Cells[i].Text = (Convert.ToDouble(dv.FooterRow.Cells[i].Text)).ToString("#,##0");
                }
            }

            dv.FooterStyle.BackColor = System.Drawing.Color.White;
            dv.FooterStyle.ForeColor = System.Drawing.Color.Black;

            // Header cells 0 and 1 get a light blue background with black text. The listed other
            // header cells only get a light blue text colour.
            dv.HeaderRow.Cells[0].BackColor = System.Drawing.Color.LightBlue;
            dv.HeaderRow.Cells[1].BackColor = System.Drawing.Color.LightBlue;
            dv.HeaderRow.Cells[0].ForeColor = System.Drawing.Color.Black;
            dv.HeaderRow.Cells[1].ForeColor = System.Drawing.Color.Black;
            dv.HeaderRow.Cells[4].ForeColor = System.Drawing.Color.LightBlue;
            dv.HeaderRow.Cells[5].ForeColor = System.Drawing.Color.LightBlue;
            dv.HeaderRow.Cells[8].ForeColor = System.Drawing.Color.LightBlue;
            dv.HeaderRow.Cells[9].ForeColor = System.Drawing.Color.LightBlue;
            dv.HeaderRow.Cells[10].ForeColor = System.Drawing.Color.LightBlue;
            dv.HeaderRow.Cells[11].ForeColor = System.Drawing.Color.LightBlue;
            dv.HeaderRow.Cells[12].ForeColor = System.Drawing.Color.LightBlue;
            dv.HeaderRow.Cells[13].ForeColor = System.Drawing.Color.LightBlue;
            dv.HeaderRow.Cells[15].ForeColor = System.Drawing.Color.LightBlue;


        }
        // Sum the Original Forms
        //------------------------------------------------
        var total = 0;
        // Per-row accumulators for the merge of columns 4 and 5. Blank cells, rendered as " " or
        // "&nbsp;", count as 0.
        var amounts = 0;
        var amounts1 = 0;
        var amounts2 = 0;
        foreach (GridViewRow rw in dv.Rows)
        {
            // Convert.ToInt16 limits each cell to the Int16 range. Any other non-numeric text
            // throws during data binding.
            if (rw.Cells[4].Text != " " && rw.Cells[4].Text != "&nbsp;")
                amounts1 = Convert.ToInt16(rw.Cells[4].Text);
            if (rw.Cells[5].Text != " " && rw.Cells[5].Text != "&nbsp;")
                amounts2 = Convert.ToInt16(rw.Cells[5].Text);

            // Example: column 4 holds 3 and column 5 holds 2, so column 5 is rewritten to "5" and
            // 5 is added to the total.
            amounts = amounts1 + amounts2;

            // When the sum is 0, column 5 keeps its original text.
            if (amounts > 0)
                rw.Cells[5].Text = amounts.ToString();
            total = total + amounts;
            // The accumulators are reset so that a blank cell in the next row cannot reuse this
            // row's value.
            amounts = 0;
            amounts1 = 0;
            amounts2 = 0;
        }
        // This replaces the footer cell 5 value formatted in the loop above with the merged total,
        // or a blank when the total is 0. The row-count guard ensures a footer row exists.
        if (dv.Rows.Count > 0)
            dv.FooterRow.Cells[5].Text = total.ToString() == "0" ? " " : total.ToString();
        //------------------------------------------------
    }

    /// <summary>
    /// Formats the sample list and hides column 3 when sample level is checked at stage 0.
    /// </summary>
    protected void dgv_Secondary_DataBound(object sender, EventArgs e)
    {
        GridView dv = dgv_Secondary;

        // Footer totals are added only when there is more than one sample row; a single row gets
        // no total.
        if (dv.Rows.Count > 1)
        {
            dv.FooterStyle.BackColor = System.Drawing.Color.White;
            dv.FooterStyle.ForeColor = System.Drawing.Color.Black;
            UtilsForGridview.CountTotal(dv, 2, 2);
            dv.FooterRow.HorizontalAlign = HorizontalAlign.Center;
        }
        // Column 3 is hidden in the rows, the footer and the header together so that the columns
        // stay aligned. Header and footer are checked for null because an empty grid may have
        // neither.
        if (cbx_SampleLevel.Checked && hf_StageNo.Value == "0")
        {
            foreach (GridViewRow rw in dv.Rows)
            {
                rw.Cells[3].Visible = false;
            }
            if (dv.FooterRow != null)
                dv.FooterRow.Cells[3].Visible = false;
            if (dv.HeaderRow != null)
                dv.HeaderRow.Cells[3].Visible = false;
        }

    }

    /// <summary>
    /// Shows the instance count in the footer, for example "7 Records". The suffix comes from the
    /// Record field, which switches to the singular " Record" when exactly one row is bound.
    /// </summary>
    protected void dgv_Tertiary_DataBound(object sender, EventArgs e)
    {
        GridView dv = dgv_Tertiary;

        if (dv.Rows.Count > 0)
        {
            dv.FooterStyle.BackColor = System.Drawing.Color.White;
            dv.FooterStyle.ForeColor = System.Drawing.Color.Black;

            if (dv.Rows.Count == 1)
                Record = " Record";
            dv.FooterRow.Cells[1].Text = dv.Rows.Count.ToString() + Record;
        }
    }

    /// <summary>
    /// Shows the evaluation form name from the first row's data key, totals columns 2 and 3, and
    /// restores each row's not-applicable state from the NotApplicable data key.
    /// </summary>
    protected void dgv_Evaluation_DataBound(object sender, EventArgs e)
    {
        GridView dv = dgv_Evaluation;

        if (dv.Rows.Count > 0)
        {
            lbl_EvaluationFormName.Text = dgv_Evaluation.DataKeys[0]["EvaluationName"].ToString();

            // Column 2 holds each question's possible points and column 3 the points lost.
            // sub_RefreshEvaluation later overwrites the column 2 footer with the sum over
            // applicable questions only.
            UtilsForGridview.CountTotal(dv, 2, 3);

            dv.FooterRow.Cells[2].HorizontalAlign = HorizontalAlign.Center;
            dv.FooterRow.Cells[3].HorizontalAlign = HorizontalAlign.Center;
            dv.FooterStyle.BackColor = System.Drawing.Color.White;
            dv.FooterStyle.ForeColor = System.Drawing.Color.Black;


            // A NotApplicable value of "1" checks cb_NA and disables Edit, so a question marked
            // not applicable cannot be scored until it is unchecked.
            foreach (GridViewRow dr in dv.Rows)
            {
                ((CheckBox)dr.FindControl("cb_NA")).Checked = dv.DataKeys[dr.RowIndex]["NotApplicable"].ToString() == "1";
                ((Button)dr.FindControl("btn_Edit")).Enabled = (((dv.DataKeys[dr.RowIndex]["NotApplicable"].ToString()) != "1"));
            }
        }
    }

    /// <summary>
    /// Totals the lost points in column 3 of the review grid and copies that total into
    /// hf_LostPoint for the score calculation. Footer cell 2 then shows the row count.
    /// </summary>
    protected void dgv_Review_DataBound(object sender, EventArgs e)
    {
        GridView dv = dgv_Review;

        if (dv.Rows.Count > 0)
        {
            UtilsForGridview.CountTotal(dv, 3, 3);
            dv.FooterStyle.BackColor = System.Drawing.Color.White;
            dv.FooterStyle.ForeColor = System.Drawing.Color.Black;

            // sub_UpdateScore subtracts hf_LostPoint from the possible points, so this must be
            // read before any score is computed.
            hf_LostPoint.Value = dv.FooterRow.Cells[3].Text;
            dv.FooterRow.Cells[2].HorizontalAlign = HorizontalAlign.Center;

            if (dv.Rows.Count == 1)
                Record = " Record";

            dv.FooterRow.Cells[2].Text = dv.Rows.Count.ToString() + Record;
        }

    }

    /// <summary>
    /// The command argument is the clicked row's index and the command name is the stage number as
    /// text. The stage chooses the review level and decides whether the sample list, a random
    /// instance or the instance list comes next.
    /// </summary>
    protected void dgv_Primary_RowCommand(Object sender, GridViewCommandEventArgs e)
    {
        MyIndex = Convert.ToInt16(e.CommandArgument.ToString());

        dgv_Primary.SelectedIndex = MyIndex;
        hf_StageNo.Value = e.CommandName;
        // The report month is normalised to a short date string in the server culture. The same
        // string is sent to the later inventory and instance procedures.
        hf_ReportMonth.Value = Convert.ToDateTime(dgv_Primary.SelectedDataKey["ReportMonth"].ToString()).ToShortDateString();
        hf_AuditTypeNo.Value = dgv_Primary.SelectedDataKey["AuditTypeNo"].ToString();
        lbl_Stage.Text = hf_ReportMonth.Value + " - " + dgv_Primary.SelectedDataKey["AuditType"].ToString();

        // Stages 0 and 1 are first reviews, and stages 4 and 5 are second reviews. Any other stage
        // clears the review level, which makes sub_Hold and btn_SaveQuestion_Click skip their row
        // work.
        if (hf_StageNo.Value == "0" || hf_StageNo.Value == "1")
        {
            lbl_MenuTitle.Text = "QA 1st Review:";
            hf_ReviewLevel.Value = "FirstReview";
        }
        else
        if (hf_StageNo.Value == "4" || hf_StageNo.Value == "5")
        {
            lbl_MenuTitle.Text = "QA 2nd Review:";
            hf_ReviewLevel.Value = "SecondReview";
        }
        else
        {
            hf_ReviewLevel.Value = "";
        }


        // Both drill-down grids are hidden first, so only the branch taken below decides which one
        // appears.
        dgv_Secondary.Visible = false;
        dgv_Tertiary.Visible = false;

        // With sample level checked, the sample list is shown before any instance for every stage.
        // Otherwise stage 0 goes straight to a random instance and other stages go to the instance
        // list.
        if (cbx_SampleLevel.Checked)
        {
            sub_Load_Secondary();
            dgv_Secondary.Visible = true;
            dgv_Tertiary.Visible = false;
        }
        else if (hf_StageNo.Value == "0")
        {
            // Without sample level, the sample number "0" is passed for the random pick.
            sub_Get_UniqueInstanceNo(hf_ReportMonth.Value, "0", hf_AuditTypeNo.Value);
        }
        else
        {
            dgv_Tertiary.Visible = true;
            sub_Load_Tertiary();
        }
    }

    /// <summary>
    /// Handles a click on a sample row by storing its month and sample number, then either picking
    /// a random instance in that sample at stage 0 or listing its instances.
    /// </summary>
    protected void dgv_Secondary_RowCommand(Object sender, GridViewCommandEventArgs e)
    {

        MyIndex = Convert.ToInt16(e.CommandArgument.ToString());


        dgv_Secondary.SelectedIndex = MyIndex;
        // The month is taken here as stored in the sample row's key, without the short-date
        // reformatting applied to the inventory row.
        hf_ReportMonth.Value = dgv_Secondary.SelectedDataKey["ReportMonth"].ToString();
        hf_SampleNo.Value = dgv_Secondary.SelectedDataKey["SampleNo"].ToString();

        if (hf_StageNo.Value == "0")
        {
            sub_Get_UniqueInstanceNo(hf_ReportMonth.Value, hf_SampleNo.Value, hf_AuditTypeNo.Value);
        }
        else
        {
            dgv_Tertiary.Visible = true;
            sub_Load_Tertiary();
        }
    }

    /// <summary>
    /// Handles a click on an instance row. It stores the instance, evaluation form and buddy group
    /// numbers, then opens that instance for review or opens the SME question popup, depending on
    /// the command name.
    /// </summary>
    protected void dgv_Tertiary_RowCommand(Object sender, GridViewCommandEventArgs e)
    {
        GridView dv = dgv_Tertiary;

        MyIndex = Convert.ToInt16(e.CommandArgument.ToString());

        dv.SelectedIndex = MyIndex;

        hf_UniqueInstanceNo.Value = dv.SelectedDataKey["UniqueInstanceNo"].ToString();
        hf_EvaluationFormNo.Value = dv.SelectedDataKey["EvaluationFormNo"].ToString();
        hf_BuddyGroupNo.Value = dv.SelectedDataKey["BuddyGroupNo"].ToString();
        
        if (e.CommandName == "Select")
        {
            // The Inventory tab is disabled while an instance is open. Only the closed-case branch
            // below turns it back on.
            MenuMain.Items[0].Enabled = false;

            if (hf_StageNo.Value == "0" || hf_StageNo.Value == "1")
            {
                dgv_Evaluation.DataBind();
                sub_EnableEvaluation();
            }
            // Stages 2 through 11 open the review grid, for example stage 4. Stage 12 falls
            // outside this range and is handled next. A non-numeric stage makes Convert.ToInt16
            // throw.
            if (Convert.ToInt16(hf_StageNo.Value) > 1 && Convert.ToInt16(hf_StageNo.Value) < 12)
            {
                dgv_Review.DataBind();
                sub_EnableReview();
            }
            // Stage 12 is a closed case. It is shown read-only in view index 2, with the Inventory
            // and closed-case tabs enabled.
            if (hf_StageNo.Value == "12")
            {
                uc_ClosedCase.Refresh(hf_UniqueInstanceNo.Value);
                MenuMain.Items[0].Enabled = true;
                MenuMain.Items[1].Enabled = false;
                MenuMain.Items[2].Enabled = true;
                MenuMain.Items[3].Enabled = false;
                MultiViewMain.ActiveViewIndex = 2;
                MenuMain.Items[2].Selected = true;
            }
        }

        if (e.CommandName == "SME")
        {
            // The panel gets the "visible" class and the iframe gets its source URL. The modal is
            // then shown; btn_SaveQuestion_Click and the close buttons later remove both
            // attributes.
            pnl_iframeView.Attributes.Add("class", "visible");
            pnl_iframeView.Visible = true;
            ifm_Child.Attributes.Add("src", "p10_SME_Question.aspx?RecordType=QI&UniqueInstanceNo="
                                                       + hf_UniqueInstanceNo.Value + "&StageNo=" + hf_StageNo.Value
                                                       + "&UserNo=" + hf_SamUserNo.Value);
            mpe_iFramePage.Show();
        }
    }

    /// <summary>
    /// Handles commands on an evaluation question row. "iframe" opens the popup editor with the
    /// row's current answers, and "Reset" clears the row.
    /// </summary>
    protected void dgv_Evaluation_RowCommand(Object sender, GridViewCommandEventArgs e)
    {
        GridView dv = dgv_Evaluation;

        MyIndex = Convert.ToInt16(e.CommandArgument.ToString());

        dv.SelectedIndex = MyIndex;
        // hf_QuestionNo is set before either command, because sub_RemoveAttachedFile and the popup
        // URL both rely on it.
        hf_QuestionNo.Value = dv.SelectedDataKey["QuestionNo"].ToString();

        if (e.CommandName == "iframe")
        {
            // The row's current values are placed in Session so the popup can prefill them. Cells
            // 4 to 9 hold business owner, team, error level, SOP number, SOP step and comments, in
            // the order sub_Hold sends them. btn_SaveQuestion_Click copies Session values back
            // into this row.
            Session["Question"] = dv.SelectedDataKey["Question"].ToString();
            Session["BusinessOwnerNo"] = dv.SelectedRow.Cells[4].Text;
            Session["TeamNo"] = dv.SelectedRow.Cells[5].Text;
            Session["ErrorLevelNo"] = dv.SelectedRow.Cells[6].Text;
            Session["SOPNo"] = dv.SelectedRow.Cells[7].Text;
            Session["SOPStep"] = dv.SelectedRow.Cells[8].Text;
            Session["Comments"] = dv.SelectedRow.Cells[9].Text;
            Session["SOPName"] = ((Label)dv.SelectedRow.FindControl("lbl_SOPName")).Text;

            pnl_iframeView.Attributes.Add("class", "visible");
            pnl_iframeView.Visible = true;

            ifm_Child.Attributes.Add("src", "p10_Audit_Auditor_PopUp.aspx?UniqueInstanceNo="
                                            + hf_UniqueInstanceNo.Value + "&SamUserNo=" + hf_SamUserNo.Value
                                            + "&QuestionNo=" + hf_QuestionNo.Value + "&StageNo=" + hf_StageNo.Value);
            mpe_iFramePage.Show();
        }
        if (e.CommandName == "Reset")
        {
            // Reset clears the row only in the grid; sub_Hold persists it later. Cell 3 (lost
            // points) returns to 0, and flag cell 10 becomes "D", which tells sub_Hold to save the
            // cleared row and remove its attachment.
            dv.SelectedRow.Cells[3].Text = "0";
            dv.SelectedRow.Cells[4].Text = "";
            dv.SelectedRow.Cells[5].Text = "";
            dv.SelectedRow.Cells[6].Text = "";
            dv.SelectedRow.Cells[7].Text = "";
            dv.SelectedRow.Cells[8].Text = "";
            dv.SelectedRow.Cells[9].Text = "";
            dv.SelectedRow.Cells[10].Text = "D";
            ((Label)dv.SelectedRow.FindControl("lbl_SOPName")).Text = "";
            ((Label)dv.SelectedRow.FindControl("lbl_BusinessOwner")).Text = "";
            ((Label)dv.SelectedRow.FindControl("lbl_SubTeam")).Text = "";

            sub_ClearSession();
            // The attached file is removed at once, using the hf_QuestionNo set above. The totals
            // and buttons are then recalculated from the changed grid.
            sub_RemoveAttachedFile();
            sub_RefreshEvaluation();
        }

    }

    /// <summary>
    /// Handles commands on a second-review issue row. "iframe" opens the response popup, and
    /// "Reset" reverts the row's response.
    /// </summary>
    protected void dgv_Review_RowCommand(Object sender, GridViewCommandEventArgs e)
    {
        GridView dv = dgv_Review;

        MyIndex = Convert.ToInt16(e.CommandArgument.ToString());

        dv.SelectedIndex = MyIndex;

        // In the review grid, the data keys give the issue and question numbers. sub_Hold sends
        // cell 0 of each row as the issue number.
        hf_UniqueIssueNo.Value = dv.SelectedDataKey["UniqueIssueNo"].ToString();
        hf_QuestionNo.Value = dv.SelectedDataKey["QuestionNo"].ToString();

        if (e.CommandName == "iframe")
        {
            Session["Response"] = ((Label)dv.SelectedRow.FindControl("lbl_Response")).Text;
            Session["Comments"] = ((Label)dv.SelectedRow.FindControl("lbl_Comments")).Text;
            Session["EditMode"] = ((Button)dv.SelectedRow.FindControl("btn_Edit")).Text;
            Session["ErrorLevel"] = ((Label)dv.SelectedRow.FindControl("lbl_ErrorLevel")).Text;

            // The question is free text, so it is escaped before being placed in the popup's query
            // string. The other values are numbers taken from hidden fields.
            string Question = Uri.EscapeDataString(dv.SelectedDataKey["Question"].ToString());


            pnl_iframeView.Attributes.Add("class", "visible");
            pnl_iframeView.Visible = true;

            ifm_Child.Attributes.Add("src", "p10_Audit_Review_PopUp.aspx?UniqueInstanceNo="
                                            + hf_UniqueInstanceNo.Value + "&UniqueIssueNo=" + hf_UniqueIssueNo.Value
                                            + "&Question=" + Question + "&SamUserNo=" + hf_SamUserNo.Value
                                            + "&QuestionNo=" + hf_QuestionNo.Value + "&StageNo=" + hf_StageNo.Value);
            mpe_iFramePage.Show();
        }
        if (e.CommandName == "Reset")
        {
            // Reset copies cell 4 back into lost-point cell 3 and clears the response and
            // comments. Marking lbl_Selected "D" makes sub_Hold send the row again, since it sends
            // every row whose mark is one character long.
            dv.SelectedRow.Cells[3].Text = dv.SelectedRow.Cells[4].Text;
            ((Label)dv.SelectedRow.FindControl("lbl_Response")).Text = "";
            ((Label)dv.SelectedRow.FindControl("lbl_Comments")).Text = "";
            ((Label)dv.SelectedRow.FindControl("lbl_Selected")).Text = "D";

            sub_ClearSession();
            sub_RemoveAttachedFile();
            sub_RefreshReview();
        }
    }

    /// <summary>
    /// Adds an extra header row above the instance grid's normal header, with grouped captions:
    /// "Appeal" spans 6 columns, "SME Questions" 3, and a blank caption 2.
    /// </summary>
    protected void dgv_Tertiary_RowCreated(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.Header)
        {
            GridViewRow gridViewRow = new GridViewRow(0, 0, DataControlRowType.Header, DataControlRowState.Insert);
            gridViewRow.BackColor = Color.LightBlue;
            gridViewRow.ForeColor = Color.Black;

            TableCell tableCell = new TableCell();
            tableCell.Text = "Appeal";
            tableCell.ColumnSpan = 6;
            gridViewRow.Cells.Add(tableCell);

            tableCell = new TableCell();
            tableCell.Text = "SME Questions";
            tableCell.ColumnSpan = 3;
            gridViewRow.Cells.Add(tableCell);

            tableCell = new TableCell();
            tableCell.Text = "";
            tableCell.ColumnSpan = 2;
            gridViewRow.Cells.Add(tableCell);

            tableCell = new TableCell();
            tableCell.Text = "";
            gridViewRow.Cells.Add(tableCell);
            gridViewRow.Cells.Add(tableCell);
            // Controls[0] is the grid's inner table. Inserting at position 0 puts the grouping row
            // above the standard header row.
            dgv_Tertiary.Controls[0].Controls.AddAt(0, gridViewRow);
        }

    }
    
    /// <summary>
    /// Raised by the editable details control after it saves. The history list is rebound, and the
    /// History tab (item 3) is enabled so the new entry can be viewed.
    /// </summary>
    protected void handleDetailsUpdated(object sender, EventArgs e)
    {
        uc_p10_History.DataBind();
        MenuMain.Items[3].Enabled = true;
    }

    /// <summary>
    /// Ending a session at stage 0 sends the "Reset" option with the chosen reason for the current
    /// instance before returning to the inventory. Other stages only return to the inventory.
    /// </summary>
    protected void ddl_EndSession_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (hf_StageNo.Value == "0")
        {
            string[] data, parameter;
            data = new string[] { "Option", "UniqueInstanceNo", "StageNo", "EndSessionNo", "SAMUserNo" };
            parameter = new string[] { "Reset", hf_UniqueInstanceNo.Value, hf_StageNo.Value, ddl_EndSession.SelectedValue, hf_SamUserNo.Value };
            PhoenixUtils.sub_StoredProcedure_NonQuery("p10_Get_Instance", data, parameter);
        }

        sub_ReturnToInventory(true);
        lbl_Stage.Text = "";
    }

    /// <summary>
    /// Each menu item's Value is the index of the view it shows; int.Parse throws on non-numeric
    /// values. Choosing item 0 also rebinds the inventory and hides the drill-down grids.
    /// </summary>
    protected void MenuMain_MenuItemClick(object sender, MenuEventArgs e)
    {
        int i = (int.Parse(e.Item.Value));

        MultiViewMain.ActiveViewIndex = i;
        
        if (i == 0)
            sub_ReturnToInventory(true);
    }

    /// <summary>
    /// Switching sample mode clears the sample number and hides both drill-down grids. The next
    /// inventory click then rebuilds them in the new mode.
    /// </summary>
    protected void cbx_SampleLevel_CheckedChanged(object sender, EventArgs e)
    {
        lbl_Stage.Text = "";
        hf_SampleNo.Value = "0";
        dgv_Secondary.Visible = false;
        dgv_Tertiary.Visible = false;
    }
    
    /// <summary>
    /// Fills the auditor list for the chosen buddy group, then selects its first entry and runs the
    /// same logic as a manual pick. That resets the auditor filter to the current user and rebinds
    /// the inventory.
    /// </summary>
    protected void ddl_BuddyGroup_SelectedIndexChanged(object sender, EventArgs e)
    {
        sub_BuddyGroup(ddl_BuddyGroup.SelectedValue, ddl_BuddyGroupAuditor);
        dgv_Secondary.Visible = false;
        dgv_Tertiary.Visible = false;

        ddl_BuddyGroupAuditor.SelectedIndex = 0;
        ddl_BuddyGroupAuditor_SelectedIndexChanged();
        // The auditor list is shown only when the group list is not on its first entry.
        ddl_BuddyGroupAuditor.Visible = !(ddl_BuddyGroup.SelectedIndex == 0);
        hf_BuddyGroupNo.Value = ddl_BuddyGroup.SelectedValue;
    }

    /// <summary>
    /// sub_Hold must run first so that pending row edits are stored before the stage change
    /// procedure moves the instance on. sub_Return then picks the next instance or reloads the
    /// inventory.
    /// </summary>
    protected void btn_Submit_Click(object sender, EventArgs e)
    {
        sub_Hold();

        string[] data, parameter;

        data = new string[] { "UniqueInstanceNo", "StageNo", "UserNo" };
        parameter = new string[] { hf_UniqueInstanceNo.Value, hf_StageNo.Value, hf_SamUserNo.Value };
        PhoenixUtils.sub_StoredProcedure_NonQuery("p10_Change_StageNo_Auditor", data, parameter);

        sub_Return();
    }

    /// <summary>
    /// Stores pending edits, then calls the stage procedure with "Hold" and role "A". The instance
    /// is kept with this auditor at its current stage.
    /// </summary>
    protected void btn_Hold_Click(object sender, EventArgs e)
    {
        sub_Hold();

        string[] data, parameter;

        data = new string[] { "Option", "UniqueInstanceNo", "StageNo", "EvaluationFormNo", "RoleType", "UserNo" };
        parameter = new string[] { "Hold", hf_UniqueInstanceNo.Value, hf_StageNo.Value, hf_EvaluationFormNo.Value, "A", hf_SamUserNo.Value };
        PhoenixUtils.sub_StoredProcedure_NonQuery("p10_Change_StageNo", data, parameter);

        sub_Return();
    }

    /// <summary>
    /// Saves the transfer of the current instance to the auditor chosen in ddl_Auditor, with the
    /// typed reason. That list is filled from the instance's buddy group in sub_EnableEvaluation.
    /// </summary>
    protected void btn_Transfer_Click(object sender, EventArgs e)
    {
        string[] data, parameter;

        // Update Instance
        //----------------------------------------------------
        data = new string[] { "UniqueInstanceNo", "AuditorNo", "Notes", "Option"};
        parameter = new string[] { hf_UniqueInstanceNo.Value, ddl_Auditor.SelectedValue, txt_TranferReason.Text, "Auditor"};
        PhoenixUtils.sub_StoredProcedure_NonQuery("p10_Save_Tranfer", data, parameter);
        //----------------------------------------------------

        sub_Return();
    }
    
    /// <summary>
    /// Swaps the action buttons for the notes panel. The case is closed only when btn_Save_Click
    /// runs with the entered notes.
    /// </summary>
    protected void btn_NoError_Click(object sender, EventArgs e)
    {
        pnl_Buttons.Visible = false;
        pnl_Notes.Visible = true;
        txt_CaseNotes.Focus();

    }

    /// <summary>
    /// Stores pending edits, then closes the instance with the "Close" option and the case notes.
    /// </summary>
    protected void btn_Save_Click(object sender, EventArgs e)
    {
        sub_Hold();

        string[] data, parameter;
        data = new string[] { "Option", "UniqueInstanceNo", "StageNo", "CaseNotes" };
        parameter = new string[] { "Close", hf_UniqueInstanceNo.Value, hf_StageNo.Value, txt_CaseNotes.Text };
        PhoenixUtils.sub_StoredProcedure_NonQuery("p10_Change_StageNo", data, parameter);

        sub_Return();
    }

    /// <summary>
    /// Discards typed notes and the transfer reason, and brings back the action buttons.
    /// </summary>
    protected void btn_Cancel_Click(object sender, EventArgs e)
    {
        txt_CaseNotes.Text = "";
        txt_TranferReason.Text = "";
        pnl_Notes.Visible = false;
        pnl_Buttons.Visible = true;
    }
    
    protected void btn_GoBack_Click(object sender, EventArgs e)
    {
        sub_ReturnToInventory(true);
    }
    
    /// <summary>
    /// Opens the same SME question popup as the instance grid's "SME" command, for the currently
    /// open instance.
    /// </summary>
    protected void btn_SMEQuestion_Click(object sender, EventArgs e)
    {
        pnl_iframeView.Attributes.Add("class", "visible");
        pnl_iframeView.Visible = true;
        ifm_Child.Attributes.Add("src", "p10_SME_Question.aspx?RecordType=QI&UniqueInstanceNo="
                                                + hf_UniqueInstanceNo.Value + "&StageNo=" + hf_StageNo.Value 
                                                + "&UserNo=" + hf_SamUserNo.Value);
        mpe_iFramePage.Show();
    }

    /// <summary>
    /// Runs after the popup has saved. It copies the Session values back into the selected row and
    /// marks the row "C" so sub_Hold stores it. Each Session key read here must be set, because
    /// ToString on a missing key throws.
    /// </summary>
    protected void btn_SaveQuestion_Click(object sender, EventArgs e)
    {
        pnl_iframeView.Attributes.Remove("class");
        ifm_Child.Attributes.Remove("src");

        if (hf_ReviewLevel.Value == "FirstReview")
        {
            GridView dv = dgv_Evaluation;
            int index = dv.SelectedIndex;

            // The question's full point value in cell 2 is copied into lost-point cell 3. For a
            // question worth 5, the row counts 5 lost points in the total.
            dv.SelectedRow.Cells[3].Text = dv.SelectedRow.Cells[2].Text;
            dv.SelectedRow.Cells[4].Text = Session["BusinessOwnerNo"].ToString();
            dv.SelectedRow.Cells[5].Text = Session["TeamNo"].ToString();
            dv.SelectedRow.Cells[6].Text = Session["ErrorLevelNo"].ToString();
            dv.SelectedRow.Cells[7].Text = Session["SOPNo"].ToString();
            dv.SelectedRow.Cells[8].Text = Session["SOPStep"].ToString();
            dv.SelectedRow.Cells[9].Text = Session["Comments"].ToString();
            dv.SelectedRow.Cells[10].Text = "C";

            ((Label)dv.Rows[index].FindControl("lbl_SOPName")).Text = Session["SOPName"].ToString();
            ((Label)dv.Rows[index].FindControl("lbl_BusinessOwner")).Text = Session["BusinessOwner"].ToString();
            ((Label)dv.Rows[index].FindControl("lbl_SubTeam")).Text = HttpUtility.HtmlEncode(Session["SubTeam"].ToString());

            // Recalculates lost points, issue count, button states and the score from the updated
            // row.
            sub_RefreshEvaluation();
        }

        if (hf_ReviewLevel.Value == "SecondReview")
        {
            GridView dv = dgv_Review;
            int index = dgv_Review.SelectedIndex;

            // Second review: cell 4 is copied back into lost-point cell 3, and the popup's
            // response, comments and error level go into the row's labels.
            dv.Rows[index].Cells[3].Text = dv.Rows[index].Cells[4].Text;
            ((Label)dv.Rows[index].FindControl("lbl_Response")).Text = Session["Response"].ToString();
            ((Label)dv.Rows[index].FindControl("lbl_Comments")).Text = Session["Comments"].ToString() ;
            ((Label)dv.Rows[index].FindControl("lbl_ErrorLevel")).Text = Session["ErrorLevel"].ToString() ;
            ((Label)dv.Rows[index].FindControl("lbl_Selected")).Text = "C";

            sub_RefreshReview();
        }
    }

    /// <summary>
    /// Closes the popup without copying anything into the grids. It clears the exchange keys and
    /// reloads the instance list.
    /// </summary>
    protected void btn_CloseQuestion_Click(object sender, EventArgs e)
    {
        pnl_iframeView.Attributes.Remove("class");
        ifm_Child.Attributes.Remove("src");

        sub_ClearSession();
        pnl_iframeView.Visible = false;
        sub_Load_Tertiary();
    }

    /// <summary>
    /// Closes the SME popup and reloads the instance list. ddl_EndSession is visible only at stage
    /// 0, so in that case the Return button replaces it and the transfer panel is hidden.
    /// </summary>
    protected void btn_SaveSMEQustion_Click(object sender, EventArgs e)
    {
        pnl_iframeView.Attributes.Remove("class");
        ifm_Child.Attributes.Remove("src");

        sub_ClearSession();
        pnl_iframeView.Visible = false;
        sub_Load_Tertiary();

        if (ddl_EndSession.Visible == true)
        {
            ddl_EndSession.Visible = false;
            btn_Return.Visible = true;
            pnl_Transfer.Visible = false;
        }
    }
    
    /// <summary>
    /// Returns to the inventory but keeps the current sample and instance lists when they still
    /// have rows.
    /// </summary>
    protected void btn_Return_Click(object sender, EventArgs e)
    {
        sub_ReturnToInventory(false);
    }

    /// <summary>
    /// Rebinds the inventory and resets the tabs so only Inventory is enabled and selected.
    /// hideExtra true hides both drill-down grids. False reloads them from the current hidden
    /// fields and hides them only when no instances remain.
    /// </summary>
    protected void sub_ReturnToInventory(bool hideExtra)
    {
        dgv_Primary.DataBind();

        if (hideExtra)
        {
            lbl_Stage.Text = "";
            dgv_Secondary.Visible = false;
            dgv_Tertiary.Visible = false;
        }
        else
        {
            // The sample list is reloaded even when sample level is off; its visibility is left as
            // it was.
            sub_Load_Secondary();
            sub_Load_Tertiary();

            if (dgv_Tertiary.Rows.Count == 0)
            {
                lbl_Stage.Text = "";
                dgv_Secondary.Visible = false;
                dgv_Tertiary.Visible = false;
            }
        }

        dgv_Review.Visible = false;
        dgv_Evaluation.Visible = false;
        pnl_Submit.Visible = true;

        MenuMain.Items[0].Enabled = true;
        MenuMain.Items[1].Enabled = false;
        MenuMain.Items[2].Enabled = false;
        MenuMain.Items[3].Enabled = false;

        MultiViewMain.ActiveViewIndex = 0;
        MenuMain.Items[0].Selected = true;

        // The inventory selection is cleared, and the buddy group filter is taken from the
        // dropdown again, replacing any group copied from a selected instance.
        dgv_Primary.SelectedIndex = -1;
        hf_BuddyGroupNo.Value = ddl_BuddyGroup.SelectedValue;
    }

    /// <summary>
    /// Handles the not-applicable checkbox. The row is found through the checkbox's cell, whose
    /// parent is the row. The row is then updated, and the NoError button is disabled when every
    /// question is not applicable.
    /// </summary>
    protected void cb_NA_CheckedChanged(object sender, EventArgs e)
    {
        CheckBox cb_NA = (sender as CheckBox);

        GridView dv = dgv_Evaluation;
        GridViewRow drow = cb_NA.Parent.Parent as GridViewRow;
        int index = drow.RowIndex;
        dv.SelectedIndex = index;

        hf_QuestionNo.Value = dv.SelectedDataKey["QuestionNo"].ToString();

        // Checking NA clears the row the same way Reset does and disables Reset and Edit.
        // Unchecking re-enables Edit. Both mark flag cell 10 as "D" so sub_Hold saves the NA
        // state.
        if (cb_NA.Checked)
        {
            ((Button)dv.SelectedRow.FindControl("btn_Reset")).Enabled = false;
            ((Button)dv.SelectedRow.FindControl("btn_Edit")).Enabled = false;
            dv.SelectedRow.Cells[3].Text = "0";
            dv.SelectedRow.Cells[4].Text = "";
            dv.SelectedRow.Cells[5].Text = "";
            dv.SelectedRow.Cells[6].Text = "";
            dv.SelectedRow.Cells[7].Text = "";
            dv.SelectedRow.Cells[8].Text = "";
            dv.SelectedRow.Cells[9].Text = "";
            dv.SelectedRow.Cells[10].Text = "D";
            ((Label)dv.SelectedRow.FindControl("lbl_SOPName")).Text = "";
            ((Label)dv.SelectedRow.FindControl("lbl_BusinessOwner")).Text = "";
            ((Label)dv.SelectedRow.FindControl("lbl_SubTeam")).Text = "";
            sub_ClearSession();
        }
        else
        {
            ((Button)dv.SelectedRow.FindControl("btn_Reset")).Enabled = false;
            ((Button)dv.SelectedRow.FindControl("btn_Edit")).Enabled = true;
            dv.SelectedRow.Cells[10].Text = "D";
        }

        //===========================================================================
        int RowCount = dv.Rows.Count;
        int Checked_NA_Total = 0;

        foreach (GridViewRow gvRow in dv.Rows)
        {
            if (gvRow.RowType == DataControlRowType.DataRow)
            {
                CheckBox _cb = (CheckBox)gvRow.FindControl("cb_NA");
                if (_cb.Checked)
                    Checked_NA_Total += 1;
            }
        }

        // Example: with 4 questions all marked not applicable, 4 equals 4, so NoError is disabled
        // and the message is shown.
        if (Checked_NA_Total == RowCount)
        {
            btn_NoError.Enabled = false;
            lbl_Message.Visible = true;
        }
        else
        {
            btn_NoError.Enabled = true;
            lbl_Message.Visible = false;
        }
        //===========================================================================

        sub_RefreshEvaluation();
    }

    /// <summary>
    /// Each time the review data source returns rows, the score grid is reloaded for the current
    /// instance.
    /// </summary>
    protected void sql_Review_Selected(object sender, SqlDataSourceStatusEventArgs e)
    {
        sub_Load_Score();
    }

    /// <summary>
    /// Same reload as for the review source, so the score grid follows whichever grid was bound
    /// last.
    /// </summary>
    protected void sql_Evaluation_Selected(object sender, SqlDataSourceStatusEventArgs e)
    {
        sub_Load_Score();
    }
        
    /// <summary>
    /// Fills the given dropdown with the auditor list for a team and the current user. It serves
    /// both the buddy-group auditor filter and the transfer target list.
    /// </summary>
    protected void sub_BuddyGroup(string BuddyGroupNo, DropDownList dl)
    {
        string[] data, parameter;

        data = new string[] { "TeamNo", "UserNo" };
        parameter = new string[] {  BuddyGroupNo, hf_SamUserNo.Value };
        PhoenixUtils.sub_DropDownWithNumber(dl, "p10_Get_AuditorList", data, parameter);
    }

    /// <summary>
    /// Loads the sample list with the "ShowByStage" option and user type "A". The buddy group comes
    /// straight from the dropdown, while the instance list uses hf_BuddyGroupNo.
    /// </summary>
    protected void sub_Load_Secondary()
    {
        string[] data, parameter;

        data = new string[] { "StageNo",
                              "ReportMonth", 
                              "Option", 
                              "AuditTypeNo",
                              "BuddyGroupNo",
                              "AuditorNo",
                              "UserType"
        };

        parameter = new string[] { hf_StageNo.Value,
                                   hf_ReportMonth.Value, 
                                   "ShowByStage",
                                   hf_AuditTypeNo.Value,
                                   ddl_BuddyGroup.SelectedValue,
                                   hf_AuditorNo.Value,
                                   "A"
        };

        PhoenixUtils.sub_GridView(dgv_Secondary, "p10_Get_InventoryBySample", data, parameter);
    }

    /// <summary>
    /// Reads the score row for the current instance with the "Read" option. sub_UpdateScore then
    /// overwrites its labels with live values.
    /// </summary>
    protected void sub_Load_Score()
    {
        string[] data, parameter;
        data = new string[] { "Option", "UniqueInstanceNo" };
        parameter = new string[] { "Read", hf_UniqueInstanceNo.Value };
        PhoenixUtils.sub_GridView(dgv_Score, "p10_Update_Points", data, parameter);
    }
            
    /// <summary>
    /// Loads the instance list with the "ShowInstance" option. An instance-level stage uses a
    /// sample number of "0" unless a sample row was clicked.
    /// </summary>
    protected void sub_Load_Tertiary()
    {
        string[] data, parameter;

        data = new string[] { "StageNo", "ReportMonth", "SampleNo", "Option", "AuditTypeNo", "AuditorNo" , "BuddyGroupNo"};
        parameter = new string[] { hf_StageNo.Value, hf_ReportMonth.Value, hf_SampleNo.Value, "ShowInstance", hf_AuditTypeNo.Value, hf_AuditorNo.Value, hf_BuddyGroupNo.Value };
        PhoenixUtils.sub_GridView(dgv_Tertiary, "p10_Get_InventoryBySample", data, parameter);
    }

    /// <summary>
    /// Asks for a random instance with the "Random" option. Exactly one returned row opens it for
    /// evaluation; any other row count shows the warning and resets the instance fields to "0". The
    /// AuditTypeNo argument is not sent; hf_AuditTypeNo is, and every caller passes that same
    /// field.
    /// </summary>
    protected void sub_Get_UniqueInstanceNo(string ReportMonth, string SampleNo, string AuditTypeNo)
    {
        string[] data, parameter;
        DataTable dtb;

        data = new string[] { "ReportMonth", "SampleNo", "Option", "SamUserNo", "StageNo", "AuditTypeNo", "UniqueInstanceNo" };

        parameter = new string[] { ReportMonth, SampleNo, "Random", hf_SamUserNo.Value, 
                                    hf_StageNo.Value, hf_AuditTypeNo.Value, hf_UniqueInstanceNo.Value };

        dtb = PhoenixUtils.sub_StoredProcedure_DataTable("p10_Get_Instance", data, parameter);
        // The current instance number is sent above before being cleared here, so a failed pick
        // cannot leave the previous instance selected.
        hf_UniqueInstanceNo.Value = "0";

        if (dtb.Rows.Count == 1)
        {
            lbl_Warning.Text = "";
            hf_UniqueInstanceNo.Value = dtb.Rows[0]["UniqueInstanceNo"].ToString();
            hf_EvaluationFormNo.Value = dtb.Rows[0]["EvaluationFormNo"].ToString();
            hf_BuddyGroupNo.Value = dtb.Rows[0]["BuddyGroupNo"].ToString();
            
            // A returned instance number of "0" also means nothing is available, so the page goes
            // back to the inventory instead of opening an empty evaluation.
            if (hf_UniqueInstanceNo.Value == "0")
                sub_ReturnToInventory(true);
            else
            {
                dgv_Evaluation.DataBind();
                sub_EnableEvaluation();
            }
        }
        else
        {
            lbl_Warning.Text = "No more sample!";
            hf_UniqueInstanceNo.Value = "0";
            hf_EvaluationFormNo.Value = "0";
            hf_BuddyGroupNo.Value = "0";
        }
    }

    /// <summary>
    /// Rewrites the single score row. Earned points are possible points minus hf_LostPoint, and the
    /// overall score is earned divided by possible, shown as a percentage with two decimals.
    /// Example: possible 50 and lost 5 give earned 45 and 45/50, shown as 90.00.
    /// </summary>
    protected void sub_UpdateScore()
    {
        GridView dv = dgv_Score;
        float PointsEarned = 0;
        float PointsPossible = 0;
        float OverallScore = 0;

        if (dv.Rows.Count == 1)
        {
            foreach (GridViewRow rw in dv.Rows)
            {
                if (hf_ReviewLevel.Value == "FirstReview")
                {
                    ((Label)rw.FindControl("lbl_IssueCount")).Text = hf_IssueCount.Value;
                    ((Label)rw.FindControl("lbl_PointsPossible")).Text = dgv_Evaluation.FooterRow.Cells[2].Text;

                    // First review takes possible points from the evaluation footer. That footer
                    // holds the sum over applicable questions written by sub_RefreshEvaluation, so
                    // it must run before this.
                    PointsPossible = Convert.ToInt16(dgv_Evaluation.FooterRow.Cells[2].Text);
                    PointsEarned = PointsPossible - Convert.ToInt16(hf_LostPoint.Value);
                    ((Label)rw.FindControl("lbl_PointsEarned")).Text = PointsEarned.ToString();

                    // These are float values, so 0 possible points gives NaN here rather than
                    // throwing.
                    OverallScore = PointsEarned / PointsPossible;
                    ((Label)rw.FindControl("lbl_OverallScore")).Text = String.Format("{0:P2}", OverallScore);

                }
                else
                {
                    ((Label)rw.FindControl("lbl_IssueCount")).Text = hf_IssueCount.Value;

                    // Second review takes possible points from the score row's own label, as
                    // loaded by sub_Load_Score.
                    PointsPossible = Convert.ToInt16(((Label)rw.FindControl("lbl_PointsPossible")).Text);
                    PointsEarned = PointsPossible - Convert.ToInt16(hf_LostPoint.Value);
                    ((Label)rw.FindControl("lbl_PointsEarned")).Text = PointsEarned.ToString();

                    OverallScore = PointsEarned / PointsPossible;
                    ((Label)rw.FindControl("lbl_OverallScore")).Text = String.Format("{0:P2}", OverallScore);
                }
            }
        }

    }

    /// <summary>
    /// Opens the current instance for a first review. It shows the evaluation tab with the editable
    /// details control and passes the instance to the user controls. It also resets the notes and
    /// transfer inputs and sets stage-specific buttons before recalculating.
    /// </summary>
    protected void sub_EnableEvaluation()
    {
        MenuMain.Items[0].Enabled = false;
        MenuMain.Items[1].Enabled = true;
        MenuMain.Items[2].Enabled = false;
        MenuMain.Items[3].Enabled = false;

        MultiViewMain.ActiveViewIndex = 1;
        MenuMain.Items[1].Selected = true;

        uc_p10_ViewAllQuestions.Visible = false;
        uc_p10_DetailsViewEdit.UserNo = hf_SamUserNo.Value;
        uc_p10_DetailsViewEdit.InstanceNo = hf_UniqueInstanceNo.Value;
        uc_p10_DetailsView.InstanceNo = hf_UniqueInstanceNo.Value;
        uc_p10_History.PrimaryKeyNo = hf_UniqueInstanceNo.Value;

        uc_p10_DetailsViewEdit.Visible = true;
        uc_p10_DetailsView.Visible = false;

        // The History tab is enabled only when the instance already has history entries.
        if (uc_p10_History.sub_GetCount() > 0)
            MenuMain.Items[3].Enabled = true;

        // Bound empty values arrive as "&nbsp;". Clearing them keeps the emptiness checks on cell
        // 4 in sub_RefreshEvaluation from counting every row as an issue.
        sub_ResetNonBlankSpace();
        dgv_Evaluation.Visible = true;
        dgv_Review.Visible = false;
        btn_NoError.Visible = true;
        pnl_Notes.Visible = false;
        pnl_Buttons.Visible = true;
        txt_TranferReason.Text = "";
        txt_CaseNotes.Text = "";
        sub_BuddyGroup(hf_BuddyGroupNo.Value, ddl_Auditor);

        // Stage 0 offers the end-session dropdown instead of Return, and stage 1 offers Return.
        if (hf_StageNo.Value == "0")
        {
            btn_Return.Visible = false;
            ddl_EndSession.Visible = true;
            ddl_EndSession.SelectedIndex = 0;
        }
        if (hf_StageNo.Value == "1")
        {
            btn_Return.Visible = true;
            ddl_EndSession.Visible = false;
        }

        sub_RefreshEvaluation();
    }

    /// <summary>
    /// Recalculates the evaluation state after any row change. It totals lost points, counts rows
    /// with a business owner (cell 4) as issues, and sums possible points over applicable
    /// questions. It then sets Submit, NoError and the transfer panel, and refreshes the score and
    /// saved labels.
    /// </summary>
    protected void sub_RefreshEvaluation()
    {
        int i = 0;
        bool NA = false;
        int Points = 0;
        pnl_Transfer.Visible = true;

        GridView dv = dgv_Evaluation;

        if (dv.Rows.Count > 0)
        {
            UtilsForGridview.CountTotal(dv, 3, 3);
            hf_LostPoint.Value = dv.FooterRow.Cells[3].Text;

            foreach (GridViewRow rw in dv.Rows)
            {
                if (rw.Cells[4].Text != "")
                {
                    i++;
                    ((Button)rw.FindControl("btn_Reset")).Enabled = true;
                }
                else
                {
                    ((Button)rw.FindControl("btn_Reset")).Enabled = false;
                }

                // Example: questions worth 5, 10 and 5, with the second marked not applicable,
                // give Points = 10. If the first has an issue with 5 lost, the score becomes 5/10.
                if (!((CheckBox)rw.FindControl("cb_NA")).Checked)
                {
                    Points += Convert.ToInt32(rw.Cells[2].Text);
                }
                else
                {
                    NA = true;
                }
            }

            // Any lost points enable Submit and block NoError and transfer. With no lost points,
            // any not-applicable row hides transfer. With neither, only transfer remains
            // available.
            if (hf_LostPoint.Value != "0")
            {
                btn_Submit.Enabled = true;
                btn_NoError.Enabled = false;
                pnl_Transfer.Visible = false;
            }
            else if (NA)
            {
                btn_Submit.Enabled = false;
                pnl_Transfer.Visible = false;
            }
            else
            {
                btn_Submit.Enabled = false;
            }

            // This overwrites the footer total written by CountTotal, so possible points exclude
            // not-applicable questions.
            dv.FooterRow.Cells[2].Text = Points.ToString();
            hf_IssueCount.Value = i.ToString();
            sub_UpdateScore();
            // Business owner and sub-team labels are filled again from the saved activity, because
            // recalculation does not restore them.
            sub_ReadEvaluationResponse();
        }
    }

    /// <summary>
    /// Opens the current instance for a second review. It shows the read-only details, the
    /// all-questions view and the review grid. Transfer and NoError are hidden, and Submit stays
    /// disabled until sub_RefreshReview finds every row handled.
    /// </summary>
    protected void sub_EnableReview()
    {
        MenuMain.Items[0].Enabled = false;
        MenuMain.Items[1].Enabled = true;
        MenuMain.Items[2].Enabled = false;
        MenuMain.Items[3].Enabled = false;

        MultiViewMain.ActiveViewIndex = 1;
        MenuMain.Items[1].Selected = true;

        uc_p10_DetailsViewEdit.Visible = false;
        uc_p10_DetailsView.Visible = true;

        uc_p10_DetailsView.InstanceNo = hf_UniqueInstanceNo.Value;
        uc_p10_ViewAllQuestions.Visible = true;
        uc_p10_ViewAllQuestions.InstanceNo = hf_UniqueInstanceNo.Value;
        uc_p10_History.PrimaryKeyNo = hf_UniqueInstanceNo.Value;

        if (uc_p10_History.sub_GetCount() > 0)
            MenuMain.Items[3].Enabled = true;

        pnl_Transfer.Visible = false;
        btn_Submit.Enabled = false;
        btn_NoError.Visible = false;
        btn_Return.Visible = true;
        ddl_EndSession.Visible = false;
        pnl_Submit.Visible = true;

        dgv_Evaluation.Visible = false;
        dgv_Review.Visible = true;

        sub_RefreshReview();
    }

    /// <summary>
    /// Recalculates the second review from its labels. It sets each row's Edit and Reset buttons
    /// and blanks lost points for rows answered "Remove". It counts handled rows and rows still
    /// losing points, then enables Submit only when every row is handled.
    /// </summary>
    protected void sub_RefreshReview()
    {
        int Response_Rebuttal = 0;
        int Response = 0;


        GridView dv = dgv_Review;

        foreach (GridViewRow rw in dv.Rows)
        {
            // A rebuttal of "Agree" turns Edit into a blue "View" button with Reset disabled.
            // Otherwise Reset is enabled only when a response exists.
            if (((Label)rw.FindControl("lbl_Rebuttal")).Text == "Agree")
            {
                ((Button)rw.FindControl("btn_Edit")).Text = "View";
                ((Button)rw.FindControl("btn_Edit")).ForeColor = System.Drawing.Color.Blue;
                ((Button)rw.FindControl("btn_Reset")).Enabled = false;

            }
            else if (((Label)rw.FindControl("lbl_Response")).Text != "")
            {
                ((Button)rw.FindControl("btn_Reset")).Enabled = true;
            }
            else
            {
                ((Button)rw.FindControl("btn_Reset")).Enabled = false;
            }
            //------------------------------------------------------
            if (((Label)rw.FindControl("lbl_Response")).Text == "Remove")
            {
                // A "Remove" response blanks the lost-point cell before CountTotal runs below, so
                // that row no longer counts toward lost points or issues.
                rw.Cells[3].Text = "";
            }
            //------------------------------------------------------
            if (((Label)rw.FindControl("lbl_Rebuttal")).Text == "Agree" || ((Label)rw.FindControl("lbl_Response")).Text != "")
            {
                Response_Rebuttal++;
            }

            if (rw.Cells[3].Text != "")
            {
                Response++;
            }
        }

        if (dv.Rows.Count > 0)
        {
            UtilsForGridview.CountTotal(dv, 3, 3);

            hf_IssueCount.Value = Response.ToString();

            hf_LostPoint.Value = dv.FooterRow.Cells[3].Text;

            // Example: with 4 rows, 3 responded and 1 agreed, 4 equals 4 and Submit is enabled;
            // one unanswered row keeps it disabled.
            btn_Submit.Enabled = Response_Rebuttal == dv.Rows.Count;

            dv.FooterRow.Cells[3].HorizontalAlign = HorizontalAlign.Center;

            sub_ReadReviewResponse();
        }
        // Runs even when the grid is empty. It changes labels only when the score grid has exactly
        // one row.
        sub_UpdateScore();
    }

    /// <summary>
    /// After a save, stage 0 picks the next random instance from the same month and sample. Other
    /// stages go back to the inventory with the drill-down lists kept.
    /// </summary>
    protected void sub_Return()
    {
        if (hf_StageNo.Value != "0")
            sub_ReturnToInventory(false);
        else
            sub_Get_UniqueInstanceNo(hf_ReportMonth.Value, hf_SampleNo.Value, hf_AuditTypeNo.Value);
    }

    /// <summary>
    /// Writes pending grid edits to the database. Each review level is handled only while its grid
    /// is visible, and pending uploads by the current user are then submitted with the "Submit"
    /// option.
    /// </summary>
    protected void sub_Hold()
    {
        string[] data, parameter;

        if (hf_ReviewLevel.Value == "FirstReview" && dgv_Evaluation.Visible)
        {
            foreach (GridViewRow rw in dgv_Evaluation.Rows)
            {
                // First review sends only rows flagged "C" (changed through the popup) or "D"
                // (reset or NA toggled); unflagged rows are skipped. Cell 0 is the question
                // number, and cells 4 to 9 are the answer fields.
                if (rw.Cells[10].Text == "C" || rw.Cells[10].Text == "D")
                {
                    sub_HoldAuditIssue(rw.Cells[10].Text, hf_UniqueInstanceNo.Value, rw.Cells[0].Text, 
                                       rw.Cells[4].Text, rw.Cells[5].Text, rw.Cells[6].Text, rw.Cells[7].Text, 
                                       rw.Cells[8].Text, rw.Cells[9].Text);

                    // bool.ToString sends the NA state as "True" or "False".
                    bool NA = ((CheckBox)rw.FindControl("cb_NA")).Checked;
                    sub_Save_NotApplicable(NA.ToString(), hf_UniqueInstanceNo.Value, rw.Cells[0].Text, hf_EvaluationFormNo.Value);

                    // For a "D" row, hf_QuestionNo is set to that row's question before
                    // sub_RemoveAttachedFile, which reads the question from the hidden field.
                    if (rw.Cells[10].Text == "D")
                    {
                        hf_QuestionNo.Value = rw.Cells[0].Text;
                        sub_RemoveAttachedFile();
                    }
                }
            }
            data = new string[] { "Option", "UniqueInstanceNo", "UploadedByNo"};
            parameter = new string[] { "Submit", hf_UniqueInstanceNo.Value, hf_SamUserNo.Value };
            PhoenixUtils.sub_StoredProcedure_NonQuery("p10_Load_File", data, parameter);
        }

        if (hf_ReviewLevel.Value == "SecondReview" && dgv_Review.Visible)
        {
            foreach (GridViewRow rw in dgv_Review.Rows)
            {
                // Second review sends rows whose mark is one character long: "C", "D" or "S". Rows
                // cleared to "" because the rebuttal was agreed are skipped.
                if (((Label)rw.FindControl("lbl_Selected")).Text.Length == 1)
                {
                    // Error level "Processor" is sent as "1", and any other text as "2".
                    string ErrorLevelNo = ((Label)rw.FindControl("lbl_ErrorLevel")).Text == "Processor" ? "1" : "2";

                    sub_HoldAuditActivity(hf_StageNo.Value, 
                                        hf_SamUserNo.Value,
                                        ((Label)rw.FindControl("lbl_Comments")).Text,
                                        ((Label)rw.FindControl("lbl_Response")).Text,
                                        ((Label)rw.FindControl("lbl_Selected")).Text,
                                        ErrorLevelNo,
                                        rw.Cells[0].Text);
                }
            }
            data = new string[] { "Option", "UniqueInstanceNo", "UploadedByNo"};
            parameter = new string[] { "Submit", hf_UniqueInstanceNo.Value, hf_SamUserNo.Value };
            PhoenixUtils.sub_StoredProcedure_NonQuery("p10_Load_File", data, parameter);
        }
    }

    /// <summary>
    /// Stores one first-review answer with the "Issue" option. The acting user comes from
    /// hf_SamUserNo, not from a parameter.
    /// </summary>
    protected void sub_HoldAuditIssue(string Selected, 
                                      string UniqueInstanceNo,
                                      string QuestionNo,
                                      string BusinessOwnerNo,
                                      string TeamNo,
                                      string ErrorLevelNo,
                                      string SOPNo,
                                      string SOPStep,
                                      string Comments)
    {
        string[] data, parameter;

        data = new string[] { "Option", 
                              "Selected", 
                              "UniqueInstanceNo", 
                              "QuestionNo", 
                              "BusinessOwnerNo", 
                              "TeamNo", 
                              "ErrorLevelNo", 
                              "SOPNo",
                              "SOPStep",
                              "Comments",
                              "SAMUserNo"};
        parameter = new string[] { "Issue", 
                                  Selected, 
                                  UniqueInstanceNo, 
                                  QuestionNo, 
                                  BusinessOwnerNo, 
                                  TeamNo, 
                                  ErrorLevelNo, 
                                  SOPNo,
                                  SOPStep,
                                  Comments,
                                  hf_SamUserNo.Value};
        PhoenixUtils.sub_StoredProcedure_NonQuery("p10_Hold_AuditIssue", data, parameter);
    }

    /// <summary>
    /// Stores a question's not-applicable state for the instance and evaluation form. Checked
    /// arrives as the text "True" or "False".
    /// </summary>
    protected void sub_Save_NotApplicable(string Checked, 
                                         string UniqueInstanceNo,
                                         string QuestionNo,
                                         string EvaluationFormNo)
    {
        string[] data, parameter;

        data = new string[] { "Checked", "UniqueInstanceNo", "QuestionNo", "EvaluationFormNo"};
        parameter = new string[] { Checked, UniqueInstanceNo, QuestionNo, EvaluationFormNo};
        PhoenixUtils.sub_StoredProcedure_NonQuery("p10_Save_NotApplicable", data, parameter);
    }

    /// <summary>
    /// Stores one second-review response with the "Activity" option through the same procedure as
    /// sub_HoldAuditIssue.
    /// </summary>
    protected void sub_HoldAuditActivity(string StageNo, 
                                        string UserNo,
                                        string Comments,
                                        string Response,
                                        string Selected,
                                        string ErrorLevelNo,
                                        string UniqueIssueNo)
    {
        string[] data, parameter;

        data = new string[] { "Option", 
                              "StageNo", 
                              "SAMUserNo", 
                              "Comments", 
                              "Selected", 
                              "ErrorLevelNo", 
                              "UniqueIssueNo", 
                              "Response"};
        parameter = new string[] { "Activity", 
                                  StageNo, 
                                  UserNo, 
                                  Comments, 
                                  Selected, 
                                  ErrorLevelNo,
                                  UniqueIssueNo, 
                                  Response};
        PhoenixUtils.sub_StoredProcedure_NonQuery("p10_Hold_AuditIssue", data, parameter);
    }

    /// <summary>
    /// Scans each evaluation row from cell 4 up to, but not including, the last cell, replacing
    /// "&amp;nbsp;" with an empty string.
    /// </summary>
    protected void sub_ResetNonBlankSpace()
    {
        GridView dv = dgv_Evaluation;

        foreach (GridViewRow gvRow in dv.Rows)
        {
            for (int i = 4; i < gvRow.Cells.Count -1; i++)
            {
                if (gvRow.Cells[i].Text == "&nbsp;")
                {
                    gvRow.Cells[i].Text = "";
                }
            }
        }
    }

    /// <summary>
    /// Sets every hidden field to "0", hides all drill-down and question grids, and shows the
    /// inventory tab. A review level of "0" matches neither review level, so sub_Hold does nothing
    /// until an inventory row is clicked.
    /// </summary>
    protected void sub_Initialize_HiddenValues()
    {
        hf_StageNo.Value = "0";
        hf_EvaluationFormNo.Value = "0";
        hf_UniqueInstanceNo.Value = "0";
        hf_UniqueIssueNo.Value = "0";
        hf_Index.Value = "0";
        hf_Point.Value = "0";
        hf_SampleNo.Value = "0";
        hf_ReportMonth.Value = "0";
        hf_ReviewLevel.Value = "0";
        hf_AuditTypeNo.Value = "0";
        hf_BuddyGroupNo.Value = "0";
        hf_IssueCount.Value = "0";
        hf_QuestionNo.Value = "0";
        hf_LostPoint.Value = "0";

        dgv_Evaluation.Visible = false;
        dgv_Secondary.Visible = false;
        dgv_Tertiary.Visible = false;
        dgv_Review.Visible = false;

        lbl_Stage.Text = "";
        cbx_SampleLevel.Checked = false;

        MenuMain.Items[0].Enabled = true;
        MenuMain.Items[1].Enabled = false;
        MenuMain.Items[2].Enabled = false;

        MultiViewMain.ActiveViewIndex = 0;
        MenuMain.Items[0].Selected = true;

    }

    /// <summary>
    /// Removes the Session keys used to pass question data to and from the popups, so stale values
    /// cannot prefill the next popup.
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
        Session.Remove("BusinessOwner");
        Session.Remove("SubTeam");
        Session.Remove("Response");
        Session.Remove("EditMode");
        Session.Remove("SubTeam");
    }

    /// <summary>
    /// Marks review rows with "S" when their question (cell 1) has a previous response, so sub_Hold
    /// sends them again. Rows whose rebuttal is "Agree" lose their mark and are skipped. The grid
    /// is scanned once for each response row.
    /// </summary>
    protected void sub_ReadReviewResponse()
    {
        string[] data, parameter;
        DataTable dtb;

        data = new string[] { "StageNo", "UniqueInstanceNo" };
        parameter = new string[] { hf_StageNo.Value, hf_UniqueInstanceNo.Value };
        dtb = PhoenixUtils.sub_StoredProcedure_DataTable("p10_Read_PreviousResponse", data, parameter);
        GridView dv = dgv_Review;

        if (dtb.Rows.Count > 0)
        {
            for (int i = 0; i < dtb.Rows.Count; i++)
            {
                foreach (GridViewRow gvRow in dv.Rows)
                {
                    if (dtb.Rows[i]["QuestionNo"].ToString() == gvRow.Cells[1].Text)
                    {
                        ((Label)gvRow.FindControl("lbl_Selected")).Text = "S";
                    }

                    if (((Label)gvRow.FindControl("lbl_Rebuttal")).Text == "Agree")
                    {
                        ((Label)gvRow.FindControl("lbl_Selected")).Text = "";
                        ((Label)gvRow.FindControl("lbl_Rebuttal")).ForeColor = System.Drawing.Color.Blue;
                    }                    
                }
            }
        }
    }

    /// <summary>
    /// Fills the business owner and HTML-encoded sub-team labels on evaluation rows whose question
    /// number in cell 0 matches a saved activity row.
    /// </summary>
    protected void sub_ReadEvaluationResponse()
    {
        string[] data, parameter;
        DataTable dtb;

        data = new string[] { "Option", "StageNo", "UniqueInstanceNo" };
        parameter = new string[] { "Select", hf_StageNo.Value, hf_UniqueInstanceNo.Value };
        dtb = PhoenixUtils.sub_StoredProcedure_DataTable("p10_Update_AuditActivity", data, parameter);
        GridView dv = dgv_Evaluation;

        if (dtb.Rows.Count > 0)
        {
            for (int i = 0; i < dtb.Rows.Count; i++)
            {
                foreach (GridViewRow gvRow in dv.Rows)
                {
                    if (dtb.Rows[i]["QuestionNo"].ToString() == gvRow.Cells[0].Text)
                    {
                        ((Label)gvRow.FindControl("lbl_BusinessOwner")).Text = dtb.Rows[i]["BusinessOwner"].ToString();
                        ((Label)gvRow.FindControl("lbl_SubTeam")).Text = HttpUtility.HtmlEncode(dtb.Rows[i]["SubTeam"].ToString());
                    }
                }
            }
        }
    }

    /// <summary>
    /// Deletes the attachment for the current instance, stage, issue and question taken from the
    /// hidden fields. Callers must set hf_QuestionNo, and for reviews hf_UniqueIssueNo, before
    /// calling.
    /// </summary>
    protected void sub_RemoveAttachedFile()
    {
        string[] data, parameter;

        data = new string[] { "UniqueInstanceNo", "StageNo", "UniqueIssueNo", "QuestionNo" };
        parameter = new string[] { hf_UniqueInstanceNo.Value, hf_StageNo.Value, hf_UniqueIssueNo.Value, hf_QuestionNo.Value };
        PhoenixUtils.sub_StoredProcedure_NonQuery("p10_Reset_AttachedFile", data, parameter);
    }

    /// <summary>
    /// Picking an auditor after the first entry filters the inventory by that auditor; the first
    /// entry returns the filter to the current user. The inventory is rebound in both cases.
    /// </summary>
    protected void ddl_BuddyGroupAuditor_SelectedIndexChanged()
    {
        if (ddl_BuddyGroupAuditor.SelectedIndex > 0)
        {
            hf_AuditorNo.Value = ddl_BuddyGroupAuditor.SelectedValue;
        }
        else
        {
            hf_AuditorNo.Value = hf_SamUserNo.Value;
        }
        sub_ReturnToInventory(true);
    }

    /// <summary>
    /// Event wrapper, so ddl_BuddyGroup_SelectedIndexChanged can run the same logic directly
    /// without event arguments.
    /// </summary>
    protected void ddl_BuddyGroupAuditor_SelectedIndexChanged(object sender, EventArgs e)
    {
        ddl_BuddyGroupAuditor_SelectedIndexChanged();
    }

    /// <summary>
    /// Footer suffix used by the instance and review grids. The DataBound handlers switch it to "
    /// Record" when exactly one row is bound.
    /// </summary>
    private string Record = " Records";
}
