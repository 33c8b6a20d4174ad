/*
 * Drives a rebuttal review page. A data-driven menu switches between a review list and a released
 * list, and picking a claim from either loads its claim details, error list, root causes and
 * comments into view 1 of mv_AuditDivider. Hidden fields carry state between postbacks: the claim
 * number, the audit stage, the screen the claim was opened from, and the error counts and
 * primary/secondary flags worked out when the error list binds. Those values feed the server
 * validators, the query strings of the error and response popups, and the hold or submit update,
 * whose returned message is shown in a browser alert.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;


public partial class p14_RebuttalReviewer : System.Web.UI.Page
{
    /// <summary>
    /// Setup runs only on the first request, so later postbacks don't rebuild the menu and reset
    /// the selected item and view.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e)
    {

        if (!IsPostBack)
        {
            try
            {
                // The menu title comes from the query string and is HTML-encoded before display;
                // if the key is missing, ToString on null throws, and the catch below passes the
                // exception on unchanged.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
                lbl_UserName.Text = "( " + Session["SAMUserName"].ToString() + " )";

                PopulateMenu();

            }
            catch (Exception)
            {
                throw;
            }
        }
    }
    
    /*********************************************************************************************************/
    /********************************************** FUNCTIONS ************************************************/
    /*********************************************************************************************************/
     
    #region Populate Menu

    private void PopulateMenu()
    {
        // Each row of the menu data source becomes one menu item, with TabName as text and
        // TabValue as value; the click handler later uses that value directly as the
        // mv_AuditScreen view index.
        DataView dv_Menu = (DataView)sql_mn_AuditScreen.Select(DataSourceSelectArguments.Empty);
        mn_AuditScreen.Items.Clear();
        MenuItem Item;
        foreach (DataRow dr in dv_Menu.Table.Rows)
        {
            Item = new MenuItem(dr["TabName"].ToString(), dr["TabValue"].ToString());
            mn_AuditScreen.Items.Add(Item);
        }

        // The first item is marked selected and view 1 is opened, whichever item that first row
        // is.
        mn_AuditScreen.Items[0].Selected = true;

        mv_AuditScreen.ActiveViewIndex = 1;
    }
    #endregion

    #region Refresh gv_ClaimList
    /// <summary>
    /// Loads one claim from the review list into view 1 of mv_AuditDivider at stage "8", the stage
    /// at which gvErrorList_OnDataBound shows and enables the response controls.
    /// </summary>
    protected void gv_ClaimList_Refresh(string UniqueClaimNo)
    {
        pn_BackToSearch.Visible = true;
        pn_Action.Visible = true;

        // Clears the on-hold inputs so a reason or comment entered for an earlier claim is not
        // sent with this claim's HoldClaim.
        clrbl_OnHoldReason.SelectedIndex = -1;
        tb_OnHoldComments.Text = "";

        mv_AuditDivider.ActiveViewIndex = 1;

        // The claim number and stage are kept in hidden fields because iFrameSrc reads them on
        // later postbacks.
        hf_UniqueClaimNo.Value = UniqueClaimNo;
        hf_AuditStageNo.Value = "8";
        PhoenixUtils.sub_GridView(gv_ClaimList, "p14_Audit_Open_Transaction", new string[] { "Transaction", "UniqueClaimNo" }, new string[] { "A1", UniqueClaimNo });
        dv_ClaimType.DataBind();

        // Binding gv_ErrorList reruns gvErrorList_OnDataBound, which refreshes the error counts
        // and primary/secondary flags that the submit validators read.
        gv_ErrorList.DataBind();
        gv_RootCause.DataBind();
        gv_Comments.DataBind();
    }
    #endregion

    #region Menu Item Click
    /// <summary>
    /// Returns mv_AuditDivider to its list view and shows the mv_AuditScreen view whose index is
    /// the clicked item's value.
    /// </summary>
    protected void mn_AuditScreen_OnMenuItemClick(object sender, MenuEventArgs e)
    {
        mv_AuditDivider.ActiveViewIndex = 0;
        mv_AuditScreen.ActiveViewIndex = Convert.ToInt16(e.Item.Value);

        // hf_ScreenNo records where the user is: value "0" sets screen "1", value "1" sets screen
        // "2", and value "2" leaves it unchanged. After a hold or submit, bt_OnCommand uses it to
        // decide whether to go back to the review list.
        if (e.Item.Value == "0")
        {
            hf_ScreenNo.Value = "1";
        }
        else if (e.Item.Value == "1")
        {
            hf_ScreenNo.Value = "2";

            gv_ReviewList.DataBind();
            gv_ReviewList.SelectedIndex = -1;
        }

        // Ready To Release
        else if (e.Item.Value == "2")
        {
            gv_Released.DataBind();
        }

    }
    #endregion

    #region Command Action
    /// <summary>
    /// All buttons wired to this handler branch on CommandName; a name that matches no branch does
    /// nothing.
    /// </summary>
    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        if (e.CommandName == "AddNewError")
        {
            iFrameSrc(e.CommandName);
        }
        else if (e.CommandName == "CloseError")
        {
            mpe_pn_ErrorCharge.Hide();
        }
        else if (e.CommandName == "SubmitError")
        {
            // Closes the error popup and rebinds the error, root cause and comment grids, so
            // changes made in the iframe page appear and the counts used by the validators are
            // recomputed.
            mpe_pn_ErrorCharge.Hide();
            gv_ErrorList.DataBind();
            gv_RootCause.DataBind();
            gv_Comments.DataBind();
           
        }
        else if (e.CommandName == "BackTotheList")
        {
            // Goes back to the list view and rebinds the review list.
            mv_AuditDivider.ActiveViewIndex = 0;

            gv_ReviewList.DataBind();
        }
        else if (e.CommandName == "RespondError")
        {
            // Same refresh as SubmitError, after the response popup closes.
            mpe_pn_Response.Hide();
            gv_ErrorList.DataBind();
            gv_RootCause.DataBind();
            gv_Comments.DataBind();
        }

        // Check Claim Number
        else if (e.CommandName == "CheckNewClaim")
        {
        }

        // OnHold Claim
        // Submit Claim
        else if (e.CommandName == "HoldClaim" || (e.CommandName == "SubmitClaim"
                    && cv_tb_CheckPrimaryError.IsValid
                    && ((CustomValidator)dv_ClaimType.FindControl("cv_clrblClaimErrorType")).IsValid))
        {
            // HoldClaim goes ahead whatever the validators report, while SubmitClaim needs both
            // cv_tb_CheckPrimaryError and cv_clrblClaimErrorType valid, or nothing happens. A hold
            // sends transaction "A3" with the selected reason and comments; a submit sends "A5".
            if (e.CommandName == "HoldClaim")
            {
                sql_Submit.UpdateParameters["Transaction"].DefaultValue = "A3";
                sql_Submit.UpdateParameters["OnHoldReasonNo"].DefaultValue = clrbl_OnHoldReason.SelectedValue.ToString();
                sql_Submit.UpdateParameters["OnHoldComments"].DefaultValue = tb_OnHoldComments.Text;
            }
            else if (e.CommandName == "SubmitClaim")
            {
                sql_Submit.UpdateParameters["Transaction"].DefaultValue = "A5";
            }

            // The parameter defaults are set first so they are in place when the update runs;
            // passing true makes the update run validation.
            dv_ClaimType.UpdateItem(true);


            // After the update, a claim opened from screen "2" sends the user back to a freshly
            // bound review list with no row selected.
            if (hf_ScreenNo.Value == "1")
            {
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
    #endregion

    /*********************************************************************************************************/
    /********************************************** Validation ************************************************/
    /*********************************************************************************************************/

    #region cv_ValidatecvclrblClaimErrorType
    protected void cvclrblClaimErrorType_OnServerValidate(object sender, System.Web.UI.WebControls.ServerValidateEventArgs args)
    {

        // The amounts and error type come from dv_ClaimType, and the counts come from hidden
        // fields that gvErrorList_OnDataBound must already have filled; Convert.ToInt16 throws on
        // an empty or non-numeric count.
        string AuditSHPaidAmount = ((TextBox)dv_ClaimType.FindControl("tb_SHPaidAmount")).Text.Trim();
        string AuditPaidAmount = ((TextBox)dv_ClaimType.FindControl("tb_PaidAmount")).Text.Trim();

        int PaymentErrorCount = Convert.ToInt16(hf_PaymentErrorCount.Value);
        int ProcessingErrorCount = Convert.ToInt16(hf_ProcessingErrorCount.Value);

        string AuditErrorType = ((Sam3_Controls.CodeListDropDown)(dv_ClaimType.FindControl("clrbl_ClaimErrorType"))).Text;

        // Valid in three cases only: no counted errors, type "1" or "3" and no SH paid amount;
        // payment errors, type "2" and an SH paid amount that parses and differs from the paid
        // amount; or processing errors only, type "2" and no SH paid amount. Example: 1 payment
        // error, SH "120", paid "100", type "2" passes, and the same with SH "100" fails. The paid
        // amount is converted only after the SH amount has parsed.
        if (((PaymentErrorCount + ProcessingErrorCount) == 0 && (AuditErrorType == "1" || AuditErrorType == "3") && AuditSHPaidAmount.Length == 0)
            || (((PaymentErrorCount > 0 && AuditSHPaidAmount.Length > 0
                    && double.TryParse(AuditSHPaidAmount, out double shPaid) && shPaid != Convert.ToDouble(AuditPaidAmount) && AuditErrorType == "2")
                || (PaymentErrorCount == 0 && ProcessingErrorCount > 0 && AuditSHPaidAmount.Length == 0 && AuditErrorType == "2"))))
        {
            args.IsValid = true;
        }
        else
        {
            args.IsValid = false;
        }
    }
          #endregion
    /*********************************************************************************************************/
    /********************************************** gv_ErrorList - OnDataBound/Row Command ************************************************/
    /*********************************************************************************************************/


    #region gv_ErrorList - On Data Bound
    protected void gvErrorList_OnDataBound(object sender, System.EventArgs e)
    {
        // Counts and flags are rebuilt from scratch on every bind, so an empty grid leaves both
        // counts at "0" and both flags at "False".
        int PaymentErrorCount = 0;
        int ProcessingErrorCount = 0;

        hf_PrimaryExists.Value = "False";
        hf_SecondaryExists.Value = "False";

        int NoApprovalCount = 0;

        foreach (GridViewRow gvrow in gv_ErrorList.Rows)
        {
            // Stage "8" shows and enables each row's response panel and new-action row; any other
            // stage, such as "11" from the released list, hides and disables them. A Response of
            // "N" or "V" then disables that row's response link again.
            if (hf_AuditStageNo.Value == "8")
            {
                gvrow.FindControl("pn_Resposne").Visible = true;
                ((LinkButton)gvrow.FindControl("lbt_Response")).Enabled = true;
                gvrow.FindControl("tr_NewAction").Visible = true;
            }
            else
            {
                gvrow.FindControl("pn_Resposne").Visible = false;
                ((LinkButton)gvrow.FindControl("lbt_Response")).Enabled = false;
                gvrow.FindControl("tr_NewAction").Visible = false;
            }

            /// <summary>
            /// Response - R (Rebutted), N(Not Apply), V(Approved), Null
            /// </summary>
            if (gv_ErrorList.DataKeys[gvrow.RowIndex].Values["Response"].ToString() == "R")
                NoApprovalCount++;
            else if (gv_ErrorList.DataKeys[gvrow.RowIndex].Values["Response"].ToString() == "N"
                || gv_ErrorList.DataKeys[gvrow.RowIndex].Values["Response"].ToString() == "V")
            {
                ((LinkButton)gvrow.FindControl("lbt_Response")).Enabled = false;
            }

            /// <summary>
            /// ErrorStatus - P (Rejected/Biller - ok), R (Accepted/Biller - Error), C (Cancelled/Biller-Error)
            /// </summary>
            if (gv_ErrorList.DataKeys[gvrow.RowIndex].Values["ErrorStatus"].ToString() != "R")
            {
                // Only rows whose ErrorStatus is not "R" reach here. Among them, NHErrorTypeNo "1"
                // counts as a payment error and "2" as a processing error; other values count as
                // neither, but they still set a primary or secondary flag.
                if (gv_ErrorList.DataKeys[gvrow.RowIndex].Values["NHErrorTypeNo"].ToString() == "1")
                    PaymentErrorCount++;

                if (gv_ErrorList.DataKeys[gvrow.RowIndex].Values["NHErrorTypeNo"].ToString() == "2")
                    ProcessingErrorCount++;


                /// <summary>
                /// 1 = Primary, otherwise Secondary
                /// </summary>
                if (gv_ErrorList.DataKeys[gvrow.RowIndex].Values["ErrorFlagNo"].ToString() == "1")
                    hf_PrimaryExists.Value = "True";
                else
                    hf_SecondaryExists.Value = "True";
            }

        }

        // The counts are stored as strings in hidden fields so the validators can read them on the
        // submit postback.
        hf_PaymentErrorCount.Value = PaymentErrorCount.ToString();
        hf_ProcessingErrorCount.Value = ProcessingErrorCount.ToString();
    }
    #endregion

    #region gv_ErrorList - On Row Command
    /// <summary>
    /// Both commands first select the clicked row, taking the command argument as its row index, so
    /// iFrameSrc can read that row's data keys.
    /// </summary>
    protected void gvErrorList_OnRowCommand(object sender, System.Web.UI.WebControls.GridViewCommandEventArgs e)
    {

        switch (e.CommandName)
        {
            case "Modify":

                gv_ErrorList.SelectedIndex = Convert.ToInt32(e.CommandArgument);
                iFrameSrc(e.CommandName);

                break;

            case "OpenResponse":

                gv_ErrorList.SelectedIndex = Convert.ToInt32(e.CommandArgument);
                iFrameSrc(e.CommandName);

                break;
        }

    }
    #endregion

    #region iFrameSrc
    /// <summary>
    /// Points a popup iframe at the error or response page and shows its modal popup, always
    /// passing the audit stage as AS. AddNewError uses Mode I, error number 0 and the claim from
    /// hf_UniqueClaimNo. Modify uses Mode U and takes the claim and error numbers from the selected
    /// error row, so a row must be selected first.
    /// </summary>
    private void iFrameSrc(string Mode)
    {
        switch (Mode)
        {
            case "AddNewError":
                iframe_UN2000E.Attributes.Add("src", "./p14_Audit_ErrorScreen.aspx?Mode=I&UC=" + hf_UniqueClaimNo.Value + "&UE=0" + "&AS=" + hf_AuditStageNo.Value);
                mpe_pn_ErrorCharge.Show();
                break;

            case "Modify":
                iframe_UN2000E.Attributes.Add("src", "./p14_Audit_ErrorScreen.aspx?Mode=U&UC=" + gv_ErrorList.SelectedDataKey.Values["UniqueClaimNo"].ToString() + "&UE=" + gv_ErrorList.SelectedValue.ToString() + "&AS=" + hf_AuditStageNo.Value);
                mpe_pn_ErrorCharge.Show();
                break;

            case "OpenResponse":
                // The response page gets the selected row's error and claim numbers with a fixed
                // JTN of 5, in its own iframe and popup.
                iframe_UN2000R.Attributes.Add("src", "./VELLENOR_Audit_Response.aspx?JTN=5&UE=" + gv_ErrorList.SelectedValue.ToString() + "&UC=" + gv_ErrorList.SelectedDataKey.Values["UniqueClaimNo"].ToString() + "&AS=" + hf_AuditStageNo.Value);
                mpe_pn_Response.Show();
                break;
        }
    }
    #endregion

    /*********************************************************************************************************/
    /********************************************** gv_ReviewList - On Row Command ************************************************/
    /*********************************************************************************************************/
    #region gv_ReviewList - On Row Command

    protected void gv_ReviewList_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Marks the claim as opened from screen "2", loads it, and only then puts dv_ClaimType
        // into edit mode so hold and submit can be used.
        hf_ScreenNo.Value = "2";

        gv_ClaimList_Refresh(gv_ReviewList.SelectedValue.ToString());
        dv_ClaimType.ChangeMode(DetailsViewMode.Edit);        
    }

    #endregion

    #region On ComponId - Refresh gv_RootCause_OnDataBound
    /// <summary>
    /// After a row is deleted through the error list's data source, the root cause and comment
    /// grids are rebound.
    /// </summary>
    protected void sql_gvErrorList_Deleted(object sender, SqlDataSourceStatusEventArgs e)
    {
        gv_RootCause.DataBind();
        gv_Comments.DataBind();
    }
    #endregion

    /// <summary>
    /// Opens a released claim read-only: stage "11" hides the response controls, dv_ClaimType is
    /// read-only and the action panel is hidden, so hold and submit can't be used. Unlike
    /// gv_ClaimList_Refresh, it leaves hf_ScreenNo and the on-hold inputs untouched.
    /// </summary>
    protected void gv_Released_SelectedIndexChanged(object sender, EventArgs e)
    {
        mv_AuditDivider.ActiveViewIndex = 1;

        hf_UniqueClaimNo.Value = gv_Released.SelectedValue.ToString();
        hf_AuditStageNo.Value = "11";
        PhoenixUtils.sub_GridView(gv_ClaimList, "p14_Audit_Open_Transaction", new string[] { "Transaction", "UniqueClaimNo" }, new string[] { "A1", hf_UniqueClaimNo.Value });

        dv_ClaimType.DataBind();

        gv_ErrorList.DataBind();
        gv_RootCause.DataBind();
        gv_Comments.DataBind();

        dv_ClaimType.ChangeMode(DetailsViewMode.ReadOnly);
        pn_Action.Visible = false;

        pn_BackToSearch.Visible = true;
    }

    protected void cv_tb_CheckPrimaryError_ServerValidate(object source, System.Web.UI.WebControls.ServerValidateEventArgs args)
    {
        // Fails only when the bound error list has a secondary error but no primary one among rows
        // not in status "R"; an error list with no errors at all passes.
        if (hf_PrimaryExists.Value == "False" && hf_SecondaryExists.Value == "True")
        {
            args.IsValid = false;
        }
        else
        {
            args.IsValid = true;
        }
    }

    #region On SqlDataSource - Details - Submit Btn
    protected void sql_Submit_Updated(object sender, System.Web.UI.WebControls.SqlDataSourceStatusEventArgs e)
    {
        
        // Reads the @ReturnMessage output parameter of the update; a non-empty message is shown in
        // a browser alert when the page renders.
        string Msg = e.Command.Parameters["@ReturnMessage"].Value.ToString();

        if (Msg.Length > 0) RegisterStartupScript("", "<script>alert('" + Msg + "') </script>");

    }
    #endregion
}
