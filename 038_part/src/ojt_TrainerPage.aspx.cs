/*
 * Drives a trainer's review of on-the-job training sessions through a four-view MultiView switched
 * by MenuMain: the session list (view 0), the trainees (1), the claims (2) and the mismatch review
 * (3). Picking a session row stores its key in hidden fields, then fills either the trainee grid
 * or the claim list and jumps to that view. Later steps read hf_OJTNo, hf_ClaimNo, hf_TraineeNo,
 * hf_TrainerNo, hf_StageNo and hf_Option, so these hidden fields carry the state between postbacks
 * and must be set by the earlier steps. Every data call passes the stored procedure name with
 * parallel KeyField/ValueField arrays matched by position. In the review view the trainer picks a
 * claim or a trainee, then a mismatch row, fills in impact and recommendation, and saves, submits
 * or finalizes through ojt_Submit, after which the lists reload.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using AjaxControlToolkit;
using System.Data;
using System.Data.SqlClient;

public partial class ojt_TrainerPage : System.Web.UI.Page
{

    private int RecommendationNo;
    private string RecommendationNote = "";
    private string CommentIssueDescription = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs only on the first request; on postbacks the hidden fields and grids keep their
        // values through view state, and reloading here would replace the trainer's current
        // selections.
        if (!IsPostBack)
        {
            // The query string value is HTML-encoded because a Label writes its Text into the page
            // as markup.
            lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"]);
           
            // "0" is the trainer number when no session user exists; the login panel then stays
            // visible so btn_UserNo_Click can set the real number.
            hf_TrainerNo.Value = "0";

            if (Session["SAMUserNo"] != null)
            {
                // A session user replaces the "0" default, and the on-demand login panel is hidden
                // because it is not needed.
                hf_TrainerNo.Value = Session["SAMUserNo"].ToString();
                pnl_Login.Visible = false;
            }

            string[] KeyField, ValueField;

            //dgv_ojtSession
            KeyField = new string[2] { "TrainerNo", "Option" };
            // Option "O" with the trainer number lists that trainer's sessions; with "0" the grid
            // is filled using trainer number "0".
            ValueField = new string[2] { hf_TrainerNo.Value, "O" };
            PhoenixUtils.sub_GridView(dgv_OJTSession, "ojt_ShowTrainerSample", KeyField, ValueField);

            KeyField = new string[2] { "UserNo", "Option" };
            ValueField = new string[2] { hf_TrainerNo.Value, "Trainer" };
            lbl_UserName.Text = PhoenixUtils.sub_StoredProcedure_Scalar("ojt_MyName", KeyField, ValueField);
        }
    }


    #region "Menu"
    /// <summary>
    /// The menu item's value is the view index to show. Clicking a tab disables every later tab, so
    /// the user has to pass through the grids again, which re-enable them. For example, clicking
    /// item 1 disables items 2 and 3, and item 0 disables 1 to 3.
    /// </summary>
    protected void MenuMain_MenuItemClick(object sender, MenuEventArgs e)
    {
        // int.Parse throws on a non-numeric value, so each menu item's value must be a view index
        // from 0 to 3.
        int vClicedMenuItem = int.Parse(e.Item.Value);
        MultiViewMain.ActiveViewIndex = vClicedMenuItem;
        MenuMain.Items[vClicedMenuItem].Selected = true;

        if (vClicedMenuItem == 0)
        {
            MenuMain.Items[1].Enabled = false;
            MenuMain.Items[2].Enabled = false;
            MenuMain.Items[3].Enabled = false;
        }

        if (vClicedMenuItem == 1)
        {
            MenuMain.Items[2].Enabled = false;
            MenuMain.Items[3].Enabled = false;
        }

        if (vClicedMenuItem == 2)
        {
            MenuMain.Items[3].Enabled = false;

            lbl_TraineeName.Visible = false;

        }

        // Entering the review view reloads both pick lists for the current session, resets the
        // claim to "0" and hides the review and error panels until a claim or trainee is chosen
        // from a drop-down.
        if (vClicedMenuItem == 3)
        {
            // add Trainee Name and Claim ID to list
            sub_SubmittedClaim();
            sub_SubmittedTrainee();

            pnl_TrainerReview.Visible = false;

            hf_ClaimNo.Value = "0";

            pnl_ErrorTable.Visible = false;

            pnl_Mismatch.Visible = true;

        }
    }

    #endregion

    #region "View Code"

    /// <summary>
    /// Fills the review view's claim drop-down with the claims submitted for the session in
    /// hf_OJTNo; QAManagerNo is always passed as "0".
    /// </summary>
    protected void sub_SubmittedClaim()
    {
        string[] KeyField, ValueField;

        KeyField = new string[3] { "Option", "OjtNo", "QAManagerNo" };
        ValueField = new string[3] { "SubmittedClaim", hf_OJTNo.Value, "0" };
        PhoenixUtils.sub_DropDownWithCode(this.ddl_ClaimList3, "ojt_DropDownList", KeyField, ValueField);
    }

    /// <summary>
    /// Same as sub_SubmittedClaim, but with option "SubmittedTrainee" it fills the trainee
    /// drop-down.
    /// </summary>
    protected void sub_SubmittedTrainee()
    {
        string[] KeyField, ValueField;

        KeyField = new string[3] { "Option", "OjtNo", "QAManagerNo" };
        ValueField = new string[3] { "SubmittedTrainee", hf_OJTNo.Value, "0" };
        PhoenixUtils.sub_DropDownWithCode(this.ddl_TraineeList3, "ojt_DropDownList", KeyField, ValueField);
    }

    /// <summary>
    /// Shows the comparison grid for the one claim in hf_ClaimNo, passing option "Trainee" and a
    /// fixed StageNo of "9", then reveals the error table panel.
    /// </summary>
    protected void sub_RefreshByClaim()
    {
        string[] KeyField, ValueField;

        KeyField = new string[4] { "ClaimNo", "OjtNo", "Option", "StageNo" };
        ValueField = new string[4] { hf_ClaimNo.Value, hf_OJTNo.Value, "Trainee", "9" };
        PhoenixUtils.sub_GridView(dgv_Compare3, "ojt_CompareAll", KeyField, ValueField);
        pnl_ErrorTable.Visible = true;
    }


    /// <summary>
    /// Mirror of sub_RefreshByClaim, keyed by hf_TraineeNo with option "Claim"; both fill the same
    /// dgv_Compare3 grid.
    /// </summary>
    protected void sub_RefreshByTrainee()
    {
        string[] KeyField, ValueField;

        KeyField = new string[4] { "TraineeNo", "OjtNo", "Option", "StageNo" };
        ValueField = new string[4] { hf_TraineeNo.Value, hf_OJTNo.Value, "Claim", "9" };
        PhoenixUtils.sub_GridView(dgv_Compare3, "ojt_CompareAll", KeyField, ValueField);
        pnl_ErrorTable.Visible = true;
    }


    #endregion

    #region "Trainer Claim Pick List"

    /// <summary>
    /// CommandArgument holds the clicked row index. Data key 0 is the session number, and keys 1
    /// and 2 build the title. The command name decides whether the trainee list or the claim list
    /// opens next.
    /// </summary>
    protected void dgv_OJTSession_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // Convert.ToInt16 limits the index to 32767 and throws on non-numeric text.
        int index = Convert.ToInt16(e.CommandArgument.ToString());

        dgv_OJTSession.SelectedIndex = index;
        hf_OJTNo.Value = dgv_OJTSession.SelectedDataKey[0].ToString();
        // With keys "Audit A" and "Batch 2" the title becomes "Audit A --  [Batch 2]", which the
        // review view later reuses.
        hf_OjtTitle.Value = dgv_OJTSession.SelectedDataKey[1].ToString() + " --  [" + dgv_OJTSession.SelectedDataKey[2].ToString() + "]";

        lbl_OjtTitle2.Text = hf_OjtTitle.Value;

        pnl_Login.Visible = false;

        MenuMain.Items[3].Enabled = true;

        // The "Trainee" path loads the session's trainees with option "Inventory", then unlocks
        // and opens tab 1.
        if (e.CommandName == "Trainee")
        {
            hf_WhoIs.Value = "Trainee";

            string[] KeyField, ValueField;

            KeyField = new string[3] { "OJTNo", "Option", "QAManagerNo" };
            ValueField = new string[3] { hf_OJTNo.Value, "Inventory", "0" };
            PhoenixUtils.sub_GridView(dgv_Trainee, "ojt_Manage_UserData", KeyField, ValueField);
          

            MenuMain.Items[1].Enabled = true;
            MultiViewMain.ActiveViewIndex = 1;
            MenuMain.Items[1].Selected = true;

            // Clears any highlight left from a previously picked trainee.
            dgv_Trainee.SelectedIndex = -1;
        }


        if (e.CommandName == "Claim")
        {
            hf_WhoIs.Value = "Trainer";
            // Resetting the trainee to "0" keeps a trainee chosen earlier from flowing into later
            // saves and mismatch lookups on this path.
            hf_TraineeNo.Value = "0";

            string[] KeyField, ValueField;

            KeyField = new string[3] { "OJTNo", "Option", "QAManagerNo" };
            ValueField = new string[3] { hf_OJTNo.Value, "OCL", "0" };
            // Option "OCL" lists every claim of the session, not only one trainee's claims.
            PhoenixUtils.sub_GridView(dgv_ClaimList, "ojt_Get_ClaimDetail", KeyField, ValueField);
 

            MenuMain.Items[2].Enabled = true;
            MultiViewMain.ActiveViewIndex = 2;
            MenuMain.Items[2].Selected = true;

            dgv_ClaimList.SelectedIndex = -1;
            // Any detail or error panel still open from an earlier claim is hidden so it does not
            // show beside the newly loaded list.
            ddv_Claim.Visible = false;

            pnl_Error.Visible = false;
            dgv_ClaimError.Visible = false;

            lbl_TraineeName.Text = "";
        }
    }
    #endregion

    #region "Trainer Trainee Pick List"

    protected void dgv_Trainee_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // Data key 0 is the trainee number, and key 1 is the name used for the label.
        int index = Convert.ToInt16(e.CommandArgument.ToString());

        dgv_Trainee.SelectedIndex = index;
        hf_TraineeNo.Value = dgv_Trainee.SelectedDataKey[0].ToString();

        string[] KeyField, ValueField;
   
        KeyField = new string[3] { "OJTNo", "Option", "TraineeNo" };
        ValueField = new string[3] { hf_OJTNo.Value, "TraineeSubmittedClaims", hf_TraineeNo.Value };
        // Option "TraineeSubmittedClaims" with TraineeNo limits the claim list to this trainee's
        // submissions.
        PhoenixUtils.sub_GridView(dgv_ClaimList, "ojt_Get_ClaimDetail", KeyField, ValueField);


        hf_TraineeName.Value = "Trainee: " + dgv_Trainee.SelectedDataKey[1].ToString();
        lbl_TraineeName.Text = hf_TraineeName.Value;


        MenuMain.Items[2].Enabled = true;
        MultiViewMain.ActiveViewIndex = 2;
        MenuMain.Items[2].Selected = true;
    }


    protected void dgv_Trainee_DataBound(object sender, EventArgs e)
    {
        // Columns 3 to 7 hold the counts that are totalled into the footer; column 5 is the record
        // count that decides whether a row's action cell is enabled.
        int vFooterColStart = 3;
        int vFooterColEnd = 7;
        int vTotalRecordColumn = 5;

        // Skipped for an empty grid, so the footer is not touched.
        if (dgv_Trainee.Rows.Count > 0)
        {
            UtilsForGridview.CountTotal(dgv_Trainee, vFooterColStart, vFooterColEnd);

            //GridView - Footer
            dgv_Trainee.FooterRow.HorizontalAlign = HorizontalAlign.Center;
            dgv_Trainee.FooterRow.Cells[1].Text = dgv_Trainee.Rows.Count.ToString() + " Sessions";

            foreach (GridViewRow r in dgv_Trainee.Rows)
            {
                // Cell 8 is disabled first, and then the last column is enabled when column 5 is
                // above zero; when the grid has nine columns these are the same cell, so the count
                // decides.
                r.Cells[8].Enabled = false;

                // This parse runs before the loop below blanks zeros (column 5 is in that range);
                // in the other order, Convert.ToInt16("") would throw.
                if (Convert.ToInt16(r.Cells[vTotalRecordColumn].Text) > 0)
                {
                    r.Cells[dgv_Trainee.Columns.Count - 1].Enabled = true;
                }

                for (int i = vFooterColStart; i <= vFooterColEnd; i++)
                {
                    if (r.Cells[i].Text == "0") { r.Cells[i].Text = ""; }
                }
            }

            // Footer totals that came out as "0" are blanked the same way as row cells, so only
            // non-zero figures show.
            for (int i = vFooterColStart; i <= vFooterColEnd; i++)
            {
                if (dgv_Trainee.FooterRow.Cells[i].Text == "0")
                {
                    dgv_Trainee.FooterRow.Cells[i].Text = "";
                }
            }
        }
    }
    #endregion

    #region "2nd page Left Action Command"


    //GridViewCommandEventArgs e -- is to show its position on the table
    protected void dgv_ClaimList_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        int index = Convert.ToInt16(e.CommandArgument.ToString());
        dgv_ClaimList.SelectedIndex = index;

        //Sent to Error Page
        hf_ClaimNo.Value = dgv_ClaimList.SelectedDataKey[0].ToString();

        //Id Show Command Button was clicked, open Claim detail, 
        if (e.CommandName == "ShowClaim" || e.CommandName == "ShowError")
        {
            if (e.CommandName == "ShowClaim")
            {
                // Rebinds the detail view after hf_ClaimNo has been updated for the chosen row.
                ddv_Claim.DataBind();
                ddv_Claim.Visible = true;

                dgv_ClaimError.Visible = false;
                pnl_Error.Visible = false;
            }

            if (e.CommandName == "ShowError")
            {
                btn_AddNewError.Visible = true;
                btn_CloseClaimError.Visible = true;

                pnl_Error.Visible = true;
                ddv_Claim.Visible = false;
                dgv_ClaimError.Visible = true;


                dgv_ClaimError.DataBind();
            }
        }
        else
        {
            //Jump to the TrainerReview Pages
            MenuMain.Items[3].Enabled = true;
            MultiViewMain.ActiveViewIndex = 3;
            MenuMain.Items[3].Selected = true;
            pnl_TrainerReview.Visible = false;

            // Adds data key 1 to the session title as the claim ID shown on the review tab.
            lbl_OjtTitle2.Text = hf_OjtTitle.Value + " / Claim ID: " + dgv_ClaimList.SelectedDataKey[1].ToString();
                    
        }
    }

    /// <summary>
    /// Blanks zero amounts ("$0.00" in columns 3 and 4) and zero error counts ("0" in columns 6 to
    /// 10), so only non-zero values stand out.
    /// </summary>
    protected void dgv_ClaimList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        GridView dgv = dgv_ClaimList;

        foreach (GridViewRow r in dgv.Rows)
        {
            //Amount double
            if (r.Cells[3].Text == "$0.00") { r.Cells[3].Text = ""; }
            if (r.Cells[4].Text == "$0.00") { r.Cells[4].Text = ""; }

            //Error Total
            if (r.Cells[6].Text == "0") { r.Cells[6].Text = ""; }
            if (r.Cells[7].Text == "0") { r.Cells[7].Text = ""; }
            if (r.Cells[8].Text == "0") { r.Cells[8].Text = ""; }
            if (r.Cells[9].Text == "0") { r.Cells[9].Text = ""; }
            if (r.Cells[10].Text == "0") { r.Cells[10].Text = ""; }
        }
    }

    /// <summary>
    /// Totals the error columns 6 to 10 into the footer and writes the row count into cell 1; for
    /// example, 12 rows give "12 Claims".
    /// </summary>
    protected void dgv_ClaimList_DataBound(object sender, EventArgs e)
    {

        //Caldulate the number of mismatch and put it into the footer
        if (dgv_ClaimList.Rows.Count > 0)
        {
            UtilsForGridview.CountTotal(dgv_ClaimList, 6, 10);

            // Zero totals are blanked to match the blanked row cells.
            if (dgv_ClaimList.FooterRow.Cells[6].Text == "0") { dgv_ClaimList.FooterRow.Cells[6].Text = ""; }
            if (dgv_ClaimList.FooterRow.Cells[7].Text == "0") { dgv_ClaimList.FooterRow.Cells[7].Text = ""; }
            if (dgv_ClaimList.FooterRow.Cells[8].Text == "0") { dgv_ClaimList.FooterRow.Cells[8].Text = ""; }
            if (dgv_ClaimList.FooterRow.Cells[9].Text == "0") { dgv_ClaimList.FooterRow.Cells[9].Text = ""; }
            if (dgv_ClaimList.FooterRow.Cells[10].Text == "0") { dgv_ClaimList.FooterRow.Cells[10].Text = ""; }

            if (dgv_ClaimList.Rows.Count > 0)
            {
                dgv_ClaimList.FooterRow.HorizontalAlign = HorizontalAlign.Center;
                dgv_ClaimList.FooterRow.Cells[1].HorizontalAlign = HorizontalAlign.Right;
            }

            dgv_ClaimList.FooterRow.Cells[1].Text = dgv_ClaimList.Rows.Count.ToString() + " Claims";

        }
    }

    protected void btn_CloseClaimAudit_Click(object sender, EventArgs e)
    {
        ddv_Claim.Visible = false;
        dgv_ClaimError.Visible = false;
    }

    /// <summary>
    /// After the data source's update finishes, the claim list is reloaded so its counts reflect
    /// the change.
    /// </summary>
    protected void sql_Audit_Updated(object sender, SqlDataSourceStatusEventArgs e)
    {
        sub_ClaimList();
    }

    /// <summary>
    /// Unlike btn_CloseClaimAudit_Click, this also hides the add and close buttons that ShowError
    /// made visible.
    /// </summary>
    protected void btn_CloseClaimError_Click(object sender, EventArgs e)
    {
        ddv_Claim.Visible = false;
        dgv_ClaimError.Visible = false;

        btn_AddNewError.Visible = false;
        btn_CloseClaimError.Visible = false;
    }

    /// <summary>
    /// Opens the error page in the popup's iframe for a new error on the current claim:
    /// UniqueErrorNo=0 and New=1.
    /// </summary>
    protected void btn_AddNewError_Click(object sender, EventArgs e)
    {

        pnl_iframeView.Visible = true;


        //popup page
        ifm_ErrorPage.Attributes.Add("src", "ojt_ErrorPage.aspx?ClaimNo=" + hf_ClaimNo.Value + "&UniqueErrorNo=0&Option=Trainer&New=1&UserNo=0&Submit=No");
        // The modal popup is shown from the server during this postback.
        mpe_iFramePage.Show();
    }

    protected void dgv_ClaimError_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Data key 0 is the error's unique number and key 1 is its claim, which replaces
        // hf_ClaimNo. New=0 makes the iframe open the existing error.
        string vUniqueErrorNo = dgv_ClaimError.SelectedDataKey[0].ToString();
        hf_ClaimNo.Value = dgv_ClaimError.SelectedDataKey[1].ToString();

        pnl_iframeView.Visible = true;
        ifm_ErrorPage.Attributes.Add("src", "ojt_ErrorPage.aspx?ClaimNo=" + hf_ClaimNo.Value + "&UniqueErrorNo=" + vUniqueErrorNo + "&Option=Trainer&New=0&UserNo=0&Submit=No");
        mpe_iFramePage.Show();
    }

    #endregion

    #region "2nd page Right Action Command"

    /// <summary>
    /// Row event handler that puts a browser confirm on every Delete button in data rows; when the
    /// user cancels, the confirm returns false and the postback does not happen.
    /// </summary>
    protected void addDelete(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            foreach (DataControlFieldCell cell in e.Row.Cells)
            {
                foreach (System.Web.UI.Control control in cell.Controls)
                {
                    Button button = control as Button;
                    if (button != null && button.CommandName == "Delete")
                    {
                        button.OnClientClick = "return confirm('Are you sure you want to delete this record?');";
                    }
                }
            }
        }
    }

    /// <summary>
    /// Saves a draft with option "Trainer". A recommendation above index 0 needs text, index 0
    /// saves without text, and no selection saves nothing. The default texts for impact "4" and
    /// recommendation "0" are set after the write, so they change only what is shown and the next
    /// save.
    /// </summary>
    protected void btn_Save_Click(object sender, EventArgs e)
    {
        lbl_Saved.Text = "";

        if (rbt_Recommendation.SelectedIndex > 0 && txt_Recommendation.Text.Length == 0)
        {
            lbl_Saved.Text = "Please enter comments.";
            txt_Recommendation.Focus();
        }
        else if (rbt_Recommendation.SelectedIndex > -1)
        {
            string[] KeyField, ValueField;

            // Sends nine paired parameters; ImpactNo comes from rbt_Impact even though this branch
            // does not check that an impact is chosen.
            KeyField = new string[9] { "ClaimNo", "TraineeNo", "TrainerNo", "Option", "ImpactNo", "CommentIssueDescription", "RecommendationNo", "Recommendation", "OjtNo" };
            ValueField = new string[9] { hf_ClaimNo.Value, hf_TraineeNo.Value, hf_TrainerNo.Value, "Trainer", rbt_Impact.SelectedValue, txt_CommentIssue.Text, rbt_Recommendation.SelectedValue, txt_Recommendation.Text, hf_OJTNo.Value };
            PhoenixUtils.sub_StoredProcedure_NonQuery("ojt_Submit", KeyField, ValueField);

            KeyField = new string[2] { "OJTNo", "Option" };
            ValueField = new string[2] { hf_OJTNo.Value, "OCL" };
            // Reloads the claim list with option "OCL" so it shows the draft just saved.
            PhoenixUtils.sub_GridView(dgv_ClaimList, "ojt_Get_ClaimDetail", KeyField, ValueField);

            lbl_Saved.Text = "** Saved **";
            dgv_ClaimList.DataBind();
        }

        // A separate test, not an else: with no recommendation selected neither branch above ran,
        // so this supplies the message.
        if (rbt_Recommendation.SelectedIndex == -1)
        {
            lbl_Saved.Text = "Please Select Error Comment.";
            txt_Recommendation.Focus();
        }


        if (rbt_Impact.SelectedValue == "4")
        {
            txt_CommentIssue.Text = "No Impact";
        }

        if (rbt_Recommendation.SelectedValue == "0")
        {
            txt_Recommendation.Text = "No Comments";
        }
    }

    /// <summary>
    /// Submit writes the review with option "TFinal". It requires an impact and a recommendation,
    /// text when the recommendation is above index 0, and an impact description, returning with a
    /// message at the first check that fails. After the write it refreshes the claim list, both
    /// pick lists, the comparison grid, the session list and the loaded answers.
    /// </summary>
    protected void btn_Submit_Click(object sender, EventArgs e)
    {
        lbl_Saved.Text = "";

        if (rbt_Impact.SelectedIndex < 0)
        {
            lbl_Saved.Text = "Please Select Impact Option.";
            return;
        }

        if (rbt_Recommendation.SelectedIndex < 0)
        {
            lbl_Saved.Text = "Please Select Error Comment.";
            return;
        }

        if (rbt_Recommendation.SelectedIndex > -1)
        {
            if (rbt_Recommendation.SelectedIndex > 0 && txt_Recommendation.Text.Length == 0)
            {
                lbl_Saved.Text = "Please enter comments.";
                txt_Recommendation.Focus();
                return;
            }

            if (txt_CommentIssue.Text.Length == 0)
            {
                lbl_Saved.Text = "Please Enter Impact Description.";
                txt_CommentIssue.Focus();
                return;
            }

            // With the recommendation at index 0 and an empty text box the checks above pass but
            // this test fails, so nothing is written and only the review panel is hidden.
            if (txt_Recommendation.Text != "" && txt_CommentIssue.Text != "")
            {
                //'- Update Claim Database By the Claim NO ------------
                string[] KeyField, ValueField;

                KeyField = new string[10] { "ClaimNo", "TraineeNo", "TrainerNo", "Option", "RecommendationNo", "Recommendation", "OjtNo", "StageNo", "ImpactNo", "CommentIssueDescription" };
                // hf_StageNo comes from the mismatch row picked in dgv_Compare3_RowCommand.
                ValueField = new string[10] { hf_ClaimNo.Value, hf_TraineeNo.Value, hf_TrainerNo.Value, "TFinal", rbt_Recommendation.SelectedValue, txt_Recommendation.Text, hf_OJTNo.Value, hf_StageNo.Value, rbt_Impact.SelectedValue,  txt_CommentIssue.Text };
                PhoenixUtils.sub_StoredProcedure_NonQuery("ojt_Submit", KeyField, ValueField);

                //---------------------------------
                //Update ClaimList

                KeyField = new string[2] { "OJTNo", "Option" };
                ValueField = new string[2] { hf_OJTNo.Value, "OCL" };
                PhoenixUtils.sub_GridView(dgv_ClaimList, "ojt_Get_ClaimDetail", KeyField, ValueField);



                lbl_Saved.Text = "** Submitted **";

                // Impact value "4" replaces the confirmation text with the no-impact message.
                if (rbt_Impact.SelectedValue == "4")
                {
                    lbl_Saved.Text = "** Closed as No Impact! **";
                }

                sub_SubmittedClaim();
                sub_SubmittedTrainee();

                // hf_Option is set by the drop-down handlers; any value other than "Claim",
                // including empty, refreshes by trainee.
                if (hf_Option.Value == "Claim")
                {
                    sub_RefreshByClaim();
                }
                else
                {
                    sub_RefreshByTrainee();
                }
                // Submit stays disabled until another mismatch row is picked, which enables it
                // again.
                btn_Submit.Enabled = false;
                dgv_ClaimList.DataBind();
                //Add Sessions to trainer after finalized

                KeyField = new string[2] { "TrainerNo", "Option" };
                ValueField = new string[2] { hf_TrainerNo.Value, "O" };
                PhoenixUtils.sub_GridView(dgv_OJTSession, "ojt_ShowTrainerSample", KeyField, ValueField);

                // Reloads the form from the stored values for the same claim and trainee, so the
                // fields show what was just submitted.
                sub_Load_Mismatch();

                // The refresh above rebinds the comparison grid; with no rows left there is
                // nothing to review, so the mismatch panel is hidden.
                if (dgv_Compare3.Rows.Count == 0)
                {
                    pnl_Mismatch.Visible = false;
                }
                //Close Trainer Review - next step


                pnl_TrainerReview.Visible = false;
            }
            pnl_TrainerReview.Visible = false;
        }
    }


    /// <summary>
    /// Loads the stored impact, description, recommendation and text for hf_ClaimNo and
    /// hf_TraineeNo using option "S". It expects at least one row, because an empty table throws at
    /// Rows[0]. An empty stored number clears that radio list's selection. Setting the selections
    /// from code does not raise their change handlers, so the visibility of Finalize and Submit is
    /// left unchanged.
    /// </summary>
    protected void sub_Load_Mismatch()
    {
        string[] KeyField, ValueField;

        //ID TrainerComparework
        KeyField = new string[4] { "Option", "ClaimNo", "TraineeNo", "OJTNo" };
        ValueField = new string[4] { "S", hf_ClaimNo.Value, hf_TraineeNo.Value, hf_OJTNo.Value };

        DataTable dtbl_temp1 = PhoenixUtils.sub_StoredProcedure_DataTable("ojt_ShowMismatch", KeyField, ValueField);

            if (dtbl_temp1.Rows[0]["ImpactNo"].ToString().Length > 0)
            {
                rbt_Impact.SelectedValue = dtbl_temp1.Rows[0]["ImpactNo"].ToString();
            }
            else
            {
                rbt_Impact.SelectedIndex = -1;
            }


            txt_CommentIssue.Text = dtbl_temp1.Rows[0]["CommentIssueDescription"].ToString();



            if (dtbl_temp1.Rows[0]["RecommendationNo"].ToString().Length > 0)
            {
                rbt_Recommendation.SelectedValue = dtbl_temp1.Rows[0]["RecommendationNo"].ToString();
            }
            else
            {
                rbt_Recommendation.SelectedIndex = -1;
            }

            txt_Recommendation.Text = dtbl_temp1.Rows[0]["Recommendation"].ToString();
    }

    #region "iframe"

    /// <summary>
    /// Shared refresh used after audit updates, after the popup closes and after finalizing: it
    /// reloads every claim of the session with "OCL", shows the list and hides the error grid.
    /// </summary>
    protected void sub_ClaimList()
    {
        //Update ClaimList

        string[] KeyField, ValueField;

        KeyField = new string[2] { "OJTNo", "Option" };
        ValueField = new string[2] { hf_OJTNo.Value, "OCL" };
        PhoenixUtils.sub_GridView(dgv_ClaimList, "ojt_Get_ClaimDetail", KeyField, ValueField);
        dgv_ClaimList.DataBind();
        dgv_ClaimList.Visible = true;
        dgv_ClaimError.Visible = false;
    }
    #endregion

    #endregion

    /// <summary>
    /// Removing the iframe src unloads the error page. The error grid is shown again after
    /// sub_ClaimList, which hides it, so the order of these calls matters.
    /// </summary>
    protected void btn_CloseQuestion_Click(object sender, EventArgs e)
    {
        pnl_iframeView.Attributes.Remove("class");
        ifm_ErrorPage.Attributes.Remove("src");

        pnl_iframeView.Visible = false;
        dgv_ClaimError.DataBind();
        sub_ClaimList();
        dgv_ClaimError.Visible = true;
    }

    /// <summary>
    /// Writes the same "TFinal" submission as Submit but without its checks; the button is only
    /// visible when impact "4" and recommendation "0" are both chosen, which the radio handlers
    /// set. It then refreshes like Submit, using sub_ClaimList for the claim list.
    /// </summary>
    protected void btn_Finalized_Click(object sender, EventArgs e)
    {
        string[] KeyField, ValueField;

        KeyField = new string[10] { "ClaimNo", "TraineeNo", "TrainerNo", "Option", "RecommendationNo", "Recommendation", "OjtNo", "StageNo", "ImpactNo", "CommentIssueDescription" };
        ValueField = new string[10] { hf_ClaimNo.Value, hf_TraineeNo.Value, hf_TrainerNo.Value, "TFinal", rbt_Recommendation.SelectedValue, txt_Recommendation.Text, hf_OJTNo.Value, hf_StageNo.Value, rbt_Impact.SelectedValue, txt_CommentIssue.Text };
        PhoenixUtils.sub_StoredProcedure_NonQuery("ojt_Submit", KeyField, ValueField);

        sub_SubmittedClaim();
        sub_SubmittedTrainee();

        if (hf_Option.Value == "Claim")
        {
            sub_RefreshByClaim();
        }
        else
        {
            sub_RefreshByTrainee();
        }
        sub_ClaimList();

        KeyField = new string[2] { "TrainerNo", "Option" };
        ValueField = new string[2] { hf_TrainerNo.Value, "O" };
        PhoenixUtils.sub_GridView(dgv_OJTSession, "ojt_ShowTrainerSample", KeyField, ValueField);

        pnl_TrainerReview.Visible = false;
    }

    #region "Trainer code if login on demand"

    /// <summary>
    /// On-demand login: the NT ID typed in looks up the trainer number, which replaces
    /// hf_TrainerNo, and then the session list and name load as in Page_Load. The login panel stays
    /// visible until a session row is picked.
    /// </summary>
    protected void btn_UserNo_Click(object sender, EventArgs e)
    {
        string[] KeyField1, ValueField1;
        //-----------------------------------------------------
        KeyField1 = new string[1] { "NTID" };
        ValueField1 = new string[1] { txt_NTID.Text };

        hf_TrainerNo.Value = PhoenixUtils.sub_StoredProcedure_Scalar("ojt_MyUserNo", KeyField1, ValueField1);


        string[] KeyField, ValueField;

        //dgv_ojtSession
        KeyField = new string[2] { "TrainerNo", "Option" };
        ValueField = new string[2] { hf_TrainerNo.Value, "O" };
        PhoenixUtils.sub_GridView(dgv_OJTSession, "ojt_ShowTrainerSample", KeyField, ValueField);

        KeyField = new string[2] { "UserNo", "Option" };
        ValueField = new string[2] { hf_TrainerNo.Value, "Trainer" };
        lbl_UserName.Text = PhoenixUtils.sub_StoredProcedure_Scalar("ojt_MyName", KeyField, ValueField);
    }


    #endregion
    #region "Trainer Review Show Mismatches Claim or Trainee"

    protected void ddl_ClaimList3_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Choosing by claim clears the trainee to "0" and resets the other drop-down to its first
        // item, so only one filter is active at a time.
        hf_TraineeNo.Value = "0";
        hf_ClaimNo.Value = ddl_ClaimList3.SelectedValue;
        ddl_TraineeList3.SelectedIndex = 0;

        sub_RefreshByClaim();
        pnl_TrainerReview.Visible = false;

        // Remembered so that Submit and Finalize refresh the comparison grid by claim.
        hf_Option.Value = "Claim";
    }

    protected void ddl_TraineeList3_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Mirror of the claim handler: the trainee filter becomes active, and the claim resets to
        // "0".
        hf_TraineeNo.Value = ddl_TraineeList3.SelectedValue;
        hf_ClaimNo.Value = "0";
        ddl_ClaimList3.SelectedIndex = 0;

        sub_RefreshByTrainee();
        pnl_TrainerReview.Visible = false;

        hf_Option.Value = "Trainee";

    }

    /// <summary>
    /// Data keys are read by name: ClaimNo, UserNo (the trainee) and StageNo. These set the context
    /// for the detail grid, for loading the saved answers and for the later ojt_Submit calls.
    /// Submit is enabled here because a previous submit disabled it.
    /// </summary>
    protected void dgv_Compare3_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        lbl_Saved.Text = "";

        int index = Convert.ToInt16(e.CommandArgument.ToString());

        dgv_Compare3.SelectedIndex = index;
        hf_ClaimNo.Value = dgv_Compare3.SelectedDataKey["ClaimNo"].ToString();
        hf_TraineeNo.Value = dgv_Compare3.SelectedDataKey["UserNo"].ToString();
        hf_StageNo.Value = dgv_Compare3.SelectedDataKey["StageNo"].ToString();


        string[] KeyField, ValueField;

        KeyField = new string[3] { "ClaimNo", "Option", "TraineeNo" };
        ValueField = new string[3] { hf_ClaimNo.Value, "ALL", hf_TraineeNo.Value };
        // Option "ALL" with claim and trainee fills the detail grid for this one pairing.
        PhoenixUtils.sub_GridView(dgv_CompareDetail5, "ojt_Get_ClaimDetail", KeyField, ValueField);


        pnl_TrainerReview.Visible = true;
        btn_Submit.Enabled = true;
        sub_Load_Mismatch();
    }

    protected void dgv_Compare3_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        int i;

        int vRedNo = 0;

        GridView dgv = this.dgv_Compare3;

        // Colours every "No Match" cell red and every "Match" cell blue. Rows whose first cell is
        // "Key" or "-" have cell 5 disabled so those rows offer no action.
        foreach (GridViewRow r in dgv.Rows)
        {
            for (i = 0; i < dgv_Compare3.Columns.Count; i++)
            {
                if (r.Cells[i].Text == "No Match")
                {
                    r.Cells[i].ForeColor = System.Drawing.Color.Red;
                    vRedNo = vRedNo + 1;
                }

                if (r.Cells[i].Text == "Match")
                {
                    r.Cells[i].ForeColor = System.Drawing.Color.Blue;
                }
            }

            if (r.Cells[0].Text == "Key" || r.Cells[0].Text == "-")
            {
                r.Cells[5].Enabled = false;
            }
        }
    }

    /// <summary>
    /// Counts "No Match" cells in columns 1 to 4 per column, using only the [column, 1] slot of
    /// vTotal, and writes non-zero counts to the footer. For example, two "No Match" cells in
    /// column 2 make footer cell 2 show "2". Column 5 is never counted, so its total stays 0 and
    /// its footer is left untouched.
    /// </summary>
    protected void dgv_Compare3_DataBound(object sender, EventArgs e)
    {
        GridView dgv = dgv_Compare3;
        int[,] vTotal = new int[30, 30];

        if (dgv.Rows.Count > 0)
        {
            foreach (GridViewRow dgvR in dgv.Rows)
            {
                for (int i = 1; i <= 4; i++)
                {
                    if (dgvR.Cells[i].Text == "No Match")
                    {
                        vTotal[i, 1] = vTotal[i, 1] + 1;
                    }
                }
            }
            for (int j = 1; j <= 5; j++)
            {
                if (vTotal[j, 1].ToString() != "0")
                {
                    dgv.FooterRow.Cells[j].Text = vTotal[j, 1].ToString();
                }
            }
        }
    }

    /// <summary>
    /// After a claim is deleted, the page returns to trainer mode with no trainee chosen and
    /// reloads every claim of the session.
    /// </summary>
    protected void sql_ojt_claims_Deleted(object sender, SqlDataSourceStatusEventArgs e)
    {
        hf_WhoIs.Value = "Trainer";
        hf_TraineeNo.Value = "0";

        string[] KeyField, ValueField;

        KeyField = new string[2] { "OJTNo", "Option" };
        ValueField = new string[2] { hf_OJTNo.Value, "OCL" };
        PhoenixUtils.sub_GridView(dgv_ClaimList, "ojt_Get_ClaimDetail", KeyField, ValueField);
    }

    #endregion

    /// <summary>
    /// Totals columns 3 to 9 into the footer, labels cell 1 with the row count as "N Sessions", and
    /// blanks zeros in rows and footer so only non-zero figures show.
    /// </summary>
    protected void dgv_OJTSession_DataBound(object sender, EventArgs e)
    {
        if (dgv_OJTSession.Rows.Count > 0)
        {
            UtilsForGridview.CountTotal(dgv_OJTSession, 3, 9);

            dgv_OJTSession.FooterRow.HorizontalAlign = HorizontalAlign.Center;
            dgv_OJTSession.FooterRow.Cells[1].Text = dgv_OJTSession.Rows.Count.ToString() + " Sessions";

            foreach (GridViewRow r in dgv_OJTSession.Rows)
            {
                for (int x = 3; x <= 9; x++)
                {
                    //Zero to blank - footer help
                    if (r.Cells[x].Text == "0") { r.Cells[x].Text = ""; }
                }
            }

            for (int x = 3; x <= 9; x++)
            {
                //Zero to blank - footer help
                if (dgv_OJTSession.FooterRow.Cells[x].Text == "0")
                {
                    dgv_OJTSession.FooterRow.Cells[x].Text = "";
                }
            }
        }
    }

    /// <summary>
    /// Finalize replaces Submit only when impact "4" and recommendation "0" are both chosen; in
    /// every other case Submit shows, so exactly one of the two is visible. Choosing any other
    /// impact clears the description, which also removes any text typed earlier.
    /// </summary>
    protected void rbt_Impact_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (rbt_Impact.SelectedValue == "4" && rbt_Recommendation.SelectedValue == "0")
        {
            //Finalized
            btn_Finalize.Visible = true;
            btn_Submit.Visible = false;
        }
        else
        {
            //Submit
            btn_Finalize.Visible = false;
            btn_Submit.Visible = true;
        }


        if (rbt_Impact.SelectedValue == "4")
        {
            txt_CommentIssue.Text = "No Impact";
        }
        else
        {
            txt_CommentIssue.Text = "";
        }
    }

    /// <summary>
    /// Uses the same rule as the impact handler for Finalize or Submit; recommendation "0" fills
    /// "No Comments", and any other choice clears the text.
    /// </summary>
    protected void rbt_Recommendation_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (rbt_Impact.SelectedValue == "4" && rbt_Recommendation.SelectedValue == "0")
        {
            //Finalized
            btn_Finalize.Visible = true;
            btn_Submit.Visible = false;
        }
        else
        {
            //Submit
            btn_Finalize.Visible = false;
            btn_Submit.Visible = true;
        }

        if (rbt_Recommendation.SelectedValue == "0")
        {
            txt_Recommendation.Text = "No Comments";
        }
        else
        {
            txt_Recommendation.Text = "";
        }
    }

}
