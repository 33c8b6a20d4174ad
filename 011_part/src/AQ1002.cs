/*
 * Runs an audit work page for one claim at a time. On the first request it sets a job-type session
 * value and calls Get_NewUniqueClaimNo. That method asks sql_GetNewClaim for the next claim,
 * stores its UniqueClaimNo and AuditStageNo in session, and binds the claim, error, comment and
 * attachment views, or switches mv_NewClaim to the no-claim view. Button clicks arrive in
 * bt_OnCommand, which copies values from controls inside dv_ClaimType and fv_CurrentComments into
 * sql_fvSingleClaim's insert parameters, inserts, and then loads the next claim through
 * PanelControl("CloseClaim"). The six server validators hold the audit rules, and SubmitClaim is
 * the one command that checks their results before writing. Popup panels open together with the
 * pn_filter overlay, after iFrameSrc points their iframes at the matching page, and "ClosePanel"
 * hides them as a group.
 */
#pragma warning disable 1591

/// <summary>
///AQ1002 class.
///</summary>
public class AQ1002 : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
    
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    
    protected System.Web.UI.WebControls.Label lbl_MenuTitle;
    
    protected System.Web.UI.WebControls.Panel pn_MenuTitle;
    
    protected System.Web.UI.WebControls.Button bt_Submit_Top;
    
    protected System.Web.UI.WebControls.Button bt_Hold_Top;
    
    protected System.Web.UI.WebControls.Button bt_Transafer_Top;
    
    /// <summary>
    /// Holds the upper Submit, Hold and Transfer buttons; mvNewClaim_OnActiveViewChanged shows it
    /// only while the claim view is active.
    /// </summary>
    protected System.Web.UI.WebControls.Panel pn_ClaimSubmit_Top;
    
    /// <summary>
    /// Deletes the current claim when the DeleteClaim command runs.
    /// </summary>
    protected global::telririx.PhoenixSqlDataSource sql_DeleteClaim;
    
    /// <summary>
    /// Its Select returns the next claim for Get_NewUniqueClaimNo, and its Update runs when the
    /// CancelClaim command is handled.
    /// </summary>
    protected global::telririx.PhoenixSqlDataSource sql_GetNewClaim;
    
    /// <summary>
    /// Receives the audit result through Insert on submit and on both hold commands; a Select on it
    /// also supplies the DeleteButton flag that decides whether bt_Delete shows.
    /// </summary>
    protected global::telririx.PhoenixSqlDataSource sql_fvSingleClaim;
    
    protected System.Web.UI.WebControls.FormView fv_SingleClaim;
    
    protected System.Web.UI.WebControls.DetailsView dv_ClaimType;
    
    protected System.Web.UI.WebControls.ImageButton ibt_QuestionToSME;
    
    protected System.Web.UI.WebControls.LinkButton lbt_QuestionToSME;
    
    protected System.Web.UI.HtmlControls.HtmlTableCell td_QuestionToSME;
    
    protected System.Web.UI.WebControls.ImageButton ibt_AddNewError;
    
    protected System.Web.UI.WebControls.LinkButton lbt_AddNewError;
    
    protected System.Web.UI.HtmlControls.HtmlTableCell td_AddNewError;
    
    protected System.Web.UI.WebControls.ImageButton ibt_ChangeClaimInfo;
    
    protected System.Web.UI.WebControls.LinkButton lbt_ChangeClaimInfo;
    
    protected System.Web.UI.HtmlControls.HtmlTableCell td_ChangeClaimInfo;
    
    protected global::telririx.PhoenixSqlDataSource sql_gvErrorList;
    
    protected System.Web.UI.WebControls.Label lbl_ErrorStatus;
    
    /// <summary>
    /// Its data keys carry ErrorFlagNo and ErrorStatus, which the validators read row by row; its
    /// selected value becomes the UniqueErrorNo session entry.
    /// </summary>
    protected System.Web.UI.WebControls.GridView gv_ErrorList;
    
    protected System.Web.UI.WebControls.TextBox tb_CheckPrimary;
    
    protected System.Web.UI.WebControls.CustomValidator cv_CheckPrimary;
    
    protected System.Web.UI.WebControls.TextBox tb_CheckProcessorID;
    
    protected System.Web.UI.WebControls.CustomValidator cv_tbCheckProcessorID;
    
    protected System.Web.UI.WebControls.Label lbl_Comments;
    
    protected System.Web.UI.WebControls.TextBox tb_CheckComments;
    
    protected System.Web.UI.WebControls.CustomValidator cv_tbComments;
    
    protected global::telririx.PhoenixSqlDataSource sql_fvComments;
    
    protected System.Web.UI.WebControls.FormView fv_CurrentComments;
    
    protected System.Web.UI.WebControls.Label lbl_attachedfilelist;
    
    /// <summary>
    /// Inserts an uploaded file, with name, size and bytes filled in by sqlFileUpload_OnInserting;
    /// its Select also feeds the download in gvFilelist_OnSelectedIndexChanged.
    /// </summary>
    protected global::telririx.PhoenixSqlDataSource sql_FileUpload;
    
    protected global::telririx.PhoenixSqlDataSource sql_gvFilelist;
    
    protected System.Web.UI.WebControls.GridView gv_Filelist;
    
    protected System.Web.UI.WebControls.Label lbl_AttachFile;
    
    protected System.Web.UI.WebControls.FileUpload fu_FileUpload;
    
    protected System.Web.UI.WebControls.Button bt_FileUpload;
    
    protected System.Web.UI.WebControls.Label lbl_Message;
    
    protected System.Web.UI.WebControls.Panel pn_FileUpload;
    
    protected System.Web.UI.WebControls.Panel pn_AttachFile;
    
    protected System.Web.UI.WebControls.Button bt_Submit;
    
    protected System.Web.UI.WebControls.Button bt_Hold;
    
    protected System.Web.UI.WebControls.Button bt_Transfer;
    
    protected System.Web.UI.WebControls.Button bt_Cancle;
    
    protected System.Web.UI.WebControls.Button bt_Delete;
    
    protected System.Web.UI.WebControls.Panel pn_ClaimSubmit;
    
    protected System.Web.UI.WebControls.View mvv_NewClaim;
    
    protected System.Web.UI.WebControls.Label lbl_NoNewClaim;
    
    protected System.Web.UI.WebControls.Label lbl_LastCheckupTime;
    
    protected System.Web.UI.WebControls.LinkButton lbt_CheckNewClaim;
    
    protected System.Web.UI.WebControls.View mvv_NoNewClaim;
    
    /// <summary>
    /// View index 0 shows the claim being audited; index 1 shows the no-claim message and the check
    /// link.
    /// </summary>
    protected System.Web.UI.WebControls.MultiView mv_NewClaim;
    
    protected System.Web.UI.WebControls.Button bt_ClosePanel;
    
    /// <summary>
    /// Overlay shown together with every popup panel and hidden again by the ClosePanel mode.
    /// </summary>
    protected System.Web.UI.WebControls.Panel pn_filter;
    
    protected System.Web.UI.HtmlControls.HtmlIframe iframe_AQ1001c;
    
    protected System.Web.UI.WebControls.Button bt_CloseSME;
    
    /// <summary>
    /// Hold reason read by the HoldClaim_SME command.
    /// </summary>
    protected System.Web.UI.WebControls.TextBox tb_OnHoldReasonNo_SME;
    
    protected System.Web.UI.WebControls.Button bt_SubmitOnHoldReason_SME;
    
    protected System.Web.UI.WebControls.Panel pn_SMEBox;
    
    protected System.Web.UI.HtmlControls.HtmlIframe iframe_CA1001Qa;
    
    protected System.Web.UI.WebControls.Button bt_SubmitError;
    
    protected System.Web.UI.WebControls.Panel pn_ErrorCharge;
    
    /// <summary>
    /// Source set by iFrameSrc to AQ1001b.aspx, carrying the claim's office, paid amount,
    /// adjudication and processor values.
    /// </summary>
    protected System.Web.UI.HtmlControls.HtmlIframe iframe_CA1001Qb;
    
    protected System.Web.UI.WebControls.Button bt_SubmitChangInfo;
    
    protected System.Web.UI.WebControls.Button bt_GetNewClaim;
    
    protected System.Web.UI.WebControls.Panel pn_ChangInfo;
    
    protected System.Web.UI.HtmlControls.HtmlIframe iframe_A1000h;
    
    /// <summary>
    /// Hold reason read by the HoldClaim command.
    /// </summary>
    protected System.Web.UI.WebControls.TextBox tb_OnHoldReasonNo;
    
    protected System.Web.UI.WebControls.Button bt_SubmitOnHoldReason;
    
    protected System.Web.UI.WebControls.Panel pn_OnHoldReason;
    
    protected System.Web.UI.HtmlControls.HtmlIframe iframe1;
    
    protected System.Web.UI.WebControls.Button bt_SubmitTransfer;
    
    protected System.Web.UI.WebControls.Panel pn_TransferClaim;
    
    /// <summary>
    /// Receives the exception message when an upload attempt throws.
    /// </summary>
    protected System.Web.UI.WebControls.Label lbl_ErrorMessage;
    
    protected System.Web.UI.WebControls.Panel pn_ErrorMessage;
    
    protected System.Web.UI.WebControls.TextBox tb_PageName;
    
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Compilation.WebDirectoryBatchCompiler", "2.0.0.0")]
    protected global::System.Web.Profile.DefaultProfile Profile {
        get {
            // The cast fails at runtime if the configured profile is not a DefaultProfile.
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Compilation.WebDirectoryBatchCompiler", "2.0.0.0")]
    protected global::System.Web.HttpApplication ApplicationInstance {
        get {
            return this.Context.ApplicationInstance;
        }
    }
    
    /// <summary>
    /// Does work only on the first request; postbacks keep their state through view state and are
    /// driven by the command handlers below.
    /// </summary>
    protected void Page_Load(object sender, global::System.EventArgs e) {
        if ((this.IsPostBack == false)) 
        {
                
                		// Overwritten with "1" on every first load of the page, whatever value the
                		// session held before.
                		Session["SAMUserJobTypeNo"] = "1";
            
            // Loads and binds a claim, or shows the no-claim view, before the page first renders.
            Get_NewUniqueClaimNo();
                            
            
            // The query-string title is HTML-encoded so any markup in it shows as literal text in
            // the label.
            lbl_MenuTitle.Text = global::System.Web.HttpUtility.HtmlEncode(global::System.Convert.ToString(this.Request.QueryString["MenuTitle"]));
        }
    }
    
    /// <summary>
    /// Keeps the top button row in step with the multiview: it is visible for index 0, the claim
    /// view, and hidden for any other index, such as the no-claim view at 1.
    /// </summary>
    protected void mvNewClaim_OnActiveViewChanged(object sender, global::System.EventArgs e) {
        if ((this.mv_NewClaim.ActiveViewIndex == 0)) 
        {
                    
                    {
                        this.pn_ClaimSubmit_Top.Visible = true;
                    }
                
        }
        else
        {
                    
                    {
                        this.pn_ClaimSubmit_Top.Visible = false;
                    }
        }
        
        
    }
    
    /// <summary>
    /// Fetches the next claim and prepares the whole page for it. The session keys are set before
    /// the grids and views are bound, so any data source that reads them gets the new claim. A null
    /// result, or a first row with an empty UniqueClaimNo, both lead to the no-claim view.
    /// </summary>
    private void Get_NewUniqueClaimNo() {
        
        // The Select result is cast to DataView, so the data source must return rows as a
        // DataView.
        global::System.Data.DataView dv = ((global::System.Data.DataView)(this.sql_GetNewClaim.Select(global::System.Web.UI.DataSourceSelectArguments.Empty)));
        if ((dv != null)) 
        {
            // Only the first row is read; an empty UniqueClaimNo there counts as no claim.
            if ((dv[0]["UniqueClaimNo"].ToString().Length > 0)) 
            {
                this.Session["UniqueClaimNo"] = dv[0]["UniqueClaimNo"].ToString();
                
                // Stage "2" later makes the submit and hold commands send ClaimTypeNo, and lets
                // cvtbComments accept empty comments for error type "3".
                this.Session["AuditStageNo"] = "2";
                // Switches to the claim view, which in turn shows the top button row through
                // mvNewClaim_OnActiveViewChanged.
                this.mv_NewClaim.ActiveViewIndex = 0;
                this.gv_ErrorList.DataBind();
                this.gv_Filelist.DataBind();
                this.fv_CurrentComments.DataBind();
                this.dv_ClaimType.DataBind();
                this.fv_SingleClaim.DataBind();
                // A second query on the single-claim source, used only to read the DeleteButton
                // flag for this claim.
                global::System.Data.DataView v = ((global::System.Data.DataView)(this.sql_fvSingleClaim.Select(global::System.Web.UI.DataSourceSelectArguments.Empty)));
                // The exact string "True" is required; any other value, including "true", hides
                // the delete button.
                if ((v[0]["DeleteButton"].ToString() == "True")) 
                {
                    this.bt_Delete.Visible = true;
                }
                else
                {
                    this.bt_Delete.Visible = false;
                }
            }
            else
            {
                this.PanelControl("ShowNoClaimPanel");
            }
        }
        else
        {
            this.PanelControl("ShowNoClaimPanel");
        }
    }
    
    /// <summary>
    /// Both commands turn the clicked row index into a selection and store that row's data key as
    /// UniqueErrorNo in session. For example, a CommandArgument of "2" selects the third row on the
    /// page. Modify also points the error iframe at update mode and opens the error popup.
    /// </summary>
    protected void gvErrorList_OnRowCommand(object sender, global::System.Web.UI.WebControls.GridViewCommandEventArgs e) {
        switch (e.CommandName) {
            case "Modify":
                this.gv_ErrorList.SelectedIndex = global::System.Convert.ToInt32(e.CommandArgument);
                this.Session["UniqueErrorNo"] = this.gv_ErrorList.SelectedValue.ToString();
                this.iFrameSrc(e.CommandName);
                this.PanelControl("OpenErrorBox");
                break;
            case "OpenResponse":
                this.gv_ErrorList.SelectedIndex = global::System.Convert.ToInt32(e.CommandArgument);
                this.Session["UniqueErrorNo"] = this.gv_ErrorList.SelectedValue.ToString();
                this.PanelControl(e.CommandName);
                break;
        }
    }
    
    /// <summary>
    /// Shared handler that dispatches button commands by CommandName. Names without their own case
    /// go to PanelControl unchanged, so buttons such as a close button can use a PanelControl mode
    /// name directly as their command.
    /// </summary>
    protected void bt_OnCommand(object sender, global::System.Web.UI.WebControls.CommandEventArgs e) {
        switch (e.CommandName) {
            // Shows the hold-reason popup and overlay. The return ends the handler, the same as a
            // break here.
            case "OpenOnHoldReason":
                this.pn_OnHoldReason.Visible = true;
                this.pn_filter.Visible = true;
                return;
            case "SubmitClaim":
                
                // The three validators live inside dv_ClaimType, so they are found by ID rather
                // than through fields.
                global::System.Web.UI.WebControls.CustomValidator cv_tbSHPaidAmount = ((global::System.Web.UI.WebControls.CustomValidator)(this.dv_ClaimType.FindControl("cv_tbSHPaidAmount")));
                global::System.Web.UI.WebControls.CustomValidator cv_clrblClaimErrorType = ((global::System.Web.UI.WebControls.CustomValidator)(this.dv_ClaimType.FindControl("cv_clrblClaimErrorType")));
                global::System.Web.UI.WebControls.CustomValidator cv_ClaimErrorTypeWithOnlyInternalError = ((global::System.Web.UI.WebControls.CustomValidator)(this.dv_ClaimType.FindControl("cv_ClaimErrorTypeWithOnlyInternalError")));
                // The claim is written only when all six validators passed; otherwise this command
                // does nothing and the same claim stays on screen.
                if (((this.cv_tbCheckProcessorID.IsValid && 
                    (this.cv_CheckPrimary.IsValid && 
                    (this.cv_tbComments.IsValid && 
                    (cv_tbSHPaidAmount.IsValid && 
                    (cv_clrblClaimErrorType.IsValid && 
                    cv_ClaimErrorTypeWithOnlyInternalError.IsValid))))) == true)) 
                {
                    // ClaimTypeNo is sent only at audit stage 2. At other stages the parameter
                    // keeps whatever default it already has.
                    if ((this.Session["AuditStageNo"].ToString() == "2")) 
                    {
                        
                        this.sql_fvSingleClaim.InsertParameters["ClaimTypeNo"].DefaultValue = ((global::System.Web.UI.WebControls.DropDownList)(this.dv_ClaimType.FindControl("dd_ClaimType"))).SelectedValue;
                    }
                    
                    this.sql_fvSingleClaim.InsertParameters["ClaimErrorTypeNo"].DefaultValue = ((Sam3_Controls.CodeListRadioButtonList)(this.dv_ClaimType.FindControl("clrbl_ClaimErrorType"))).SelectedValue;
                    this.sql_fvSingleClaim.InsertParameters["SHPaidAmount"].DefaultValue = ((global::System.Web.UI.WebControls.TextBox)(this.dv_ClaimType.FindControl("tb_SHPaidAmount"))).Text;
                    this.sql_fvSingleClaim.InsertParameters["Comments"].DefaultValue = ((global::System.Web.UI.WebControls.TextBox)(this.fv_CurrentComments.FindControl("tb_Comments"))).Text;
                    // "False" marks a completed audit; the hold commands send "True" with a reason
                    // number instead.
                    this.sql_fvSingleClaim.InsertParameters["OnHold"].DefaultValue = "False";
                    this.sql_fvSingleClaim.Insert();
                    // After the insert, the next claim is loaded or the no-claim view is shown.
                    this.PanelControl("CloseClaim");
                }
                
                break;
            // Saves the audit as on hold without checking any validator, so partial entries can be
            // stored. Unlike submit, ClaimErrorTypeNo is also sent only at stage 2.
            case "HoldClaim":
                if ((this.Session["AuditStageNo"].ToString() == "2")) 
                {
                    
                    this.sql_fvSingleClaim.InsertParameters["ClaimTypeNo"].DefaultValue = ((global::System.Web.UI.WebControls.DropDownList)(this.dv_ClaimType.FindControl("dd_ClaimType"))).SelectedValue;
                    this.sql_fvSingleClaim.InsertParameters["ClaimErrorTypeNo"].DefaultValue = ((Sam3_Controls.CodeListRadioButtonList)(this.dv_ClaimType.FindControl("clrbl_ClaimErrorType"))).SelectedValue;
                }
                
                this.sql_fvSingleClaim.InsertParameters["SHPaidAmount"].DefaultValue = ((global::System.Web.UI.WebControls.TextBox)(this.dv_ClaimType.FindControl("tb_SHPaidAmount"))).Text;
                this.sql_fvSingleClaim.InsertParameters["Comments"].DefaultValue = ((global::System.Web.UI.WebControls.TextBox)(this.fv_CurrentComments.FindControl("tb_Comments"))).Text;
                this.sql_fvSingleClaim.InsertParameters["OnHoldReasonNo"].DefaultValue = this.tb_OnHoldReasonNo.Text;
                this.sql_fvSingleClaim.InsertParameters["OnHold"].DefaultValue = "True";
                this.sql_fvSingleClaim.Insert();
                // Hides every popup and the overlay before the next claim loads, so the next claim
                // does not open behind the hold-reason box.
                this.PanelControl("ClosePanel");
                this.PanelControl("CloseClaim");
                break;
            // Same as HoldClaim, except the reason number comes from the SME box's own text field.
            case "HoldClaim_SME":
                if ((this.Session["AuditStageNo"].ToString() == "2")) 
                {
                    
                    this.sql_fvSingleClaim.InsertParameters["ClaimTypeNo"].DefaultValue = ((global::System.Web.UI.WebControls.DropDownList)(this.dv_ClaimType.FindControl("dd_ClaimType"))).SelectedValue;
                    this.sql_fvSingleClaim.InsertParameters["ClaimErrorTypeNo"].DefaultValue = ((Sam3_Controls.CodeListRadioButtonList)(this.dv_ClaimType.FindControl("clrbl_ClaimErrorType"))).SelectedValue;
                }
                
                this.sql_fvSingleClaim.InsertParameters["SHPaidAmount"].DefaultValue = ((global::System.Web.UI.WebControls.TextBox)(this.dv_ClaimType.FindControl("tb_SHPaidAmount"))).Text;
                this.sql_fvSingleClaim.InsertParameters["Comments"].DefaultValue = ((global::System.Web.UI.WebControls.TextBox)(this.fv_CurrentComments.FindControl("tb_Comments"))).Text;
                this.sql_fvSingleClaim.InsertParameters["OnHoldReasonNo"].DefaultValue = this.tb_OnHoldReasonNo_SME.Text;
                this.sql_fvSingleClaim.InsertParameters["OnHold"].DefaultValue = "True";
                this.sql_fvSingleClaim.Insert();
                this.PanelControl("ClosePanel");
                this.PanelControl("CloseClaim");
                break;
            case "CancelClaim":
                // Runs the claim source's update and then shows "Get a new claim." without loading
                // one; the user must use the check link to fetch the next claim.
                this.sql_GetNewClaim.Update();
                this.PanelControl("ShowPanelCheckClaim");
                break;
            case "TransferClaim":
                // iFrameSrc has no branch for this mode, so no iframe source changes; only the
                // transfer popup and overlay open.
                this.iFrameSrc(e.CommandName);
                this.PanelControl("TransferClaim");
                break;
            // Hides the transfer popup and overlay and moves on to the next claim; this handler
            // writes no data itself.
            case "SubmitTransfer":
                
                this.pn_filter.Visible = false;
                this.pn_TransferClaim.Visible = false;
                this.PanelControl("CloseClaim");
                break;
            // Retries the fetch from the no-claim view and updates the last check time again if
            // there is still nothing to show.
            case "CheckNewClaim":
                this.Get_NewUniqueClaimNo();
                break;
            case "AddNewError":
                this.iFrameSrc(e.CommandName);
                this.PanelControl("OpenErrorBox");
                break;
            case "OpenChangInfo":
                this.iFrameSrc(e.CommandName);
                this.PanelControl(e.CommandName);
                break;
            // Rebinds the error list so rows added since the last bind appear, and clears the
            // selection left by a Modify before closing the popups.
            case "SubmitError":
                this.gv_ErrorList.DataBind();
                this.gv_ErrorList.SelectedIndex = -1;
                this.PanelControl("ClosePanel");
                break;
            case "SubmitChangInfo":
                // Rebinds the claim details so changes made in the change-info popup show up.
                this.fv_SingleClaim.DataBind();
                this.PanelControl("ClosePanel");
                break;
            case "GetNewClaim":
                this.PanelControl("ClosePanel");
                this.PanelControl("CloseClaim");
                break;
            case "OpenSME":
                this.pn_SMEBox.Visible = true;
                break;
            case "CloseSME":
                this.pn_SMEBox.Visible = false;
                break;
            // The delete goes through the separate delete source, after which the next claim is
            // loaded.
            case "DeleteClaim":
                this.sql_fvSingleClaim.DataBind();
                this.sql_DeleteClaim.Delete();
                this.PanelControl("CloseClaim");
                break;
            default:
                this.PanelControl(e.CommandName);
                break;
        }
    }
    
    /// <summary>
    /// Checks the paid amount against the chosen error type. Type "1" requires an amount, and any
    /// other type must leave it blank. With type "1" the amount must also differ numerically from
    /// the claim's own paid amount. For example, "150.00" against "150" gives 150.0 for both, which
    /// is invalid, while "120" passes. A value that cannot be converted throws and is marked
    /// invalid in the catch.
    /// </summary>
    protected void cvtbSHPaidAmount_OnServerValidate(object sender, global::System.Web.UI.WebControls.ServerValidateEventArgs args) {
        try {
            string ClaimErrorTypeNo = ((Sam3_Controls.CodeListRadioButtonList)(this.dv_ClaimType.FindControl("clrbl_ClaimErrorType"))).SelectedValue;
            string SHPaidAmount = ((global::System.Web.UI.WebControls.TextBox)(this.dv_ClaimType.FindControl("tb_SHPaidAmount"))).Text.Trim();
            string PaidAmountNoFormat = ((global::System.Web.UI.WebControls.Label)(this.fv_SingleClaim.FindControl("lbl_PaidAmountNoFormat"))).Text;
            if ((((ClaimErrorTypeNo == "1") 
                        && (SHPaidAmount.Length == 0)) 
                        || ((ClaimErrorTypeNo != "1") 
                        && (SHPaidAmount.Length > 0)))) 
            {
                args.IsValid = false;
            }
            else
            {
                // The && means the number conversion runs only for type "1", where the blank case
                // has already been rejected above.
                if (((ClaimErrorTypeNo == "1") 
                            && (global::System.Convert.ToDouble(SHPaidAmount) == global::System.Convert.ToDouble(PaidAmountNoFormat)))) 
                {
                    args.IsValid = false;
                }
                else
                {
                    args.IsValid = true;
                }
            }
        }
        catch (global::System.Exception ) {
            args.IsValid = false;
        }
    }
    
    /// <summary>
    /// Error type "3" is valid only with an empty error list, and every other type needs at least
    /// one row. For example, type "3" with two rows fails, and type "2" with no rows fails.
    /// GridView.Rows holds only the rows of the current page when paging is on.
    /// </summary>
    protected void cvclrblClaimErrorType_OnServerValidate(object sender, global::System.Web.UI.WebControls.ServerValidateEventArgs args) {
        try {
            if ((((((Sam3_Controls.CodeListRadioButtonList)(this.dv_ClaimType.FindControl("clrbl_ClaimErrorType"))).SelectedValue != "3") 
                        && (this.gv_ErrorList.Rows.Count == 0)) 
                        || ((((Sam3_Controls.CodeListRadioButtonList)(this.dv_ClaimType.FindControl("clrbl_ClaimErrorType"))).SelectedValue == "3") 
                        && (this.gv_ErrorList.Rows.Count > 0)))) 
            {
                args.IsValid = false;
            }
            else
            {
                args.IsValid = true;
            }
        }
        catch (global::System.Exception ) {
            args.IsValid = false;
        }
    }
    
    /// <summary>
    /// Counts error rows whose status label is not "Removed": flag "3" counts as internal, flags
    /// "1" and "2" as non-internal, and other flags are ignored. When only internal errors remain,
    /// the error type must be "2". For example, flags 3 and 3 require type "2", while flags 3 and 1
    /// pass with any type.
    /// </summary>
    protected void cvClaimErrorTypeWithOnlyInternalError_OnServerValidate(object sender, global::System.Web.UI.WebControls.ServerValidateEventArgs args) {
        int InternalErrorCount = 0;
        int NoneInternalErrorCount = 0;
        try {
            if ((this.gv_ErrorList.Rows.Count > 0)) 
            {
                foreach (global::System.Web.UI.WebControls.GridViewRow gvr in this.gv_ErrorList.Rows) {
                    if ((((global::System.Web.UI.WebControls.Label)(gvr.FindControl("lbl_ErrorStatusDetail"))).Text != "Removed")) 
                    {
                        if ((this.gv_ErrorList.DataKeys[gvr.RowIndex].Values["ErrorFlagNo"].ToString() == "3")) 
                        {
                            InternalErrorCount = (InternalErrorCount + 1);
                        }
                        else
                        {
                            if (((this.gv_ErrorList.DataKeys[gvr.RowIndex].Values["ErrorFlagNo"].ToString() == "1") 
                                        || (this.gv_ErrorList.DataKeys[gvr.RowIndex].Values["ErrorFlagNo"].ToString() == "2"))) 
                            {
                                NoneInternalErrorCount = (NoneInternalErrorCount + 1);
                            }
                        }
                    }
                }
            }
        }
        catch (global::System.Exception ) {
        }
        try {
            if (((InternalErrorCount > 0) 
                        && (NoneInternalErrorCount == 0))) 
            {
                if ((((Sam3_Controls.CodeListRadioButtonList)(this.dv_ClaimType.FindControl("clrbl_ClaimErrorType"))).SelectedValue == "2")) 
                {
                    args.IsValid = true;
                }
                else
                {
                    args.IsValid = false;
                }
            }
            else
            {
                args.IsValid = true;
            }
        }
        catch (global::System.Exception ) {
            args.IsValid = false;
        }
    }
    
    /// <summary>
    /// Among rows whose ErrorStatus is not "R", finding a flag "2" row without any flag "1" row
    /// fails the check. For example, flags 2 and 2 fail, flags 2 and 1 pass, flag 3 alone passes,
    /// and an empty list passes.
    /// </summary>
    protected void cvCheckPrimary_OnServerValidate(object sender, global::System.Web.UI.WebControls.ServerValidateEventArgs args) {
        try {
            if ((this.gv_ErrorList.Rows.Count > 0)) 
            {
                bool CheckPrimaryExists = false;
                bool ProcessorIDExists = false;
                foreach (global::System.Web.UI.WebControls.GridViewRow gvr in this.gv_ErrorList.Rows) {
                    if (((this.gv_ErrorList.DataKeys[gvr.RowIndex].Values["ErrorFlagNo"].ToString() == "1") 
                                && (this.gv_ErrorList.DataKeys[gvr.RowIndex].Values["ErrorStatus"].ToString() != "R"))) 
                    {
                        // One flag "1" row settles the result, so the loop stops there.
                        CheckPrimaryExists = true;
                        break;
                    }
                    else
                    {
                        if (((this.gv_ErrorList.DataKeys[gvr.RowIndex].Values["ErrorFlagNo"].ToString() == "2") 
                                    && (this.gv_ErrorList.DataKeys[gvr.RowIndex].Values["ErrorStatus"].ToString() != "R"))) 
                        {
                            ProcessorIDExists = true;
                        }
                    }
                }
                if (((CheckPrimaryExists == false) 
                            && (ProcessorIDExists != false))) 
                {
                    args.IsValid = false;
                }
                else
                {
                    args.IsValid = true;
                }
            }
            else
            {
                args.IsValid = true;
            }
        }
        catch (global::System.Exception ) {
            args.IsValid = false;
        }
    }
    
    /// <summary>
    /// Blank comments are rejected, with trimming so that whitespace-only text counts as blank. At
    /// stage "2" error type "3" may go without comments, while every other stage always requires
    /// them. A missing AuditStageNo session value throws, and the catch then marks the check
    /// invalid.
    /// </summary>
    protected void cvtbComments_OnServerValidate(object sender, global::System.Web.UI.WebControls.ServerValidateEventArgs args) {
        try {
            int Comments = ((global::System.Web.UI.WebControls.TextBox)(this.fv_CurrentComments.FindControl("tb_Comments"))).Text.Trim().Length;
            if ((this.Session["AuditStageNo"].ToString() == "2")) 
            {
                if (((Comments == 0) 
                            && (((Sam3_Controls.CodeListRadioButtonList)(this.dv_ClaimType.FindControl("clrbl_ClaimErrorType"))).SelectedValue != "3"))) 
                {
                    args.IsValid = false;
                }
                else
                {
                    args.IsValid = true;
                }
            }
            else
            {
                if ((Comments == 0)) 
                {
                    args.IsValid = false;
                }
                else
                {
                    args.IsValid = true;
                }
            }
        }
        catch (global::System.Exception ) {
            args.IsValid = false;
        }
    }
    
    /// <summary>
    /// Only adjudication type "M" needs a processor ID; a blank or whitespace-only ID then fails,
    /// and every other type passes.
    /// </summary>
    protected void cvtbCheckProcessorID_OnServerValidate(object sender, global::System.Web.UI.WebControls.ServerValidateEventArgs args) {
        try {
            string ProcessorID = ((global::System.Web.UI.WebControls.Label)(this.fv_SingleClaim.FindControl("lbl_ProcessorID_Only"))).Text.Trim().ToString();
            string AdjudicationType = ((global::System.Web.UI.WebControls.Label)(this.fv_SingleClaim.FindControl("lbl_AdjudicationType"))).Text;
            if ((AdjudicationType == "M")) 
            {
                if (((ProcessorID.Length == 0) 
                            || (ProcessorID == null))) 
                {
                    args.IsValid = false;
                }
                else
                {
                    args.IsValid = true;
                }
            }
            else
            {
                args.IsValid = true;
            }
        }
        catch (global::System.Exception ) {
            args.IsValid = false;
        }
    }
    
    /// <summary>
    /// Accepts a file only when its name is at most 48 characters, it is under 2,000,000 bytes and
    /// a file was posted. For example, a 1,999,999-byte file passes and a 2,000,000-byte file is
    /// refused. The actual values are written by sqlFileUpload_OnInserting during the insert.
    /// </summary>
    protected void btFileUpload_OnClick(object sender, global::System.EventArgs e) {
        try {
            if (((this.fu_FileUpload.FileName.Length < 49) 
                        && ((this.fu_FileUpload.PostedFile.ContentLength < 2000000) 
                        && (this.fu_FileUpload.HasFile == true)))) 
            {
                // The insert triggers sqlFileUpload_OnInserting, which fills the file parameters;
                // the list is rebound so the new file appears.
                this.sql_FileUpload.Insert();
                this.gv_Filelist.DataBind();
                this.lbl_Message.Text = "";
            }
            else
            {
                this.lbl_Message.Text = "File name should be under 50. \n File size should be under 2MB";
            }
        }
        catch (global::System.Exception ex) {
            // Errors go to the page-level error label, while size and name problems go to
            // lbl_Message.
            this.lbl_ErrorMessage.Text = ex.Message;
        }
    }
    
    /// <summary>
    /// Reads the same FileUpload control that btFileUpload_OnClick checked, so it only gives real
    /// values during that upload postback. FileBytes supplies the whole content as one byte array.
    /// </summary>
    protected void sqlFileUpload_OnInserting(object sender, global::System.Web.UI.WebControls.SqlDataSourceCommandEventArgs e) {
        e.Command.Parameters["@FileName"].Value = this.fu_FileUpload.FileName;
        e.Command.Parameters["@FileSize"].Value = this.fu_FileUpload.PostedFile.ContentLength;
        e.Command.Parameters["@FileContent"].Value = this.fu_FileUpload.FileBytes;
    }
    
    /// <summary>
    /// Selecting a file row sends the file instead of the page. Only the first row returned by the
    /// upload source's Select is used. The stored file name becomes the download name, and the
    /// content type is always the Word document type, whatever the file holds.
    /// </summary>
    protected void gvFilelist_OnSelectedIndexChanged(object sender, global::System.EventArgs e) {
        global::System.Data.DataView dv = ((global::System.Data.DataView)(this.sql_FileUpload.Select(global::System.Web.UI.DataSourceSelectArguments.Empty)));
        byte[] Content = ((byte[])(dv[0]["FileContent"]));
        this.Response.Clear();
        this.Response.AddHeader("Content-Disposition", ("attachment;filename=" + dv[0]["FileName"].ToString()));
        this.Response.ContentType = "application/vnd.openxmlformats-officedocument.wordprocessingml.document";
        this.Context.Response.BinaryWrite(Content);
        // Ends the response so that no page markup is appended after the file bytes.
        this.Response.End();
    }
    
    /// <summary>
    /// After each bind, the delete button is made visible only on enabled rows uploaded by the user
    /// in the SAMUserNo session value; other rows keep the visibility set in markup.
    /// </summary>
    protected void gvFilelist_OnDataBound(object sender, global::System.EventArgs e) {
        foreach (global::System.Web.UI.WebControls.GridViewRow gvr in this.gv_Filelist.Rows) {
            if (((((global::System.Web.UI.WebControls.Label)(gvr.FindControl("lbl_UploadedByNo"))).Text == this.Session["SAMUserNo"].ToString()) 
                        && (((global::System.Web.UI.WebControls.CheckBox)(gvr.FindControl("cb_Enabled"))).Checked == true))) 
            {
                gvr.FindControl("bt_Delete").Visible = true;
            }
        }
    }
    
    /// <summary>
    /// Points the popup iframes at their pages before the panels open. ErrorReceiverNo is read from
    /// the claim view for every mode. Modes without a case, such as TransferClaim, leave both
    /// iframe sources unchanged.
    /// </summary>
    private void iFrameSrc(string Mode) {
        string ErrorReceiverNo = ((global::System.Web.UI.WebControls.Label)(this.fv_SingleClaim.FindControl("lbl_ErrorReceiverNo"))).Text.ToString();
        string OfficeName;
        string OfficeNo;
        string PaidAmount;
        string AdjudicationType;
        string ProcessorID_Only;
        string AdjudicationTypeNo;
        switch (Mode) {
            case "Modify":
                
                this.iframe_CA1001Qa.Attributes.Add("src", ("AQ1001a.aspx?Mode=U&ErrorReceiverNo=" + ErrorReceiverNo));
                break;
            case "AddNewError":
                
                this.iframe_CA1001Qa.Attributes.Add("src", ("AQ1001a.aspx?Mode=I&ErrorReceiverNo=" + ErrorReceiverNo));
                break;
            // The claim's label values are joined into the query string as they stand.
            case "OpenChangInfo":
                
                OfficeName = ((global::System.Web.UI.WebControls.Label)(this.fv_SingleClaim.FindControl("lbl_OfficeName"))).Text;
                OfficeNo = ((global::System.Web.UI.WebControls.Label)(this.fv_SingleClaim.FindControl("lbl_OfficeNo"))).Text;
                PaidAmount = ((global::System.Web.UI.WebControls.Label)(this.fv_SingleClaim.FindControl("lbl_PaidAmount"))).Text;
                AdjudicationType = ((global::System.Web.UI.WebControls.Label)(this.fv_SingleClaim.FindControl("lbl_AdjudicationType"))).Text;
                ProcessorID_Only = ((global::System.Web.UI.WebControls.Label)(this.fv_SingleClaim.FindControl("lbl_ProcessorID_Only"))).Text;
                AdjudicationTypeNo = ((global::System.Web.UI.WebControls.Label)(this.fv_SingleClaim.FindControl("lbl_AdjudicationTypeNo"))).Text;
                this.iframe_CA1001Qb.Attributes.Add("src", string.Concat(new string[] {
                            "AQ1001b.aspx?Off=",
                            OfficeName,
                            "&OffNo=",
                            OfficeNo,
                            "&PA=",
                            PaidAmount,
                            "&Adj=",
                            AdjudicationType,
                            "&AdjNo=",
                            AdjudicationTypeNo,
                            "&ProID=",
                            ProcessorID_Only}));
                break;
        }
    }
    
    /// <summary>
    /// Central switch for panel visibility and claim views. Each opening mode shows its panel
    /// together with pn_filter, and unknown modes change nothing.
    /// </summary>
    private void PanelControl(string Mode) {
        switch (Mode) {
            case "OpenErrorBox":
                this.pn_ErrorCharge.Visible = true;
                this.pn_filter.Visible = true;
                break;
            case "OpenChangInfo":
                this.pn_ChangInfo.Visible = true;
                this.pn_filter.Visible = true;
                break;
            case "SubmitError":
                this.gv_ErrorList.DataBind();
                this.gv_ErrorList.SelectedIndex = -1;
                this.pn_ErrorCharge.Visible = false;
                this.pn_filter.Visible = false;
                break;
            // Clears the error selection and hides every popup and the overlay at once, so it is
            // safe to call whichever popup is open.
            case "ClosePanel":
                this.gv_ErrorList.SelectedIndex = -1;
                this.pn_ErrorCharge.Visible = false;
                this.pn_OnHoldReason.Visible = false;
                this.pn_ChangInfo.Visible = false;
                this.pn_filter.Visible = false;
                this.pn_TransferClaim.Visible = false;
                this.pn_SMEBox.Visible = false;
                break;
            // Loads the next claim, which either binds it or switches to the no-claim view.
            case "CloseClaim":
                this.Get_NewUniqueClaimNo();
                break;
            case "ShowNoClaimPanel":
                this.mv_NewClaim.ActiveViewIndex = 1;
                this.lbl_NoNewClaim.Text = "No new claim exists.";
                // Stamped with the server's local time in the current culture's default format.
                this.lbl_LastCheckupTime.Text = ("Last check up time: " 
                            + global::System.DateTime.Now.ToString());
                break;
            // Shows the no-claim view with a prompt to fetch a claim and an empty check time, used
            // after a claim is cancelled.
            case "ShowPanelCheckClaim":
                this.mv_NewClaim.ActiveViewIndex = 1;
                this.lbl_NoNewClaim.Text = "Get a new claim.";
                this.lbl_LastCheckupTime.Text = "";
                break;
            case "TransferClaim":
                this.pn_TransferClaim.Visible = true;
                this.pn_filter.Visible = true;
                break;
        }
    }
}

#pragma warning restore 1591
