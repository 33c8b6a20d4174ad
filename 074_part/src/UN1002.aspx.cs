/*
 * Drives an audit worklist page: a grid of work in progress, filtered by the sample type dropdown,
 * opens a list of claims for one row and audit stage, and picking a claim switches the multiview
 * to a single-claim screen built from several user controls. The job type number kept in
 * Session["SAMUserJobTypeNo"] is read throughout to decide which grid columns and action panels
 * appear. Submitting copies values from uc_Header into the sql_Submit update parameters, runs the
 * update, and returns to the list through PanelControl. The chosen sample type index is kept in a
 * cookie so a later first load can restore it.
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
using AjaxControlToolkit;


public partial class UN1002 : System.Web.UI.Page
{

    /// <summary>
    /// Setup runs only on the first request; on postbacks the controls keep their state, and the
    /// column rules are applied in the grids' DataBound handlers instead.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            try
            {
                // If MenuTitle is absent, ToString on null throws, the empty catch swallows it,
                // and the label keeps its markup text.
                this.lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
            }
            catch (Exception ex) { }

            // A JTN value in the query string replaces the session job type, and every later check
            // on this page reads that session value.
            if (Request.QueryString["JTN"] != null)
            {
                Session["SAMUserJobTypeNo"] = Request.QueryString["JTN"].ToString();
            }

            // This line has no try around it, so the session must already hold SAMUserName when
            // the page first loads.
            lbl_UserName.Text = "( " + Session["SAMUserName"].ToString() + " )";

            /*Retrieve the selected sample type*/
            try
            {
                // For a missing cookie the indexer returns null and reading Value throws. The
                // catch then leaves the dropdown at its default, and a non-numeric cookie value
                // fails the same way.
                if (Request.Cookies["UN1002_SampleType"].Value != null)
                {
                    this.dd_SampleType.SelectedIndex = Convert.ToInt32(Request.Cookies["UN1002_SampleType"].Value);
                }
            }
            catch (Exception ex) { }
         

            /*Show option to show back up files & claims. Allow this only for Supervisors*/
            try
            {
                // Job types "3" and "4" see pn_BackUp; any other value hides it. A missing session
                // entry throws, and the panel keeps its markup visibility.
                if (Session["SAMUserJobTypeNo"].ToString() == "3" || Session["SAMUserJobTypeNo"].ToString()=="4")
                {
                    this.pn_BackUp.Visible = true;
                }
                else
                {
                    this.pn_BackUp.Visible = false;
                }
            }
            catch (Exception ex) { }
        }
    }

    protected void dd_SampleType_OnSelectedIndexChanged(Object sender, EventArgs e)
    {
        /*Save Cookie to remember the users choice of item in the dropdownlist, if they refresh the page*/

        HttpCookie Cookie = new HttpCookie("UN1002_SampleType");
        // The index is stored, not the value, so it only restores correctly while the dropdown's
        // item order stays the same.
        Cookie.Value = this.dd_SampleType.SelectedIndex.ToString();
        // The cookie lasts three days and is read back only by the non-postback branch of
        // Page_Load.
        Cookie.Expires = DateTime.Now.AddDays(3);
        Response.Cookies.Add(Cookie);

        // A new sample type invalidates the open claim list, so the page goes back to the worklist
        // view and both grids rebind with the new filter.
        PanelControl("BackTotheList");

    }

    protected void cb_BackUp_OnCheckedChanged(Object sender, EventArgs e)
    {
        // Only hides the claim list. Any rebinding that the checkbox causes happens elsewhere.
        this.pn_ClaimList.Visible = false;
    }

    /// <summary>
    /// Runs after every bind of the worklist grid, so rebinding it from PanelControl applies these
    /// rules again. A branch that does not touch a column leaves its visibility as it was.
    /// </summary>
    protected void gv_WorkInProgress_OnDataBound(object sender, EventArgs e)
    {
        /*Depending on what type of jobtitle user is, the fields that are visible to view may change*/
        if (this.dd_SampleType.SelectedValue.ToString() == "6" || this.dd_SampleType.SelectedValue.ToString() == "7")
        {
            // Sample types "6" and "7" always hide columns 1, 3, 4 and 9, and column 12 is shown
            // only for "6".
            this.gv_WorkInProgress.Columns[1].Visible = false; //42
            this.gv_WorkInProgress.Columns[3].Visible = false; //Header -Region
            this.gv_WorkInProgress.Columns[4].Visible = false; //DCN
            this.gv_WorkInProgress.Columns[9].Visible = false; //COB Source
            if (this.dd_SampleType.SelectedValue.ToString() == "6")
            {
                this.gv_WorkInProgress.Columns[12].Visible = true;

            }
            if (this.dd_SampleType.SelectedValue.ToString() == "7")
            {
                this.gv_WorkInProgress.Columns[12].Visible = false;

            }
            // Each job type sets columns 2, 5, 6, 7, 8, 10 and 11 as a group. Job types not listed
            // here leave those columns unchanged.
            if (Session["SAMUserJobTypeNo"].ToString() == "3") //Supervisor
            {
                this.gv_WorkInProgress.Columns[2].Visible = true;
                this.gv_WorkInProgress.Columns[5].Visible = true;
                this.gv_WorkInProgress.Columns[6].Visible = false;
                this.gv_WorkInProgress.Columns[7].Visible = true;
                this.gv_WorkInProgress.Columns[8].Visible = false;
                this.gv_WorkInProgress.Columns[10].Visible = true;
                this.gv_WorkInProgress.Columns[11].Visible = true;

            }
            else if (Session["SAMUserJobTypeNo"].ToString() == "12") //Proj = Manager
            {
                this.gv_WorkInProgress.Columns[2].Visible = false;
                this.gv_WorkInProgress.Columns[5].Visible = false;
                this.gv_WorkInProgress.Columns[6].Visible = true;
                this.gv_WorkInProgress.Columns[7].Visible = true;
                this.gv_WorkInProgress.Columns[8].Visible = true;
                this.gv_WorkInProgress.Columns[10].Visible = true;
                this.gv_WorkInProgress.Columns[11].Visible = true;
            }
            else if (Session["SAMUserJobTypeNo"].ToString() == "2" || Session["SAMUserJobTypeNo"].ToString() == "4") //P or T
            {
                this.gv_WorkInProgress.Columns[2].Visible = false;
                this.gv_WorkInProgress.Columns[5].Visible = false;
                this.gv_WorkInProgress.Columns[6].Visible = false;
                this.gv_WorkInProgress.Columns[7].Visible = false;
                this.gv_WorkInProgress.Columns[8].Visible = false;
                this.gv_WorkInProgress.Columns[10].Visible = false;
                this.gv_WorkInProgress.Columns[11].Visible = false;
            }
            else if (Session["SAMUserJobTypeNo"].ToString() == "5") //PR 
            {
                this.gv_WorkInProgress.Columns[2].Visible = false;
                this.gv_WorkInProgress.Columns[5].Visible = false;
                this.gv_WorkInProgress.Columns[6].Visible = false;
                this.gv_WorkInProgress.Columns[7].Visible = false;
                this.gv_WorkInProgress.Columns[8].Visible = false;
                this.gv_WorkInProgress.Columns[10].Visible = true;
                this.gv_WorkInProgress.Columns[11].Visible = true;
            }
        }
        else //not nat sample type
        {
            // For every other sample type, columns 5, 6, 9 and 12 are always hidden and 10 and 11
            // always shown. Only columns 1, 2, 3, 4, 7 and 8 vary with the job type.
            this.gv_WorkInProgress.Columns[5].Visible = false;
            this.gv_WorkInProgress.Columns[6].Visible = false;
            this.gv_WorkInProgress.Columns[9].Visible = false;
            this.gv_WorkInProgress.Columns[10].Visible = true;
            this.gv_WorkInProgress.Columns[11].Visible = true;
            this.gv_WorkInProgress.Columns[12].Visible = false;

            // Job types other than "3", "5", "2" and "4" (for example "12") leave columns 1 to 4,
            // 7 and 8 as they were.
            if (Session["SAMUserJobTypeNo"].ToString() == "3")
            {
                this.gv_WorkInProgress.Columns[1].Visible = false;
                this.gv_WorkInProgress.Columns[2].Visible = true;
                this.gv_WorkInProgress.Columns[3].Visible = true;
                this.gv_WorkInProgress.Columns[4].Visible = false;
                this.gv_WorkInProgress.Columns[7].Visible = true;
                this.gv_WorkInProgress.Columns[8].Visible = false;

            }
            else if (Session["SAMUserJobTypeNo"].ToString() == "5")
            {
                this.gv_WorkInProgress.Columns[1].Visible = false;
                this.gv_WorkInProgress.Columns[2].Visible = false;
                this.gv_WorkInProgress.Columns[3].Visible = false;
                this.gv_WorkInProgress.Columns[4].Visible = false;
                this.gv_WorkInProgress.Columns[7].Visible = false;
                this.gv_WorkInProgress.Columns[8].Visible = false;
            }
            else if (Session["SAMUserJobTypeNo"].ToString() == "2" || Session["SAMUserJobTypeNo"].ToString() == "4")
            {
                this.gv_WorkInProgress.Columns[1].Visible = true;
                this.gv_WorkInProgress.Columns[2].Visible = false;
                this.gv_WorkInProgress.Columns[3].Visible = false;
                this.gv_WorkInProgress.Columns[4].Visible = true;
                this.gv_WorkInProgress.Columns[7].Visible = true;
                this.gv_WorkInProgress.Columns[8].Visible = true;
            }
        }


        /*Count Total of Claims*/
        try
        {
            // CountTotal receives the grid and the numbers 2 and 13, and is called only when there
            // are rows. Any exception is shown in lbl_ErrorMessage rather than stopping the page.
            if (this.gv_WorkInProgress.Rows.Count > 0) { //Make sure that there are some rows
                UtilsForGridview.CountTotal(this.gv_WorkInProgress,2, 13);
            }
        }
        catch (Exception ex) { this.lbl_ErrorMessage.Text = "gv_OnDataBound: OnFooterRow:" + ex.Message; }
    }

    /// <summary>
    /// Each clickable cell in a worklist row sends its row index as CommandArgument and an audit
    /// stage number as CommandName. Those, plus the row's data keys, become the claim list query
    /// parameters.
    /// </summary>
    protected void gvWorkInProgress_OnRowCommand(object sender, GridViewCommandEventArgs e)
    {
        try
        {
            this.pn_ClaimList.Visible = true;
            // Clears any earlier selection so no stale claim stays highlighted in the reopened
            // list.
            this.gv_ClaimList.SelectedIndex = -1;

            // The row's primary data key must parse as a date. If it does not, the catch reports
            // the error and the label below is never updated.
            DateTime ReportMonth = Convert.ToDateTime(this.gv_WorkInProgress.DataKeys[Convert.ToInt32(e.CommandArgument.ToString())].Value.ToString());
            ((SqlDataSource)sql_gvClaimList).SelectParameters["ReportMonth"].DefaultValue = ReportMonth.ToString();
            ((SqlDataSource)sql_gvClaimList).SelectParameters["TeamTypeNo"].DefaultValue = this.gv_WorkInProgress.DataKeys[Convert.ToInt32(e.CommandArgument.ToString())].Values["TeamTypeNo"].ToString(); //This is currently hidden from view and stores  the TeamTypeNo
            ((SqlDataSource)sql_gvClaimList).SelectParameters["AuditStageNo"].DefaultValue = e.CommandName.ToString();
          
            ((SqlDataSource)sql_gvClaimList).Select(DataSourceSelectArguments.Empty); //Execute the query
            // The header joins the stage name to the month as "MMMMM yyyy", which gives the full
            // month name and a four-digit year. An unknown stage gives an empty name, so the label
            // starts with " - ".
            this.lbl_ClaimList.Text = this.Get_AuditStageFullName(e.CommandName) +" - "+ ReportMonth.ToString("MMMMM yyyy");

        }
        catch (Exception ex) { this.lbl_ErrorMessage.Text = "gvWorkInProgress_OnRowCommand" + ex.Message; }
    }

    /// <summary>
    /// The general names are looked up first. With sample type "6" selected, stages "3" and "5" are
    /// then renamed: stage "5" gives "2nd Error Review" under "6" and "CM Review" under any other
    /// sample type. Stages not listed, such as "6", return an empty string.
    /// </summary>
    private string Get_AuditStageFullName(string AuditStage) {
        //This just determines what the AuditStageNo is for claims
        string AuditStageName = "";

        switch (AuditStage)
        {
            case "2" : AuditStageName = "New";
                break;
            case "3": AuditStageName = "Error Review";
                break;
            case "4": AuditStageName = "Rebutted";
                break;
            case "5": AuditStageName = "CM Review";
                break;
            case "7": AuditStageName = "Appeal Panel";
                break;
            case "8": AuditStageName = "Validation";
                break;
            case "9": AuditStageName = "Closed";
                break;
            case "10": AuditStageName = "CP Correct";
                break;

        }
        if (this.dd_SampleType.SelectedValue.ToString() == "6") //NAT/Medicare is Selected
        {

            switch (AuditStage)
            {
                case "3": AuditStageName = "1st Error Review"; //Primaries
                    break;
                case "5": AuditStageName = "2nd Error Review";
                    break;
            }
        }

        return AuditStageName;
    }
    /// <summary>
    /// Exactly one of columns 5, 6 and 7 ends up visible: 6 for job type "5", 7 for "3", and 5 for
    /// every other value.
    /// </summary>
    protected void gv_ClaimList_OnDataBound(object sender, EventArgs e)
    {
        /*Determine which columns to view depending on AuditStage and JobTitle*/

        switch (Session["SAMUserJobTypeNo"].ToString())
        {
            case "5": //PR
                this.gv_ClaimList.Columns[5].Visible = false;
                this.gv_ClaimList.Columns[6].Visible = true;
                this.gv_ClaimList.Columns[7].Visible = false;
                break;

            case "3": //Supervisor / MTD 
                this.gv_ClaimList.Columns[5].Visible = false;
                this.gv_ClaimList.Columns[6].Visible = false;
                this.gv_ClaimList.Columns[7].Visible = true;
                break;

            default : //all else
                this.gv_ClaimList.Columns[5].Visible = true;
                this.gv_ClaimList.Columns[6].Visible = false;
                this.gv_ClaimList.Columns[7].Visible = false;
                break;

        }
    }

    /// <summary>
    /// SelectedValue is the first data key of the selected row, and the other keys are read by
    /// name. Each of them must be present in the grid's DataKeyNames, or indexing throws.
    /// </summary>
    protected void gv_ClaimList_OnSelectedIndexChanged(Object sender, EventArgs e)
    {
        /*Get UniqueClaimNo, AuditStageNo and PlatformNo*/
        string vUniqueClaimNo = this.gv_ClaimList.SelectedValue.ToString();
        string AuditStageNo = this.gv_ClaimList.SelectedDataKey.Values["AuditStageNo"].ToString();
        string PlatformNo = this.gv_ClaimList.SelectedDataKey.Values["PlatformNo"].ToString();
        string SampleTypeNo = this.gv_ClaimList.SelectedDataKey.Values["SampleTypeNo"].ToString();

        // Passing false for isNewClaim keeps the back-to-search link visible on the claim screen.
        this.ShowSingleClaim(vUniqueClaimNo, AuditStageNo, PlatformNo, SampleTypeNo, false);    
    }

    /// <summary>
    /// Switches to view 1 and refreshes each user control with the selected claim's keys. It then
    /// decides which action panels to show from the job type, the audit stage, the sample type and
    /// the team type.
    /// </summary>
    private void ShowSingleClaim(string uniqueclaimno, string auditstageno, string platformno,string sampletypeno, bool isNewClaim)
    {
        //Find out which JobTitle the user is and determine if certain Actions (ie. Back to list, Submit Claim etc), 
        //are visible on not depending on what stage the claim is at 

        string JobTypeNo = Session["SAMUserJobTypeNo"].ToString();
        // Reads the selected row's key, so the claim list must have a selection when this runs.
        string TeamTypeNo = this.gv_ClaimList.SelectedDataKey["TeamTypeNo"].ToString(); //This is currently hidden from view and stores the TeamTypeNo

        //Show Single Claim View
        this.mv_AuditScreen.ActiveViewIndex = 1;

        //Sub User Controls Refresh
        this.uc_Header.refresh(uniqueclaimno, auditstageno, sampletypeno);
        this.uc_Action.refresh(uniqueclaimno, sampletypeno, auditstageno, Session["SAMUserJobTypeNo"].ToString());
        this.uc_Error.refresh(uniqueclaimno, auditstageno, sampletypeno, platformno, TeamTypeNo);
        this.uc_Comments.refresh(uniqueclaimno);
        this.uc_Attached.refresh(uniqueclaimno, auditstageno);
        // The hidden field keeps the claim number for later postbacks. The analytics command
        // builds its iframe address from it.
        this.hf_UniqueClaimNo.Value = uniqueclaimno.ToString();
        this.tb_OnHoldComments.Text = "";
        this.tb_OnHoldComments2.Text = "";



        //Analytics Buttons
        bt_AnalyticsUp.Visible = false; 
        // Both analytics buttons are hidden first, so only the job type "5" branch below can show
        // them.
        bt_Analytics.Visible = false;

        this.lbt_BackToSearch.Visible = !isNewClaim;

        //MTD - Supervisor -  Submit to CP / Analytics
        if ((JobTypeNo == "2" && (auditstageno == "3" || auditstageno == "10")) ||
            ((JobTypeNo == "4" || JobTypeNo =="12" )
            && (auditstageno == "3" || auditstageno == "5")) ||
            (sampletypeno == "4" && TeamTypeNo != "1" && JobTypeNo == "2" && auditstageno == "5") ||
            (JobTypeNo == "4" && auditstageno == "10")||
            (JobTypeNo == "3" && auditstageno == "7")) //Submitting Claims so see all Actions
        {

            // For example, job type "2" at stage "5" with sample type "4" and team type "2"
            // matches the third clause and gets both panels. With team type "1" no clause matches
            // and the panels are hidden.
            this.pn_Action.Visible = true;
            this.pn_Action2.Visible = true; //Submit Button
        }
        else if (JobTypeNo == "5" && auditstageno == "8") //PR
        {
            pn_Action.Visible = true; //All Actions on the Bottom of the page
            pn_Action2.Visible = true;

            // Job type "5" at stage "8" always gets both action panels, but the analytics buttons
            // appear only when the sample type is not "4".
            if (sampletypeno != "4") //Not Medicare so visible Analytics
            {
                bt_Analytics.Visible = true; //Analytics
                bt_AnalyticsUp.Visible = true; //Analytics 
            }
        }
        else //All else doesn't get to see any type of Actions on Submitting Claims
        {
            pn_Action.Visible = false;
            pn_Action2.Visible = false;

        }

    }

    /// <summary>
    /// Runs after the error control binds, so its counts and total are current when they are copied
    /// into the header. The comments grid is rebound at the same moment.
    /// </summary>
    protected void uc_Error_OngvErrorDataBound(Object sender, EventArgs e)
    {
        uc_Comments.gvCommentDataBind();
        uc_Header.ErrorCount = uc_Error.ErrorCount;
        uc_Header.InternalErrorCount = uc_Error.InternalErrorCount;
        uc_Header.TotalErrorAmount = uc_Error.TotalErrorAmount;
    }

    /// <summary>
    /// Only "BackTotheList" is handled, and any other mode does nothing. Rebinding the worklist
    /// reruns gv_WorkInProgress_OnDataBound, and clearing the selection and hiding pn_ClaimList
    /// means the user must pick a row again.
    /// </summary>
    private void PanelControl(string mode)
    {
        switch (mode)
        {
            case "BackTotheList":
                this.pn_Action2.Visible = false;
                this.mv_AuditScreen.ActiveViewIndex = 0;
                this.gv_WorkInProgress.DataBind();
                this.gv_ClaimList.DataBind();
                this.gv_ClaimList.SelectedIndex = -1;
                this.pn_ClaimList.Visible = false;
       break;
        }
    }


    /// <summary>
    /// One handler serves many buttons and branches on CommandName. Unknown names fall through
    /// without any effect.
    /// </summary>
    protected void bt_OnCommand(Object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "SubmitClaim": //Check Information and submit
                // Job type "3" can submit only when all four header and error checks are true;
                // every other job type submits without them. If job type "3" fails a check,
                // nothing is submitted and the claim screen stays open.
                if ((uc_Header.CheckClaimErrorType && uc_Header.CheckInternalError && uc_Header.CheckProcessorID 
                    && uc_Error.CheckPrimary && Session["SAMUserJobTypeNo"].ToString() == "3")
                     || Session["SAMUserJobTypeNo"].ToString() != "3") //Proj do not have to select the Error Type/Internal Error 
                {
                    Submit_Claim(false);
                }
                break;
            case "BackTotheList": //Back to Worklist
                this.PanelControl("BackTotheList");
                break;

            case "Close_ClaimList":
                this.pn_ClaimList.Visible = false;
                this.gv_ClaimList.SelectedIndex = -1; //Deselect grid
                break;

            case "CloseChangeClaimInfo": //Close Claim Information
                // The header is refreshed before the edit panel is hidden so that saved changes
                // show at once.
                this.uc_Header.HeaderRefresh(); //Refresh Claim Information to show previous changes
                this.uc_Action.hideChangeInfo();
                break;

            case "CloseSMEQA": //Close SME QA Ed's Information
                this.uc_Action.hideSMEQA();
                break;

            case "ClosePanel": //Close ErrorPanel
                this.uc_Error.hideErrorPanel();
                break;

            case "SubmitChangeClaimInfo": //Save Claim Information
                this.uc_Action.hideChangeInfo();
                // After saving claim information, the page returns to the worklist instead of
                // staying on the claim.
                this.PanelControl("BackTotheList");
                break;

            case "AnalyticsDataEntry": //Show Analytics - Do not allow Medicare to use
                pn_Analytics_DataEntry.Visible = true;
                // The iframe loads AZ1002.aspx with the claim number saved by ShowSingleClaim as
                // UC and a fixed ASN of 99.
                iframe_AZ1002.Attributes.Add("src", "AZ1002.aspx?UC=" + this.hf_UniqueClaimNo.Value.ToString()+"&ASN=99");
                break;
            case "CloseAnalyticsDataEntry": //Close Analytics - Do not allow Medicare to use
                pn_Analytics_DataEntry.Visible = false;
                break;
            
        }
    }

    /// <summary>
    /// The two command names read from two separate reason and comment control pairs but set the
    /// same two update parameters.
    /// </summary>
    protected void bt_SaveHoldReason_OnClick(Object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "SaveHoldReason":
                ((SqlDataSource)sql_Submit).UpdateParameters["OnHoldReasonNo"].DefaultValue = this.clrbl_OnHoldReason.SelectedValue;
                ((SqlDataSource)sql_Submit).UpdateParameters["OnHoldComments"].DefaultValue = this.tb_OnHoldComments.Text;
                break;
            case "SaveHoldReason2":
                ((SqlDataSource)sql_Submit).UpdateParameters["OnHoldReasonNo"].DefaultValue = this.clrbl_OnHoldReason2.SelectedValue;
                ((SqlDataSource)sql_Submit).UpdateParameters["OnHoldComments"].DefaultValue = this.tb_OnHoldComments2.Text;
                break;
        }
        // The hold parameters must be set before Submit_Claim calls Update. With an unrecognised
        // command name they keep their earlier default values. Regular submits never set these two
        // parameters.
        this.Submit_Claim(true); //&& Save Hold Comments/Reason with the ClaimAudit table
    }


    /// <summary>
    /// Raised by sql_Submit.Update inside Submit_Claim, before the update command runs. For job
    /// type "3" with header sample type "4", uc_Header.DCNUpdate therefore completes before the
    /// claim row is updated.
    /// </summary>
    protected void sqlSubmit_OnUpdating(Object sender, SqlDataSourceCommandEventArgs e)
    {
        //This will add the Medicare DCN's to the Data Capture and Entry Tabels at the same time
        if (Session["SAMUserJobTypeNo"].ToString() == "3" && this.uc_Header.SampleTypeNo=="4") {
        this.uc_Header.DCNUpdate();
        }
    }
    
    /// <summary>
    /// Every value comes from uc_Header, so that control must already hold the current claim from
    /// ShowSingleClaim. OnHold is sent as the text "True" or "False".
    /// </summary>
    private void Submit_Claim(Boolean onhold)
    {
        //This will ready the Sql - Update parameters and call the update function
        ((SqlDataSource)sql_Submit).UpdateParameters["UniqueClaimNo"].DefaultValue = this.uc_Header.UniqueClaimNo;
        ((SqlDataSource)sql_Submit).UpdateParameters["AuditStageNo"].DefaultValue = this.uc_Header.AuditStageNo;
        ((SqlDataSource)sql_Submit).UpdateParameters["ClaimErrorTypeNo"].DefaultValue = this.uc_Header.ClaimErrorTypeNo;
        ((SqlDataSource)sql_Submit).UpdateParameters["ClaimTypeNo"].DefaultValue = this.uc_Header.ClaimTypeNo;
        ((SqlDataSource)sql_Submit).UpdateParameters["SHPaidAmount"].DefaultValue = this.uc_Header.SHPaidAmount;
        ((SqlDataSource)sql_Submit).UpdateParameters["COBTypeNo"].DefaultValue = this.uc_Header.COBTypeNo;
        ((SqlDataSource)sql_Submit).UpdateParameters["COBIndNo"].DefaultValue = this.uc_Header.COBIndNo;
        ((SqlDataSource)sql_Submit).UpdateParameters["ProjectID"].DefaultValue = this.uc_Header.ProjectID;
        ((SqlDataSource)sql_Submit).UpdateParameters["FERequested"].DefaultValue = this.uc_Header.FERequested;
        ((SqlDataSource)sql_Submit).UpdateParameters["CETRequested"].DefaultValue = this.uc_Header.CETRequested;
        ((SqlDataSource)sql_Submit).UpdateParameters["NetworkType"].DefaultValue = this.uc_Header.NetworkType;
        ((SqlDataSource)sql_Submit).UpdateParameters["Comment"].DefaultValue = this.uc_Header.Comment;
        ((SqlDataSource)sql_Submit).UpdateParameters["OnHold"].DefaultValue = onhold.ToString();

        ((SqlDataSource)sql_Submit).Update(); //Update Claim

        // Returning to the list rebinds the worklist, so its counts reflect the claim just
        // submitted.
        this.PanelControl("BackTotheList"); //Return to the worklist
    }
}
