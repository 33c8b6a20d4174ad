/*
 * Drives a claim-audit page. It builds a tab menu from a data source, shows a list of claims for
 * each audit stage, and switches to a detail view where the selected claim's header, error list,
 * root causes and comments are bound. Hidden fields carry the state shared across postbacks:
 * current stage, screen, job type, claim number, last command, hold status and error counts. Most
 * handlers read these fields rather than their arguments. Button commands enter through
 * bt_OnCommand, which records the command in hf_Transaction; the claim-details control later
 * raises an event handled by sub_SubmitClicked, which reads that field to choose where to return.
 * Binding gv_ErrorList fires gvErrorList_OnDataBound, which recomputes counts, hold status and
 * buttons, so RefreshPage must run before the claim-details control is refreshed with those
 * counts.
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
public partial class VELLENOR_Auditor : System.Web.UI.Page
{
    #region Default Properties
    /// <summary>
    /// Casts the request's profile to the default profile type; a profile of any other type makes
    /// the cast throw.
    /// </summary>
    protected System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return (System.Web.Profile.DefaultProfile)this.Context.Profile;
        }
    }

    protected System.Web.HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }
    #endregion

    /// <summary>
    /// The four control event handlers are attached on every request, postbacks included, because
    /// handlers added in code are not kept between requests; without this, events raised by the
    /// controls on postback would reach no handler.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        uc_ClaimDetails_Review.uc_ClaimDetails += new EventHandler<ClaimDetailsEventArgs>(sub_SubmitClicked);
        uc_InventoryList_Review.uc_InventoryListSelectedIndexChanged += new EventHandler<InventoryListEventArgs>(sub_ReviewInventoryListSelectedIndexChanged);
        uc_InventoryList_Completed.uc_InventoryListSelectedIndexChanged += new EventHandler<InventoryListEventArgs>(sub_CompletedInventoryListSelectedIndexChanged);
        uc_InventoryList_PanelCall.uc_InventoryListSelectedIndexChanged += new EventHandler<InventoryListEventArgs>(sub_PanelInventoryListSelectedIndexChanged);

        // First load only: copies the session user into the page and builds the menu, which also
        // selects the review tab and binds its list. If any step throws, the catch leaves the page
        // only partly set up.
        if (!IsPostBack)
        {
            try
            {
                hf_UserNo.Value = Convert.ToString(Session["SAMUserNo"]);
                // Convert.ToString of a missing query value returns an empty string, so the label
                // is blank rather than null; the text is HTML-encoded before display.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Convert.ToString(Request.QueryString["MenuTitle"]));
                lbl_UserName.Text = "( " + Convert.ToString(Session["SAMUserName"]) + " )";
                LoadMenu();
            }
            catch (Exception ex)
            { }
        }
    }

    #region Page Functions

    /// <summary>
    /// Reloads the review list when the checkbox changes, passing its state as the string "True" or
    /// "False".
    /// </summary>
    protected void cb_ShowBuddyClaimReview_CheckedChanged(object sender, EventArgs e)
    {
        uc_InventoryList_Review.Refresh("2", hf_JobTypeNo.Value, cb_ShowBuddyClaimReview.Checked.ToString());
        uc_InventoryList_Review.DataBind();
    }

    /// <summary>
    /// Same as the review checkbox, but for the panel-call list, using the stage currently held in
    /// hf_AuditStageNo.
    /// </summary>
    protected void cb_ShowBuddyClaimPanel_CheckedChanged(object sender, EventArgs e)
    {
        uc_InventoryList_PanelCall.Refresh(hf_AuditStageNo.Value, hf_JobTypeNo.Value, cb_ShowBuddyClaimPanel.Checked.ToString());
        uc_InventoryList_PanelCall.DataBind();
    }

    /// <summary>
    /// Central handler for command buttons. The command name is stored first because
    /// sub_SubmitClicked, raised later by the claim-details control, reads hf_Transaction to pick
    /// the screen to return to. Commands not listed return without action.
    /// </summary>
    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        hf_Transaction.Value = e.CommandName;

        switch (hf_Transaction.Value)
        {
            case "CheckNewClaim":
                {
                    GetNewClaim();
                    break;
                }

            #region Back to list

            case "BackToList":
                {
                    // Leaves the detail view and rebinds the list matching the stored stage: "2"
                    // shows view 1 with the review list, "4" view 2 with the panel list, and "9"
                    // view 3 with the completed list. Any other stage only switches the divider.
                    mv_AuditDivider.ActiveViewIndex = 0;

                    if (hf_AuditStageNo.Value == "2")
                    {
                        mv_AuditScreen.ActiveViewIndex = 1;
                        uc_InventoryList_Review.Refresh(hf_AuditStageNo.Value, hf_JobTypeNo.Value, cb_ShowBuddyClaimReview.Checked.ToString());
                        uc_InventoryList_Review.DataBind();
                    }
                    else if (hf_AuditStageNo.Value == "4")
                    {
                        mv_AuditScreen.ActiveViewIndex = 2;
                        uc_InventoryList_PanelCall.Refresh(hf_AuditStageNo.Value, hf_JobTypeNo.Value, cb_ShowBuddyClaimPanel.Checked.ToString());
                        uc_InventoryList_PanelCall.DataBind();
                    }
                    else if (hf_AuditStageNo.Value == "9")
                    {
                        mv_AuditScreen.ActiveViewIndex = 3;
                        uc_InventoryList_Completed.Refresh(hf_AuditStageNo.Value, hf_JobTypeNo.Value, (0).ToString());
                        uc_InventoryList_Completed.DataBind();
                    }

                    break;
                }
            #endregion

            #region End Session

            case "ShowEndSession":
                {
                    // Clearing the earlier choice keeps a reason selected for a previous claim
                    // from being submitted again.
                    clrbl_EndSessionReason.SelectedIndex = -1;
                    mpe_EndSession.Show();
                    break;
                }

            case "SaveEndSession":
                {
                    // Names and values are paired by position, so both arrays must keep the same
                    // order and length. Session["SAMUserNo"] is dereferenced directly, so a
                    // missing session value throws here.
                    string[] ParameterNames = { "UniqueClaimNo", "Transaction", "CancelReasonNo", "UserNo" };
                    string[] ParameterValues = { hf_UniqueClaimNo.Value, 
                                                   "CC",
                                                   clrbl_EndSessionReason.SelectedValue,
                                                   Session["SAMUserNo"].ToString() };
                    PhoenixUtils.sub_StoredProcedure_NonQuery("VELLENOR_Audit_Open_Transaction", ParameterNames, ParameterValues);
                    mv_AuditDivider.ActiveViewIndex = 0;
                    // Returns to the review tab. Items[1] needs the menu to have loaded at least
                    // two tabs.
                    mn_AuditScreen.Items[1].Selected = true;
                    mv_AuditScreen.ActiveViewIndex = 1;
                    uc_InventoryList_Review.Refresh(hf_AuditStageNo.Value, hf_JobTypeNo.Value, cb_ShowBuddyClaimReview.Checked.ToString());
                    uc_InventoryList_Review.DataBind();
                    pn_SampleTitle.Visible = false;
                    break;
                }

            #endregion

            #region Hold Claim

            case "ShowHoldPanel":
                {
                    // Resets both the reason and the comment box so each hold starts empty.
                    clrbl_OnHoldReason.SelectedIndex = -1;
                    tb_OnHoldComments.Text = "";
                    mpe_HoldReason.Show();
                    break;
                }

            case "SaveHoldReason":
                {
                    // Stores the hold reason and comments through the shared stored procedure,
                    // then asks the claim-details control to submit. Stage "4" uses SubmitAll with
                    // the user number; every other stage uses Submit. sub_SubmitClicked later
                    // treats "SaveHoldReason" like a normal submit.
                    string[] ParameterNames = { "UniqueClaimNo", "Transaction", "OnHoldReasonNo", "OnHoldComments", "UserNo" };
                    string[] ParameterValues = { hf_UniqueClaimNo.Value, 
                                                   "HC",
                                                   clrbl_OnHoldReason.SelectedValue,
                                                   tb_OnHoldComments.Text,
                                                   Session["SAMUserNo"].ToString() };

                    PhoenixUtils.sub_StoredProcedure_NonQuery("VELLENOR_Audit_Open_Transaction", ParameterNames, ParameterValues);

                    if (hf_AuditStageNo.Value == "4")
                        uc_ClaimDetails_Review.SubmitAll(hf_Transaction.Value, hf_UniqueClaimNo.Value, hf_ErrorType.Value, hf_UserNo.Value);
                    else
                        uc_ClaimDetails_Review.Submit(hf_Transaction.Value, hf_UniqueClaimNo.Value, hf_ErrorType.Value);
                    break;
                }

            #endregion

            #region Unhold Claim

            case "UnholdClaim":
                {
                    // No stored procedure runs for an unhold. The control receives "UnholdClaim"
                    // as the transaction, and its completion event makes sub_SubmitClicked reload
                    // the same claim instead of returning to a list.
                    if (hf_AuditStageNo.Value == "4")
                        uc_ClaimDetails_Review.SubmitAll(hf_Transaction.Value, hf_UniqueClaimNo.Value, hf_ErrorType.Value, hf_UserNo.Value);
                    else
                        uc_ClaimDetails_Review.Submit(hf_Transaction.Value, hf_UniqueClaimNo.Value, hf_ErrorType.Value);

                    break;
                }

            #endregion

            #region Submit/Finish

            case "SubmitClaim":
                {
                    // hf_ErrorType ("FE", "PE" or "NE"), written at the last error-grid bind,
                    // passes the claim's error class into the control.
                    uc_ClaimDetails_Review.Submit(hf_Transaction.Value, hf_UniqueClaimNo.Value, hf_ErrorType.Value);
                    break;
                }

            case "SubmitPanelCall":
                {
                    uc_ClaimDetails_Review.SubmitAll(hf_Transaction.Value, hf_UniqueClaimNo.Value, hf_ErrorType.Value, hf_UserNo.Value);
                    break;
                }

            #endregion

            case "AddNewError":
                {
                    // Opens the error screen in the iframe popup for a new error on the current
                    // claim.
                    iFrameSrc(e.CommandName);
                    break;
                }

            #region Submit / Close buttons in Error Screen
            case "SubmitError":
                {
                    // Rebinding gv_ErrorList also reruns gvErrorList_OnDataBound, so counts, hold
                    // status and buttons reflect the error just saved.
                    mpe_pn_ErrorCharge.Hide();
                    gv_ErrorList.DataBind();
                    gv_RootCause.DataBind();
                    gv_Comments.DataBind();
                    break;
                }

            case "CloseError":
                {
                    mpe_pn_ErrorCharge.Hide();
                    break;
                }

            // After a response is recorded, the same three grids are rebound so the response state
            // and the panel-call count update.
            case "RespondError":
                {
                    mpe_pn_Response.Hide();
                    gv_ErrorList.DataBind();
                    gv_RootCause.DataBind();
                    gv_Comments.DataBind();
                    break;
                }
            #endregion

            default:
                return;
        }
    }

    /// <summary>
    /// Runs when the claim-details control reports a submit. Result number "3" takes the second
    /// branch, which picks the list view from hf_ScreenNo and always rebinds the review list. Every
    /// other result picks the view from the stage. In both branches, an unhold reloads the claim in
    /// place.
    /// </summary>
    protected void sub_SubmitClicked(object sender, ClaimDetailsEventArgs e)
    {
        #region Click submit at audit details form

        hf_ClaimErrorNo.Value = e.AuditResultNo;

        if (hf_ClaimErrorNo.Value != "3")
        {
            if (hf_Transaction.Value == "SubmitClaim" || hf_Transaction.Value == "SaveHoldReason")
            {
                mv_AuditDivider.ActiveViewIndex = 0;

                // Stage "1" shows view 0 without refreshing a list. Stage "2" refreshes the review
                // list. Every other stage refreshes and binds the panel list. The review list is
                // bound afterwards in all three cases.
                if (hf_AuditStageNo.Value == "1")
                    mv_AuditScreen.ActiveViewIndex = 0;
                else if (hf_AuditStageNo.Value == "2")
                {
                    mv_AuditScreen.ActiveViewIndex = 1;
                    uc_InventoryList_Review.Refresh(hf_AuditStageNo.Value, hf_JobTypeNo.Value, cb_ShowBuddyClaimReview.Checked.ToString());
                }
                else
                {
                    mv_AuditScreen.ActiveViewIndex = 2;
                    uc_InventoryList_PanelCall.Refresh(hf_AuditStageNo.Value, hf_JobTypeNo.Value, cb_ShowBuddyClaimPanel.Checked.ToString());
                    uc_InventoryList_PanelCall.DataBind();
                }

                uc_InventoryList_Review.DataBind();
            }

            #region Submit At Panel Call screen

            else if (hf_Transaction.Value == "SubmitPanelCall")
            {
                // A panel-call submit always returns to view 2 and rebinds the panel list,
                // whatever the stage.
                mv_AuditDivider.ActiveViewIndex = 0;
                mv_AuditScreen.ActiveViewIndex = 2;
                uc_InventoryList_PanelCall.Refresh(hf_AuditStageNo.Value, hf_JobTypeNo.Value, cb_ShowBuddyClaimPanel.Checked.ToString());
                uc_InventoryList_PanelCall.DataBind();
            }

            #endregion

            #region Click Unhold at audit details form

            else if (hf_Transaction.Value == "UnholdClaim")
            {
                // Stays on the detail view and reloads the claim, so hold status and buttons are
                // recomputed from the header.
                RefreshPage(hf_UniqueClaimNo.Value);
            }

            #endregion
        }

        else
        {
            #region Click submit at audit details form

            if (hf_Transaction.Value == "SubmitClaim" || hf_Transaction.Value == "SaveHoldReason")
            {
                mv_AuditDivider.ActiveViewIndex = 0;

                // Only screens "1" and "2" change the view here; other screen numbers keep the
                // current view while the review list is still rebound.
                if (hf_ScreenNo.Value == "1")
                    mv_AuditScreen.ActiveViewIndex = 0;
                else if (hf_ScreenNo.Value == "2")
                    mv_AuditScreen.ActiveViewIndex = 1;

                uc_InventoryList_Review.Refresh(hf_AuditStageNo.Value, hf_JobTypeNo.Value, cb_ShowBuddyClaimReview.Checked.ToString());
                uc_InventoryList_Review.DataBind();
            }
            #endregion

            #region Submit At Panel Call screen

            else if (hf_Transaction.Value == "SubmitPanelCall")
            {
                mv_AuditDivider.ActiveViewIndex = 0;
                mv_AuditScreen.ActiveViewIndex = 2;
                uc_InventoryList_PanelCall.Refresh(hf_AuditStageNo.Value, hf_JobTypeNo.Value, cb_ShowBuddyClaimPanel.Checked.ToString());
                uc_InventoryList_PanelCall.DataBind();
            }
            #endregion

            #region Click Unhold at audit details form

            else if (hf_Transaction.Value == "UnholdClaim")
            {
                RefreshPage(hf_UniqueClaimNo.Value);
            }

            #endregion
        }
        #endregion
    }

    protected void gvErrorList_OnRowCommand(object sender, GridViewCommandEventArgs e)
    {
        #region Opening

        // Modify and OpenResponse select the clicked row, using the command argument as its index,
        // so that SelectedDataKey in iFrameSrc refers to that row. Delete runs the data source's
        // delete, whose Deleted event rebinds the dependent grids.
        switch (e.CommandName)
        {
            case "Modify":
            case "OpenResponse":
                {
                    // Convert.ToInt32 throws on a non-numeric command argument.
                    gv_ErrorList.SelectedIndex = Convert.ToInt32(e.CommandArgument);
                    iFrameSrc(e.CommandName);
                    break;
                }
            case "Delete":
                {
                    sql_gvErrorList.Delete();
                    break;
                }
        }
        #endregion
    }

    /// <summary>
    /// Root causes and comments are tied to the error list, so they are rebound once a delete
    /// completes.
    /// </summary>
    protected void sql_gvErrorList_Deleted(object sender, SqlDataSourceStatusEventArgs e)
    {
        gv_RootCause.DataBind();
        gv_Comments.DataBind();
    }
    #endregion

    #region Custom Functions

    /// <summary>
    /// Builds one menu item per data row, using TabName as text and TabValue as value.
    /// mn_AuditScreen_OnMenuItemClick later parses these values as view indexes. It then opens the
    /// review tab with stage "2" and job type "20" and binds the review list, passing "0" as the
    /// third argument where the checkbox handlers pass "True" or "False".
    /// </summary>
    private void LoadMenu()
    {
        // The cast expects the data source to return a DataView. Looping over dv_Menu.Table.Rows
        // reads the underlying table, so any sort or filter on the view is not applied to the
        // menu.
        DataView dv_Menu = (DataView)sql_mn_AuditScreen.Select(DataSourceSelectArguments.Empty);

        mn_AuditScreen.Items.Clear();

        foreach (DataRow dr in dv_Menu.Table.Rows)
        {
            MenuItem mi = new MenuItem(dr["TabName"].ToString(), dr["TabValue"].ToString());
            mn_AuditScreen.Items.Add(mi);
        }

        // With fewer than two rows, Items[1] throws, and the catch in Page_Load leaves the page
        // partly initialised.
        mn_AuditScreen.Items[1].Selected = true;
        mv_AuditScreen.ActiveViewIndex = 1;
        pn_SampleTitle.Visible = false;

        hf_AuditStageNo.Value = "2";
        hf_JobTypeNo.Value = "20";

        uc_InventoryList_Review.Refresh(hf_AuditStageNo.Value, hf_JobTypeNo.Value, (0).ToString());
        uc_InventoryList_Review.DataBind();
    }

    protected void mn_AuditScreen_OnMenuItemClick(object sender, MenuEventArgs e)
    {
        mv_AuditDivider.ActiveViewIndex = 0;
        // The item value doubles as the view index, so a non-numeric value throws in
        // Convert.ToInt16.
        mv_AuditScreen.ActiveViewIndex = Convert.ToInt16(e.Item.Value);

        // Each known value sets the screen and stage that the other handlers read: "0" gives
        // screen 1 and stage 1 with the sample selector shown; "1" gives 2 and 2; "2" gives 3 and
        // 4; "3" gives 4 and 11. Other values leave the hidden fields unchanged.
        switch (e.Item.Value)
        {
            case "0":
                {
                    hf_ScreenNo.Value = "1";
                    hf_AuditStageNo.Value = "1";
                    mv_AuditScreen.ActiveViewIndex = 0;
                    pn_SampleTitle.Visible = true;
                    pn_BackToSearch.Visible = false;
                    // Rebinding the sample dropdown supplies the SampleNo that GetNewClaim sends.
                    dd_SampleTitle.DataBind();
                    break;
                }
            case "1":
                {
                    hf_ScreenNo.Value = "2";
                    hf_AuditStageNo.Value = "2";
                    pn_SampleTitle.Visible = false;

                    uc_InventoryList_Review.Refresh(hf_AuditStageNo.Value, hf_JobTypeNo.Value, cb_ShowBuddyClaimReview.Checked.ToString());
                    uc_InventoryList_Review.DataBind();
                    break;
                }
            case "2":
                {
                    hf_ScreenNo.Value = "3";
                    hf_AuditStageNo.Value = "4";
                    pn_SampleTitle.Visible = false;
                    uc_InventoryList_PanelCall.Refresh(hf_AuditStageNo.Value, hf_JobTypeNo.Value, cb_ShowBuddyClaimPanel.Checked.ToString());
                    uc_InventoryList_PanelCall.DataBind();
                    break;
                }
            case "3":
                {
                    hf_ScreenNo.Value = "4";
                    hf_AuditStageNo.Value = "11";
                    pn_SampleTitle.Visible = false;

                    uc_InventoryList_Completed.Refresh(hf_AuditStageNo.Value, hf_JobTypeNo.Value, (0).ToString());
                    uc_InventoryList_Completed.DataBind();
                    break;
                }
        }
    }

    /// <summary>
    /// Asks the stored procedure for the next claim for this user and sample. A non-empty scalar
    /// result is treated as the claim number and opened in edit mode. An empty result keeps the
    /// user on view 0 and stamps the time of the check.
    /// </summary>
    protected void GetNewClaim()
    {
        string[] ParameterNames = { "UserNo", "Transaction", "SampleNo" };
        string[] ParameterValues = { Session["SAMUserNo"].ToString(), "NC", dd_SampleTitle.SelectedValue };

        string ReturnValue;

        ReturnValue = PhoenixUtils.sub_StoredProcedure_Scalar("VELLENOR_Audit_Open_Transaction", ParameterNames, ParameterValues);

        if (ReturnValue.Length > 0)
        {
            // These settings come before RefreshPage, but binding the error grid inside
            // RefreshPage runs gvErrorList_OnDataBound, which sets submit visibility again from
            // the stage and hold status.
            bt_SubmitPanelCall.Visible = false;
            bt_Submit.Visible = true;
            bt_Cancel.Visible = true;
            pn_AddNewError.Visible = true;
            
            RefreshPage(ReturnValue);

            foreach (GridViewRow gr in gv_ErrorList.Rows)
            {
                gr.FindControl("tr_Review").Visible = false;
                gr.FindControl("tr_PanelCall").Visible = true;
            }

            // Called after RefreshPage so the control receives the error counts and stage that the
            // DataBound handler has just written into the hidden fields.
            uc_ClaimDetails_Review.Refresh("Edit", hf_UserNo.Value, "A2", hf_UniqueClaimNo.Value,
                                           hf_PaymentErrorCount.Value, hf_ProcessingErrorCount.Value,
                                           hf_AuditStageNo.Value);

            gv_ErrorList.DataBind();
            gv_RootCause.DataBind();
            gv_Comments.DataBind();
        }
        else
        {
            mv_AuditDivider.ActiveViewIndex = 0;
            mv_AuditScreen.ActiveViewIndex = 0;
            // DateTime.Now is formatted in the server's current culture.
            lbl_LastCheckupTime.Text = "Last check up time: " + DateTime.Now.ToString();
        }
    }

    /// <summary>
    /// Takes the claim number and stage from the event and reloads the claim. Details open in
    /// "View" mode when the claim is on hold or the stage is "3", and in "Edit" mode otherwise.
    /// hf_OnHold is written during RefreshPage; if it holds neither "True" nor "False", the details
    /// control is not refreshed.
    /// </summary>
    protected void sub_ReviewInventoryListSelectedIndexChanged(object sender, InventoryListEventArgs e)
    {
        mv_AuditDivider.ActiveViewIndex = 1;
        hf_UniqueClaimNo.Value = e.InventoryListSelectedIndex;
        hf_AuditStageNo.Value = e.AuditStageNo;

        RefreshPage(hf_UniqueClaimNo.Value);
        if (hf_OnHold.Value == "False")
        {
            if (hf_AuditStageNo.Value == "3")
                uc_ClaimDetails_Review.Refresh("View", hf_UserNo.Value, "A2", hf_UniqueClaimNo.Value,
                                           hf_PaymentErrorCount.Value, hf_ProcessingErrorCount.Value,
                                           hf_AuditStageNo.Value);
            else
                uc_ClaimDetails_Review.Refresh("Edit", hf_UserNo.Value, "A2", hf_UniqueClaimNo.Value,
                                           hf_PaymentErrorCount.Value, hf_ProcessingErrorCount.Value,
                                           hf_AuditStageNo.Value);
        }
        else if (hf_OnHold.Value == "True")
            uc_ClaimDetails_Review.Refresh("View", hf_UserNo.Value, "A2", hf_UniqueClaimNo.Value,
                                           hf_PaymentErrorCount.Value, hf_ProcessingErrorCount.Value,
                                           hf_AuditStageNo.Value);
    }

    protected void sub_PanelInventoryListSelectedIndexChanged(object sender, InventoryListEventArgs e)
    {
        mv_AuditDivider.ActiveViewIndex = 1;
        hf_AuditStageNo.Value = e.AuditStageNo;
        hf_UniqueClaimNo.Value = e.InventoryListSelectedIndex;
        // Only the panel-call submit is shown before reloading. The DataBound handler then sets
        // the final visibility from the stage and hold status.
        bt_SubmitPanelCall.Visible = true;
        bt_Submit.Visible = false;
        bt_Cancel.Visible = false;


        RefreshPage(hf_UniqueClaimNo.Value);

        if (hf_OnHold.Value == "False")
            uc_ClaimDetails_Review.Refresh("Edit", hf_UserNo.Value, "A2", hf_UniqueClaimNo.Value,
                                           hf_PaymentErrorCount.Value, hf_ProcessingErrorCount.Value,
                                           hf_AuditStageNo.Value);
        else if (hf_OnHold.Value == "True")
            uc_ClaimDetails_Review.Refresh("View", hf_UserNo.Value, "A2", hf_UniqueClaimNo.Value,
                                           hf_PaymentErrorCount.Value, hf_ProcessingErrorCount.Value,
                                           hf_AuditStageNo.Value);
    }

    /// <summary>
    /// Always opens details read-only. The stage is not taken from the event, so hf_AuditStageNo
    /// keeps the value from the last menu or list action. The header is refreshed here and again
    /// inside RefreshPage.
    /// </summary>
    protected void sub_CompletedInventoryListSelectedIndexChanged(object sender, InventoryListEventArgs e)
    {
        mv_AuditDivider.ActiveViewIndex = 1;
        hf_UniqueClaimNo.Value = e.InventoryListSelectedIndex;
        uc_ClaimHeader_Review.Refresh(hf_UniqueClaimNo.Value);

        RefreshPage(hf_UniqueClaimNo.Value);
        uc_ClaimDetails_Review.Refresh("View", hf_UserNo.Value, "A2", hf_UniqueClaimNo.Value,
                                       hf_PaymentErrorCount.Value, hf_ProcessingErrorCount.Value,
                                       hf_AuditStageNo.Value);
    }

    /// <summary>
    /// Clears the hold inputs, switches to the detail view and reloads the header before binding
    /// the grids. The header must come first because the error grid's DataBound handler reads the
    /// hold status from it.
    /// </summary>
    protected void RefreshPage(string UniqueClaimNo)
    {
        clrbl_OnHoldReason.SelectedIndex = -1;
        tb_OnHoldComments.Text = "";
        mv_AuditDivider.ActiveViewIndex = 1;
        hf_UniqueClaimNo.Value = UniqueClaimNo;
        uc_ClaimHeader_Review.Refresh(hf_UniqueClaimNo.Value);
        gv_ErrorList.DataBind();
        gv_RootCause.DataBind();
        gv_Comments.DataBind();
    }

    /// <summary>
    /// Recomputes, from the bound rows, the error counts, error class, primary and secondary flags,
    /// hold status and every button's state. Rows with status "R" are skipped entirely. Example:
    /// three rows with NHErrorTypeNo 1, 2 and 2 give a payment count of 1, a processing count of 2
    /// and error type "FE", because payment errors take precedence. Only type-2 rows give "PE", and
    /// no counted rows give "NE".
    /// </summary>
    protected void gvErrorList_OnDataBound(object sender, EventArgs e)
    {
        int PanelCallCount = 0;
        int PaymentErrorCount = 0;
        int ProcessingErrorCount = 0;

        hf_PrimaryExists.Value = "False";
        hf_SecondaryExists.Value = "False";

        #region Load Error Count (Payment,Processing,Primary,Secondary)

        // If reading a data key throws, the catch keeps the counts and error type from the
        // previous bind, while the hold status and buttons below are still set.
        try
        {
            foreach (GridViewRow gr in gv_ErrorList.Rows)
            {
                if (gv_ErrorList.DataKeys[gr.RowIndex].Values["ErrorStatus"].ToString() != "R")
                {
                    #region Review Mode

                    if (gv_ErrorList.DataKeys[gr.RowIndex].Values["ErrorStatus"].ToString() == "N" &&
                        gv_ErrorList.DataKeys[gr.RowIndex].Values["AuditStageNo"].ToString() == "2")
                        gr.FindControl("tr_Review").Visible = true;
                    #endregion

                    if (gv_ErrorList.DataKeys[gr.RowIndex].Values["NHErrorTypeNo"].ToString() == "1")
                        PaymentErrorCount++;

                    if (gv_ErrorList.DataKeys[gr.RowIndex].Values["NHErrorTypeNo"].ToString() == "2")
                        ProcessingErrorCount++;

                    // Any counted error not flagged "1" marks a secondary. The validator rejects a
                    // secondary with no primary.
                    if (gv_ErrorList.DataKeys[gr.RowIndex].Values["ErrorFlagNo"].ToString() == "1")
                        hf_PrimaryExists.Value = "True";
                    else
                        hf_SecondaryExists.Value = "True";
                }
            }

            hf_PaymentErrorCount.Value = PaymentErrorCount.ToString();
            hf_ProcessingErrorCount.Value = ProcessingErrorCount.ToString();

            if (PaymentErrorCount > 0)
                hf_ErrorType.Value = "FE";
            else if (ProcessingErrorCount > 0)
                hf_ErrorType.Value = "PE";
            else
                hf_ErrorType.Value = "NE";
        }
        catch (Exception ex)
        { }
        #endregion

        hf_OnHold.Value = uc_ClaimHeader_Review.GetHoldStatus();

        // bt1 is the submit button for the current stage and bt2 the other one: stage "4" makes
        // the panel-call submit primary, and every other stage the regular submit. bt1 is shown
        // and bt2 hidden before the hold status adjusts them.
        Button bt1 = bt_Submit;
        Button bt2 = bt_SubmitPanelCall;

        if (hf_AuditStageNo.Value == "4")
        {
            bt1 = bt_SubmitPanelCall;
            bt2 = bt_Submit;
        }

        bt1.Visible = true;
        bt2.Visible = false;

        GridView gv = gv_ErrorList;

        if (hf_OnHold.Value == "False")
        {
            bt_OnHold.Visible = true;
            bt_Unhold.Visible = false;
            bt1.Enabled = true;

            if (hf_AuditStageNo.Value == "4")
            {
                pn_AddNewError.Visible = true;

                foreach (GridViewRow gr in gv.Rows)
                {
                    // In stage "4", rows with status "P" show the review row; others show the
                    // panel-call row. The response link is disabled when the response detail reads
                    // "No action required". Each other such row whose Response is "R" or "N"
                    // counts as an open panel call.
                    if (gv_ErrorList.DataKeys[gr.RowIndex].Values["ErrorStatus"].ToString() == "P")
                    {
                        gr.FindControl("tr_Review").Visible = true;
                        gr.FindControl("tr_PanelCall").Visible = false;
                    }
                    else
                    {
                        gr.FindControl("tr_PanelCall").Visible = true;

                        #region Response Enable

                        LinkButton lbt = ((LinkButton)(gr.FindControl("lbt_Response")));

                        if (gv_ErrorList.DataKeys[gr.RowIndex].Values["ResponseDetail"].ToString() == "No action required")
                            lbt.Enabled = false;
                        else
                        {
                            if (gv_ErrorList.DataKeys[gr.RowIndex].Values["Response"].ToString() == "R" ||
                            gv_ErrorList.DataKeys[gr.RowIndex].Values["Response"].ToString() == "N")
                                PanelCallCount++;

                            lbt.Enabled = true;
                        }
                        #endregion
                    }
                }

                // Panel-call submit is enabled only when no open panel calls remain. Example: two
                // rows with Response "R" give a count of 2, so the button stays disabled.
                bt_SubmitPanelCall.Enabled = PanelCallCount == 0;
            }
            else if (hf_AuditStageNo.Value == "3")
            {
                // Stage "3" is read-only: submit, hold, add-error and cancel are hidden, along
                // with each row's review panel.
                bt1.Visible = false;
                bt_OnHold.Visible = false;

                foreach (GridViewRow gr in gv.Rows)
                    gr.FindControl("tr_Review").Visible = false;

                pn_AddNewError.Visible = false;
                bt_Cancel.Visible = false;
            }
            else if (hf_AuditStageNo.Value == "2")
            {
                pn_AddNewError.Visible = true;
                bt_Cancel.Visible = true;

                foreach (GridViewRow gr in gv.Rows)
                    gr.FindControl("tr_Review").Visible = true;
            }
            else if (hf_AuditStageNo.Value == "11")
            {
                // Stage "11" hides the same buttons but leaves the row panels as earlier steps set
                // them.
                bt1.Visible = false;
                bt_OnHold.Visible = false;
                pn_AddNewError.Visible = false;
                bt_Cancel.Visible = false;
            }
        }
        else if (hf_OnHold.Value == "True")
        {
            // A held claim shows only Unhold. Submit is disabled and every editing control and row
            // panel is hidden. A hold value other than "True" or "False" leaves the earlier
            // settings in place.
            bt_OnHold.Visible = false;
            bt_Unhold.Visible = true;
            bt1.Enabled = false;
            pn_AddNewError.Visible = false;
            bt_Cancel.Visible = false;

            foreach (GridViewRow gr in gv.Rows)
            {
                gr.FindControl("tr_Review").Visible = false;
                gr.FindControl("tr_PanelCall").Visible = false;
            }
        }
    }

    #region Iframe URL Generator

    private void iFrameSrc(string Mode)
    {
        switch (Mode)
        {
            case "AddNewError":
                {
                    iframe_UN2000E.Attributes.Add("src", "./VELLENOR_Audit_ErrorScreen.aspx?Mode=I&UC=" + hf_UniqueClaimNo.Value +
                                                                                      "&JTN=20&UE=0&AS=" + hf_AuditStageNo.Value);
                    mpe_pn_ErrorCharge.Show();
                    break;
                }
            case "Modify":
                {
                    iframe_UN2000E.Attributes.Add("src", "./VELLENOR_Audit_ErrorScreen.aspx?Mode=U&UC=" + gv_ErrorList.SelectedDataKey.Values["UniqueClaimNo"].ToString() +
                                                                                      "&JTN=20&UE=" + gv_ErrorList.SelectedDataKey.Values["UniqueErrorNo"].ToString() +
                                                                                      "&AS=" + hf_AuditStageNo.Value);
                    mpe_pn_ErrorCharge.Show();
                    break;
                }
            case "OpenResponse":
                {
                    iframe_UN2000R.Attributes.Add("src", "./VELLENOR_Audit_Response.aspx?JTN=20&UE=" + gv_ErrorList.SelectedDataKey.Values["UniqueErrorNo"].ToString() +
                                                                                      "&UC=" + gv_ErrorList.SelectedDataKey.Values["UniqueClaimNo"].ToString() + "&AS=" + hf_AuditStageNo.Value);
                    mpe_pn_Response.Show();
                    break;
                }
        }
    }
    #endregion

    /// <summary>
    /// Fails only when a secondary error exists without a primary one. No errors at all, or any
    /// primary error, passes. Both flags come from the last error-grid bind.
    /// </summary>
    protected void cv_tb_CheckPrimaryError_ServerValidate(object source, ServerValidateEventArgs args)
    {

        if (hf_PrimaryExists.Value == "False" && hf_SecondaryExists.Value == "True")
            args.IsValid = false;
        else
            args.IsValid = true;

    }

    protected void sql_Submit_Updated(object sender, SqlDataSourceStatusEventArgs e)
    {
        string msg = "";

        msg = e.Command.Parameters["@ReturnMessage"].Value.ToString();

        // The message is encoded as a JavaScript string because it is placed inside single quotes
        // in the script.
        if (msg.Length > 0)
            RegisterStartupScript("", "<script>alert('" + HttpUtility.JavaScriptStringEncode(msg) + "') </script>");
    }

    #endregion

}
