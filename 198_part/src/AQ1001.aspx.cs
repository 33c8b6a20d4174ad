/*
 * Runs an audit claim-review page. Its first step lists work in progress by report month and audit
 * stage. Picking a stage loads a claim list, and picking a claim moves the multiview to a detail
 * step with errors, comments, files and action panels. Handlers pass state between postbacks
 * through Session keys: AuditStageNo, UniqueClaimNo, UniqueErrorNo, SAMUserName and SAMUserNo.
 * AuditStageNo must therefore be set by gvWorkInProgress_OnRowCommand before a claim is selected.
 * PanelControl holds all popup visibility by mode string, iFrameSrc points the embedded frames at
 * the companion pages, and server validators guard SubmitClaim, whose insert result comes back as
 * a browser alert.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class AQ1001 : System.Web.UI.Page
{

    /// <summary>
    /// Runs only on the first request, so on postbacks the labels keep their view-state text and
    /// SAMUserJobTypeNo is not reset.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            try
            {
                // A missing MenuTitle makes ToString throw on null; the catch turns that into an
                // error-label message instead of a failed load.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
            }
            catch (Exception)
            {
                lbl_ErrorMessage.Text = "MenuTitle";
            }
            // Requires SAMUserName in session. This line sits outside the try, so a null value
            // throws out of Page_Load.
            lbl_AuditorName.Text = Session["SAMUserName"].ToString();
            Session["SAMUserJobTypeNo"] = "1";
        }
    }

    /// <summary>
    /// Shared DataBound handler for grids with totals. It finds two column indexes by header text
    /// and hands them to UtilsForGridview.CountTotal, and only when the grid has rows.
    /// </summary>
    protected void gv_OnDataBound(object sender, EventArgs e)
    {

        try
        {
            GridView gv = (GridView)sender;
            if (gv.Rows.Count > 0)
            {
                // Both indexes start at 0, so a header that is absent leaves column 0 as that
                // index.
                int BillAmount = 0;
                int ClaimSubmitDate = 0;
                for (int i = 0; i < gv.Columns.Count; i++)
                {
                    // If both "New Holding" and "Error Amount" appear, the later column wins
                    // because each match overwrites the index.
                    if (gv.Columns[i].HeaderText == "New Holding" || gv.Columns[i].HeaderText == "Error Amount")
                    {
                        BillAmount = i;
                    }
                    if (gv.Columns[i].HeaderText == "Closed")
                    {
                        ClaimSubmitDate = i;
                    }

                }
                // Keeps the second index from coming before the first. For example, "Error Amount"
                // at 3 and "Closed" at 1 gives (3, 3), and no "Closed" column also gives (3, 3).
                if (BillAmount > ClaimSubmitDate)
                {
                    ClaimSubmitDate = BillAmount;
                }
                // Anything CountTotal throws is caught below and shown with the handler name as a
                // prefix.
                UtilsForGridview.CountTotal(gv, BillAmount, ClaimSubmitDate);
            }

        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "gv_OnDataBound: OnFooterRow:" + ex.Message;
        }
    }

    /// <summary>
    /// For each claim row, makes visible the icons that start hidden: final-error, on-hold, and
    /// exactly one of the SME open button, close button or placeholder image.
    /// </summary>
    protected void gvClaimList_OnDataBound(object sender, EventArgs e)
    {
        foreach (GridViewRow gv_Row in gv_ClaimList.Rows)
        {
            if (((CheckBox)gv_Row.FindControl("cb_FinalError")).Checked)
            {
                gv_Row.FindControl("img_FinalError").Visible = true;
            }
            if (((CheckBox)gv_Row.FindControl("cb_OnHold")).Checked)
            {
                gv_Row.FindControl("img_OnHold").Visible = true;
            }
            // The open count is tested first, so a row with both counts above zero shows only the
            // open button. Both label texts must parse as integers, since this handler has no
            // catch.
            if (Convert.ToInt32(((Label)gv_Row.FindControl("lbl_SMEOpen")).Text) > 0)
            {
                gv_Row.FindControl("ibt_Open").Visible = true;
            }
            else if (Convert.ToInt32(((Label)gv_Row.FindControl("lbl_SMEClose")).Text) > 0)
            {
                gv_Row.FindControl("ibt_Close").Visible = true;
            }
            else
            {
                // Reached only when both the open and the close counts are zero or less.
                gv_Row.FindControl("img_SME").Visible = true;
            }
        }
    }

    /// <summary>
    /// CommandArgument carries the row index, the row's data key carries the report month, and
    /// CommandName carries the audit stage number. Any parse or lookup failure is caught and
    /// reported.
    /// </summary>
    protected void gvWorkInProgress_OnRowCommand(object sender, GridViewCommandEventArgs e)
    {
        try
        {
            pn_ClaimList.Visible = true;
            DateTime ReportMonth = Convert.ToDateTime(gv_WorkInProgress.DataKeys[Convert.ToInt32(e.CommandArgument.ToString())].Value.ToString());
            // The parameter defaults are set before Select, so this query and later rebinds of
            // gv_ClaimList use the chosen month and stage.
            sql_gvClaimList.SelectParameters["ReportMonth"].DefaultValue = ReportMonth.ToString();
            sql_gvClaimList.SelectParameters["AuditStageNo"].DefaultValue = e.CommandName.ToString();
            sql_gvClaimList.Select(DataSourceSelectArguments.Empty);
            // Later handlers read the stored stage: the claim selection, the error-list binding
            // and the comment validator.
            Session["AuditStageNo"] = e.CommandName.ToString();
            string AuditStageNo = Session["AuditStageNo"].ToString();
            // Only stages 2, 4 and 6 show the change-claim panel. The non-short-circuit | is
            // harmless here because every operand is a plain comparison.
            if (AuditStageNo == "2" | AuditStageNo == "4" | AuditStageNo == "6")
            {
                pn_ChangeClaim.Visible = true;
            }

            // The title is the stage name, a dash, then the full month name and four-digit year.
            // Stage "6" has no name in Get_AuditStageFullName, so its title starts with " - ".
            lbl_ClaimList.Text = Get_AuditStageFullName(e.CommandName) + " - " + ReportMonth.ToString("MMMMM yyyy");
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "gvWorkInProgress_OnRowCommand" + ex.Message;
        }
    }

    /// <summary>
    /// Opens the detail step for the claim picked in whichever grid raised the event. It stores the
    /// claim key, resets the submit and upload panels, and rebinds the child lists. It then shows
    /// the action panels and sets form modes according to the stage.
    /// </summary>
    protected void gv_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        GridView gv = (GridView)sender;
        Session["UniqueClaimNo"] = gv.SelectedValue.ToString();

        mv_Steps.ActiveViewIndex = 1;
        // Folds stage 6 into 4 and stage 5 into 3 before the switch. Stage 6 therefore takes the
        // stage 4 branch, and stage 5 falls to the read-only default.
        if (Session["AuditStageNo"].ToString() == "6")
        {
            Session["AuditStageNo"] = "4";
        }
        else if (Session["AuditStageNo"].ToString() == "5")
        {
            Session["AuditStageNo"] = "3";
        }

        // These panels are hidden first so that only the stage 2 and 4 branches turn them back on.
        pn_ClaimSubmit.Visible = false;
        pn_ClaimSubmit_Top.Visible = false;
        pn_FileUpload.Visible = false;

        dv_ClaimType.ChangeMode(DetailsViewMode.ReadOnly);
        gv_ErrorList.DataBind();
        gv_Comments.DataBind();
        gv_Filelist.DataBind();

        // The comments form is put in edit mode and bound. Each editable branch then rebinds it
        // and switches to insert when no comment row exists yet.
        fv_CurrentComments.ChangeMode(FormViewMode.Edit);
        fv_CurrentComments.DataBind();

        switch (Session["AuditStageNo"].ToString())
        {
            case "2":
                // Reads the first row of the single-claim query. The text "False" in DeleteButton
                // hides the delete button, and any other value shows it.
                DataView dv = (DataView)sql_fvSingleClaim.Select(DataSourceSelectArguments.Empty);
                if (dv[0]["DeleteButton"].ToString() == "False")
                {
                    bt_Delete.Visible = false;
                }
                else
                {
                    bt_Delete.Visible = true;
                }
                pn_AuditorAction.Visible = true;
                pn_ClaimSubmit.Visible = true;
                pn_ClaimSubmit_Top.Visible = true;
                fv_CurrentComments.DataBind();
                if (fv_CurrentComments.DataItemCount == 0)
                {
                    // With no saved comment for this claim, insert mode lets the auditor write the
                    // first one.
                    fv_CurrentComments.ChangeMode(FormViewMode.Insert);
                }
                pn_FileUpload.Visible = true;

                // Stage 2 opens the claim-type details in insert mode, which is where dd_ClaimType
                // comes from when SubmitClaim or HoldClaim reads it.
                dv_ClaimType.ChangeMode(DetailsViewMode.Insert);
                break;
            case "4":
                // Replaces the session stage with the selected row's own AuditStageNo key. The
                // switch value was already read, so the branch does not change, but every later
                // handler sees the claim's own stage.
                Session["AuditStageNo"] = ((DataKey)gv.DataKeys[gv.SelectedIndex]).Values["AuditStageNo"].ToString();
                fv_CurrentComments.DataBind();
                pn_FileUpload.Visible = true;
                pn_AuditorAction.Visible = true;
                pn_ClaimSubmit.Visible = true;
                pn_ClaimSubmit_Top.Visible = true;
                // Stage 4 edits the existing claim type instead of inserting one.
                dv_ClaimType.ChangeMode(DetailsViewMode.Edit);
                if (fv_CurrentComments.DataItemCount == 0)
                {
                    fv_CurrentComments.ChangeMode(FormViewMode.Insert);
                }
                break;

            default:
                // Every other stage gets read-only comments.
                fv_CurrentComments.ChangeMode(FormViewMode.ReadOnly);
                break;
        }
    }

    /// <summary>
    /// Only OpenSME is handled. It selects the row named by the index in CommandArgument and stores
    /// SelectedValue in session as-is, not as a string, before opening the SME box.
    /// </summary>
    protected void gvClaimList_OnRowCommand(object sender, GridViewCommandEventArgs e)
    {
        switch (e.CommandName)
        {

            case "OpenSME":
                gv_ClaimList.SelectedIndex = Convert.ToInt32(e.CommandArgument.ToString());
                Session["UniqueClaimNo"] = gv_ClaimList.SelectedValue;
                PanelControl(e.CommandName);
                break;
        }
    }
    /// <summary>
    /// Both commands select the error row at the index in CommandArgument and store its key as
    /// UniqueErrorNo before a popup opens. Modify also points the error frame at AQ1001a in update
    /// mode.
    /// </summary>
    protected void gvErrorList_OnRowCommand(object sender, GridViewCommandEventArgs e)
    {
        switch (e.CommandName)
        {

            case "Modify":
                gv_ErrorList.SelectedIndex = Convert.ToInt32(e.CommandArgument);
                Session["UniqueErrorNo"] = gv_ErrorList.SelectedValue.ToString();
                iFrameSrc(e.CommandName);
                PanelControl("OpenErrorBox");
                break;
            case "OpenResponse":
                gv_ErrorList.SelectedIndex = Convert.ToInt32(e.CommandArgument);
                Session["UniqueErrorNo"] = gv_ErrorList.SelectedValue.ToString();
                PanelControl(e.CommandName);
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Dispatches button commands. Any name without a case here is passed straight to PanelControl,
    /// so buttons named after a PanelControl mode such as CloseSME, Close_ClaimList or
    /// OpenOnHoldReason need no case.
    /// </summary>
    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {

        switch (e.CommandName)
        {

            case "AddNewError":
                iFrameSrc(e.CommandName);
                PanelControl("OpenErrorBox");
                break;
            case "OpenChangInfo":
                iFrameSrc(e.CommandName);
                PanelControl(e.CommandName);
                break;
            // After a popup submits, the error list is rebound so the new or changed error shows,
            // its selection is cleared, and all popups close.
            case "SubmitError":
                gv_ErrorList.DataBind();
                gv_ErrorList.SelectedIndex = -1;
                PanelControl("ClosePanel");
                break;
            case "SubmitChangInfo":
                fv_SingleClaim.DataBind();
                PanelControl("ClosePanel");
                break;
            // ClosePanel hides any open popup, then CloseClaim returns to the list step with
            // refreshed grids.
            case "GetNewClaim":
                PanelControl("ClosePanel");
                PanelControl("CloseClaim");
                break;
            case "SubmitResponse":
                gv_ErrorList.DataBind();
                gv_ErrorList.SelectedIndex = -1;
                PanelControl("ClosePanel");
                break;
            case "SubmitClaim":
                // These three validators sit inside dv_ClaimType's template, so they are found by
                // FindControl, unlike the page-level ones.
                CustomValidator cvSHPaidAmount = (CustomValidator)dv_ClaimType.FindControl("cv_tbSHPaidAmount");
                CustomValidator cvClrblClaimErrorType = (CustomValidator)dv_ClaimType.FindControl("cv_clrblClaimErrorType");
                CustomValidator cvClaimErrorTypeWithOnlyInternalError = (CustomValidator)dv_ClaimType.FindControl("cv_ClaimErrorTypeWithOnlyInternalError");

                // The non-short-circuit & reads every IsValid flag. The claim is saved only when
                // all six pass.
                if (cv_tbCheckProcessorID.IsValid & cv_CheckPrimary.IsValid & cv_tbComments.IsValid
                    & cvSHPaidAmount.IsValid & cvClrblClaimErrorType.IsValid & cvClaimErrorTypeWithOnlyInternalError.IsValid)
                {
                    // Claim type is sent only for stage 2, where dv_ClaimType is in insert mode
                    // and contains dd_ClaimType. Other stages keep the parameter's declared
                    // default.
                    if (Session["AuditStageNo"].ToString() == "2")
                    {
                        sql_fvSingleClaim.InsertParameters["ClaimTypeNo"].DefaultValue = ((DropDownList)dv_ClaimType.FindControl("dd_ClaimType")).SelectedValue;
                    }
                    sql_fvSingleClaim.InsertParameters["ClaimErrorTypeNo"].DefaultValue = ((Sam3_Controls.CodeListRadioButtonList)dv_ClaimType.FindControl("clrbl_ClaimErrorType")).SelectedValue;
                    sql_fvSingleClaim.InsertParameters["SHPaidAmount"].DefaultValue = ((TextBox)dv_ClaimType.FindControl("tb_SHPaidAmount")).Text;
                    sql_fvSingleClaim.InsertParameters["Comments"].DefaultValue = ((TextBox)fv_CurrentComments.FindControl("tb_Comments")).Text;
                    // OnHold "False" marks a final submission. HoldClaim sends the same fields
                    // with "True".
                    sql_fvSingleClaim.InsertParameters["OnHold"].DefaultValue = "False";
                    // Insert raises sql_fvSingleClaim_Inserted, which alerts any message returned
                    // by the command.
                    sql_fvSingleClaim.Insert();
                    PanelControl("CloseClaim");
                }
                break;
            // Copies the same fields as SubmitClaim but runs no validators, so a claim that is not
            // complete can still be put on hold.
            case "HoldClaim":
                if (Session["AuditStageNo"].ToString() == "2")
                {
                    sql_fvSingleClaim.InsertParameters["ClaimTypeNo"].DefaultValue = ((DropDownList)dv_ClaimType.FindControl("dd_ClaimType")).SelectedValue;
                }
                sql_fvSingleClaim.InsertParameters["ClaimErrorTypeNo"].DefaultValue = ((Sam3_Controls.CodeListRadioButtonList)dv_ClaimType.FindControl("clrbl_ClaimErrorType")).SelectedValue;
                sql_fvSingleClaim.InsertParameters["SHPaidAmount"].DefaultValue = ((TextBox)dv_ClaimType.FindControl("tb_SHPaidAmount")).Text;
                sql_fvSingleClaim.InsertParameters["Comments"].DefaultValue = ((TextBox)fv_CurrentComments.FindControl("tb_Comments")).Text;
                sql_fvSingleClaim.InsertParameters["OnHold"].DefaultValue = "True";
                sql_fvSingleClaim.Insert();
                PanelControl("ClosePanel");
                PanelControl("CloseClaim");
                break;
            case "TransferClaim":
                iFrameSrc(e.CommandName);
                PanelControl("TransferClaim");
                break;
            // Hides the filter and transfer panels directly, then returns to the list step.
            case "SubmitTransfer":
                pn_filter.Visible = false;
                pn_TransferClaim.Visible = false;
                PanelControl("CloseClaim");
                break;

            case "DeleteClaim":

                // The data source is bound before sql_DeleteClaim runs its delete, and then the
                // page returns to the list step.
                sql_fvSingleClaim.DataBind();
                sql_DeleteClaim.Delete();
                PanelControl("CloseClaim");
                break;
            default:
                PanelControl(e.CommandName);
                break;
        }
    }

    /// <summary>
    /// Sets which per-row action rows show in the error list. Stage 2 always shows the new-action
    /// row. Stages 4 and 6 show it only for "New" errors and otherwise show the response row. Every
    /// other stage hides both.
    /// </summary>
    protected void gvErrorList_OnDataBound(object sender, EventArgs e)
    {
        try
        {
            foreach (GridViewRow gv_Row in gv_ErrorList.Rows)
            {
                // The session stage may be the claim's own stage, written by the stage 4 branch of
                // gv_OnSelectedIndexChanged.
                if (Session["AuditStageNo"].ToString() == "2")
                {
                    gv_Row.FindControl("tr_NewAction").Visible = true;

                }
                else if (Session["AuditStageNo"].ToString() == "4" || Session["AuditStageNo"].ToString() == "6")
                {
                    if (((Label)gv_Row.FindControl("lbl_ErrorStatusDetail")).Text == "New")
                    {
                        gv_Row.FindControl("tr_NewAction").Visible = true;
                    }
                    else
                    {
                        gv_Row.FindControl("tr_Response").Visible = true;
                        // A response of exactly "No action required." hides the modify button and
                        // disables the response link, so that response stays fixed.
                        if (((LinkButton)gv_Row.FindControl("lbt_Response")).Text == "No action required.")
                        {
                            ((ImageButton)gv_Row.FindControl("ibt_ModifyRebuttedError")).Visible = false;
                            ((LinkButton)gv_Row.FindControl("lbt_Response")).Enabled = false;
                        }

                    }

                }
                else
                {
                    gv_Row.FindControl("tr_NewAction").Visible = false;
                    gv_Row.FindControl("tr_Response").Visible = false;

                }


            }
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "gvErrorList_OnDataBound" + ex.Message;
        }

    }

    /// <summary>
    /// Preselects the error-type radio list from the stored label value. Any failure, such as a
    /// missing label or a value not in the list, is swallowed and leaves the list without a
    /// selection.
    /// </summary>
    protected void clrblClaimErrorType_OnDataBound(object sender, EventArgs e)
    {
        try
        {
            Sam3_Controls.CodeListRadioButtonList clrblClaimErrorType = (Sam3_Controls.CodeListRadioButtonList)sender;
            clrblClaimErrorType.SelectedValue = ((Label)dv_ClaimType.FindControl("lbl_ClaimErroTypeNo")).Text;
        }
        catch (Exception)
        {
        }

    }

    protected void btFileUpload_OnClick(object sender, EventArgs e)
    {
        try
        {
            // An upload happens only when the file name is under 49 characters, the size is under
            // 2000000 bytes and a file was posted. Insert raises sqlFileUpload_OnInserting, which
            // fills in the file parameters.
            if (fu_FileUpload.FileName.Length < 49 && fu_FileUpload.PostedFile.ContentLength < 2000000 && fu_FileUpload.HasFile)
            {
                sql_FileUpload.Insert();
                gv_Filelist.DataBind();
                lbl_Message.Text = "";
            }
            else
            {
                lbl_Message.Text = "File name should be under 50. \n File size should be under 2MB";
            }
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = ex.Message;
        }
    }

    /// <summary>
    /// Runs inside sql_FileUpload.Insert and puts the name, byte length and raw bytes of the posted
    /// file into the insert command.
    /// </summary>
    protected void sqlFileUpload_OnInserting(object sender, SqlDataSourceCommandEventArgs e)
    {
        e.Command.Parameters["@FileName"].Value = fu_FileUpload.FileName;
        e.Command.Parameters["@FileSize"].Value = fu_FileUpload.PostedFile.ContentLength;
        e.Command.Parameters["@FileContent"].Value = fu_FileUpload.FileBytes;
    }

    /// <summary>
    /// Sends the first row of sql_FileUpload's select result as an attachment, always with the Word
    /// document content type. Response.End stops the request so no page markup follows the bytes.
    /// </summary>
    protected void gvFilelist_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        DataView dv = (DataView)sql_FileUpload.Select(DataSourceSelectArguments.Empty);
        byte[] bytes = (byte[])dv[0]["FileContent"];
        Response.Clear();
        Response.AddHeader("Content-Disposition", "attachment;filename=" + dv[0]["FileName"].ToString());
        Response.ContentType = "application/vnd.openxmlformats-officedocument.wordprocessingml.document";
        this.Context.Response.BinaryWrite(bytes);
        Response.End();
    }

    protected void gvFilelist_OnDataBound(object sender, EventArgs e)
    {
        foreach (GridViewRow gv_Row in gv_Filelist.Rows)
        {
            // The delete button shows only on rows uploaded by the current SAMUserNo whose enabled
            // box is checked.
            if (((Label)gv_Row.FindControl("lbl_UploadedByNo")).Text == Session["SAMUserNo"].ToString() && ((CheckBox)gv_Row.FindControl("cb_Enabled")).Checked)
            {
                gv_Row.FindControl("bt_Delete").Visible = true;
            }
        }
    }

    /// <summary>
    /// Error type "1" needs a paid amount that differs in number from the unformatted adjudicated
    /// amount, and any other type needs the box empty. For example, type 1 with "100.50" against
    /// "100.5" compares 100.5 to 100.5 and fails. Text that is not a number throws and fails
    /// through the catch.
    /// </summary>
    protected void cvtbSHPaidAmount_OnServerValidate(object sender, ServerValidateEventArgs args)
    {
        try
        {
            string claimErrorType = ((Sam3_Controls.CodeListRadioButtonList)dv_ClaimType.FindControl("clrbl_ClaimErrorType")).SelectedValue;
            string paidAmount = ((TextBox)dv_ClaimType.FindControl("tb_SHPaidAmount")).Text.Trim();
            string AdjPaidAmount = ((Label)fv_SingleClaim.FindControl("lbl_PaidAmountNoFormat")).Text;
            // && binds tighter than ||, so this is two whole clauses: type 1 with an empty box, or
            // another type with something entered.
            if (claimErrorType == "1" && paidAmount.Length == 0 || claimErrorType != "1" && paidAmount.Length > 0)
            {
                args.IsValid = false;
            }
            else if (claimErrorType == "1" && Convert.ToDouble(paidAmount) == Convert.ToDouble(AdjPaidAmount))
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

    /// <summary>
    /// Counts the error rows whose status text is not "Removed". Type "3" is valid only when that
    /// count is zero, and every other type needs at least one such row. For example, with two rows,
    /// one removed, the count is 1, so type 3 fails and type 1 passes.
    /// </summary>
    protected void cvclrblClaimErrorType_OnServerValidate(object sender, ServerValidateEventArgs args)
    {
        int countError = 0;
        try
        {
            // If a row lookup throws, the count stays at what it had reached and validation still
            // goes on.
            foreach (GridViewRow gv_Row in gv_ErrorList.Rows)
            {
                if (((Label)gv_Row.FindControl("lbl_ErrorStatusDetail")).Text != "Removed")
                {
                    countError += 1;
                }
            }
        }
        catch (Exception)
        {
        }

        try
        {
            if ((((Sam3_Controls.CodeListRadioButtonList)dv_ClaimType.FindControl("clrbl_ClaimErrorType")).SelectedValue != "3" && countError == 0)
                ||
                (((Sam3_Controls.CodeListRadioButtonList)dv_ClaimType.FindControl("clrbl_ClaimErrorType")).SelectedValue == "3" && countError > 0))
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

    /// <summary>
    /// Counts the errors that are not removed by ErrorFlagNo data key. When at least one has flag 3
    /// and none has flag 1 or 2, the type must be "2", and every other mix passes. Flags 3 and 3
    /// require type 2, flags 3 and 1 pass, and flags outside 1 to 3 count toward neither.
    /// </summary>
    protected void cvClaimErrorTypeWithOnlyInternalError_OnServerValidate(object sender, ServerValidateEventArgs args)
    {
        int countDoublePayment = 0;
        int countNoDoublePayment = 0;

        try
        {
            if (gv_ErrorList.Rows.Count > 0)
            {
                foreach (GridViewRow gv_Row in gv_ErrorList.Rows)
                {
                    if (((Label)gv_Row.FindControl("lbl_ErrorStatusDetail")).Text != "Removed")
                    {
                        if (((DataKey)gv_ErrorList.DataKeys[gv_Row.RowIndex]).Values["ErrorFlagNo"].ToString() == "3")
                        {
                            countDoublePayment += 1;
                        }
                        else if (((DataKey)gv_ErrorList.DataKeys[gv_Row.RowIndex]).Values["ErrorFlagNo"].ToString() == "1"
                            || ((DataKey)gv_ErrorList.DataKeys[gv_Row.RowIndex]).Values["ErrorFlagNo"].ToString() == "2")
                        {
                            countNoDoublePayment += 1;
                        }
                    }

                }

            }
        }
        catch (Exception)
        {
        }

        try
        {
            if (countDoublePayment > 0 && countNoDoublePayment == 0)
            {
                if (((Sam3_Controls.CodeListRadioButtonList)dv_ClaimType.FindControl("clrbl_ClaimErrorType")).SelectedValue == "2")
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
        catch (Exception)
        {
            args.IsValid = false;
        }

    }

    /// <summary>
    /// Fails only when a flag 2 error with status other than "R" exists and no flag 1 error with
    /// status other than "R" does. An empty grid passes. Unlike the validators above, this one
    /// reads the ErrorStatus data key instead of the status label text.
    /// </summary>
    protected void cvCheckPrimary_OnServerValidate(object sender, ServerValidateEventArgs args)
    {
        try
        {
            if (gv_ErrorList.Rows.Count > 0)
            {
                bool countPrimaryNotRemoved = false;
                bool countSecondaryNotRemoved = false;
                foreach (GridViewRow gv_Row in gv_ErrorList.Rows)
                {
                    if (gv_ErrorList.DataKeys[gv_Row.RowIndex].Values["ErrorFlagNo"].ToString() == "1"
                        && gv_ErrorList.DataKeys[gv_Row.RowIndex].Values["ErrorStatus"].ToString() != "R")
                    {
                        countPrimaryNotRemoved = true;
                        // One qualifying flag 1 error makes the result valid whatever follows, so
                        // the scan stops here.
                        break;
                    }
                    else if (gv_ErrorList.DataKeys[gv_Row.RowIndex].Values["ErrorFlagNo"].ToString() == "2"
                        && gv_ErrorList.DataKeys[gv_Row.RowIndex].Values["ErrorStatus"].ToString() != "R")
                    {
                        countSecondaryNotRemoved = true;
                    }
                }
                if (countPrimaryNotRemoved == false && countSecondaryNotRemoved == true)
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
        catch (Exception)
        {
            args.IsValid = false;
        }
    }

    /// <summary>
    /// Comments are always required after Trim, so whitespace alone counts as empty. The one
    /// exception is stage 2 with error type "3", which may be submitted without a comment.
    /// </summary>
    protected void cvtbComments_OnServerValidate(object sender, ServerValidateEventArgs args)
    {
        try
        {
            int commentLength = ((TextBox)fv_CurrentComments.FindControl("tb_Comments")).Text.Trim().Length;
            if (Session["AuditStageNo"].ToString() == "2")
            {
                if (commentLength == 0 && ((Sam3_Controls.CodeListRadioButtonList)dv_ClaimType.FindControl("clrbl_ClaimErrorType")).SelectedValue != "3")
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
                if (commentLength == 0)
                {
                    args.IsValid = false;
                }
                else
                {
                    args.IsValid = true;
                }
            }


        }
        catch (Exception)
        {
            args.IsValid = false;
        }
    }

    /// <summary>
    /// When the adjudication type label is "M", the trimmed processor ID must not be empty, and
    /// every other type passes. A missing label throws and fails through the catch.
    /// </summary>
    protected void cvtbCheckProcessorID_OnServerValidate(object sender, ServerValidateEventArgs args)
    {
        try
        {
            string ProcessorID = ((Label)fv_SingleClaim.FindControl("lbl_ProcessorID_Only")).Text.Trim().ToString();
            string AdjudicationType = ((Label)fv_SingleClaim.FindControl("lbl_AdjudicationType")).Text;
            if (AdjudicationType == "M")
            {
                if (ProcessorID.Length == 0 || ProcessorID == null)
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
        catch (Exception)
        {
            args.IsValid = false;
        }
    }

    /// <summary>
    /// Maps a stage code to its display name. Codes with no case, including "5" and "6", return the
    /// empty string.
    /// </summary>
    private string Get_AuditStageFullName(string AuditStage)
    {
        string AuditStageName = "";
        switch (AuditStage)
        {
            case "2":
                AuditStageName = "New";
                break;
            case "3":
                AuditStageName = "Charged";
                break;
            case "4":
                AuditStageName = "Rebutted";
                break;
            case "7":
                AuditStageName = "Appeal Panel";
                break;
            case "8":
                AuditStageName = "Validation";
                break;
            case "9":
                AuditStageName = "Closed";
                break;
        }
        return AuditStageName;
    }

    /// <summary>
    /// Sets frame sources from labels in the bound fv_SingleClaim. Modify and AddNewError share
    /// AQ1001a with Mode U or I, and OpenChangInfo sends office, paid amount, adjudication and
    /// processor values to AQ1001b. lbl_ErrorReceiverNo is read for every mode, so the claim form
    /// must be bound even for modes that leave both frames unchanged, such as TransferClaim.
    /// </summary>
    private void iFrameSrc(string Mode)
    {
        string ErrorReceiverNo = ((Label)fv_SingleClaim.FindControl("lbl_ErrorReceiverNo")).Text.ToString();
        switch (Mode)
        {
            case "Modify":

                iframe_CA1001Qa.Attributes.Add("src", "AQ1001a.aspx?Mode=U&ErrorReceiverNo=" + ErrorReceiverNo);
                break;
            case "AddNewError":
                iframe_CA1001Qa.Attributes.Add("src", "AQ1001a.aspx?Mode=I&ErrorReceiverNo=" + ErrorReceiverNo);
                break;
            case "OpenChangInfo":
                string Office = ((Label)fv_SingleClaim.FindControl("lbl_OfficeName")).Text;
                string OfficeNo = ((Label)fv_SingleClaim.FindControl("lbl_OfficeNo")).Text;
                string PaidAmount = ((Label)fv_SingleClaim.FindControl("lbl_PaidAmount")).Text;
                string AdjudicationType = ((Label)fv_SingleClaim.FindControl("lbl_AdjudicationType")).Text;
                string AdjudicationTypeNo = ((Label)fv_SingleClaim.FindControl("lbl_AdjudicationTypeNo")).Text;
                string ProcessorID = ((Label)fv_SingleClaim.FindControl("lbl_ProcessorID_Only")).Text;
                iframe_CA1001Qb.Attributes.Add("src", "AQ1001b.aspx?" + "Off=" + Office + "&OffNo=" + OfficeNo + "&PA=" + PaidAmount + "&Adj=" + AdjudicationType + "&AdjNo=" + AdjudicationTypeNo + "&ProID=" + ProcessorID);
                break;
        }
    }

    /// <summary>
    /// Holds all panel visibility by mode. Each Open mode shows its popup together with pn_filter,
    /// ClosePanel hides every popup and the filter, and CloseClaim goes back to the list step. A
    /// mode without a case does nothing.
    /// </summary>
    private void PanelControl(string Mode)
    {

        switch (Mode)
        {
            case "OpenSME":
                pn_SMEBox.Visible = true;
                break;
            case "CloseSME":
                // Rebinds the claim list before clearing its selection so SME changes show, then
                // rebinds the auditor action form.
                gv_ClaimList.DataBind();
                gv_ClaimList.SelectedIndex = -1;
                pn_SMEBox.Visible = false;
                fv_AuditorAction.DataBind();
                break;
            case "Close_ClaimList":
                gv_ClaimList.SelectedIndex = -1;
                pn_ClaimList.Visible = false;
                break;
            case "OpenErrorBox":
                pn_ErrorCharge.Visible = true;
                pn_filter.Visible = true;
                break;
            case "OpenChangInfo":
                pn_ChangInfo.Visible = true;
                pn_filter.Visible = true;
                break;
            case "OpenResponse":
                pn_Response.Visible = true;
                pn_filter.Visible = true;
                break;
            case "OpenOnHoldReason":
                pn_OnHoldReason.Visible = true;
                pn_filter.Visible = true;
                break;
            case "SubmitError":
                gv_ErrorList.DataBind();
                gv_ErrorList.SelectedIndex = -1;
                pn_ErrorCharge.Visible = false;
                pn_filter.Visible = false;
                break;
            case "ClosePanel":
                // Clears the error selection as well, so a reopened popup does not act on the
                // previously chosen error.
                gv_ErrorList.SelectedIndex = -1;
                pn_OnHoldReason.Visible = false;
                pn_ErrorCharge.Visible = false;
                pn_ChangInfo.Visible = false;
                pn_Response.Visible = false;
                pn_filter.Visible = false;
                pn_TransferClaim.Visible = false;
                break;
            case "CloseClaim":
                // Returns to the first step and rebinds both grids so the counts and the claim
                // list reflect the save, delete, hold or transfer that just happened.
                mv_Steps.ActiveViewIndex = 0;
                pn_ClaimSubmit_Top.Visible = false;
                gv_WorkInProgress.DataBind();
                gv_ClaimList.DataBind();
                gv_ClaimList.SelectedIndex = -1;
                break;
            case "TransferClaim":
                pn_TransferClaim.Visible = true;
                pn_filter.Visible = true;
                break;
        }
    }

    protected void sql_fvSingleClaim_Inserted(object sender, SqlDataSourceStatusEventArgs e)
    {
        if (e.Command.Parameters["@ReturnMessage"].Value.ToString() != "")
        {
            RegisterStartupScript("", "<script>alert(' " + e.Command.Parameters["@ReturnMessage"].Value.ToString() + "')</script>");
        }
    }
}
