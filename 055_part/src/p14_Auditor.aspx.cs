/*
 * Runs an audit screen in which a tab menu, loaded from a data source, switches between a
 * new-claim tab, a review list and a released list, and picking or fetching a claim opens it in a
 * detail divider. Hidden fields carry state across postbacks. hf_UniqueClaimNo and hf_AuditStageNo
 * build the URL of the error-entry iframe, and hf_ScreenNo decides where to go after an action.
 * The error counts and primary/secondary flags written when gv_ErrorList binds are read by the
 * server validators. Hold, submit, not-audited and cancel commands either set parameters on
 * sql_Submit and update dv_ClaimType, or call p14_Audit_Open_Transaction directly, and then load
 * the next new claim or return to the review list.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using AjaxControlToolkit;
using Sam3_Controls;

public partial class p14_Auditor : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            try
            {
                // This throws if MenuTitle or the session user name is missing. The catch then
                // passes the error on to the error page.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
                lbl_UserName.Text = "( " + Session["SAMUserName"].ToString() + " )";
                // The menu is built only on the first request; later postbacks keep the items the
                // control already holds.
                PopulateMenu();
            }
            catch (Exception ex)
            {
                throw;
            }
        }
    }

    private void PopulateMenu()
    {
        // The selected rows become menu items in row order, with TabName as text and TabValue as
        // the value that mn_AuditScreen_OnMenuItemClick later reads as a view index.
        DataView dv = (DataView)sql_mn_AuditScreen.Select(DataSourceSelectArguments.Empty);
        System.Web.UI.WebControls.MenuItem mi;
        mn_AuditScreen.Items.Clear();
        foreach (DataRow dr in dv.Table.Rows)
        {
            mi = new System.Web.UI.WebControls.MenuItem(dr["TabName"].ToString(), dr["TabValue"].ToString());
            mn_AuditScreen.Items.Add(mi);
        }

        // At least two rows must come back, because the second item and view index 1 are selected
        // by position; with fewer rows Items[1] throws.
        mn_AuditScreen.Items[1].Selected = true;
        mv_AuditScreen.ActiveViewIndex = 1;
        pn_SampleTitle.Visible = false;
    }

    /// <summary>
    /// Opens one claim for editing. The on-hold inputs are cleared and the edit panels shown, and
    /// hf_UniqueClaimNo and hf_AuditStageNo are stored so that iFrameSrc and the CancelClaim
    /// command can use them later.
    /// </summary>
    protected void gv_ClaimList_Refresh(string UniqueClaimNo)
    {
        pn_AddNewError.Visible = true;
        pn_Action.Visible = true;

        clrbl_OnHoldReason.SelectedIndex = -1;
        tb_OnHoldComments.Text = "";
        mv_AuditDivider.ActiveViewIndex = 1;

        hf_UniqueClaimNo.Value = UniqueClaimNo;
        hf_AuditStageNo.Value = "2";

        string[] key_fields = { "Transaction", "UniqueClaimNo" };
        string[] value_fields = { "A1", UniqueClaimNo };
        // Fills gv_ClaimList from p14_Audit_Open_Transaction with Transaction "A1" and this claim
        // number. The dependent views are then rebound so they read the new hidden values.
        PhoenixUtils.sub_GridView(gv_ClaimList, "p14_Audit_Open_Transaction", key_fields, value_fields);
        dv_ClaimType.DataBind();

        gv_ErrorList.DataBind();
        gv_RootCause.DataBind();
        gv_Comments.DataBind();
    }

    /// <summary>
    /// Asks p14_Audit_Open_Transaction ("NC") for the next claim of the chosen sample for the
    /// current user, and receives the claim number as a scalar.
    /// </summary>
    protected void get_NewClaim()
    {
        string[] key_fields = { "UserNo", "Transaction", "SampleNo" };
        string[] value_fields = { Session["SAMUserNo"].ToString(), "NC", dd_SampleTitle.SelectedValue };
        string UniqueClaimNo = PhoenixUtils.sub_StoredProcedure_Scalar("p14_Audit_Open_Transaction", key_fields, value_fields);
        // An empty result means no claim was available. In that case the screen returns to view 0
        // and stamps the check time instead of opening a claim.
        if (UniqueClaimNo.Length > 0)
        {
            gv_ClaimList_Refresh(UniqueClaimNo);
            // Switching the details view to Edit happens after the refresh, so the grids are
            // rebound again afterwards.
            dv_ClaimType.ChangeMode(DetailsViewMode.Edit);
            gv_ErrorList.DataBind();
            gv_RootCause.DataBind();
            gv_Comments.DataBind();
        }
        else
        {
            mv_AuditDivider.ActiveViewIndex = 0;
            mv_AuditScreen.ActiveViewIndex = 0;
            lbl_LastCheckupTime.Text = "Last check up time: " + DateTime.Now.ToString();
        }
    }

    /// <summary>
    /// The item value is used directly as the view index, so any value that is not numeric throws
    /// in Convert.ToInt16. Tab "0" also marks hf_ScreenNo as "1", and tab "1" marks it as "2",
    /// which sets where the claim commands return to later.
    /// </summary>
    protected void mn_AuditScreen_OnMenuItemClick(object sender, MenuEventArgs e)
    {
        mv_AuditDivider.ActiveViewIndex = 0;
        mv_AuditScreen.ActiveViewIndex = Convert.ToInt16(e.Item.Value);
        if (e.Item.Value == "0")
        {
            hf_ScreenNo.Value = "1";
            mv_AuditScreen.ActiveViewIndex = 0;
            pn_SampleTitle.Visible = true;
            pn_BackToSearch.Visible = false;
            dd_SampleTitle.DataBind();
        }
        else if (e.Item.Value == "1")
        {
            hf_ScreenNo.Value = "2";
            pn_SampleTitle.Visible = false;
            gv_ReviewList.DataBind();
            gv_ReviewList.SelectedIndex = -1;
        }
        else if (e.Item.Value == "2")
        {
            pn_SampleTitle.Visible = false;
            gv_Released.DataBind();
        }
    }

    /// <summary>
    /// Dispatches every button command by name. Commands that finish a claim end by calling
    /// get_NewClaim or by showing the review list, depending on hf_ScreenNo.
    /// </summary>
    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "AddNewError":
                iFrameSrc(e.CommandName);
                break;
            case "CloseError":
                mpe_pn_ErrorCharge.Hide();
                break;
            case "SubmitError":
                mpe_pn_ErrorCharge.Hide();
                gv_ErrorList.DataBind();
                gv_RootCause.DataBind();
                gv_Comments.DataBind();
                break;
            case "BackTotheList":
                mv_AuditDivider.ActiveViewIndex = 0;
                gv_ReviewList.DataBind();
                break;
            case "CheckNewClaim":
                get_NewClaim();
                break;
            case "CancelClaim":
                // Cancelling sends "CC" with the selected end-session reason for the claim held in
                // hf_UniqueClaimNo, then shows the review tab regardless of which tab the claim
                // came from.
                string[] key_fields1 = { "UniqueClaimNo", "Transaction", "CancelReasonNo", "UserNo" };
                string[] value_fields1 = { hf_UniqueClaimNo.Value, "CC", clrbl_EndSessionReason.SelectedValue, Session["SAMUserNo"].ToString() };
                PhoenixUtils.sub_StoredProcedure_NonQuery("p14_Audit_Open_Transaction", key_fields1, value_fields1);
                mv_AuditDivider.ActiveViewIndex = 0;
                mn_AuditScreen.Items[1].Selected = true;
                mv_AuditScreen.ActiveViewIndex = 1;
                gv_ReviewList.DataBind();
                pn_SampleTitle.Visible = false;
                break;
            case "NotAuditedReason":
                // Runs only if the comment validator passed, for example when reason "8" comes
                // with text. The update then goes through sql_Submit as "A5" with the not-audited
                // reason and comments.
                if (cv_tb_NotAuditedReasonComments.IsValid)
                {
                    pn_NotAuditedReason.Visible = false;
                    sql_Submit.UpdateParameters["Transaction"].DefaultValue = "A5";
                    sql_Submit.UpdateParameters["NotAuditedReasonNo"].DefaultValue = clrbl_NotAuditedReason.SelectedValue.ToString();
                    sql_Submit.UpdateParameters["NotAuditedComments"].DefaultValue = tb_NotAuditedReasonComments.Text;
                    // UpdateItem(true) validates the page before updating, so a failing validator
                    // stops the update.
                    dv_ClaimType.UpdateItem(true);

                    if (hf_ScreenNo.Value == "1")
                    {
                        get_NewClaim();
                    }
                    else if (hf_ScreenNo.Value == "2")
                    {
                        mv_AuditDivider.ActiveViewIndex = 0;
                        mv_AuditScreen.ActiveViewIndex = 1;
                        gv_ReviewList.DataBind();
                        gv_ReviewList.SelectedIndex = -1;
                    }
                }
                break;
            case "HoldClaim":
            case "SubmitClaim":
                // HoldClaim bypasses validation. SubmitClaim needs the primary-error check, the
                // claim error type check and the allowed-amount check to all pass.
                if ((e.CommandName == "HoldClaim"
                    || (e.CommandName == "SubmitClaim"
                        && cv_tb_CheckPrimaryError.IsValid
                        && ((CustomValidator)dv_ClaimType.FindControl("cv_clrblClaimErrorType")).IsValid
                        && ((CustomValidator)dv_ClaimType.FindControl("cv_AllowedAmount")).IsValid)))
                {
                    if (e.CommandName == "HoldClaim")
                    {
                        sql_Submit.UpdateParameters["Transaction"].DefaultValue = "A3";
                        sql_Submit.UpdateParameters["OnHoldReasonNo"].DefaultValue = clrbl_OnHoldReason.SelectedValue.ToString();
                        sql_Submit.UpdateParameters["OnHoldComments"].DefaultValue = tb_OnHoldComments.Text;
                        dv_ClaimType.UpdateItem(true);
                    }
                    else if(e.CommandName == "SubmitClaim")
                    {
                        sql_Submit.UpdateParameters["Transaction"].DefaultValue = "A5";

                        // Error type "3" does not update here. It opens the not-audited reason
                        // panel instead, and the NotAuditedReason command completes the update.
                        if (((CodeListDropDown)dv_ClaimType.FindControl("clrbl_ClaimErrorType")).SelectedValue == "3")
                        {
                            clrbl_NotAuditedReason.SelectedIndex = -1;
                            tb_NotAuditedReasonComments.Text = "";
                            pn_NotAuditedReason.Visible = true;
                        }
                        else
                        {
                            dv_ClaimType.UpdateItem(true);
                        }
                    }

                    // Moving on is skipped while type "3" is selected, so the claim stays open for
                    // the reason panel. This check applies to HoldClaim as well.
                    if (((CodeListDropDown)dv_ClaimType.FindControl("clrbl_ClaimErrorType")).SelectedValue != "3")
                    {
                        if (hf_ScreenNo.Value == "1")
                        {
                            get_NewClaim();
                        }
                        else if (hf_ScreenNo.Value == "2")
                        {
                            mv_AuditDivider.ActiveViewIndex = 0;
                            mv_AuditScreen.ActiveViewIndex = 1;
                            gv_ReviewList.DataBind();
                            gv_ReviewList.SelectedIndex = -1;
                        }
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Accepts three combinations. The first is no errors with type "1" or "3" and an empty SH paid
    /// amount. The second is at least one payment error with type "2" and an SH paid amount that
    /// differs from the paid amount. The third is processing errors only with type "2" and an empty
    /// SH paid amount. For example, one payment error with SH "120" and paid "100" under type "2"
    /// is valid.
    /// </summary>
    protected void cvclrblClaimErrorType_OnServerValidate(object sender, ServerValidateEventArgs args)
    {
        string SHPaidAmount = ((TextBox)dv_ClaimType.FindControl("tb_SHPaidAmount")).Text.Trim();
        string PaidAmount = ((TextBox)dv_ClaimType.FindControl("tb_PaidAmount")).Text.Trim();
        // These counts come from gvErrorList_OnDataBound, so they reflect the most recent binding
        // of gv_ErrorList.
        int PaymentErrorCount = Convert.ToInt16(hf_PaymentErrorCount.Value);
        int ProcessingErrorCount = Convert.ToInt16(hf_ProcessingErrorCount.Value);
        string SelectedErrorType = ((CodeListDropDown)dv_ClaimType.FindControl("clrbl_ClaimErrorType")).Text;

        if ((PaymentErrorCount + ProcessingErrorCount == 0
            && (SelectedErrorType == "1" || SelectedErrorType == "3") && SHPaidAmount.Length == 0)
            || (PaymentErrorCount > 0 && SHPaidAmount.Length > 0 && double.TryParse(SHPaidAmount, out double shPaid) && shPaid != Convert.ToDouble(PaidAmount)
            && SelectedErrorType == "2")
            || (PaymentErrorCount == 0 && ProcessingErrorCount > 0 && SHPaidAmount.Length == 0 && SelectedErrorType == "2"))

            args.IsValid = true;
        else
            args.IsValid = false;
    }

    /// <summary>
    /// Recomputes the flags on every bind. NHErrorTypeNo "1" counts as a payment error and "2" as a
    /// processing error. ErrorFlagNo "1" sets the primary flag, and any other value sets the
    /// secondary flag. A row with status "N" shows its new-action row.
    /// </summary>
    protected void gvErrorList_OnDataBound(object sender, EventArgs e)
    {
        int iErrorCount = 0, pErrorCount = 0;

        // The flags are reset first, so an empty grid leaves both at "False".
        hf_PrimaryExists.Value = "False";
        hf_SecondaryExists.Value = "False";

        try
        {
            foreach (GridViewRow gvr in gv_ErrorList.Rows)
            {
                if (gv_ErrorList.DataKeys[gvr.RowIndex].Values["ErrorStatus"].ToString() == "N")
                {
                    gvr.FindControl("tr_NewAction").Visible = true;
                }

                if (gv_ErrorList.DataKeys[gvr.RowIndex].Values["NHErrorTypeNo"].ToString() == "1")
                    iErrorCount++;
                else if (gv_ErrorList.DataKeys[gvr.RowIndex].Values["NHErrorTypeNo"].ToString() == "2")
                    pErrorCount++;

                if (gv_ErrorList.DataKeys[gvr.RowIndex].Values["ErrorFlagNo"].ToString() == "1")
                    hf_PrimaryExists.Value = "True";
                else
                    hf_SecondaryExists.Value = "True";
            }
            hf_PaymentErrorCount.Value = iErrorCount.ToString();
            hf_ProcessingErrorCount.Value = pErrorCount.ToString();
        }
        catch (Exception x)
        {
        }
    }

    protected void gvErrorList_OnRowCommand(object sender, GridViewCommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "Modify":
                // CommandArgument is taken as the row index, so SelectedDataKey and SelectedValue
                // in iFrameSrc refer to the clicked row.
                gv_ErrorList.SelectedIndex = Convert.ToInt32(e.CommandArgument);
                iFrameSrc(e.CommandName);
                break;
        }
    }

    private void iFrameSrc(string Mode)
    {
        switch (Mode)
        {
            case "AddNewError":
                iframe_UN2000E.Attributes.Add("src", "./p14_Audit_ErrorScreen.aspx?Mode=I&UC=" + hf_UniqueClaimNo.Value + "&JTN=1&UE=0&AS=" + hf_AuditStageNo.Value);
                mpe_pn_ErrorCharge.Show();
                break;
            case "Modify":
                iframe_UN2000E.Attributes.Add("src", "./p14_Audit_ErrorScreen.aspx?Mode=U&UC=" + ((DataKey)gv_ErrorList.SelectedDataKey).Values["UniqueClaimNo"].ToString()
                                                            + "&JTN=1&UE=" + gv_ErrorList.SelectedValue.ToString() + "&AS=" + hf_AuditStageNo.Value);
                mpe_pn_ErrorCharge.Show();
                break;
        }
    }

    protected void gv_ReviewList_SelectedIndexChanged(object sender, EventArgs e)
    {
        // A claim opened from the review list returns to that list after its action.
        hf_ScreenNo.Value = "2";
        gv_ClaimList_Refresh(gv_ReviewList.SelectedValue.ToString());
        dv_ClaimType.ChangeMode(DetailsViewMode.Edit);
    }

    /// <summary>
    /// After an error row is deleted, the root-cause and comment grids are rebound so they match
    /// the remaining errors.
    /// </summary>
    protected void sql_gvErrorList_Deleted(object sender, SqlDataSourceStatusEventArgs e)
    {
        gv_RootCause.DataBind();
        gv_Comments.DataBind();
    }

    /// <summary>
    /// Opens a released claim for viewing only. It uses audit stage "11", switches the details view
    /// to ReadOnly, and hides the add-error and action panels while showing the back-to-search
    /// panel.
    /// </summary>
    protected void gv_Released_SelectedIndexChanged(object sender, EventArgs e)
    {
        mv_AuditDivider.ActiveViewIndex = 1;

        hf_UniqueClaimNo.Value = gv_Released.SelectedValue.ToString();
        hf_AuditStageNo.Value = "11";

        string[] key_fields = { "Transaction", "UniqueClaimNo" };
        string[] value_fields = { "A1", hf_UniqueClaimNo.Value };
        PhoenixUtils.sub_GridView(gv_ClaimList, "p14_Audit_Open_Transaction", key_fields, value_fields);
        dv_ClaimType.DataBind();

        gv_ErrorList.DataBind();
        gv_RootCause.DataBind();
        gv_Comments.DataBind();

        dv_ClaimType.ChangeMode(DetailsViewMode.ReadOnly);
        pn_AddNewError.Visible = false;
        pn_Action.Visible = false;
        pn_BackToSearch.Visible = true;

    }

    /// <summary>
    /// Fails only when secondary errors exist without any primary error; a claim with no errors
    /// passes.
    /// </summary>
    protected void cv_tb_CheckPrimaryError_ServerValidate(object source, ServerValidateEventArgs args)
    {
        if (hf_PrimaryExists.Value == "False" && hf_SecondaryExists.Value == "True")
            args.IsValid = false;
        else
            args.IsValid = true;
    }

    /// <summary>
    /// The allowed amount may be empty only when error type "3" is selected.
    /// </summary>
    protected void cv_AllowedAmount_ServerValidate(object source, ServerValidateEventArgs args)
    {
        if (((CodeListDropDown)dv_ClaimType.FindControl("clrbl_ClaimErrorType")).SelectedValue != "3"
            && ((TextBox)dv_ClaimType.FindControl("tb_AllowedAmount")).Text.Length == 0)
            args.IsValid = false;
        else
            args.IsValid = true;
    }

    /// <summary>
    /// The disbursement type must be something other than "-1" unless error type "3" is selected.
    /// </summary>
    protected void cv_clrbl_DisbursementType_ServerValidate(object source, ServerValidateEventArgs args)
    {
        if (((CodeListDropDown)dv_ClaimType.FindControl("clrbl_ClaimErrorType")).SelectedValue != "3" 
            && ((CodeListDropDown)dv_ClaimType.FindControl("clrbl_DisbursementType")).SelectedValue == "-1")
            args.IsValid = false;
        else
            args.IsValid = true;
    }

    /// <summary>
    /// Comments are required only when not-audited reason "8" is chosen.
    /// </summary>
    protected void cv_tb_NotAuditedReasonComments_ServerValidate(object source, ServerValidateEventArgs args)
    {
        if (clrbl_NotAuditedReason.SelectedValue == "8" && tb_NotAuditedReasonComments.Text.Length == 0)
            args.IsValid = false;
        else
            args.IsValid = true;
    }

    protected void sql_Submit_Updated(object sender, SqlDataSourceStatusEventArgs e)
    {
        string ReturnMessage = e.Command.Parameters["@ReturnMessage"].Value.ToString();

        if (ReturnMessage.Length > 0)
        {
            RegisterStartupScript("", "<script>alert('" + HttpUtility.JavaScriptStringEncode(ReturnMessage) + "') </script>");
        }
    }
}
