/*
 * Code-behind for an audit work page that shows a grid of work-in-progress counts, a claim list
 * for a chosen stage, and a single-claim screen built from several user controls. Control moves
 * from the counts grid (a row command stores the audit stage in Session["AuditStageNo"] and fills
 * the claim-list query) to the claim list (a selection loads the claim into the controls and
 * hidden fields) to submission (the header control's values are copied into sql_Submit and the
 * page returns to the list). The user's job type number, kept in Session["SAMUserJobTypeNo"] and
 * copied to hf_jobtypeno, decides which columns, panels and action buttons appear at every step.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class UN2002 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Everything below runs only on the first GET, so the session job type, the restored
        // sample type and the backup panel are set once and then carried by view state.
        if (!IsPostBack)
        {
            // loading page for the first time or without postback
            try
            {
                // A missing MenuTitle makes ToString throw, and the empty catch then leaves the
                // label with its markup text; HtmlEncode keeps query text from being rendered as
                // markup.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
            }
            catch (System.Exception ex)
            { 
            }
            // A JTN in the query string replaces the job type in the session, so every later
            // handler reads this value.
            if (Request.QueryString["JTN"] != null)
            {
                Session["SAMUserJobTypeNo"] = Request.QueryString["JTN"].ToString();
            }
            // Convert.ToString turns a missing session value into an empty string instead of
            // throwing.
            hf_jobtypeno.Value = Convert.ToString(Session["SAMUserJobTypeNo"]);
            // This line is outside any try, so the page requires Session["SAMUserName"] to be set
            // before it loads.
            lbl_UserName.Text = "( " + Session["SAMUserName"].ToString() + " )";
            try
            {
                // A missing cookie, a non-numeric value or an index past the list's end all throw,
                // and the catch leaves the drop-down at its default item.
                if (Request.Cookies["UN1002_SampleType"].Value != null)
                {
                    // the first time page load, it is null also, so need the try.
                    dd_SampleType.SelectedIndex = Convert.ToInt32(Request.Cookies["UN1002_SampleType"].Value);
                }
            }
            catch (System.Exception ex)
            {
            }
            try
            {
                // Only job types 3 and 4 get the backup panel; a missing session value throws and
                // leaves the panel's markup visibility unchanged.
                if (Session["SAMUserJobTypeNo"].ToString() == "3" || Session["SAMUserJobTypeNo"].ToString() == "4") // QM && CPO
                {
                    pn_BackUp.Visible = true;
                }
                else
                {
                    pn_BackUp.Visible = false;
                }
            }
            catch(System.Exception ex)
            {
            }
        }

    }

    #region WorkInProgress & ClaimList

    /// <summary>
    /// Runs on a sample-type change. It remembers the choice for later visits and then returns to
    /// the counts view with both grids rebound.
    /// </summary>
    protected void dd_SampleType_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        //write a cookie to record user's current selection. for next login, it will present the last selection 
        HttpCookie cookie = new HttpCookie("UN1002_SampleType");
        // The selected index is stored rather than the value, so the saved choice depends on the
        // drop-down keeping the same item order.
        cookie.Value = dd_SampleType.SelectedIndex.ToString();
        cookie.Expires = DateTime.Now.AddDays(3);//Cookie expiration date is in 3 days.
        Response.Cookies.Add(cookie);
        PanelControl("BackTotheList");
    }
    /// <summary>
    /// Hides the claim list so that it does not stay open after the backup checkbox changes.
    /// </summary>
    protected void cb_BackUp_OnCheckedChanged(object sender, EventArgs e)
    {
        pn_ClaimList.Visible = false;
    }

    /// <summary>
    /// Sets column visibility by job type each time the counts grid binds; column 0 is never
    /// changed, and a job type not listed here keeps whatever visibility the columns already had.
    /// </summary>
    protected void gv_WorkInProgress_OnDataBound(object sender, EventArgs e)
    {
        if (Session["SAMUserJobTypeNo"].ToString() == "3")
        {
            //QM
            gv_WorkInProgress.Columns[1].Visible = false;
            gv_WorkInProgress.Columns[2].Visible = true;
            gv_WorkInProgress.Columns[3].Visible = true;

            gv_WorkInProgress.Columns[4].Visible = false;

            gv_WorkInProgress.Columns[5].Visible = true;
            gv_WorkInProgress.Columns[6].Visible = false;

            gv_WorkInProgress.Columns[7].Visible = true;
            gv_WorkInProgress.Columns[8].Visible = true;
            gv_WorkInProgress.Columns[9].Visible = false;
            gv_WorkInProgress.Columns[10].Visible = true;
            gv_WorkInProgress.Columns[11].Visible = true;

        }
        else if (Session["SAMUserJobTypeNo"].ToString() == "12")
        {
            //CPO
            gv_WorkInProgress.Columns[1].Visible = false;
            gv_WorkInProgress.Columns[2].Visible = false;
            gv_WorkInProgress.Columns[3].Visible = false;

            gv_WorkInProgress.Columns[4].Visible = true;

            gv_WorkInProgress.Columns[5].Visible = true;
            gv_WorkInProgress.Columns[6].Visible = true;

            gv_WorkInProgress.Columns[7].Visible = true;
            gv_WorkInProgress.Columns[8].Visible = true;
            gv_WorkInProgress.Columns[9].Visible = false;
            gv_WorkInProgress.Columns[10].Visible = true;
            gv_WorkInProgress.Columns[11].Visible = true;
        }
        else if (Session["SAMUserJobTypeNo"].ToString() == "2" || Session["SAMUserJobTypeNo"].ToString() == "4")
        {
            //CM, or coder
            gv_WorkInProgress.Columns[1].Visible = true;
            gv_WorkInProgress.Columns[2].Visible = false;
            gv_WorkInProgress.Columns[3].Visible = false;

            gv_WorkInProgress.Columns[4].Visible = true;

            gv_WorkInProgress.Columns[5].Visible = true;
            gv_WorkInProgress.Columns[6].Visible = true;

            gv_WorkInProgress.Columns[7].Visible = true;
            gv_WorkInProgress.Columns[8].Visible = true;
            gv_WorkInProgress.Columns[9].Visible = false;
            gv_WorkInProgress.Columns[10].Visible = true;
            gv_WorkInProgress.Columns[11].Visible = true;
        }
        else if (Session["SAMUserJobTypeNo"].ToString() == "5")
        {
            // BO
            gv_WorkInProgress.Columns[1].Visible = false;
            gv_WorkInProgress.Columns[2].Visible = false;
            gv_WorkInProgress.Columns[3].Visible = false;

            gv_WorkInProgress.Columns[4].Visible = false;

            gv_WorkInProgress.Columns[5].Visible = false;
            gv_WorkInProgress.Columns[6].Visible = false;

            gv_WorkInProgress.Columns[7].Visible = true;
            gv_WorkInProgress.Columns[8].Visible = true;
            gv_WorkInProgress.Columns[9].Visible = true;
            gv_WorkInProgress.Columns[10].Visible = false;
            gv_WorkInProgress.Columns[11].Visible = false;
        }
        else if (Session["SAMUserJobTypeNo"].ToString() == "99")
        {
            // Mgmt
            gv_WorkInProgress.Columns[1].Visible = false;
            gv_WorkInProgress.Columns[2].Visible = false;
            gv_WorkInProgress.Columns[3].Visible = false;

            gv_WorkInProgress.Columns[4].Visible = false;

            gv_WorkInProgress.Columns[5].Visible = false;
            gv_WorkInProgress.Columns[6].Visible = false;

            gv_WorkInProgress.Columns[7].Visible = false;
            gv_WorkInProgress.Columns[8].Visible = false;
            gv_WorkInProgress.Columns[9].Visible = false;
            gv_WorkInProgress.Columns[10].Visible = true;
            gv_WorkInProgress.Columns[11].Visible = true;
        }
        try
        {
            // Totals are counted only when rows exist, and any exception is written to the error
            // label instead of stopping the page.
            if (gv_WorkInProgress.Rows.Count > 0)
            {
                UtilsForGridview.CountTotal(gv_WorkInProgress, 2, 11);
            }
        }
        catch (System.Exception ex)
        {
            lbl_ErrorMessage.Text = "gv_OnDataBound: OnFooterRow:" + ex.Message;
        }
    }
    /// <summary>
    /// Each stage button in a counts row must carry the audit stage number as its CommandName and
    /// the row index as its CommandArgument, since both are read back here.
    /// </summary>
    protected void gvWorkInProgress_OnRowCommand(object sender, GridViewCommandEventArgs e)
    {
        // lookup the claim list of the chosen auditstage
        try
        {
            pn_ClaimList.Visible = true;

            gv_ClaimList.SelectedIndex = -1;
            // The row's first data key must parse as a date; for example, CommandArgument "2"
            // reads the keys of the third row.
            DateTime dt = Convert.ToDateTime(gv_WorkInProgress.DataKeys[Convert.ToInt32(e.CommandArgument.ToString())].Value.ToString());
            sql_gvClaimList.SelectParameters["ReportMonth"].DefaultValue = dt.ToString();
            sql_gvClaimList.SelectParameters["TeamTypeNo"].DefaultValue = gv_WorkInProgress.DataKeys[Convert.ToInt32(e.CommandArgument.ToString())].Values["TeamTypeNo"].ToString();
                sql_gvClaimList.SelectParameters["AuditStageNo"].DefaultValue = e.CommandName.ToString();
                // Runs the query at once with the new parameters, so a bad value shows up as an
                // error message here rather than during a later bind.
                sql_gvClaimList.Select(DataSourceSelectArguments.Empty);
            
            //store the auditstage no for the sqlsource to use later.  
                Session["AuditStageNo"] = e.CommandName.ToString();
                // Session["AuditStageNo"] is read again by Submit_Claim, so submitting before any
                // row command throws there. The "MMMMM yyyy" format yields the full month name and
                // a four-digit year.
                lbl_ClaimList.Text = Get_AuditStageFullName(e.CommandName) + " - " + dt.ToString("MMMMM yyyy");
        }
        catch (System.Exception ex)
        {
            lbl_ErrorMessage.Text = "gvWorkInProgress_OnRowCommand" + ex.Message;
        }
    }

    /// <summary>
    /// Maps a stage number to its display name; a number not listed yields an empty string.
    /// </summary>
    private string Get_AuditStageFullName(string AuditStage)
    {
        string AuditStageFullName = "";
        switch (AuditStage)
        {
            case "2":
                AuditStageFullName = "New";
                break;
            case "3":
                AuditStageFullName = "1st Error Review";
                break;
            case "4":
                AuditStageFullName = "Rebutted";
                break;
            case "5":
                AuditStageFullName = "2nd Error Review";
                break;
            case "7":
                AuditStageFullName = "QM Review";
                break;
            case "8":
                AuditStageFullName = "Calculation Review";
                break;
            case "9":
                AuditStageFullName = "Closed";
                break;
            case "10":
                AuditStageFullName = "CP Correct";
                break;
            case "11":
                AuditStageFullName = "Complete";
                break;
        }
        // The JTN is read from the request's query string and not from the session, so a request
        // without JTN throws here and the caller turns that into an error message. For example,
        // stage "5" becomes "CM Review" for JTN 2 and stays "2nd Error Review" for JTN 3.
        if (Request.QueryString["JTN"].ToString() == "2" || Request.QueryString["JTN"].ToString() == "4")
        {
            switch (AuditStage)
            {
                case "3":
                    AuditStageFullName = "Error Review";
                    break;
                case "5":
                    AuditStageFullName = "CM Review";
                    break;
            }
        }

        return AuditStageFullName;
    }

    protected void gv_ClaimList_OnDataBound(object sender, EventArgs e)
    {
        // Exactly one of columns 5, 6 and 7 is visible: column 6 for job type 5, column 7 for job
        // type 3 and column 5 for all others.
        switch (Session["SAMUserJobTypeNo"].ToString())
        {
            case "5": // Billing
                gv_ClaimList.Columns[5].Visible = false;
                gv_ClaimList.Columns[6].Visible = true;
                gv_ClaimList.Columns[7].Visible = false;
                break;
            case "3": // QM
                gv_ClaimList.Columns[5].Visible = false;
                gv_ClaimList.Columns[6].Visible = false;
                gv_ClaimList.Columns[7].Visible = true;
                break;
            default:
                gv_ClaimList.Columns[5].Visible = true;
                gv_ClaimList.Columns[6].Visible = false;
                gv_ClaimList.Columns[7].Visible = false;
                break;
        }
    }

    #endregion

    #region SingleClaim

    /// <summary>
    /// Switches to the checklist view (index 2) and refreshes both checklist controls from the
    /// hidden fields, which ShowSingleClaim must already have filled.
    /// </summary>
    protected void lbt_Checklist_Click(object sender, EventArgs e)
    {
        pn_Action2.Visible = false;
        pn_ChecklistAction.Visible = true;

        mv_AuditScreen.ActiveViewIndex = 2;
        lb_Checklist.Visible = false;

        uc_Header_Checklist.refresh(hf_UniqueClaimNo.Value, hf_auditstageno.Value, hf_sampletypeno.Value);
        uc_Checklist.refresh(hf_UniqueClaimNo.Value, false, hf_auditstageno.Value, hf_sampletypeno.Value);
    }
    protected void lb_BackToClaim_Click(object sender, EventArgs e)
    {
        // Returns to the claim view. The action panels are not kept in a saved state, so they are
        // worked out again below.
        mv_AuditScreen.ActiveViewIndex = 1;
        pn_ChecklistAction.Visible = false;
        lb_Checklist.Visible = true;

        // handling action buttons
        if (hf_jobtypeno.Value == "2" && (hf_auditstageno.Value == "3" || hf_auditstageno.Value == "10")) // coder && 1st//Rebut
        {
            // These rules repeat the ones in ShowSingleClaim, but they use the hidden fields
            // instead of the session and the selected grid row. Both copies must be changed
            // together or the buttons will differ after a visit to the checklist.
            pn_Action.Visible = true;
            pn_Action2.Visible = true;
        }
        else if (
            ((hf_jobtypeno.Value == "4" || hf_jobtypeno.Value == "12") && (hf_auditstageno.Value == "3" || hf_auditstageno.Value == "5"))//CPO or snpr && 1st//2nd
            || (hf_sampletypeno.Value == "4" && hf_teamtypeno.Value != "1" && hf_jobtypeno.Value == "2" && hf_auditstageno.Value == "5")// coder && pr && other team && 2nd
            || (hf_jobtypeno.Value == "4" && hf_cpc.Value == "False")
            || (hf_jobtypeno.Value == "3" && hf_auditstageno.Value == "7")
            || (hf_jobtypeno.Value == "99" && hf_cpc.Value == "False")
            )//snpr && !cpc
        {
            pn_Action.Visible = true;
            pn_Action2.Visible = true;
        }
        else if (hf_jobtypeno.Value == "5" && hf_auditstageno.Value == "8")
        {
            pn_Action.Visible = true;
            pn_Action2.Visible = true;
        }
        else
        {
            pn_Action.Visible = false;
            pn_Action2.Visible = false;
        }
    }

    /// <summary>
    /// Requires the claim grid's DataKeyNames to list the claim number first and also AuditStageNo,
    /// PlatformNo, SampleTypeNo, CPC, Analytic, ShowChecklist and TeamTypeNo; a missing key throws.
    /// </summary>
    protected void gv_ClaimList_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        string uniqueclaimno = gv_ClaimList.SelectedValue.ToString();
        string auditstageno = gv_ClaimList.SelectedDataKey.Values["AuditStageNo"].ToString();
        string platformno = gv_ClaimList.SelectedDataKey.Values["PlatformNo"].ToString();
        string sampletypeno = gv_ClaimList.SelectedDataKey.Values["SampleTypeNo"].ToString();
        // Boolean keys arrive as the strings "True" or "False", and later code compares against
        // those exact spellings.
        string cpc = gv_ClaimList.SelectedDataKey.Values["CPC"].ToString();
        string analytic = gv_ClaimList.SelectedDataKey.Values["Analytic"].ToString();
        string showChecklist = gv_ClaimList.SelectedDataKey.Values["ShowChecklist"].ToString();
        ShowSingleClaim(uniqueclaimno, auditstageno,platformno, sampletypeno, cpc, false, analytic, showChecklist);
    }

    /// <summary>
    /// Loads one claim into the single-claim view. It also reads TeamTypeNo from
    /// gv_ClaimList.SelectedDataKey, so a row must be selected even though the other values come in
    /// as arguments.
    /// </summary>
    private void ShowSingleClaim(string uniqueclaimno,string auditstageno, string platformno, string sampletypeno, string cpc, bool isNewClaim, string analytic, string showChecklist)
    {
        // The hidden fields keep the claim's stage, sample type, team and CPC across postbacks for
        // lb_BackToClaim_Click and lbt_Checklist_Click.
        hf_auditstageno.Value = auditstageno;
        hf_sampletypeno.Value = sampletypeno;

        string JobTypeNo = Session["SAMUserJobTypeNo"].ToString();
        string TeamTypeNo = gv_ClaimList.SelectedDataKey["TeamTypeNo"].ToString();

        mv_AuditScreen.ActiveViewIndex = 1;
        uc_Header.refresh(uniqueclaimno, auditstageno, sampletypeno);
        // The last argument is always "0" on this path.
        uc_Action.refresh(uniqueclaimno, sampletypeno, auditstageno, Session["SAMUserJobTypeNo"].ToString(), "0");
        uc_Error.refresh(uniqueclaimno, auditstageno, sampletypeno, platformno, TeamTypeNo);
        uc_Comments.refresh(uniqueclaimno);
        uc_Attached.refresh(uniqueclaimno, auditstageno);
        hf_UniqueClaimNo.Value = uniqueclaimno.ToString();
        hf_teamtypeno.Value = TeamTypeNo;
        hf_cpc.Value = cpc;
        tb_OnHoldComments.Text = "";
        tb_OnHoldComments2.Text = "";
        //show analytics button
        bt_AnalyticsUp.Visible = false;
        // Both analytics buttons are hidden first and are shown again only for the billing-stage
        // case below, so they never carry over from a previously viewed claim.
        bt_Analytics.Visible = false;
        // The back-to-search link is hidden only when isNewClaim is true; the only caller here
        // passes false.
        lbt_BackToSearch.Visible = !isNewClaim;

        #region Showchecklist or Actions

        // The "True" test matches bool.ToString output; any other text, including "true", hides
        // the checklist links.
        if (showChecklist == "True")
        {
            lb_Checklist.Visible = true;
            lbt_Checklist.Visible = true;
        }
        else
        {
            lb_Checklist.Visible = false;
            lbt_Checklist.Visible = false;
        }
        #endregion **** Showchecklist or Actions




        // display action button
        if (JobTypeNo == "2" && (auditstageno == "3" || auditstageno == "10")) // coder && 1st//rebut
        {
            pn_Action.Visible = true;
            pn_Action2.Visible = true;
        }
        else if (// CPO or snpr && 1st//2nd
            ((JobTypeNo == "4" || JobTypeNo == "12") && (auditstageno == "3" || auditstageno == "5"))
                || (sampletypeno == "4" && TeamTypeNo != "1" && JobTypeNo == "2" && auditstageno == "5")// coder && pr && other team && 2nd
                || (JobTypeNo == "4" && cpc == "False")
                || (JobTypeNo == "3" && auditstageno == "7")
                || (JobTypeNo == "99" && cpc == "False")
                )
        {
            // For example, job type 2 at stage 5 with sample type 4 shows the actions when
            // TeamTypeNo is "3" but not when it is "1"; job types 4 and 99 also get them whenever
            // CPC is "False", whatever the stage.
            pn_Action.Visible = true;
            pn_Action2.Visible = true;
        }
        else if ((JobTypeNo == "5" && auditstageno == "8"))
        {
            pn_Action.Visible = true;
            pn_Action2.Visible = true;
            // Analytics entry is offered only to job type 5 at stage 8, and only when the claim's
            // Analytic key is "True".
            if (analytic == "True")
            {
                bt_Analytics.Visible = true;
                bt_AnalyticsUp.Visible = true;
            }
        }
        else
        {
            pn_Action.Visible = false;
            pn_Action2.Visible = false;
        }
    }
    #endregion **** SingleClaim

    //after the err has bound to its gv, will update the comment and header infomation
    protected void uc_Error_OngvErrorDataBound(Object sender, EventArgs e)
    {
        // Runs after the error grid binds, so the comments grid is rebound and the header counts
        // are copied from the freshly counted errors.
        uc_Comments.gvCommentDataBind(); // must rebind to get display the lastest comment

        uc_Header.ErrorCount = uc_Error.ErrorCount;
        uc_Header.InternalErrorCount = uc_Error.InternalErrorCount;
        uc_Header.TotalErrorAmount = uc_Error.TotalErrorAmount;

    }


    //
    // panel control, title bar and container control
    //
    private void PanelControl(string mode)
    {
        // Only "BackTotheList" is handled; any other mode string does nothing.
        switch (mode)
        {
            // Back to the list (WorkInProgress)
            case "BackTotheList":
                pn_Action2.Visible = false;
                mv_AuditScreen.ActiveViewIndex = 0;

                // Rebinding both grids makes the counts and the claim list reflect a submission
                // that has just been saved.
                gv_WorkInProgress.DataBind();
                gv_ClaimList.DataBind();
                gv_ClaimList.SelectedIndex = -1;
                pn_ClaimList.Visible = false;
                break;


        }
    }
    protected void bt_OnCommand(Object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "SubmitClaim":
                // For job type 3, a submit goes ahead only when all four header and error checks
                // pass; otherwise nothing is saved and the claim stays on screen.
                if (Session["SAMUserJobTypeNo"].ToString() == "3")//QM
                {
                    if (uc_Header.CheckClaimErrorType && uc_Header.CheckProcessorID && uc_Error.CheckPrimary && uc_Header.CheckInternalError)
                    {
                        // has primary error
                        // has processor id
                        Submit_Claim(false);
                    }
                }
                else
                {
                    Submit_Claim(false);
                }

                break;
            case "BackTotheList":
                PanelControl("BackTotheList");
                break;
            case "Close_ClaimList": 
                pn_ClaimList.Visible = false;
                gv_ClaimList.SelectedIndex = -1;
                break;
            case "CloseChangeClaimInfo":
                    // The header is refreshed before the change-info panel closes so that edited
                    // claim details show at once.
                    uc_Header.HeaderRefresh();
                    uc_Action.hideChangeInfo();
                break;
            case "CloseChangeBO":
                    uc_Header.HeaderRefresh();
                    uc_Error.hideChangeBO();
                break;
            case "CloseSMEQA":
                uc_Action.hideSMEQA();
                break;
            case "ClosePanel":
                uc_Error.hideErrorPanel();
                break;  
            case "SubmitChangeClaimInfo":
                    uc_Action.hideChangeInfo();
                    // A saved change of claim info or BO leaves the claim and returns to the
                    // rebound list.
                    PanelControl("BackTotheList");
                break;
            case "SubmitChangeBO":
                    uc_Error.hideChangeBO();
                    PanelControl("BackTotheList");
                break;
            case "AnalyticsDataEntry":
                pn_Analytics_DataEntry.Visible = true;
                // The claim number is appended to the frame's URL as UC, together with a fixed ASN
                // of 99.
                iframe_AZ1002.Attributes.Add("src", "AZ1002.aspx?UC=" + hf_UniqueClaimNo.Value.ToString() + "&ASN=99");
                break;
            case "CloseAnalyticsDataEntry":
                pn_Analytics_DataEntry.Visible = false;
                break;
        }
    }

    /// <summary>
    /// Both hold buttons submit the claim as on hold; each copies its own reason list and comment
    /// box into the update parameters first.
    /// </summary>
    protected void bt_SaveHoldReason_OnClick(Object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "SaveHoldReason": //first on hold
                sql_Submit.UpdateParameters["OnHoldReasonNo"].DefaultValue = clrbl_OnHoldReason.SelectedValue;
                sql_Submit.UpdateParameters["OnHoldComments"].DefaultValue = tb_OnHoldComments.Text;
                break;
            case "SaveHoldReason2":// second on hold
                sql_Submit.UpdateParameters["OnHoldReasonNo"].DefaultValue = clrbl_OnHoldReason2.SelectedValue;
                sql_Submit.UpdateParameters["OnHoldComments"].DefaultValue = tb_OnHoldComments2.Text;
                break;
        }
        // The hold reason and comment are set before Submit_Claim, so they are already in place
        // when sql_Submit.Update runs.
        Submit_Claim(true);
    }

    /// <summary>
    /// Raised by sql_Submit.Update before the command runs, so the DCN is saved by the header
    /// control first, and only for job type 3 on sample type 4.
    /// </summary>
    protected void sqlSubmit_OnUpdating(Object sender, SqlDataSourceCommandEventArgs e)
    {
        // if QM, update the DCN in the header
        if (Session["SAMUserJobTypeNo"].ToString() == "3" && uc_Header.SampleTypeNo == "4")
        {
            uc_Header.DCNUpdate();
        }
    }

    #region Submit Claim
    /// <summary>
    /// Copies every header value into sql_Submit's parameters, runs the update and then returns to
    /// the rebound list. The onhold flag is sent as "True" or "False".
    /// </summary>
    private void Submit_Claim(bool onhold)
    {
        sql_Submit.UpdateParameters["UniqueClaimNo"].DefaultValue = uc_Header.UniqueClaimNo;
        sql_Submit.UpdateParameters["AuditStageNo"].DefaultValue = uc_Header.AuditStageNo;
        sql_Submit.UpdateParameters["ClaimErrorTypeNo"].DefaultValue = uc_Header.ClaimErrorTypeNo;
        sql_Submit.UpdateParameters["ClaimTypeNo"].DefaultValue = uc_Header.ClaimTypeNo;
        sql_Submit.UpdateParameters["SHPaidAmount"].DefaultValue = uc_Header.SHPaidAmount;
        sql_Submit.UpdateParameters["COBTypeNo"].DefaultValue = uc_Header.COBTypeNo;
        sql_Submit.UpdateParameters["COBIndNo"].DefaultValue = uc_Header.COBIndNo;
        sql_Submit.UpdateParameters["ProjectID"].DefaultValue = uc_Header.ProjectID;
        sql_Submit.UpdateParameters["FERequested"].DefaultValue = uc_Header.FERequested;
        sql_Submit.UpdateParameters["CETRequested"].DefaultValue = uc_Header.CETRequested;
        sql_Submit.UpdateParameters["NetworkType"].DefaultValue = uc_Header.NetworkType;
        sql_Submit.UpdateParameters["Comment"].DefaultValue = uc_Header.Comment;
        sql_Submit.UpdateParameters["OnHold"].DefaultValue = onhold.ToString();

        // ClaimFormNo and LPIPayment are set only when job type 3 submits at stage 7, with the
        // stage taken from the session value stored by the last row command; otherwise they keep
        // whatever default they already had.
        if (Session["AuditStageNo"].ToString() == "7" && Session["SAMUserJobTypeNo"].ToString() == "3")
        {
            sql_Submit.UpdateParameters["ClaimFormNo"].DefaultValue = uc_Header.ClaimFormNo;
            sql_Submit.UpdateParameters["LPIPayment"].DefaultValue = uc_Header.LPIPayment;
        }

        // Update raises sqlSubmit_OnUpdating before the command runs, so the header control's DCN
        // update happens inside this call.
        sql_Submit.Update();

        PanelControl("BackTotheList");
    }
    #endregion Submit Claim

}
