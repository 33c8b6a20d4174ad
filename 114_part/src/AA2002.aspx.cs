/*
 * Runs a claim search and audit page. The claim list is filtered by sample type and month.
 * Selecting a claim loads its header and action user controls, its reopen and update detail views
 * and its error list, and an error row can open one of several charging panels. The selected
 * sample type and month indices are written to cookies on each search and read back on the first
 * load. Per-claim values (OldorNew, ERTeamTypeNo, UniqueClaimNo, UniqueErrorNo) are put in Session
 * when a claim or error is chosen and read by the later handlers, so a claim must be selected
 * before the error-list, command and validation handlers run. Page_Mode and PanelControl decide
 * which panels and buttons show, Control_DetailView and Control_ChangeButton adjust the error-list
 * columns and action controls from that Session state, and two server validators check the charge
 * type and amount against the error list.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using telririx;
using System.Collections.Generic;
using Sam3_Controls;

public partial class AA2001 : System.Web.UI.Page
{
    /// <summary>
    /// Restores the menu title and the remembered dropdown positions only on the first request; on
    /// postbacks the controls keep their posted state, so the cookies never overwrite what the user
    /// has just chosen.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // A missing MenuTitle query value makes ToString throw on null; the catch then shows
            // the literal text "MenuTitle" in the error label instead of a title.
            try
            {
                //setting the menu title
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
            }

            catch (Exception ex)
            {
                lbl_ErrorMessage.Text = "MenuTitle";
            }

            #region recalling previously set sample type in the cldd
            /*
             * gets the selected index from the cookie and sets the cldd to map to our stored value
             */
            try
            {
                // When the cookie is absent, Request.Cookies returns null and reading Value
                // throws; the empty catch swallows that and any conversion failure, leaving the
                // list at its default selection.
                if (Request.Cookies["FindAClaim_SampleType"].Value != null)
                {
                    // The cookie holds a list position, not an item value, so it maps back to the
                    // same sample type only while the list order is unchanged; for example, "2"
                    // selects the third item.
                    cldd_SampleType.SelectedIndex = Convert.ToInt32(Request.Cookies["FindAClaim_SampleType"].Value);
                }
            }

            catch
            {
                //nothing
            }
            #endregion

            #region recalling previously set date in the month dropdown
            /*
             * This resets the report month for our searching drop down so that we can come back to it after an error charging
             */
            try
            {
                // Same pattern as the sample type: an absent or unconvertible cookie is silently
                // ignored and the month list keeps its default.
                if (Request.Cookies["FindAClaim_ReportMonth"].Value != null)
                {
                    // Stored as a position written by gvSearched_Reset, e.g. "0" reselects the
                    // first month in the list.
                    dd_Month.SelectedIndex = Convert.ToInt32(Request.Cookies["FindAClaim_ReportMonth"].Value);
                }
            }

            catch
            {
                //nothing
            }
            #endregion
        }
    }

    /*
     * this checks the Query string for mode and then sets the sample type cldd accordingly
     */
    #region cldd_set condition
    protected void cldd_SampleType_OnInit(object sender, EventArgs e)
    {
        // Runs at control initialisation, ahead of the list loading its items, so the extra
        // condition is already set when the items are fetched.
        CodeListDropDown clddSampleType = (CodeListDropDown)sender;

        if (!String.IsNullOrEmpty(Request.QueryString["Mode"]))
        {
            // Only Mode exactly "RW" (the comparison is case-sensitive) excludes LookUpCode 8; any
            // other or missing Mode leaves the sample type list unfiltered.
            if (Request.QueryString["Mode"].Equals("RW"))
            {
                clddSampleType.ExtraCondition = " AND LookUpCode != 8";
            }
        }
    }

    #endregion

    /// <summary>
    /// Search handler: remembers the current sample type and month positions in cookies, then
    /// closes any charging panel and shows a fresh, unselected first page of claims.
    /// </summary>
    protected void gvSearched_Reset(object sender, EventArgs e)
    {
        /*
         * These are for writing information into the cookie for remembering which sample type and month we selected before the error charging
         */
        #region Write to cookie for the remembering sample type and report month selected
        HttpCookie FindAClaimSampleTypeCookie = new HttpCookie("FindAClaim_SampleType");
        // The index is saved as text and converted back with Convert.ToInt32 in Page_Load.
        FindAClaimSampleTypeCookie.Value = cldd_SampleType.SelectedIndex.ToString();
        // Each search pushes the expiry to three days after this request, by server time.
        FindAClaimSampleTypeCookie.Expires = DateTime.Now.AddDays(3);
        Response.Cookies.Add(FindAClaimSampleTypeCookie);
        HttpCookie FindAClaimReportMonthCookie = new HttpCookie("FindAClaim_ReportMonth");
        FindAClaimReportMonthCookie.Value = dd_Month.SelectedIndex.ToString();
        FindAClaimReportMonthCookie.Expires = DateTime.Now.AddDays(3);
        Response.Cookies.Add(FindAClaimReportMonthCookie);
        #endregion

        #region the return from clicking OK after selecting search parameters

        /*
         * The search button is the OK, this does a databind but also shows the 
         * Claim List (which holds the list of the searched for claims) and then deselects the index (arrrow) if there is one.
         * The GV page index is set to 0 incase there are more the 10 claims in the claim list
         */
        try
        {
            // Panels are closed and view 0 is shown before rebinding; the selection and page index
            // are cleared afterwards so the list restarts on its first page with no row marked.
            PanelControl("ClosePanel");
            mv_UpdateClaims.ActiveViewIndex = 0;
            gv_ClaimList.DataBind();
            gv_ClaimList.SelectedIndex = -1;
            gv_ClaimList.PageIndex = 0;
        }
        catch (Exception ex)
        {
            // The handler name is prefixed so the source of the message can be told apart from the
            // other handlers that write to the same label.
            lbl_ErrorMessage.Text = "gvSearched_Reset:" + ex.Message;
        }
        #endregion
    }

    #region Event control for point of view dropdown box
    protected void sqlgvClaimList_OnSelected(object sender, SqlDataSourceStatusEventArgs e)
    {
        /*
            * there is a catch in the stored procedure for too many results and it returns 100 to the command variable 
            * @ReturnMessages if there is more than 100 results for the search request
            * if so then it writes a caution line above the search results but does not 
            * remove them as they will still be valid by the time they try to open them
            */
        #region catch the 100 search results
        if (e.Command.Parameters["@ReturnMessage"].Value.ToString() == "100")
        {
            lbl_MoreThan100.Text = "Refine the search criteria. Your search returned more than 100 results.";
        }
        else
        {
            lbl_MoreThan100.Text = " ";
        }
        #endregion

        #region changes columns in the ClaimsList, i.e. Edit Claim or just Show Claim Details
        // Column 6 of the claim list is hidden for Mode "R" and shown for "RW"; any other Mode
        // leaves its visibility as it already was, and the index depends on the column order in
        // the markup.
        if (!String.IsNullOrEmpty(Request.QueryString["Mode"]))
        {
            if (Request.QueryString["Mode"].Equals("R"))
            {
                gv_ClaimList.Columns[6].Visible = false;
            }
            else if (Request.QueryString["Mode"].Equals("RW"))
            {
                gv_ClaimList.Columns[6].Visible = true;
            }
        }
        #endregion
    }

    /// <summary>
    /// This allows the claim information to be passed to the clickable list of claims so that they can be opened in a new window.
    /// </summary>
    protected void gvClaimList_OnDataBound(object sender, EventArgs e)
    {
        // Each claim link is turned into a client-side call carrying that row's data key, and
        // "return false" stops the postback; e.g. key 12345 produces ShowClaimAuditInfo('12345');
        // return false;.
        foreach (GridViewRow gvr in gv_ClaimList.Rows)
        {
            // The try is inside the loop, so a row without lbt_ClaimID reports its error and the
            // remaining rows are still wired.
            try
            {
                LinkButton lbt_ClaimID = (LinkButton)gvr.FindControl("lbt_ClaimID");

                lbt_ClaimID.OnClientClick = "ShowClaimAuditInfo('" + gv_ClaimList.DataKeys[gvr.RowIndex].Value.ToString() +
                                            "'); return false;";
            }
            catch (Exception ex)
            {
                lbl_ErrorMessage.Text = "gvClaimList_OnDataBound:" + ex.Message;
            }
        }
    }

    /// <summary>
    /// Stores the chosen claim's identity and type in Session for the later handlers, switches to
    /// the detail view and loads the header control that matches the claim.
    /// </summary>
    protected void gvClaimList_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            String strUniqueClaimNo = gv_ClaimList.SelectedValue.ToString();
            // The claim list's data keys must include OldorNew and ERTeamTypeNo; if one is
            // missing, the catch reports it and the detail view switch below is skipped.
            Session["OldorNew"] = gv_ClaimList.SelectedDataKey["OldorNew"].ToString();
            Session["ERTeamTypeNo"] = gv_ClaimList.SelectedDataKey["ERTeamTypeNo"].ToString();
            Session["UniqueClaimNo"] = strUniqueClaimNo;
            mv_UpdateClaims.ActiveViewIndex = 1;

            // Old claims use uc_Header in view 0 only for sample type "3" and uc_UNHeader in view
            // 1 otherwise, and fix the action view at 0. New claims always use uc_UNHeader, and
            // their action view is set later by Control_ChangeButton.
            if (Session["OldorNew"].ToString() == "Old")
            {
                if (cldd_SampleType.SelectedValue == "3")
                {
                    mv_Header.ActiveViewIndex = 0;
                    uc_Header.refresh(strUniqueClaimNo, "-1");
                }
                else
                {
                    mv_Header.ActiveViewIndex = 1;
                    uc_UNHeader.refresh(strUniqueClaimNo, "-1", cldd_SampleType.SelectedValue);
                }
                mv_Action.ActiveViewIndex = 0;
            }
            else if (Session["OldorNew"].ToString() == "New")
            {
                mv_Header.ActiveViewIndex = 1;
                uc_UNHeader.refresh(strUniqueClaimNo, "-1", cldd_SampleType.SelectedValue);
            }

            // Must follow the Session writes, because Control_ChangeButton and Control_DetailView
            // read OldorNew and ERTeamTypeNo from Session.
            Page_Mode("DefaultDetailView");

        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "gvClaimList_OnSelectedIndexChanged:" + ex.Message;
        }
    }

    #endregion

    #region Event control for the error list
    /// <summary>
    /// Shows the modify button only for rows whose ErrorStatus is "R", "E" or "F". The single try
    /// around the whole loop means one failing row silently stops the rest from being adjusted.
    /// </summary>
    protected void gvErrorList_OnDataBound(object sender, EventArgs e)
    {
        try
        {
            //Hide the ibt_Modify button form user if user cannot access the claim
            foreach (GridViewRow gvr in gv_ErrorList.Rows)
            {
                String strErrorStatus = gv_ErrorList.DataKeys[gvr.RowIndex].Values["ErrorStatus"].ToString();
                if (strErrorStatus == "R" || strErrorStatus == "E" || strErrorStatus == "F")
                {
                    gvr.FindControl("ibt_Modify").Visible = true;
                }
                else
                {
                    gvr.FindControl("ibt_Modify").Visible = false;
                }
            }
        }
        catch (Exception ex)
        {
        }

        #region calls the control mode routine
        try
        {
            // The error-list columns are reapplied after every bind so they match the current
            // claim; failures are ignored.
            Control_DetailView();
        }
        catch (Exception ex)
        {
        }
        #endregion
    }

    /// <summary>
    /// Handles the error row's Modify button. It selects the row, saves its key as UniqueErrorNo
    /// and opens the charging panel that matches the claim; any other command name is ignored.
    /// </summary>
    protected void gvErrorList_OnRowCommand(object sender, GridViewCommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "Modify":
                // CommandArgument is converted to an integer and used as the row index within the
                // current page of the error list.
                gv_ErrorList.SelectedIndex = Convert.ToInt32(e.CommandArgument);
                Session["UniqueErrorNo"] = gv_ErrorList.SelectedValue.ToString();
                // Needs Session["OldorNew"] from a prior claim selection. For example, an Old
                // claim with sample type "5" sets the iframe to AA2002u.aspx?Mode=U&STN=5 and
                // opens the UN box, while types "3", "6" and "7" open the E2E box.
                if (Session["OldorNew"].ToString() == "Old")
                {
                    if (cldd_SampleType.SelectedValue == "3" || cldd_SampleType.SelectedValue == "6" || cldd_SampleType.SelectedValue == "7")
                    {
                        PanelControl("OpenE2EErrorBox");
                    }
                    else
                    {
                        iframe_AA2002u.Attributes.Add("src", "AA2002u.aspx?Mode=U&STN=" + cldd_SampleType.SelectedValue.ToString());
                        PanelControl("OpenUNErrorBox");
                    }
                }
                else
                {
                    PanelControl("OpenNewErrorBox");
                }
                break;
            default:
                break;
        }
    }

    /*
     * this only allows the claim types of the selected claim's sample group
     */
    #region dropdown for displayed fliter option cldd_ClaimType
    protected void clrbl_ClaimType_OnInit(object sender, EventArgs e)
    {
        // Limits claim types to rows whose Option1 equals the selected claim's SampleGroupNo, so
        // it relies on a claim row being selected when the control initialises; there is no catch
        // here.
        CodeListDropDown clddClaimType = (CodeListDropDown)sender;

        clddClaimType.ExtraCondition = " AND Option1 = '" + gv_ClaimList.SelectedDataKey["SampleGroupNo"].ToString() + "'";
    }
    #endregion
    #endregion

    #region Event Control for Claim Update Detail View
    protected void dv_UpdateClaim_OnDataBound(object sender, EventArgs e)
    {
        #region calls the control mode routine
        // Rebinding the update view reapplies the error-list column rules.
        Control_DetailView();
        #endregion
    }
    #endregion

    #region Event Control for Reopen Detail View
    protected void dv_Reopen_OnDataBound(object sender, EventArgs e)
    {
        // Buttons and action controls are refreshed only in read-only mode; in edit mode they stay
        // as Page_Mode left them.
        if (dv_Reopen.CurrentMode == DetailsViewMode.ReadOnly)
        {
            #region Control the appearance of the change claim info button
            Control_ChangeButton();
            #endregion
        }
    }

    protected void cldd_AuditStage_OnInit(object sender, EventArgs e)
    {
        CodeListDropDown cldd_AuditStage = (CodeListDropDown)sender;

        // Sample type "3" filters on Option3, types "1", "5", "6" and "7" on Option2, and "4" on
        // Option4. Any other value adds no condition. Each condition also ORs in the AuditStage
        // item with code 99.
        if (cldd_SampleType.SelectedValue == "3")
        {
            cldd_AuditStage.ExtraCondition = " and Option3= 'E' OR (LookUpCategory = 'AuditStage' AND LookUpCode = 99) ";
        }
        else if (cldd_SampleType.SelectedValue == "1" || cldd_SampleType.SelectedValue == "5" || cldd_SampleType.SelectedValue == "6" || cldd_SampleType.SelectedValue == "7")
        {
            cldd_AuditStage.ExtraCondition = " and Option2= 'Q' OR (LookUpCategory = 'AuditStage' AND LookUpCode = 99) ";
        }
        else if (cldd_SampleType.SelectedValue == "4")
        {
            cldd_AuditStage.ExtraCondition = " and Option4= 'R' OR (LookUpCategory = 'AuditStage' AND LookUpCode = 99) ";
        }
    }

    /// <summary>
    /// Disables the code 99 item only when it is the last entry in the list; if it sorts anywhere
    /// else, it stays selectable.
    /// </summary>
    protected void cldd_AuditStage_OnDataBound(object sender, EventArgs e)
    {
        try
        {
            CodeListDropDown cldd_AuditStage = (CodeListDropDown)sender;

            if (cldd_AuditStage.Items.Count > 0)
            {
                if (cldd_AuditStage.Items[cldd_AuditStage.Items.Count - 1].Value.ToString() == "99")
                {
                    cldd_AuditStage.Items[cldd_AuditStage.Items.Count - 1].Enabled = false;
                }
            }
        }
        catch (Exception ex)
        {
            //nothing to do
        }
    }

    #endregion

    #region OnCommand Switch

    /// <summary>
    /// Single dispatcher for the page's command buttons. tb_Transaction records which detail view
    /// is in edit mode ("U1" for reopen, "U2" for update claim), so the shared Update button knows
    /// which one to save.
    /// </summary>
    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "Reopen":
                dv_Reopen.ChangeMode(DetailsViewMode.Edit);
                tb_Transaction.Text = "U1";
                Page_Mode(e.CommandName);
                break;
            case "UpdateClaim":
                dv_UpdateClaim.ChangeMode(DetailsViewMode.Edit);
                tb_Transaction.Text = "U2";
                Page_Mode(e.CommandName);
                break;
            case "Update":
                if (tb_Transaction.Text == "U1")
                {
                    // UpdateItem(true) runs validation first; when Page.IsValid is false the view
                    // stays in edit mode so the validator messages remain visible. An empty
                    // tb_Transaction saves nothing.
                    dv_Reopen.UpdateItem(true);

                    if (Page.IsValid) Page_Mode("DefaultDetailView");
                }
                else if (tb_Transaction.Text == "U2")
                {
                    dv_UpdateClaim.UpdateItem(true);

                    if (Page.IsValid) Page_Mode("DefaultDetailView");
                }
                break;
            case "Delete":
                // After the delete the page returns to the claim list the same way a search does,
                // rebinding it on its first page with no selection.
                sql_dvReopen.Delete();
                mv_UpdateClaims.ActiveViewIndex = 0;
                gv_ClaimList.DataBind();
                gv_ClaimList.SelectedIndex = -1;
                gv_ClaimList.PageIndex = 0;
                break;
            case "SubmitError":
                PanelControl(e.CommandName);
                break;
            case "SubmitE2EError":
                PanelControl(e.CommandName);
                break;
            case "Cancel":
                Page_Mode("DefaultDetailView");
                break;
            case "ClosePanel":
                PanelControl(e.CommandName);
                break;
            case "CloseChangeClaimInfo":
                // Re-reads the header for the selected claim using the same Old or New and sample
                // type "3" choice as claim selection, then hides the change-info area of the
                // matching action control.
                if (Session["OldorNew"].ToString() == "Old")
                {
                    if (cldd_SampleType.SelectedValue == "3")
                    {
                        uc_Header.refresh(gv_ClaimList.SelectedValue.ToString(), "-1");
                    }
                    else
                    {
                        uc_UNHeader.refresh(gv_ClaimList.SelectedValue.ToString(), "-1", cldd_SampleType.SelectedValue);
                    }
                    uc_Action.hideChangeInfo();
                }
                else
                {
                    uc_UNHeader.refresh(gv_ClaimList.SelectedValue.ToString(), "-1", cldd_SampleType.SelectedValue);
                    uc_NewAction.hideChangeInfo();

                }
                break;
            case "CloseSMEQA":
                // Hides the SME QA area of whichever action control matches the claim type.
                if (Session["OldorNew"].ToString() == "Old")
                {
                    uc_Action.hideSMEQA();
                }
                else
                {
                    uc_NewAction.hideSMEQA();
                }
                break;
            default:
                break;
        }
    }
    #endregion

    #region Validation Logic
    /*
     * this validates the control's input by checking that if the charge type is uncharged,
     * that there is no amount required for the charge, else it causes an error and defaults 
     * to charged with none added
     */
    #region decision validate charge 
    protected void cvtbSHPaidAmount_OnServerValidate(object sender, ServerValidateEventArgs args)
    {
        // Rules for this validator: error type "1" needs an amount, other types must leave it
        // blank, and for type "1" the amount may not equal the claim's PaidAmount. For example,
        // with PaidAmount 250, type "1" and "250" fail, "200" passes, and type "2" with "10"
        // fails.
        try
        {
            string clrblClaimErrorTypeText = ((CodeListRadioButtonList)dv_UpdateClaim.FindControl("clrbl_ClaimErrorType")).SelectedValue;
            string tbSHPaidAmountText = ((TextBox)dv_UpdateClaim.FindControl("tb_SHPaidAmount")).Text.Trim();
            // PaidAmount is read before any rule is checked, so if this data key is missing the
            // catch marks the input invalid even for types that need no amount.
            string PaidAmount = dv_Reopen.DataKey.Values["PaidAmount"].ToString();

            if ((clrblClaimErrorTypeText == "1" && tbSHPaidAmountText.Length == 0) || (clrblClaimErrorTypeText != "1" && tbSHPaidAmountText.Length > 0))
            {
                args.IsValid = false;
                return;
            }
            else if (clrblClaimErrorTypeText == "1" && Convert.ToDouble(tbSHPaidAmountText) == Convert.ToDouble(PaidAmount))
            {
                args.IsValid = false;
                return;
            }
            else
            {
                args.IsValid = true;
            }
        }
        catch (Exception ex)
        {
            args.IsValid = false;
        }
    }
    #endregion

    #region validate clrbl error type 
    /// <summary>
    /// Checks the chosen error type against the error list. Only rows whose status is not "R" are
    /// counted, and for sample types "3", "6" and "7" their over- and under-paid amounts are summed
    /// too; GridView.Rows holds only the current page, so only those rows are counted.
    /// </summary>
    protected void cvclrblClaimErrorType_OnServerValidate(object sender, ServerValidateEventArgs args)
    {
        int iCountotherErrors = 0;
        double dOverPaidAmount = 0;
        double dUnderPaidAmount = 0;
        double dPaidAmount = 0;

        #region calculate total number of error in errorlist and remove R.IGNORE error
        try
        {
            // If a row fails to convert, the totals gathered so far are kept and the empty catch
            // moves on to the checks below.
            foreach (GridViewRow gvr in gv_ErrorList.Rows)
            {
                if (gv_ErrorList.DataKeys[gvr.RowIndex]["ErrorStatus"].ToString() != "R")
                {
                    if (cldd_SampleType.SelectedValue == "3" || cldd_SampleType.SelectedValue == "6" || cldd_SampleType.SelectedValue == "7")
                    {
                        dOverPaidAmount = dOverPaidAmount + Convert.ToDouble(gv_ErrorList.DataKeys[gvr.RowIndex]["OverPaidAmount"].ToString());
                        dUnderPaidAmount = dUnderPaidAmount + Convert.ToDouble(gv_ErrorList.DataKeys[gvr.RowIndex]["UnderPaidAmount"].ToString());
                    }
                    iCountotherErrors++;
                }
            }

            // For example, rows with statuses E (over 50, under 0) and R give one counted error
            // and dPaidAmount 50.
            dPaidAmount = dOverPaidAmount + dUnderPaidAmount;
        }
        catch (Exception ex)
        {
        }
        #endregion

        try
        {
            string clrblClaimErrorTypeText = "";
            clrblClaimErrorTypeText = ((CodeListRadioButtonList)dv_UpdateClaim.FindControl("clrbl_ClaimErrorType")).SelectedValue;

            // For types "3", "6" and "7": "3" is valid only with no counted errors, "1" only with
            // errors and a total above zero, and "2" only with errors and a total of exactly zero.
            // In the example above only "1" passes.
            if (cldd_SampleType.SelectedValue == "3" || cldd_SampleType.SelectedValue == "6" || cldd_SampleType.SelectedValue == "7")
            {
                if ((iCountotherErrors == 0 && clrblClaimErrorTypeText == "3") || (iCountotherErrors > 0 && dPaidAmount > 0 && clrblClaimErrorTypeText == "1") || (iCountotherErrors > 0 && dPaidAmount == 0 && clrblClaimErrorTypeText == "2"))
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
                // For other sample types, "3" means no counted errors and any other choice needs
                // at least one; a missing radio list makes the catch mark the input invalid.
                if ((clrblClaimErrorTypeText == "3" && iCountotherErrors == 0) || (clrblClaimErrorTypeText != "3" && iCountotherErrors > 0))
                {
                    args.IsValid = true;
                }
                else
                {
                    args.IsValid = false;
                }
            }

        }
        catch (Exception ex)
        {
            args.IsValid = false;
        }
    }
    #endregion
    #endregion

    #region Private Function
    #region Page_Mode definition

    /// <summary>
    /// Sets the panels and detail views for the given mode.
    /// </summary>
    /// <param name="mode">DefaultDetailView, Reopen or UpdateClaim.</param>
    private void Page_Mode(string mode)
    {
        // DefaultDetailView clears the transaction and comment, returns both detail views to
        // read-only and shows all action panels. Reopen and UpdateClaim hide the other panel and
        // the delete panel and show the shared update panel.
        switch (mode)
        {
            case "DefaultDetailView":

                tb_Transaction.Text = "";
                tb_Comment.Text = "";

                dv_Reopen.ChangeMode(DetailsViewMode.ReadOnly);
                dv_UpdateClaim.ChangeMode(DetailsViewMode.ReadOnly);

                pn_Update.Visible = false;

                pn_Reopen.Visible = true;
                pn_DeleteClaim.Visible = true;
                pn_UpdateClaim.Visible = true;

                // The mode switch itself never reshows bt_Reopen or bt_UpdateClaim;
                // Control_ChangeButton sets them again from the audit stage.
                Control_ChangeButton();
                Control_DetailView();
                break;
            case "Reopen":
                pn_UpdateClaim.Visible = false;
                bt_Reopen.Visible = false;
                pn_Update.Visible = true;
                pn_DeleteClaim.Visible = false;
                break;
            case "UpdateClaim":
                pn_Reopen.Visible = false;
                bt_UpdateClaim.Visible = false;
                pn_Update.Visible = true;
                pn_DeleteClaim.Visible = false;
                break;
            default:
                break;
        }
    }
    #endregion

    #region PanelControl definition
    /// <summary>
    /// Each Open case shows one charging panel together with the filter panel.
    /// </summary>
    private void PanelControl(string Mode)
    {
        switch (Mode)
        {
            case "OpenErrorBox":
                pn_ErrorCharge.Visible = true;
                pn_filter.Visible = true;
                break;
            case "OpenE2EErrorBox":
                pn_E2EErrorCharge.Visible = true;
                pn_filter.Visible = true;
                break;
            case "OpenUNErrorBox":
                pn_UNErrorCharge.Visible = true;
                pn_filter.Visible = true;
                break;
            case "OpenNewErrorBox":
                pn_NewErrorCharge.Visible = true;
                pn_filter.Visible = true;
                break;
            // The error list is rebound so newly charged errors appear. This case hides three
            // charging panels but leaves pn_E2EErrorCharge as it was, and SubmitE2EError hides
            // only that one.
            case "SubmitError":
                gv_ErrorList.DataBind();
                gv_ErrorList.SelectedIndex = -1;
                pn_ErrorCharge.Visible = false;
                pn_UNErrorCharge.Visible = false;
                pn_NewErrorCharge.Visible = false;
                pn_filter.Visible = false;
                break;
            case "SubmitE2EError":
                gv_ErrorList.DataBind();
                gv_ErrorList.SelectedIndex = -1;
                pn_E2EErrorCharge.Visible = false;
                pn_filter.Visible = false;
                break;
            case "ClosePanel":
                // Closes every charging panel and clears the error selection without rebinding the
                // list.
                gv_ErrorList.SelectedIndex = -1;
                pn_ErrorCharge.Visible = false;
                pn_E2EErrorCharge.Visible = false;
                pn_UNErrorCharge.Visible = false;
                pn_NewErrorCharge.Visible = false;
                pn_filter.Visible = false;
                break;
            default:
                break;
        }
    }
    #endregion

    #region Control_DetailView detail view modes
    /**
    * the following code is for controling the Display of the error list columns for the claim.
    * based on whether the claim is old or new and on the ER team type there will be different columns to display
    */
    #region control_DetailView definition
    private void Control_DetailView()
    {
        try
        {
            // Old claims show columns 1 and 2 and hide 3 and 4, and new claims the reverse. In
            // both, team type "1" hides columns 6 and 7 and any other type shows them. Missing
            // Session values leave the columns unchanged.
            if ((Session["OldOrNew"].ToString() == "Old"))
            {
                gv_ErrorList.Columns[1].Visible = true;
                gv_ErrorList.Columns[2].Visible = true;
                gv_ErrorList.Columns[3].Visible = false;
                gv_ErrorList.Columns[4].Visible = false;
                if (Session["ERTeamTypeNo"].ToString() == "1")
                {
                    gv_ErrorList.Columns[6].Visible = false;
                    gv_ErrorList.Columns[7].Visible = false;
                }
                else
                {
                    gv_ErrorList.Columns[6].Visible = true;
                    gv_ErrorList.Columns[7].Visible = true;
                }
            }
            else
            {
                gv_ErrorList.Columns[1].Visible = false;
                gv_ErrorList.Columns[2].Visible = false;
                gv_ErrorList.Columns[3].Visible = true;
                gv_ErrorList.Columns[4].Visible = true;

                if (Session["ERTeamTypeNo"].ToString() == "1")
                {
                    gv_ErrorList.Columns[6].Visible = false;
                    gv_ErrorList.Columns[7].Visible = false;
                }
                else
                {
                    gv_ErrorList.Columns[6].Visible = true;
                    gv_ErrorList.Columns[7].Visible = true;
                }
            }
        }
        catch (Exception ex)
        {

        }
    }
    #endregion
    #endregion

    #region Control_ChangeButton definition
    /* this function routine shows or hides the reopen and update claim buttons depending on the audit stage
     * and refreshes the action control for the claim
     */
    private void Control_ChangeButton()
    {
        // Read outside the try blocks, so it needs dv_Reopen to be bound with a row that renders
        // lbl_AuditStageNo.
        string curAuditStageNo = ((Label)dv_Reopen.FindControl("lbl_AuditStageNo")).Text;

        try
        {
            // Reopen shows for stages "7", "9" and "99", and Update Claim hides for "1" and "2".
            // For example, stage 9 shows both, stage 2 shows neither and stage 5 shows only Update
            // Claim.
            if (curAuditStageNo == "7" || curAuditStageNo == "9" || curAuditStageNo == "99")
            {
                bt_Reopen.Visible = true;
            }
            else
            {
                bt_Reopen.Visible = false;
            }
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "Control_ChangeButton: AuditStageNo - Reopen Button:" + ex.Message;
        }

        try
        {
            if (curAuditStageNo == "1" || curAuditStageNo == "2")
            {
                bt_UpdateClaim.Visible = false;
            }
            else
            {
                bt_UpdateClaim.Visible = true;
            }
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "Control_ChangeButton: AuditStageNo - UpdateClaim Button:" + ex.Message;
        }

        try
        {
            String strShowDetail = gv_ClaimList.SelectedDataKey["ShowDetail"].ToString();
            String newClaimErrorTypeNo = dv_Reopen.DataKey["ClaimErrorTypeNo"].ToString();


            // Old claims use action view 0 and new claims view 1. The fourth argument is "3" only
            // for stage 9 with ClaimErrorTypeNo 3 and "-1" otherwise, and new claims also pass the
            // selected row's ShowDetail.
            if (Session["OldorNew"].ToString() == "Old")
            {
                mv_Action.ActiveViewIndex = 0;
                if (curAuditStageNo == "9" && newClaimErrorTypeNo == "3")
                {
                    uc_Action.refresh(dv_Reopen.DataKey["UniqueClaimNo"].ToString(), "98", curAuditStageNo, "3");
                }
                else
                {
                    uc_Action.refresh(dv_Reopen.DataKey["UniqueClaimNo"].ToString(), "98", curAuditStageNo, "-1");
                }
            }
            else
            {
                mv_Action.ActiveViewIndex = 1;
                if (curAuditStageNo == "9" && newClaimErrorTypeNo == "3")
                {
                    uc_NewAction.refresh(dv_Reopen.DataKey["UniqueClaimNo"].ToString(), "98", curAuditStageNo, "3", strShowDetail);
                }
                else
                {
                    uc_NewAction.refresh(dv_Reopen.DataKey["UniqueClaimNo"].ToString(), "98", curAuditStageNo, "-1", strShowDetail);
                }
            }
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "Control_ChangeButton: AuditStageNo - Change Claim Info:" + ex.Message;
        }
    }
    #endregion
    #endregion

    #region File Link Code
    /// <summary>
    /// Sends the file from the first row the file data source selects as a download. An empty
    /// result makes FileData[0] throw, with no catch here.
    /// </summary>
    protected void gvFilelist_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        DataView FileData;

        FileData = (DataView)sql_FileUpload.Select(DataSourceSelectArguments.Empty);

        byte[] buffer = (byte[])FileData[0]["FileContent"];

        // Clearing the response and ending it afterwards keeps page markup out of the downloaded
        // bytes.
        Response.Clear();

        Response.AddHeader("Content-Disposition", "attachment;filename=" + FileData[0]["FileName"].ToString());
        // The content type is always the Word document type, whatever the stored file name's
        // extension.
        Response.ContentType = "application/vnd.openxmlformats-officedocument.wordprocessingml.document";

        HttpContext.Current.Response.BinaryWrite(buffer);
        Response.End();
    }
    #endregion
}
