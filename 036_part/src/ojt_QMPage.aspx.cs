/*
 * Drives a multi-view page on which a manager picks a session from dgv_OJTSession, drills into its
 * trainees or claims, reviews one trainee's work on a claim, and saves or finalizes that review
 * through the ojt_Submit procedure. State passes between postbacks in hidden fields (hf_TrainerNo,
 * hf_OJTNo, hf_ClaimNo, hf_TraineeNo) and in ViewState["TrainerNo"], which the row commands set
 * before later handlers read them. Menu tabs 1 to 3 are enabled only when a drill-down reaches
 * them and are disabled again when the user steps back. Every data load goes through PhoenixUtils
 * helpers with paired arrays of parameter names and values, and the DataBound and RowDataBound
 * handlers then blank zero cells and fill footer totals.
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
using System.Drawing;
using telririx;

public partial class ojt_QMPage : System.Web.UI.Page
{


    /// <summary>
    /// Runs its setup only on the first request; on postbacks the controls and hidden fields keep
    /// their values from view state, and reloading here would overwrite selections that the
    /// handlers rely on.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {

        if (!IsPostBack)
        {
            lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"]);
            // Defaults the trainer key to "0" so the queries below still run when no session user
            // is present; the login panel then stays visible so btn_UserNo_Click can supply the
            // key instead.
            hf_TrainerNo.Value = "0";
            if (Session["SAMUserNo"] != null)
            {
                hf_TrainerNo.Value = Session["SAMUserNo"].ToString();
                pnl_Login.Visible = false;
            }
            // Copied into ViewState because btn_Save_Click and btn_Finalized_Click read the
            // trainer key from there rather than from the hidden field.
            ViewState["TrainerNo"] = hf_TrainerNo.Value;

            // Field names and values pair by position, so both arrays must keep the same length
            // and order; here TrainerNo gets the hidden field value and Option gets "QM".
            string[] lstFldsQ = {"TrainerNo", "Option"};
            string[] lstValsQ = {hf_TrainerNo.Value,"QM"};
            PhoenixUtils.sub_GridView(dgv_OJTSession, "ojt_ShowTrainerSample", lstFldsQ, lstValsQ);

            string[] lstFldsQ2 = { "UserNo", "Option" };
            string[] lstValsQ2 = { hf_TrainerNo.Value, "QM" };
            lbl_UserName.Text = (PhoenixUtils.sub_StoredProcedure_Scalar("ojt_MyName", lstFldsQ2, lstValsQ2));


        }
    }
    /// <summary>
    /// The menu item's Value is used as a view index, so the same number selects both the MultiView
    /// view and the menu item; a non-numeric Value makes int.Parse throw.
    /// </summary>
    protected void MenuMain_MenuItemClick(object sender, MenuEventArgs e)
    {
        int i = int.Parse(e.Item.Value);
        MultiViewMain.ActiveViewIndex = i;
        MenuMain.Items[i].Selected = true;
        lbl_ErrorLevel.Visible = false;
        lbl_ClaimLevel.Visible = false;

        // Stepping back to an earlier tab disables every later one, so the user must drill down
        // again through the grids, which set hf_OJTNo, hf_ClaimNo or hf_TraineeNo before the later
        // view is reached. For example, clicking tab 1 keeps tab 1 enabled but disables tabs 2 and
        // 3.
        if (i == 0)
        {
            MenuMain.Items[1].Enabled = false;
            MenuMain.Items[2].Enabled = false;
            MenuMain.Items[3].Enabled = false;
            ddl_Trainee.Visible = false;

        }
        if (i == 1)
        {
            MenuMain.Items[2].Enabled = false;
            MenuMain.Items[3].Enabled = false;
        }
        if (i == 2)
        {
            MenuMain.Items[3].Enabled = false;
            lbl_TraineeName.Visible = false;            
        }

        // No branch above disables tab 4. Opening it reloads both drop-downs for the current
        // session and manager, so they reflect claims and trainees completed since the last visit.
        if (i == 4)
        {
            // Both drop-down calls reuse this field list; only the Option value differs,
            // CompletedClaim versus CompletedTrainee.
            string[] lstFlds12 = { "Option", "OjtNo", "QAManagerNo" };
            string[] lstVals12 = { "CompletedClaim", hf_OJTNo.Value, hf_TrainerNo.Value };
            
            PhoenixUtils.sub_DropDownWithCode(ddl_Claim2, "ojt_DropDownList", lstFlds12, lstVals12);
            dgv_Claim2.DataBind();

            string[] lstVals13 = { "CompletedTrainee", hf_OJTNo.Value, hf_TrainerNo.Value };
            PhoenixUtils.sub_DropDownWithCode(ddl_TraineeList, "ojt_DropDownList", lstFlds12, lstVals13);

        }
    }


    protected void dgv_OJTSession_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // CommandArgument carries the row index, and the row is selected first so that
        // SelectedDataKey can be read. Data key 0 is the session key, and keys 1 and 2 build the
        // title: keys "A" and "B" give "A --  [B]".
        int rowIndex = System.Convert.ToInt16(e.CommandArgument.ToString());
        dgv_OJTSession.SelectedIndex = rowIndex;
        hf_OJTNo.Value = dgv_OJTSession.SelectedDataKey[0].ToString();
        hf_OjtTitle.Value = dgv_OJTSession.SelectedDataKey[1].ToString() + " --  [" + dgv_OJTSession.SelectedDataKey[2].ToString() + "]";
        lbl_OjtTitle2.Text = hf_OjtTitle.Value;
        pnl_Login.Visible = false;
        
        // Trainee opens view 1 with the session's trainees; SelectedIndex -1 clears any highlight
        // left over from an earlier session.
        if (e.CommandName == "Trainee")
        {


            string[] lstFlds3 = { "OJTNo", "Option", "QAManagerNo" };
            string[] lstVals3 = { hf_OJTNo.Value,"Inventory",hf_TrainerNo.Value};
            PhoenixUtils.sub_GridView(dgv_Trainee, "ojt_Manage_UserData", lstFlds3, lstVals3);
            MenuMain.Items[1].Enabled = true;
            MultiViewMain.ActiveViewIndex = 1;
            MenuMain.Items[1].Selected = true;
            dgv_Trainee.SelectedIndex = -1;

        }
        // Claim and the built-in Select command both open view 2 with every claim in the session.
        // hf_TraineeNo is reset to "0" so the list is not tied to an earlier trainee, and the
        // detail and error panels stay hidden until a claim row is chosen.
        if ((e.CommandName == "Claim") || (e.CommandName == "Select"))
        {
            hf_TraineeNo.Value = "0";

            string[] lstFlds4 = { "OJTNo", "Option", "QAManagerNo" };
            string[] lstVals4 = { hf_OJTNo.Value, "OCL", hf_TrainerNo.Value };
            PhoenixUtils.sub_GridView(dgv_ClaimList, "ojt_Get_ClaimDetail", lstFlds4, lstVals4);
            MenuMain.Items[2].Enabled = true;
            MultiViewMain.ActiveViewIndex = 2;
            MenuMain.Items[2].Selected = true;
            dgv_ClaimList.SelectedIndex = -1;
            ddv_Claim.Visible = false;
            pnl_Error.Visible = false;
            dgv_ClaimError.Visible = false;
            lbl_TraineeName.Text = "";

        }

    }
    protected void dgv_Trainee_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        int rowIndex = System.Convert.ToInt16(e.CommandArgument.ToString());
        dgv_Trainee.SelectedIndex = rowIndex;
        hf_TraineeNo.Value = dgv_Trainee.SelectedDataKey[0].ToString();
        
        // Lists only the claims the chosen trainee submitted for the current session, reusing
        // dgv_ClaimList, so view 2 shows a filtered list with the trainee's name above it.
        string[] lstFlds4 = { "OJTNo", "Option", "TraineeNo" };
        string[] lstVals4 = { hf_OJTNo.Value, "TraineeSubmittedClaims", hf_TraineeNo.Value };
        PhoenixUtils.sub_GridView(dgv_ClaimList, "ojt_Get_ClaimDetail", lstFlds4, lstVals4);

        // Data key 1 holds the trainee's display name, which is kept in a hidden field as well as
        // in the label.
        hf_TraineeName.Value = "Trainee: " + dgv_Trainee.SelectedDataKey[1].ToString();

        lbl_TraineeName.Text = hf_TraineeName.Value;

        MenuMain.Items[2].Enabled = true;
        MultiViewMain.ActiveViewIndex = 2;
        MenuMain.Items[2].Selected = true;


    }

    protected void dgv_Trainee_DataBound(object sender, EventArgs e)
    {
        
        // cc1 to cc2 (columns 3 to 7) are the numeric columns that are totalled into the footer
        // and blanked when zero; "but" is the column whose value decides whether the last column
        // is enabled.
        int cc1 = 3;
        int cc2 = 7;
        var c = dgv_Trainee;
        int but = 6;
        
        if (c.Rows.Count > 0)
        {
            // Called before the loop below changes any cell text.
            UtilsForGridview.CountTotal(c, cc1, cc2); //count total
            c.FooterRow.HorizontalAlign = HorizontalAlign.Center;
            c.FooterRow.Cells[1].Text = c.Rows.Count.ToString() + " Sessions";

            foreach (GridViewRow row in c.Rows)
            {
                // Column 8 is always disabled. The last column is enabled here only for rows whose
                // column 6 parses above zero, and Convert.ToInt16 throws if that cell's text is
                // not a number.
                row.Cells[8].Enabled = false;
                 if (Convert.ToInt16(row.Cells[but].Text)>0)
                {row.Cells[c.Columns.Count - 1].Enabled = true;}
        
                int i;

                // The range is inclusive, so columns 3, 4, 5, 6 and 7 are all checked; a cell
                // showing "0" becomes empty so that only non-zero counts stand out.
                for (i = cc1; i <= cc2; i++)
                {
                    if (row.Cells[i].Text == "0")
                    {
                        row.Cells[i].Text = "";
                    }
                }
            }

            //for footer
            int x;
            // The footer gets the same treatment over the same range, after CountTotal has written
            // its totals.
            for (x = cc1; x <= cc2; x++)
            {
                if (c.FooterRow.Cells[x].Text == "0")
                {
                    c.FooterRow.Cells[x].Text = "";
                }
            }
        }

 


    }
    protected void dgv_ClaimList_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // Every command first selects the clicked row and stores its claim key in hf_ClaimNo,
        // which the later bindings and review handlers read.
        int rowIndex = System.Convert.ToInt16(e.CommandArgument.ToString());
        dgv_ClaimList.SelectedIndex = rowIndex;
        hf_ClaimNo.Value = dgv_ClaimList.SelectedDataKey[0].ToString();


        // ShowClaim and ShowError switch between the claim detail view and the error grid inside
        // view 2; any other command opens the review in view 3.
        if ((e.CommandName == "ShowClaim") || (e.CommandName == "ShowError"))
        {
            if (e.CommandName == "ShowClaim")
            {
                ddv_Claim.DataBind();
                ddv_Claim.Visible = true;
                dgv_ClaimError.Visible = false;
                pnl_Error.Visible = false;

            }

            if (e.CommandName == "ShowError")
            {
                btn_CloseClaimError.Visible = true;
                pnl_Error.Visible = true;
                ddv_Claim.Visible = false;                
                dgv_ClaimError.Visible = true;
                dgv_ClaimError.DataBind();

            }
        }
        else
        {
            MenuMain.Items[3].Enabled = true;
            MultiViewMain.ActiveViewIndex = 3;
            MenuMain.Items[3].Selected = true;
            // The follow-up and responsibility choices are cleared so answers from a previous
            // claim are not carried into this review; data key 1 is the claim ID shown in the
            // title.
            rbt_FollowUp.SelectedIndex = -1;
            rbt_Responsibility.SelectedIndex = -1;
            lbl_OjtTitle2.Text = hf_OjtTitle.Value + " / Claim ID: " + dgv_ClaimList.SelectedDataKey[1].ToString();

            ddl_Trainee.Visible = true;
            string[] lstFlds7Qw = { "OJTNo", "Option", "ClaimNo","QAManagerNo" };
            // Option "TL" with the claim and manager keys fills the list of trainees for this
            // claim.
            string[] lstVals7Qw = { hf_OJTNo.Value, "TL", hf_ClaimNo.Value,hf_TrainerNo.Value };

                 PhoenixUtils.sub_DropDownWithCode(ddl_Trainee, "ojt_DropDownList", lstFlds7Qw, lstVals7Qw);
            dgv_CombinedReview.DataBind();
            dgv_CombinedError.DataBind();


                 // sub_ddl_Trainee_SelectedIndexChaged ignores index 0, so when at least one other
                 // item exists, the first one after it is selected and loaded straight away; with
                 // none, nothing is loaded here.
                 if (ddl_Trainee.Items.Count>1)
                 {
                     ddl_Trainee.SelectedIndex = 1;
                     sub_ddl_Trainee_SelectedIndexChaged();
                 }
        }
    }

    protected void dgv_ClaimList_RowDataBound(object sender, GridViewRowEventArgs e)
    {


        var c = dgv_ClaimList;

        // Loops over all rows already in the grid on every row event, not only e.Row, so earlier
        // rows are processed again; each check gives the same result when it runs twice.
        foreach (GridViewRow row in c.Rows)
        {

            // This zero test on column 9 must run before column 9 is blanked a few statements
            // below; in the reverse order, the last column would stay enabled for every row.
            if (row.Cells[9].Text == "0") { row.Cells[c.Columns.Count - 1].Enabled = false; }
            // Money columns 3 and 4 show "$0.00" when zero and are blanked like the counts.
            if (row.Cells[3].Text == "$0.00") { row.Cells[3].Text = ""; }
            if (row.Cells[4].Text == "$0.00") { row.Cells[4].Text = ""; }
            if (row.Cells[6].Text == "0") { row.Cells[6].Text = ""; }
            if (row.Cells[7].Text == "0") { row.Cells[7].Text = ""; }
            if (row.Cells[8].Text == "0") { row.Cells[8].Text = ""; }
            if (row.Cells[9].Text == "0") { row.Cells[9].Text = ""; }
            if (row.Cells[10].Text == "0") { row.Cells[10].Text = ""; }
            // When columns 2 and 5 show the same text, column 7 is blanked as well, even if it
            // held a non-zero value.
            if (row.Cells[2].Text == row.Cells[5].Text) { row.Cells[7].Text = ""; }


        }
    }


    protected void dgv_ClaimList_DataBound(object sender, EventArgs e)
    {

        // Footer totals cover columns 6 to 10 inclusive. CountTotal runs even for an empty grid,
        // while the footer edits below run only when rows exist.
        UtilsForGridview.CountTotal(dgv_ClaimList,6,10); //count total

        if (dgv_ClaimList.Rows.Count > 0)
        {
            if (dgv_ClaimList.FooterRow.Cells[6].Text == "0") { dgv_ClaimList.FooterRow.Cells[6].Text = ""; }
            if (dgv_ClaimList.FooterRow.Cells[7].Text == "0") { dgv_ClaimList.FooterRow.Cells[7].Text = ""; }
            if (dgv_ClaimList.FooterRow.Cells[8].Text == "0") { dgv_ClaimList.FooterRow.Cells[8].Text = ""; }
            if (dgv_ClaimList.FooterRow.Cells[9].Text == "0") { dgv_ClaimList.FooterRow.Cells[9].Text = ""; }
            if (dgv_ClaimList.FooterRow.Cells[10].Text == "0") { dgv_ClaimList.FooterRow.Cells[10].Text = ""; }
           

        dgv_ClaimList.FooterRow.HorizontalAlign = HorizontalAlign.Center;
        dgv_ClaimList.FooterRow.Cells[1].HorizontalAlign = HorizontalAlign.Right;
        // For example, 12 data rows give "12 Claims" in footer cell 1, right-aligned against the
        // centered totals.
        dgv_ClaimList.FooterRow.Cells[1].Text = dgv_ClaimList.Rows.Count.ToString() + " Claims";
       }
    }







    protected void btn_CloseClaimAudit_Click(object sender, EventArgs e)
    {
        // Hides the claim detail and the error grid but leaves pnl_Error and its buttons as they
        // are.
        ddv_Claim.Visible = false;
        dgv_ClaimError.Visible = false;


    }

    protected void sql_Audit_Updated(object sender, SqlDataSourceStatusEventArgs e)
    {
        // After the sql_Audit data source finishes an update, the claim list is reloaded so its
        // counts reflect the change.
        sub_ClaimList();

    }

    protected void btn_CloseClaimError_Click(object sender, EventArgs e)
    {
        ddv_Claim.Visible = false;
        dgv_ClaimError.Visible = false;
        // Unlike the audit close button, this also hides the add and close buttons of the error
        // panel.
        btn_AddNewError.Visible = false;
        btn_CloseClaimError.Visible = false;

    }

    protected void btn_AddNewError_Click(object sender, EventArgs e)
    {
        // Opens ojt_ErrorPage in the modal iframe for a new error (UniqueErrorNo=0, New=1) on the
        // claim held in hf_ClaimNo.
        pnl_iframeView.Visible = true;
        ifm_ErrorPage.Attributes.Add("src", "ojt_ErrorPage.aspx?ClaimNo=" + hf_ClaimNo.Value + "&UniqueErrorNo=0&Option=QAManager&New=1&UserNo=0&Submit=No");
        mpe_iFramePage.Show();
    }

    protected void dgv_ClaimError_SelectedIndexChanged(object sender, EventArgs e)
    {
      
        // Data key 0 is the error key and key 1 is its claim; the same page opens with New=0 to
        // show that existing error, and hf_ClaimNo follows the error's claim.
        string newValue = dgv_ClaimError.SelectedDataKey[0].ToString();
        hf_ClaimNo.Value = dgv_ClaimError.SelectedDataKey[1].ToString();
        pnl_iframeView.Visible = true;
            ifm_ErrorPage.Attributes.Add("src", "ojt_ErrorPage.aspx?ClaimNo=" +hf_ClaimNo.Value + "&UniqueErrorNo=" + newValue + "&Option=QAManager&New=0&UserNo=0&Submit=No");
            mpe_iFramePage.Show();
        
    }

    protected void addDelete(object sender, GridViewRowEventArgs e)
    {
        // For data rows only, a browser confirm is attached to any Button whose CommandName is
        // Delete, so the postback goes out only if the user clicks OK; link and image buttons do
        // not pass the Button cast.
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            foreach (DataControlFieldCell cell in e.Row.Cells)
            {
                foreach (Control control in cell.Controls)
                {
                    Button button = control as Button;
                    if (button != null && button.CommandName == "Delete")
                        button.OnClientClick = "return confirm('Are you sure you want to delete this record?');";
                }
            }
        }
    }



    protected void ddl_Trainee_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Delegates to the shared loader, so the same code also runs when a claim row command
        // preselects a trainee.
        sub_ddl_Trainee_SelectedIndexChaged();
        
    }

    protected void btn_Save_Click(object sender, EventArgs e)
    {

        // Saving is allowed only for follow-up "1" with no responsibility chosen, or follow-up "2"
        // with one chosen. Any other combination, including no follow-up at all, shows the warning
        // and writes nothing; for example, follow-up "2" with no responsibility is refused.
        if ((rbt_FollowUp.SelectedValue == "1" && rbt_Responsibility.SelectedIndex == -1) || (rbt_FollowUp.SelectedValue == "2" && rbt_Responsibility.SelectedIndex > -1))
        {
        lbl_Warning.Text = "";
            string[] lstFldsQZ = { "OjtNo", "ClaimNo", "TraineeNo", "TrainerNo", "Option", "ImpactNo", "FollowUpNo", "ResponsibilityNo", "CommentIssueDescription", "CommentAction", "CommentCompletion" };
            // The trainer key comes from ViewState, set in Page_Load or btn_UserNo_Click; Option
            // "Save" is the only value that differs from the finalize call.
            string[] lstValsQZ = { hf_OJTNo.Value, hf_ClaimNo.Value, hf_TraineeNo.Value, Convert.ToString(ViewState["TrainerNo"]), "Save", rbt_Impact.SelectedValue, rbt_FollowUp.SelectedValue, rbt_Responsibility.SelectedValue, txt_CommentIssue.Text, txt_CommentAction.Text, txt_CommentCompletion.Text };
                      

        PhoenixUtils.sub_StoredProcedure_NonQuery("ojt_Submit", lstFldsQZ, lstValsQZ);


        // Hides the review panel, then reloads the session's claims with the manager key before
        // returning to view 2.
        pnl_Close.Visible = false;



        string[] lstFldsQY = { "OJTNo", "Option", "QAManagerNo" };
        string[] lstValsQY = { hf_OJTNo.Value, "OCL", hf_TrainerNo.Value };
        PhoenixUtils.sub_GridView(dgv_ClaimList, "ojt_Get_ClaimDetail", lstFldsQY, lstValsQY);
        dgv_ClaimList.DataBind();

        int k = 2;
        MenuMain.Items[k].Enabled = true;
        MultiViewMain.ActiveViewIndex = k;
        MenuMain.Items[k].Selected = true;
        }
        else
        {
            lbl_Warning.Text="Please select responsibility option!";
        }
    }
    protected void dgv_CombinedReview_RowDataBound(object sender, GridViewRowEventArgs e)
    {


        // Columns 1 and 2 can hold -2 or -1, and column 3 can hold ($2.00) or ($1.00). The code
        // turns -2 and ($2.00) into a red "No Match" and -1 and ($1.00) into a blue "Match", and
        // leaves any other value unchanged.
        var c = dgv_CombinedReview;

        foreach (GridViewRow row in c.Rows)
        {

            if (row.Cells[1].Text == "-2") 
            {
                row.Cells[1].Text = "No Match";
                row.Cells[1].ForeColor = Color.Red;
                row.Cells[1].HorizontalAlign = HorizontalAlign.Center;
            }
            if (row.Cells[2].Text == "-2")
            {
                row.Cells[2].Text = "No Match";
                row.Cells[2].ForeColor = Color.Red;
                row.Cells[2].HorizontalAlign = HorizontalAlign.Center;
            }
            if (row.Cells[3].Text == "($2.00)") 
            {
                row.Cells[3].Text = "No Match";
                row.Cells[3].ForeColor = Color.Red;
                row.Cells[3].HorizontalAlign = HorizontalAlign.Center;
            }

            // Runs after the -2 checks; a replaced cell no longer reads -1, so each cell is
            // converted at most once, and repeated passes over earlier rows leave those rows
            // alone.
            if (row.Cells[1].Text == "-1")
            {
                row.Cells[1].Text = "Match";
                row.Cells[1].ForeColor = Color.Blue;
                row.Cells[1].HorizontalAlign = HorizontalAlign.Center;
            }
            if (row.Cells[2].Text == "-1")
            {
                row.Cells[2].Text = "Match";
                row.Cells[2].ForeColor = Color.Blue;
                row.Cells[2].HorizontalAlign = HorizontalAlign.Center;
            }
            if (row.Cells[3].Text == "($1.00)")
            {
                row.Cells[3].Text = "Match";
                row.Cells[3].ForeColor = Color.Blue;
                row.Cells[3].HorizontalAlign = HorizontalAlign.Center;
            }


        }


     }
    protected void dgv_CombinedError_RowDataBound(object sender, GridViewRowEventArgs e)
    {


        var c = dgv_CombinedError;

        foreach (GridViewRow row in c.Rows)
        {            
            // Blanks zero amounts in money columns 4 and 5 for all rows bound so far.
            if (row.Cells[4].Text == "$0.00") { row.Cells[4].Text = ""; }
            if (row.Cells[5].Text == "$0.00") { row.Cells[5].Text = ""; }            
          
        
        }


     }
  
    protected void sub_Load_Mismatch()
    {

        // Fills the review form from the first row that ojt_ShowMismatch returns for the current
        // claim, trainee and session; when no rows come back, the form keeps whatever it showed
        // before.
        string[] lstFldsQJ = {"Option","ClaimNo", "TraineeNo", "OJTNo" };
        string[] lstValsQJ = { "S", hf_ClaimNo.Value, hf_TraineeNo.Value, hf_OJTNo.Value};
        DataTable dtbl = PhoenixUtils.sub_StoredProcedure_DataTable("ojt_ShowMismatch",lstFldsQJ, lstValsQJ);

        if (dtbl.Rows.Count > 0)
        {
            txt_CommentIssue.Text = dtbl.Rows[0]["CommentIssueDescription"].ToString();


           // The radio lists are set only when the stored value is non-empty; otherwise the
           // current choice stays.
           if(dtbl.Rows[0]["ImpactNo"].ToString().Length>0){ rbt_Impact.SelectedValue = dtbl.Rows[0]["ImpactNo"].ToString();}
       

            txt_CommentAction.Text = dtbl.Rows[0]["CommentAction"].ToString();


            if (dtbl.Rows[0]["FollowUpNo"].ToString().Length > 0) { rbt_FollowUp.SelectedValue = dtbl.Rows[0]["FollowUpNo"].ToString(); }

            // Responsibility is restored only for the stored values 2, 3 or 5; any other value
            // leaves the list as it was.
            if (dtbl.Rows[0]["ResponsibilityNo"].ToString() == "2" || dtbl.Rows[0]["ResponsibilityNo"].ToString() == "3" || dtbl.Rows[0]["ResponsibilityNo"].ToString() == "5")
            {
                rbt_Responsibility.SelectedValue = dtbl.Rows[0]["ResponsibilityNo"].ToString();
            }

            if (dtbl.Rows[0]["RecommendationNo"].ToString().Length > 0) { rbt_Recommendation.SelectedValue = dtbl.Rows[0]["RecommendationNo"].ToString(); }
            // The recommendation text gets a fixed prefix and suffix; neither this box nor
            // rbt_Recommendation is among the values that btn_Save_Click sends.
            txt_Recommendation.Text = "Trainer Comments: " + dtbl.Rows[0]["Recommendation"].ToString()+ " - Read Only -";

            txt_CommentCompletion.Text = dtbl.Rows[0]["CommentCompletion"].ToString();

        // When the stored FollowUp column is "1", responsibility is locked, as
        // rbt_FollowUp_SelectedIndexChanged does for follow-up 1, but the selection is not cleared
        // here.
        if (dtbl.Rows[0]["FollowUp"].ToString() == "1") { rbt_Responsibility.Enabled = false;}

      }

    }

    protected void ddl_Claim2_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Picking a claim in view 4 resets the trainee list to its first item, so the two filters
        // never apply together; the final detail panel stays hidden until a comparison row is
        // chosen.
        ddl_TraineeList.SelectedIndex = 0;
        hf_ClaimNo.Value =ddl_Claim2.SelectedValue;
        lbl_ClaimNo.Text = hf_ClaimNo.Value;

        string[] lstFldsQS = { "ClaimNo", "Option" };
        string[] lstValsQS = { hf_ClaimNo.Value,"Key" };
        // Option "Key" with only the claim key fills dgv_Claim2; Option "Trainee" with the claim
        // and session keys fills dgv_CompareAll2.
        PhoenixUtils.sub_GridView(dgv_Claim2, "ojt_CompareAll", lstFldsQS, lstValsQS);
        dgv_Claim2.Visible = true;


        string[] lstFldsQS1 = { "ClaimNo", "OjtNo", "Option" };
        string[] lstValsQS1 = { hf_ClaimNo.Value, hf_OJTNo.Value,"Trainee" };
        PhoenixUtils.sub_GridView(dgv_CompareAll2, "ojt_CompareAll", lstFldsQS1, lstValsQS1);
        pnl_Final.Visible = false;




    }

    protected void dgv_CompareAll2_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        var c = dgv_CompareAll2;
        int i;

        // Colours every cell that reads Match or No Match, across all rows bound so far.
        foreach (GridViewRow row in c.Rows)
        {

            for (i = 0; i < dgv_CompareAll2.Columns.Count; i++)
            {


                if (row.Cells[i].Text == "No Match") { row.Cells[i].ForeColor = Color.Red; }
                if (row.Cells[i].Text == "Match") { row.Cells[i].ForeColor = Color.Blue; }


            }

            // Rows whose first cell is "Key" or "-" get column 5 disabled.
            if ((row.Cells[0].Text == "Key") || (row.Cells[0].Text == "-")) { row.Cells[5].Enabled = false; }


        }
    }

// start sub_ddl_Trainee_SelectedIndexChaged
    protected void sub_ddl_Trainee_SelectedIndexChaged()
        {
            // hf_TraineeNo always takes the selected value, including the item at index 0, so
            // later saves use whatever is selected here.
            hf_TraineeNo.Value = ddl_Trainee.SelectedValue.ToString();

            // Only an index above 0 shows the review panels, loads both comparison grids and fills
            // the form through sub_Load_Mismatch; index 0 hides only pnl_ErrorComparison and
            // leaves pnl_Close and the level labels as they were.
            if (ddl_Trainee.SelectedIndex > 0)
            {
                pnl_Close.Visible = true;
                pnl_ErrorComparison.Visible = true;
                lbl_ClaimLevel.Visible = true;
                lbl_ErrorLevel.Visible = true;




                string[] lstFldsQW = { "ClaimNo", "Option", "TraineeNo" };
                string[] lstValsQW = { hf_ClaimNo.Value, "CL", hf_TraineeNo.Value };
                // Option "CL" feeds the match grid and "ALL" feeds the error grid; both use
                // hf_ClaimNo from the claim row and the trainee just selected.
                PhoenixUtils.sub_GridView(dgv_CombinedReview, "ojt_CompareReview", lstFldsQW, lstValsQW);

                string[] lstFldsQW2 = { "ClaimNo", "Option", "TraineeNo" };
                string[] lstValsQW2 = { hf_ClaimNo.Value, "ALL", hf_TraineeNo.Value };

                PhoenixUtils.sub_GridView(dgv_CombinedError, "ojt_Get_ClaimDetail", lstFldsQW2, lstValsQW2);

                sub_Load_Mismatch();
                
           }
            else
            {
                
                pnl_ErrorComparison.Visible = false;
                
            }
            
        }
        // end sub_ddl_Trainee_SelectedIndexChaged

    protected void sub_ClaimList()
    {
        // Unlike the other "OCL" loads, this one passes only the session key and no manager key;
        // it also hides the error grid.
        string[] lstFldsQY = { "OJTNo", "Option" };
        string[] lstValsQY = { hf_OJTNo.Value, "OCL" };
        PhoenixUtils.sub_GridView(dgv_ClaimList, "ojt_Get_ClaimDetail", lstFldsQY, lstValsQY);
        dgv_ClaimList.DataBind();
        dgv_ClaimList.Visible = true;
        dgv_ClaimError.Visible = false;

    }

       protected void btn_CloseQuestion_Click(object sender, EventArgs e)
    {
        // Removing src leaves the iframe with no source on the next render; the error grid and
        // claim list are then rebound so that edits made in ojt_ErrorPage show up.
        pnl_iframeView.Attributes.Remove("class");
        ifm_ErrorPage.Attributes.Remove("src");
        pnl_iframeView.Visible = false;
        dgv_ClaimError.DataBind();
        this.sub_ClaimList();
        // sub_ClaimList hides dgv_ClaimError, so the grid is shown again after that call.
        dgv_ClaimError.Visible = true;
    }
    protected void ddl_TraineeList_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Mirrors ddl_Claim2_SelectedIndexChanged: choosing a trainee resets the claim list, hides
        // the single-claim grid and final panel, and lists that trainee's claims for the session
        // in dgv_CompareAll2.
        dgv_Claim2.Visible = false;
        pnl_Final.Visible = false;
        ddl_Claim2.SelectedIndex = 0;
        hf_TraineeNo.Value = ddl_TraineeList.SelectedValue;
        lbl_TraineeNo.Text = hf_TraineeNo.Value;
        lbl_ClaimNo.Text = "";
        string[] lstFldsQS1 = { "TraineeNo", "OjtNo", "Option" };
        string[] lstValsQS1 = { ddl_TraineeList.SelectedValue, hf_OJTNo.Value, "Claim" };
        PhoenixUtils.sub_GridView(dgv_CompareAll2, "ojt_CompareAll", lstFldsQS1, lstValsQS1);
    }
    protected void btn_Finalized_Click(object sender, EventArgs e)
    {
    // Finalizing needs both action and completion comments and some follow-up choice, but unlike
    // saving it does not check responsibility against follow-up; for example, empty completion
    // text shows the warning and nothing is written.
    if (txt_CommentCompletion.Text.Length>0 && txt_CommentAction.Text.Length>0 && rbt_FollowUp.SelectedIndex>-1)
    {
        lbl_Warning.Text = "";
    string[] lstFldsQZ = { "OJTNo", "ClaimNo", "TraineeNo", "TrainerNo", "Option", "ImpactNo", "FollowUpNo", "ResponsibilityNo", "CommentIssueDescription", "CommentAction", "CommentCompletion" };
            // The same values as the save call, except for Option "Finalize".
            string[] lstValsQZ = { hf_OJTNo.Value, hf_ClaimNo.Value, hf_TraineeNo.Value, Convert.ToString(ViewState["TrainerNo"]), "Finalize", rbt_Impact.SelectedValue, rbt_FollowUp.SelectedValue, rbt_Responsibility.SelectedValue, txt_CommentIssue.Text, txt_CommentAction.Text, txt_CommentCompletion.Text };
                      

        PhoenixUtils.sub_StoredProcedure_NonQuery("ojt_Submit", lstFldsQZ, lstValsQZ);


        pnl_Close.Visible = false;



        // Reloads the list with only the session key, as sub_ClaimList does.
        string[] lstFldsQY = { "OJTNo", "Option" };
        string[] lstValsQY = { hf_OJTNo.Value, "OCL" };
        PhoenixUtils.sub_GridView(dgv_ClaimList, "ojt_Get_ClaimDetail", lstFldsQY, lstValsQY);
        dgv_ClaimList.DataBind();

        int k = 2;
        MenuMain.Items[k].Enabled = true;
        MultiViewMain.ActiveViewIndex = k;
        MenuMain.Items[k].Selected = true;
    }
    else { lbl_Warning.Text = "You must enter action and/or completion comments to finalize the review."; }

    }
    protected void dgv_FinalCompare_RowDataBound(object sender, GridViewRowEventArgs e)
    {


        var c = dgv_FinalCompare;

        foreach (GridViewRow row in c.Rows)
        {
            // Blanks zero amounts in columns 4 and 5 of the final comparison grid.
            if (row.Cells[4].Text == "$0.00") { row.Cells[4].Text = ""; }
            if (row.Cells[5].Text == "$0.00") { row.Cells[5].Text = ""; }

        }
    }
    protected void dgv_CompareAll2_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        int rowIndex = System.Convert.ToInt16(e.CommandArgument.ToString());
        dgv_CompareAll2.SelectedIndex = rowIndex;
        // Data keys are read by name (ClaimNo, UserNo, Trainee), so the grid's data keys must
        // include those names; the row's claim and trainee become the current keys for the detail
        // grid and summary.
        hf_ClaimNo.Value = dgv_CompareAll2.SelectedDataKey["ClaimNo"].ToString();
        hf_TraineeNo.Value = dgv_CompareAll2.SelectedDataKey["UserNo"].ToString();
        lbl_ClaimNo.Text = hf_ClaimNo.Value;
        lbl_Selected.Text = dgv_CompareAll2.SelectedDataKey["Trainee"].ToString();

            
        
            string[] lstFldsQ5 = { "ClaimNo", "Option", "TraineeNo" };
            string[] lstValsQ5 = { hf_ClaimNo.Value, "ALL", hf_TraineeNo.Value };
            PhoenixUtils.sub_GridView(dgv_FinalCompare, "ojt_Get_ClaimDetail", lstFldsQ5, lstValsQ5);
            pnl_Final.Visible = true;
       

string[] lstFldsQ8 = { "ClaimNo", "TraineeNo" };
            string[] lstValsQ8 = { hf_ClaimNo.Value, hf_TraineeNo.Value } ;
            // Only the first row of ojt_FinalReview is read, and each label and text box takes one
            // named column, so the procedure must return a row with all eleven columns.
            DataTable dtbl = PhoenixUtils.sub_StoredProcedure_DataTable("ojt_FinalReview",lstFldsQ8, lstValsQ8);
        
            
            lbl_Impact.Text = dtbl.Rows[0]["Impact"].ToString();
            lbl_FollowUp.Text = dtbl.Rows[0]["FollowUp"].ToString();
            lbl_Recommendation.Text = dtbl.Rows[0]["Recommendation"].ToString();           
            lbl_Responsibility.Text = dtbl.Rows[0]["Responsibility"].ToString();
            lbl_Started.Text = dtbl.Rows[0]["Started"].ToString();
            lbl_Submitted.Text = dtbl.Rows[0]["Submitted"].ToString();
            lbl_Finalized.Text = dtbl.Rows[0]["Finalized"].ToString();
            lbl_Trainer.Text = dtbl.Rows[0]["Trainer"].ToString();

            txt_Issue.Text = dtbl.Rows[0]["CommentIssueDescription"].ToString();
            txt_Action.Text = dtbl.Rows[0]["CommentAction"].ToString();
            txt_Completion.Text = dtbl.Rows[0]["CommentCompletion"].ToString();  

        
    }


    protected void btn_UserNo_Click(object sender, EventArgs e)
    {

        // Lets a user without a session key enter an NTID; the returned user key replaces
        // hf_TrainerNo and ViewState["TrainerNo"], and the session grid and user name are reloaded
        // as in Page_Load.
        string[] lstFldsQD = { "NTID" };
        string[] lstValsQD = { txt_NTID.Text };
        hf_TrainerNo.Value = PhoenixUtils.sub_StoredProcedure_Scalar("ojt_MyUserNo", lstFldsQD, lstValsQD);
        ViewState["TrainerNo"] = hf_TrainerNo.Value;


        string[] lstFldsQ = { "TrainerNo", "Option" };
        string[] lstValsQ = { hf_TrainerNo.Value, "QM" };
        PhoenixUtils.sub_GridView(dgv_OJTSession, "ojt_ShowTrainerSample", lstFldsQ, lstValsQ);

        string[] lstFldsQ2 = { "UserNo", "Option" };
        string[] lstValsQ2 = { hf_TrainerNo.Value, "QM" };
        lbl_UserName.Text = (PhoenixUtils.sub_StoredProcedure_Scalar("ojt_MyName", lstFldsQ2, lstValsQ2));

    }
    protected void dgv_OJTSession_DataBound(object sender, EventArgs e)
    {
        // Follows dgv_Trainee_DataBound over the wider range of columns 3 to 9 inclusive: footer
        // totals, the row count text, then zero cells blanked in the rows and the footer.
        if (dgv_OJTSession.Rows.Count > 0)
        {
            UtilsForGridview.CountTotal(dgv_OJTSession, 3, 9); //count total
            dgv_OJTSession.FooterRow.HorizontalAlign = HorizontalAlign.Center;
            dgv_OJTSession.FooterRow.Cells[1].Text = dgv_OJTSession.Rows.Count.ToString() + " Sessions";

            foreach (GridViewRow row in dgv_OJTSession.Rows)
            {

                int i;

                for (i = 3; i <= 9; i++)
                {
                    if (row.Cells[i].Text == "0")
                    {
                        row.Cells[i].Text = "";
                    }
                }
            }
            //for footer display
            int x;

            for (x = 3; x <= 9; x++)
            {
                if (dgv_OJTSession.FooterRow.Cells[x].Text == "0")
                {
                    dgv_OJTSession.FooterRow.Cells[x].Text = "";
                }
            }
        }
    }


  
    protected void rbt_FollowUp_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Follow-up "1" clears and locks responsibility, which is the only combination
        // btn_Save_Click accepts for that choice; any other value unlocks it, and the warning is
        // cleared either way.
        if (rbt_FollowUp.SelectedValue == "1")
        {
        rbt_Responsibility.SelectedIndex=-1;
        rbt_Responsibility.Enabled = false;

        }
        else { rbt_Responsibility.Enabled = true; }

        lbl_Warning.Text = "";
    }
    protected void rbt_Responsibility_SelectedIndexChanged(object sender, EventArgs e)
    {

    }
}
