/*
 * Lists the errors recorded against one claim in a grid, opens popup iframes to add, modify or
 * respond to them, and exposes totals computed from the bound rows. A host calls refresh to store
 * the claim, stage, platform, sample type and team in hidden fields and rebind the grid. The
 * grid's data-bound handler then sets column and row-action visibility by sample type, audit stage
 * and the session's user job type, recounts errors and amounts into hidden fields, and raises
 * gvErrorDataBound. Row and button commands go through iFrameSrc, which builds the address for the
 * error or response iframe and shows the matching modal popup. The public properties read the
 * hidden fields back, so they only carry values after a bind has written them.
 */
using System;
using System.Web;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public partial class SAM3_Control_UN1000_Error : System.Web.UI.UserControl
{
    //Platform implements
    public string PlatformNo
    {
        // Reads straight from the hidden field, so the value stored by either refresh overload
        // persists across postbacks.
        get { return hf_PlatformNo.Value; }
        // Calling ToString on the incoming string means a null value throws NullReferenceException
        // rather than clearing the field.
        set { hf_PlatformNo.Value = value.ToString(); }
    }

    #region  Public Properties

    /// <summary>
    /// Number of counted errors written by gvErrorList_OnDataBound; both refresh overloads reset it
    /// to "0" before rebinding.
    /// </summary>
    public int ErrorCount
    {
        get
        {
            try
            {
                return Convert.ToInt32(hf_ErrorCount.Value);
            }
            catch (Exception)
            {
                // Any conversion failure, such as non-numeric text, yields 0 instead of
                // propagating to the caller.
                return 0;
            }
        }
    }
    public int InternalErrorCount
    {
        get
        {
            try
            {
                // Holds rows flagged "3" plus rows whose Internal key is true, as tallied in
                // gvErrorList_OnDataBound.
                return Convert.ToInt32(hf_InternalError.Value);
            }
            catch (Exception)
            {
                return 0;
            }
        }
    }

    public double TotalErrorAmount
    {
        get
        {
            try
            {
                // Sum of overpaid and underpaid amounts over counted rows. It is stored as text by
                // the data-bound handler and parsed back here with the current culture.
                return Convert.ToDouble(hf_ErrorAmount.Value);
            }
            catch (Exception)
            {
                return 0;
            }
        }
    }

    public bool ExistPrimary
    {
        get
        {
            try
            {
                // True when at least one counted row has ErrorFlagNo "1"; a field that does not
                // parse as a boolean reads as false.
                return Convert.ToBoolean(hf_ExistPrimary.Value);
            }
            catch (Exception)
            {
                return false;
            }
        }
    }

    public bool ExistSecondary
    {
        get
        {
            try
            {
                // Same as ExistPrimary but for ErrorFlagNo "2";
                // cv_tb_CheckPrimaryError_OnServerValidate reads this property, not the raw field.
                return Convert.ToBoolean(hf_ExistSecondary.Value);
            }
            catch (Exception)
            {
                return false;
            }
        }
    }

    public bool CheckPrimary
    {
        get
        {
            try
            {
                // Returns the primary-error validator's state, so it only reflects the rule after
                // page validation has run the server handler below.
                return cv_tb_CheckPrimaryError.IsValid;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }

    public int NeedToRespond
    {
        get
        {
            try
            {
                // Parses the text box that gvErrorList_OnDataBound fills with the count of rows
                // still needing a response, or, for sample type "8", rows not yet submitted.
                return Convert.ToInt32(tb_CheckResponse.Text);
            }
            catch (Exception)
            {
                return 0;
            }
        }
    }

    #endregion

    #region gvErrorDataBound Event

    /// <summary>
    /// gvErrors data bound event.
    /// </summary>
    public event EventHandler gvErrorDataBound;

    #endregion

    /// <summary>
    /// Hide the Error Charge ModalPopupExtender
    /// </summary>
    public void hideErrorPanel()
    {
        // Hides the error popup and clears the grid selection so no row stays marked as selected.
        mpe_pn_ErrorCharge.Hide();
        gv_ErrorList.SelectedIndex = -1;
    }

    /// <summary>
    /// Stores the outlier value passed to the error entry pages.
    /// </summary>
    /// <param name="outlier"></param>
    public void refresh_outlier(string outlier)
    {
        // Only the sample type "8" addresses built in iFrameSrc pass this value on, as the OL
        // parameter.
        hf_Outlier.Value = outlier;
    }

    #region Page Refresh

    /// <summary>
    /// Estracts all Error infofrmation related to a specific claim and sets the controls accordingly.
    /// </summary>
    /// <param name="uniqueclaimno">Row Claim Number</param>
    public void refresh(string uniqueclaimno,string auditstageno,string sampletypeno,string platformno,string teamtypeno)
    {
        // Context goes into hidden fields so later postbacks (row commands, buttons, validation)
        // can rebuild iframe addresses without the caller passing it again.
        hf_UniqueClaimNo.Value = uniqueclaimno;
        hf_AuditStageNo.Value = auditstageno;
        hf_PlatformNo.Value = platformno;
        // Counters are reset before binding, so a grid with no rows leaves them at zero and false;
        // the data-bound handler overwrites them when it runs.
        hf_ErrorCount.Value = "0";
        hf_InternalError.Value = "0";
        hf_ExistPrimary.Value = false.ToString();
        hf_SampleTypeNo.Value = sampletypeno;
        hf_TeamTypeNo.Value = teamtypeno;
        // Sample type picks the popup height: "6" or "7" get 700px pinned to the top-left corner,
        // while "4" and every other value get 580px.
        if (hf_SampleTypeNo.Value == "4")
        {
            iframe_UN1000E.Attributes.Add("height", "580px");
            pn_ErrorCharge.Height = 580;


        }
         else
        if (hf_SampleTypeNo.Value == "6" ||  hf_SampleTypeNo.Value == "7")
        {
            pn_ErrorCharge.Style.Add("top", "0px");
            pn_ErrorCharge.Style.Add("left", "0px");
            iframe_UN1000E.Attributes.Add("height", "700px");
            pn_ErrorCharge.Height = 700;


        }
    else
        {
            iframe_UN1000E.Attributes.Add("height", "580px");
            pn_ErrorCharge.Height = 580;
            
        }

        // Binding raises the grid's DataBound event, which gvErrorList_OnDataBound handles to
        // recompute counts and row actions. The add-new panel after this is shown only for job
        // type "1" at stages "2", "4" or "6", or job type "3" at stage "7". A missing
        // SAMUserJobTypeNo session entry throws there.
        gv_ErrorList.DataBind();
       
        //Hide the Add New Error Section
        if ((Session["SAMUserJobTypeNo"].ToString() == "1" && (auditstageno == "2" || auditstageno == "4" || auditstageno == "6" )) ||
            (Session["SAMUserJobTypeNo"].ToString() == "3" && auditstageno == "7"))
            pn_AddNewError.Visible = true;
        else pn_AddNewError.Visible = false; 
    }
    //Platform Implements
    public void refresh(string uniqueclaimno, string auditstageno, string sampletypeno, string platformno, string teamtypeno, string samplegroupno)
    {
        // Same as the five-argument overload, but also stores the sample group, which iFrameSrc
        // uses to pick the Rx page, and sizes sample type "8" to 600px pinned at the top-left.
        hf_UniqueClaimNo.Value = uniqueclaimno;
        hf_AuditStageNo.Value = auditstageno;
        hf_PlatformNo.Value = platformno;
        hf_ErrorCount.Value = "0";
        hf_InternalError.Value = "0";
        hf_ExistPrimary.Value = false.ToString();
        hf_SampleTypeNo.Value = sampletypeno;
        hf_TeamTypeNo.Value = teamtypeno;
        hf_SampleGroupNo.Value = samplegroupno;
        if (hf_SampleTypeNo.Value == "4")
        {
            iframe_UN1000E.Attributes.Add("height", "580px");
            pn_ErrorCharge.Height = 580;


        }
        else
        {
            if (hf_SampleTypeNo.Value == "6" || hf_SampleTypeNo.Value == "7")
            {
                pn_ErrorCharge.Style.Add("top", "0px");
                pn_ErrorCharge.Style.Add("left", "0px");
                iframe_UN1000E.Attributes.Add("height", "700px");
                pn_ErrorCharge.Height = 700;
            } else if (hf_SampleTypeNo.Value == "8")
            {
                pn_ErrorCharge.Style.Add("top", "0px");
                pn_ErrorCharge.Style.Add("left", "0px");
                iframe_UN1000E.Attributes.Add("height", "600px");
                pn_ErrorCharge.Height = 600;

            }
            else
            {
                iframe_UN1000E.Attributes.Add("height", "580px");
                pn_ErrorCharge.Height = 580;

            }
           
        }
        
        // Rebinding must follow the hidden-field writes, because the data-bound handler and later
        // commands read those fields, not these arguments.
        gv_ErrorList.DataBind();

        //Hide the Add New Error Section
        if ((Session["SAMUserJobTypeNo"].ToString() == "1" && (auditstageno == "2" || auditstageno == "4" || auditstageno == "6")) ||
            (Session["SAMUserJobTypeNo"].ToString() == "3" && auditstageno == "7"))
            pn_AddNewError.Visible = true;
        else pn_AddNewError.Visible = false;
    }

    #endregion

    #region Page Load
    /// <summary>
    /// Page load handler.
    /// </summary>
    /// <param name="sender">Page</param>
    /// <param name="e">The Page Load event</param>
    protected void Page_Load(object sender, EventArgs e)
    { 
    }
    #endregion

    #region gvErrorList Event Handlers

    /// <summary>
    /// Sets validation checks for error types and notification to Validation Summary by setting UniquePageID.
    /// Sets the UnitErrorEntry iFrame site according to the Actions made.
    /// </summary>
    /// <param name="sender">The Gridview</param>
    /// <param name="e">The GridView's data bound event</param>
    protected void gvErrorList_OnDataBound(object sender, EventArgs e)
    {
        
        // Everything in this try only affects layout and the response count. An exception here is
        // swallowed, so the totals below are still computed and the event still raised.
        try
        {
            // Counts rows awaiting action; the result lands in tb_CheckResponse, which
            // NeedToRespond parses.
            int reviewednotresponded=0;
            pn_SOP.Visible = true;
            // Columns are addressed by position, so reordering them in the markup changes what
            // each index hides or shows.
            if (hf_SampleTypeNo.Value == "6" || hf_SampleTypeNo.Value == "7")
            {
                gv_ErrorList.Columns[4].Visible = false;
                gv_ErrorList.Columns[5].Visible = false;
                gv_ErrorList.Columns[6].Visible = true;
                gv_ErrorList.Columns[7].Visible = true;

            }
            else if (hf_SampleTypeNo.Value == "8")
            {
                // Sample type "8" retitles columns 0, 6 and 7 and hides the pn_SOP panel, which
                // every other sample type shows.
                gv_ErrorList.Columns[0].HeaderText = "Status";

                gv_ErrorList.Columns[2].Visible = false;
                gv_ErrorList.Columns[3].Visible = false;
                gv_ErrorList.Columns[4].Visible = true;
                gv_ErrorList.Columns[5].Visible = true;
                gv_ErrorList.Columns[6].Visible = true;
                gv_ErrorList.Columns[7].Visible = true;
                gv_ErrorList.Columns[8].Visible = false;

                gv_ErrorList.Columns[6].HeaderText = "Vendor OP";
                gv_ErrorList.Columns[7].HeaderText = "Vendor UP";

                pn_SOP.Visible = false;


            }
            else
            {
                gv_ErrorList.Columns[4].Visible = false;
                gv_ErrorList.Columns[5].Visible = false;
                gv_ErrorList.Columns[6].Visible = false;
                gv_ErrorList.Columns[7].Visible = false;
                
            }
            // Throws, and so skips all the row actions below, if the session entry is missing or
            // not numeric.
            int userJobNo = Convert.ToInt32(Session["SAMUserJobTypeNo"].ToString());
            if (hf_SampleTypeNo.Value == "8")
            {
                foreach (GridViewRow rw in gv_ErrorList.Rows)
                {
                    // For sample type "8", a row counts as outstanding while its isSubmit key
                    // reads "False".
                    if (gv_ErrorList.DataKeys[rw.RowIndex].Values["isSubmit"].ToString() == "False")
                    {
                        reviewednotresponded++;

                    }
                    // The new-action row replaces the modify row only for Response "N" at audit
                    // stage "2"; every other row gets the modify row.
                    if (gv_ErrorList.DataKeys[rw.RowIndex].Values["Response"].ToString() == "N" && hf_AuditStageNo.Value=="2")
                    {
                        ((HtmlTableRow)rw.FindControl("tr_NewAction")).Visible = true;
                        ((HtmlTableRow)rw.FindControl("tr_Modify")).Visible = false;

                    }
                    else
                    {
                        ((HtmlTableRow)rw.FindControl("tr_NewAction")).Visible = false;
                        ((HtmlTableRow)rw.FindControl("tr_Modify")).Visible = true;


                    }

                }
                tb_CheckResponse.Text = reviewednotresponded.ToString();
                // This message refers to submission, unlike the response-count message set for the
                // other sample types.
                cv_tb_CheckResponse.Text = "The error has not been submitted.";
            }
            else if (hf_AuditStageNo.Value == "11")
            {
                // At audit stage "11", every row offers only the new action, with the modify row
                // and its image button hidden. Nothing is counted, so the response count written
                // is 0.
                foreach (GridViewRow rw in gv_ErrorList.Rows)
                {
                    
                        ((HtmlTableRow)rw.FindControl("tr_NewAction")).Visible = true;
                        ((HtmlTableRow)rw.FindControl("tr_Modify")).Visible = false;
                        ((ImageButton)rw.FindControl("ibt_Modify")).Visible = false;

                }
                tb_CheckResponse.Text = reviewednotresponded.ToString();

            }
            else
            {
                //Hide the button according to the error status
                if ((userJobNo == 1 && (hf_AuditStageNo.Value == "2" || hf_AuditStageNo.Value == "4" || hf_AuditStageNo.Value == "6"))
                    || (userJobNo == 3 && hf_AuditStageNo.Value == "7"))
                {
                    // Rows with ErrorStatus "N" show only the new-action row; the rest show both
                    // the modify and response rows.
                    foreach (GridViewRow rw in gv_ErrorList.Rows)
                    {
                        if (gv_ErrorList.DataKeys[rw.RowIndex].Values["ErrorStatus"].ToString() == "N")
                        {
                            ((HtmlTableRow)rw.FindControl("tr_NewAction")).Visible = true;
                        }
                        else
                        {
                            ((HtmlTableRow)rw.FindControl("tr_Modify")).Visible = true;
                            ((HtmlTableRow)rw.FindControl("tr_Response")).Visible = true;

                            // Response "R" marks a row still needing a response and adds to the
                            // count. "N" or "V" leaves the response link shown but disabled.
                            if (gv_ErrorList.DataKeys[rw.RowIndex].Values["Response"].ToString() == "R")
                            {
                                reviewednotresponded++;
                            }
                            else if (gv_ErrorList.DataKeys[rw.RowIndex].Values["Response"].ToString() == "N" || gv_ErrorList.DataKeys[rw.RowIndex].Values["Response"].ToString() == "V")
                                ((LinkButton)rw.FindControl("lbt_Response")).Enabled = false;
                        }
                    }
                }
                else if ((userJobNo == 2 && hf_AuditStageNo.Value == "3") ||
                    ((hf_SampleTypeNo.Value == "4" && hf_TeamTypeNo.Value!="1") && userJobNo == 2 && hf_AuditStageNo.Value == "5") ||
                    ((userJobNo == 4 || userJobNo == 12) && (hf_AuditStageNo.Value == "3" || hf_AuditStageNo.Value == "5")) ||
                    (userJobNo == 5 && hf_AuditStageNo.Value == "8"))
                {
                    // In this role set, job type "12" gets the response row only on rows whose
                    // isBO key is "1"; other job types get it on every row. Combinations matching
                    // neither role set make no action row visible here.
                    foreach (GridViewRow rw in gv_ErrorList.Rows)
                    {
                        if (((userJobNo == 12) && (gv_ErrorList.DataKeys[rw.RowIndex].Values["isBO"].ToString() == "1")) || (userJobNo != 12))
                        {
                            ((HtmlTableRow)rw.FindControl("tr_Response")).Visible = true;

                            if (gv_ErrorList.DataKeys[rw.RowIndex].Values["Response"].ToString() == "R")
                            {
                                reviewednotresponded++;
                            }
                            else if (gv_ErrorList.DataKeys[rw.RowIndex].Values["Response"].ToString() == "N" || gv_ErrorList.DataKeys[rw.RowIndex].Values["Response"].ToString() == "V")
                                ((LinkButton)rw.FindControl("lbt_Response")).Enabled = false;
                        }
                    }
                }
                // Example: visible response rows with Response "R", "V", "R" give 2, and the
                // validator text reads "You should respond to 2 more error(s)".
                tb_CheckResponse.Text = reviewednotresponded.ToString();
                cv_tb_CheckResponse.Text = "You should respond to " + reviewednotresponded.ToString() + " more error(s)";
            }
        }
        catch (Exception)
        {
        }
        bool existSecondary = false;
        double totalunderpaid = 0.00;
        double totaloverpaid = 0.00;
        int totalerrors = 0;
        int internalerrorcount = 0;
        bool existPrimary = false;

        if (gv_ErrorList.Rows.Count > 0)
        {
            foreach (GridViewRow rw in gv_ErrorList.Rows)
            {
                // Rows with ErrorStatus "R", and rows whose ErrorCount key is not "1", add nothing
                // to any total.
                if (!gv_ErrorList.DataKeys[rw.RowIndex]["ErrorStatus"].ToString().Equals("R"))
                {
                    if (gv_ErrorList.DataKeys[rw.RowIndex]["ErrorCount"].ToString().Equals("1"))
                    {
                        // Example: counted rows with over/under amounts 100/0 and 0/25.5 give
                        // totalerrors 2 and a total error amount of 125.5. Amounts parse with the
                        // current culture.
                        totaloverpaid = totaloverpaid + Convert.ToDouble(gv_ErrorList.DataKeys[rw.RowIndex]["OverPaidAmount"].ToString());
                        totalunderpaid = totalunderpaid + Convert.ToDouble(gv_ErrorList.DataKeys[rw.RowIndex]["UnderPaidAmount"].ToString());
                        totalerrors++;

                        // Flag "1" sets ExistPrimary, "2" sets ExistSecondary, and "3" adds one to
                        // the internal count.
                        if (gv_ErrorList.DataKeys[rw.RowIndex]["ErrorFlagNo"].ToString().Equals("1"))
                        {
                            existPrimary = true;
                        }
                        if (gv_ErrorList.DataKeys[rw.RowIndex]["ErrorFlagNo"].ToString().Equals("3"))
                        {
                            internalerrorcount++;
                        }

                        if (gv_ErrorList.DataKeys[rw.RowIndex]["ErrorFlagNo"].ToString().Equals("2"))
                        {
                            existSecondary = true;
                        }
                        //Internal errors are always counted
                        if (Convert.ToBoolean(gv_ErrorList.DataKeys[rw.RowIndex]["Internal"]))
                        {
                            // This test is separate from the flag test, so a row with flag "3"
                            // whose Internal key is true adds 2 to the internal count.
                            internalerrorcount++;
                        }

                    }
                }
            }
        }
        // These hidden fields feed the public properties and the primary-error validator on later
        // requests.
        hf_ErrorCount.Value = totalerrors.ToString();
        hf_ExistPrimary.Value = existPrimary.ToString();
        hf_InternalError.Value = internalerrorcount.ToString();

        double totalerroramount = totaloverpaid + totalunderpaid;
        hf_ErrorAmount.Value = totalerroramount.ToString();
        hf_ExistSecondary.Value = existSecondary.ToString();
        // gv_SOP is rebound and the event raised only when a handler is attached; without
        // subscribers, gv_SOP is not rebound here.
        if (gvErrorDataBound != null)
        {
            gv_SOP.DataBind();
            //Raise the event...
            gvErrorDataBound(this, e);
        }
    }

    /// <summary>
    /// Sets the UnitErrorEntry iFrame site for Review and Response according to the Action button clicked.
    /// </summary>
    /// <param name="sender">The GridView</param>
    /// <param name="e">the GridView CommandEvent</param>
    protected void gvErrorList_OnRowCommand(object sender, GridViewCommandEventArgs e)
    {
        // CommandArgument is taken as the row index. Selecting that row makes SelectedValue the
        // row's first data key value and gives iFrameSrc the SelectedDataKey.
        switch (e.CommandName)
        {
            case "Modify":
                gv_ErrorList.SelectedIndex = Convert.ToInt32(e.CommandArgument);
                // Stored so that a later SubmitError in bt_OnCommand can record its transaction
                // against this error.
                hf_UniqueErrorNo.Value = gv_ErrorList.SelectedValue.ToString();
                iFrameSrc(e.CommandName);
                break;
            case "Modify2":
                // Modify2 selects the row the same way; iFrameSrc opens it in a different mode for
                // sample type "8".
                gv_ErrorList.SelectedIndex = Convert.ToInt32(e.CommandArgument);
                hf_UniqueErrorNo.Value = gv_ErrorList.SelectedValue.ToString();
                iFrameSrc(e.CommandName);
                break;
            case "OpenResponse":
                // OpenResponse leaves hf_UniqueErrorNo unchanged; the response iframe takes the
                // error number straight from the selection.
                gv_ErrorList.SelectedIndex = Convert.ToInt32(e.CommandArgument);
                iFrameSrc(e.CommandName);
                break;
                
        }

    }
    #endregion

    #region Error & Response Button Commands

    /// <summary>
    /// Hides/Shows the M/P Extenders and refreshes the gridview.
    /// Resets the gridview SelectedValue
    /// Updates the Transaction field when an error is submitted
    /// </summary>
    /// <param name="sender">Error/Response buttons</param>
    /// <param name="e">The Button CommandEvent</param>
    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {

        // The selection is cleared first for every command, including names not listed below.
        gv_ErrorList.SelectedIndex = -1;
        switch (e.CommandName)
        {
            case "SaveError":
                // Rebinding reloads the rows and, through the data-bound handler, recounts the
                // totals.
                gv_ErrorList.DataBind();
                break;
            case "AddNewError" :
                iFrameSrc(e.CommandName);
                break;
            case "SubmitError":
                // The transaction is written only when the session's InReviewMode is "U";
                // iFrameSrc in this control sets it only to "R" or "Z". A missing InReviewMode
                // entry throws.
                mpe_pn_ErrorCharge.Hide();
                //Set the error's Transaction field
                if (Session["InReviewMode"].ToString() == "U")
                {
                    string[] strName = { "UniqueErrorNo", "Transaction" };
                    string[] strValue = { hf_UniqueErrorNo.Value, "SE" };
                    // Uses hf_UniqueErrorNo, so it tags the error last chosen with Modify or
                    // Modify2 with transaction code "SE".
                    PhoenixUtils.sub_StoredProcedure_NonQuery("sam3_Audit_Error_UNe_Transaction", strName, strValue);
                }
                gv_ErrorList.DataBind();
                break;
            case "CloseError":
                mpe_pn_ErrorCharge.Hide();
                break;
            case "RespondError":
                // Rebinds before hiding the response popup so the response counts and link states
                // are refreshed.
                gv_ErrorList.DataBind();
                mpe_pn_Response.Hide();
                break;
            case "CloseResponse":
                mpe_pn_Response.Hide();
                break;
            
        }
    }

    #endregion

    #region Custom Validator For Primary Error

    /// <summary>
    /// Sets the validation state.
    /// A secondary error without a primary error is invalid.
    /// </summary>
    /// <param name="sender">CusVal_PrimaryError</param>
    /// <param name="args">ServerValidateEventArgs</param>
    protected void cv_tb_CheckPrimaryError_OnServerValidate(object sender, ServerValidateEventArgs args)
    {
        // Starts false, so an unparsable hf_ExistPrimary is treated as no primary error.
        bool existprimary = false;
        try
        {
            existprimary = Convert.ToBoolean(hf_ExistPrimary.Value);
            Convert.ToBoolean(hf_ExistSecondary.Value);
            Convert.ToInt32(hf_InternalError.Value);
        }
        catch (Exception)
        {
        }
        try
        {
            // Invalid only when a secondary error exists with no primary. For example,
            // hf_ExistPrimary "False" with hf_ExistSecondary "True" fails, while both "True" or
            // both "False" pass.
            if (ExistSecondary && !existprimary)
            {
                args.IsValid = false;
            }
            else
            {
                args.IsValid = true;
            }
        }
        catch (Exception)
        {
            args.IsValid = false;
        }
    }
    #endregion

    private void iFrameSrc(string Mode)
    {
        // Every call resets InReviewMode to "R"; only the sample type "8" Modify path changes it
        // to "Z".
        Session["InReviewMode"] = "R";
        switch (Mode)
        {
            case "Modify":
                if (hf_SampleTypeNo.Value == "8")
                {
                    Session["InReviewMode"] = "Z";
                    hf_Mode.Value = "U";
                    string[] strName = { "UniqueErrorNo", "Transaction","AuditorNo" };
                    string[] strValue = { hf_UniqueErrorNo.Value, "CI",Session["SAMUserNo"].ToString() };

                    // For sample type "8", the transaction procedure is first queried with code
                    // "CI" for this auditor. Only when it returns "Available" is a second "IR"
                    // call made for the selected error, and the iframe opens either way.
                    if (PhoenixUtils.sub_StoredProcedure_Scalar("sam3_Audit_Error_UNe_Transaction", strName, strValue) == "Available")
                    {
                        string[] strName1 = { "UniqueErrorNo", "Transaction", "AuditorNo" };
                        string[] strValue1 = { gv_ErrorList.SelectedValue.ToString(), "IR", Session["SAMUserNo"].ToString() };

                        PhoenixUtils.sub_StoredProcedure_NonQuery("sam3_Audit_Error_UNe_Transaction", strName1, strValue1);

                    }
                    // Sample group "5" loads the Rx variant of the page; both variants get the
                    // same query string, Mode Z plus OL and IS.
                    if (hf_SampleGroupNo.Value == "5")
                    {
                        iframe_UN1000E.Attributes.Add("src", "../UN1100E_Rx.aspx?Mode=Z&UC=" + ((DataKey)gv_ErrorList.SelectedDataKey).Values["UniqueClaimNo"].ToString() + "" +
                            "&UE=" + gv_ErrorList.SelectedValue.ToString() + "&AS=" + hf_AuditStageNo.Value + "&PN=" + hf_PlatformNo.Value + "&ST=" + hf_SampleTypeNo.Value + "&OL=" + hf_Outlier.Value + "&IS=" + ((DataKey)gv_ErrorList.SelectedDataKey).Values["isSubmit"].ToString() + "");
                    }
                    else
                    {
                        iframe_UN1000E.Attributes.Add("src", "../UN1100E.aspx?Mode=Z&UC=" + ((DataKey)gv_ErrorList.SelectedDataKey).Values["UniqueClaimNo"].ToString() + "" +
                            "&UE=" + gv_ErrorList.SelectedValue.ToString() + "&AS=" + hf_AuditStageNo.Value + "&PN=" + hf_PlatformNo.Value + "&ST=" + hf_SampleTypeNo.Value + "&OL=" + hf_Outlier.Value + "&IS=" + ((DataKey)gv_ErrorList.SelectedDataKey).Values["isSubmit"].ToString() + "");

                    }


                }
                else
                {
                    // Other sample types open the plain error page in Mode U, without OL or IS.
                    iframe_UN1000E.Attributes.Add("src", "../UN1000E.aspx?Mode=U&UC=" + ((DataKey)gv_ErrorList.SelectedDataKey).Values["UniqueClaimNo"].ToString() + "&UE=" + gv_ErrorList.SelectedValue.ToString() + "&AS=" + hf_AuditStageNo.Value + "&PN=" + hf_PlatformNo.Value + "&ST=" + hf_SampleTypeNo.Value);
                }
                // The popup is shown on the same postback that set the iframe address, so it opens
                // on the page just chosen.
                mpe_pn_ErrorCharge.Show();
                break;
            case "Modify2":
                // Modify2 matches Modify, except that sample type "8" uses Mode R and makes no
                // transaction calls or InReviewMode change.
                if (hf_SampleTypeNo.Value == "8")
                {
                    if (hf_SampleGroupNo.Value == "5")
                    {
                        iframe_UN1000E.Attributes.Add("src", "../UN1100E_Rx.aspx?Mode=R&UC=" + ((DataKey)gv_ErrorList.SelectedDataKey).Values["UniqueClaimNo"].ToString() + "" +
                            "&UE=" + gv_ErrorList.SelectedValue.ToString() + "&AS=" + hf_AuditStageNo.Value + "&PN=" + hf_PlatformNo.Value + "&ST=" + hf_SampleTypeNo.Value + "&OL=" + hf_Outlier.Value + "&IS=" + ((DataKey)gv_ErrorList.SelectedDataKey).Values["isSubmit"].ToString() + "");

                    }
                    else
                    {
                        iframe_UN1000E.Attributes.Add("src", "../UN1100E.aspx?Mode=R&UC=" + ((DataKey)gv_ErrorList.SelectedDataKey).Values["UniqueClaimNo"].ToString() + "" +
                            "&UE=" + gv_ErrorList.SelectedValue.ToString() + "&AS=" + hf_AuditStageNo.Value + "&PN=" + hf_PlatformNo.Value + "&ST=" + hf_SampleTypeNo.Value + "&OL=" + hf_Outlier.Value + "&IS=" + ((DataKey)gv_ErrorList.SelectedDataKey).Values["isSubmit"].ToString() + "");
                    }
                }
                else
                {
                    iframe_UN1000E.Attributes.Add("src", "../UN1000E.aspx?Mode=U&UC=" + ((DataKey)gv_ErrorList.SelectedDataKey).Values["UniqueClaimNo"].ToString() + "&UE=" + gv_ErrorList.SelectedValue.ToString() + "&AS=" + hf_AuditStageNo.Value + "&ST=" + hf_SampleTypeNo.Value + "&PN=" + hf_PlatformNo.Value);
                }
                mpe_pn_ErrorCharge.Show();
                break;
            case "AddNewError":
                if (hf_SampleTypeNo.Value == "8")
                {
                    if (hf_SampleGroupNo.Value == "5")
                    {
                        // UE is 0 because no error exists yet. The claim number comes from
                        // hf_UniqueClaimNo rather than a selected row, so no selection is needed.
                        iframe_UN1000E.Attributes.Add("src", "../UN1100E_Rx.aspx?Mode=I&UC=" + hf_UniqueClaimNo.Value +
                            "&UE=0&AS=" + hf_AuditStageNo.Value + "&ST=" + hf_SampleTypeNo.Value + "&PN=" + hf_PlatformNo.Value + "&OL=" + hf_Outlier.Value);

                    }
                    else
                    {
                        iframe_UN1000E.Attributes.Add("src", "../UN1100E.aspx?Mode=I&UC=" + hf_UniqueClaimNo.Value +
                            "&UE=0&AS=" + hf_AuditStageNo.Value + "&ST=" + hf_SampleTypeNo.Value + "&PN=" + hf_PlatformNo.Value + "&OL=" + hf_Outlier.Value);


                    }
                }
                else
                {
                    iframe_UN1000E.Attributes.Add("src", "../UN1000E.aspx?Mode=I&UC=" + hf_UniqueClaimNo.Value + "&UE=0&AS=" + hf_AuditStageNo.Value + "&ST=" + hf_SampleTypeNo.Value + "&PN=" + hf_PlatformNo.Value);
                }
                mpe_pn_ErrorCharge.Show();
                break;
            case "OpenResponse":
                // The response uses its own iframe and popup, which bt_OnCommand hides on
                // RespondError or CloseResponse.
                iframe_UN1000R.Attributes.Add("src", "../UN1000R.aspx?UE=" + gv_ErrorList.SelectedValue.ToString() + "" +
                    "&UC=" + ((DataKey)gv_ErrorList.SelectedDataKey).Values["UniqueClaimNo"].ToString() + "&AS=" + hf_AuditStageNo.Value + "&ST=" + hf_SampleTypeNo.Value);
                mpe_pn_Response.Show();
                break;
            default:
                break;
        }

    }
}
