/*
 * An ASP.NET Web Forms page that leads the user from a work-in-progress grid to a claim list for
 * one month and audit stage, and from there to one claim's details. The details show its errors,
 * comments and attachments, and the claim can be submitted or put on hold. Between postbacks,
 * state travels in Session keys: the job type is set on first load, AuditStageNo when a stage is
 * picked, UniqueClaimNo when a claim is selected, and UniqueErrorNo when an error row is used.
 * PanelControl shows and hides the panels and rebinds the grids, and most command handlers finish
 * by calling it. Server-side validators gate SubmitClaim, and the insert reports back through an
 * output parameter that is shown as an alert.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;

public partial class AA1001 : System.Web.UI.Page
{
    /// <summary>
    /// On the first request only, this sets the job type to "3", which later handlers compare
    /// against. It also copies the menu title from the query string, HTML-encoded so that markup
    /// characters in it show as text.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {

        if (!IsPostBack)
        {
            Session["SAMUserJobTypeNo"] = "3";
            lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"]);

        }
    }

    /// <summary>
    /// This is a shared DataBound handler that works out which range of columns to total and passes
    /// it to UtilsForGridview.CountTotal.
    /// </summary>
    protected void gv_OnDataBound(object sender, EventArgs e)
    {

        try
        {
            GridView gv = (GridView)sender;

            if (gv.Rows.Count > 0)
            {
                int intStart = 0, intEnd = 0;

                // Every column is scanned, so the last matching header wins. When no header
                // matches, intStart or intEnd stays 0.
                for (int i = 0; i < gv.Columns.Count; i++)
                {
                    if (gv.Columns[i].HeaderText == "New Holding" || gv.Columns[i].HeaderText == "Error Amount")
                    {
                        intStart = i;
                    }
                    if (gv.Columns[i].HeaderText == "Closed")
                    {
                        intEnd = i;
                    }
                }

                // For example, a "New Holding" column at index 4 with no "Closed" column leaves
                // intEnd at 0. It is raised to 4, so the range is a single column rather than a
                // reversed one.
                if (intStart > intEnd)
                {
                    intEnd = intStart;
                }

                UtilsForGridview.CountTotal(gv, intStart, intEnd);
            }
        }
        catch (Exception ex)
        {
            // The exception is shown in the label instead of being thrown, so a totalling problem
            // does not stop the page rendering.
            lbl_ErrorMessage.Text = "gv_OnDataBound: OnFooterRow:" + ex.Message;
        }


    }


    #region Work in Progress & Claim List


    /// <summary>
    /// The clicked row index arrives in CommandArgument and the audit stage number in CommandName.
    /// The row's data key holds the report month.
    /// </summary>
    protected void gvWorkInProgress_OnRowCommand(object sender, GridViewCommandEventArgs e)
    {
        try
        {
            pn_ClaimList.Visible = true;
            // The month key must parse as a date. If it does not, the catch below reports the
            // failure and the claim list panel is already visible.
            DateTime SelectedVolume = Convert.ToDateTime(gv_WorkInProgress.DataKeys[Convert.ToInt32(e.CommandArgument.ToString())].Value.ToString());

            ((SqlDataSource)sql_gvClaimList).SelectParameters["ReportMonth"].DefaultValue = SelectedVolume.ToString();
            ((SqlDataSource)sql_gvClaimList).SelectParameters["AuditStageNo"].DefaultValue = e.CommandName.ToString();

            ((SqlDataSource)sql_gvClaimList).Select(DataSourceSelectArguments.Empty);

            // This records when the audit of this list started, using server local time.
            tb_AuditStarted.Text = DateTime.Now.ToString();


            // The stage is kept in Session so that claim and error handlers can tell whether the
            // claim is at stage "7".
            Session["AuditStageNo"] = e.CommandName.ToString();
            // For example, CommandName "7" gives "Appeal Panel - " followed by the full month name
            // and the year. An unlisted stage gives only " - " and the month.
            lbl_ClaimList.Text = Get_AuditStageFullName(e.CommandName) + " - " + SelectedVolume.ToString("MMMMM yyyy");
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "gvWorkInProgress_OnRowCommand" + ex.Message;
        }
    }


    /// <summary>
    /// Bound checkbox values are turned into visible icons. Each row template must contain both
    /// checkboxes and both images, or FindControl returns null.
    /// </summary>
    protected void gvClaimList_OnDataBound(object sender, EventArgs e)
    {

        foreach (GridViewRow row in gv_ClaimList.Rows)
        {
            CheckBox cb_FinalError = (CheckBox)row.FindControl("cb_FinalError");

            if (cb_FinalError.Checked)
            {
                row.FindControl("img_FinalError").Visible = true;
            }

            CheckBox cb_OnHold = (CheckBox)row.FindControl("cb_OnHold");

            if (cb_OnHold.Checked)
            {
                row.FindControl("img_OnHold").Visible = true;
            }
        }

    }
    #endregion

    #region Claim Details
    /// <summary>
    /// Selecting a claim stores its key in Session and switches the multiview to the details view
    /// (index 1). The detail controls are then rebound so they load that claim.
    /// </summary>
    protected void gv_OnSelectedIndexChanged(object sender, EventArgs e)
    {


        GridView gv = (GridView)sender;
        Session["UniqueClaimNo"] = gv.SelectedValue.ToString();

        mv_Steps.ActiveViewIndex = 1;

        gv_ErrorList.DataBind();
        gv_Comments.DataBind();
        fv_CurrentComments.DataBind();
        dv_ClaimType.ChangeMode(DetailsViewMode.ReadOnly);
        dv_ClaimType.DataBind();


        // The comments form is rebound in read-only mode, so DataItemCount tells whether a comment
        // already exists before the mode is chosen below.
        fv_CurrentComments.ChangeMode(FormViewMode.ReadOnly);
        fv_CurrentComments.DataBind();


        // Only job type "3" at audit stage "7" may edit. An existing comment opens in edit mode
        // and a missing one opens in insert mode, so a second comment is not added alongside the
        // first.
        if (Session["SAMUserJobTypeNo"].ToString() == "3" && Session["AuditStageNo"].ToString() == "7")
        {
            pn_ClaimSubmit.Visible = true;
            dv_ClaimType.ChangeMode(DetailsViewMode.Edit);

            if (fv_CurrentComments.DataItemCount > 0)
            {
                fv_CurrentComments.ChangeMode(FormViewMode.Edit);
            }
            else
            {
                fv_CurrentComments.ChangeMode(FormViewMode.Insert);
            }
        }
        else
        {
            dv_ClaimType.ChangeMode(DetailsViewMode.ReadOnly);
            pn_ClaimSubmit.Visible = false;
        }




    }


    /// <summary>
    /// Under the same job type and stage condition, each error row's response area is revealed. A
    /// response reading exactly "No action required." is disabled so it cannot be clicked.
    /// </summary>
    protected void gvErrorList_OnDataBound(object sender, EventArgs e)
    {
        try
        {
            if (Session["SAMUserJobTypeNo"].ToString() == "3" && Session["AuditStageNo"].ToString() == "7")
            {
                foreach (GridViewRow row in gv_ErrorList.Rows)
                {
                    row.FindControl("tr_Response").Visible = true;

                    if (((LinkButton)row.FindControl("lbt_Response")).Text == "No action required.")
                    {

                        ((LinkButton)row.FindControl("lbt_Response")).Enabled = false;
                    }
                }
            }
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "gvErrorList_OnDataBound" + ex.Message;
        }
    }



    /// <summary>
    /// Setting SelectedIndex from the clicked row makes SelectedValue return that row's key, which
    /// is stored for the response or on-hold panels. The command name then goes to PanelControl;
    /// for example, "OpenResponse" shows the response panel and the filter.
    /// </summary>
    protected void gvErrorList_OnRowCommand(object sender, GridViewCommandEventArgs e)
    {
        gv_ErrorList.SelectedIndex = Convert.ToInt32(e.CommandArgument);
        Session["UniqueErrorNo"] = gv_ErrorList.SelectedValue.ToString();

        PanelControl(e.CommandName);
    }


    /// <summary>
    /// This dispatches button commands. Names not handled here fall through to PanelControl.
    /// </summary>
    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {

            // After a response is submitted, the error list is rebound so it shows the change, and
            // its selection is cleared.
            case "SubmitResponse":
                gv_ErrorList.DataBind();
                gv_ErrorList.SelectedIndex = -1;

                PanelControl("ClosePanel");
                break;
            // The validators sit inside the dv_ClaimType template, so they are found through
            // FindControl. The claim is inserted only when the comment validator and all three
            // claim-type validators pass.
            case "SubmitClaim":

                CustomValidator cv_SHPaidAmount1 = (CustomValidator)dv_ClaimType.FindControl("cv_tbSHPaidAmount");
                CustomValidator cv_ClaimErrorType = (CustomValidator)dv_ClaimType.FindControl("cv_clrblClaimErrorType");
                CustomValidator cv_ClaimErrorTypeWithOnlyInternalError1 = (CustomValidator)dv_ClaimType.FindControl("cv_ClaimErrorTypeWithOnlyInternalError");

                if (cv_tbComments.IsValid && cv_SHPaidAmount1.IsValid && cv_ClaimErrorType.IsValid && cv_ClaimErrorTypeWithOnlyInternalError1.IsValid)
                {
                    ((SqlDataSource)sql_fvSingleClaim).InsertParameters["ClaimErrorTypeNo"].DefaultValue = ((Sam3_Controls.CodeListRadioButtonList)dv_ClaimType.FindControl("clrbl_ClaimErrorType")).SelectedValue;
                    ((SqlDataSource)sql_fvSingleClaim).InsertParameters["SHPaidAmount"].DefaultValue = ((TextBox)dv_ClaimType.FindControl("tb_SHPaidAmount")).Text;
                    ((SqlDataSource)sql_fvSingleClaim).InsertParameters["OnHold"].DefaultValue = "False";
                    ((SqlDataSource)sql_fvSingleClaim).InsertParameters["Comments"].DefaultValue = ((TextBox)fv_CurrentComments.FindControl("tb_Comments")).Text;
                    ((SqlDataSource)sql_fvSingleClaim).Insert();
                    // After a successful submit, the user returns to the work-in-progress view
                    // with refreshed grids.
                    PanelControl("CloseClaim");
                }
                break;
            // Hold sends the same values with OnHold set to "True" and does not check the
            // validators, so a claim can be held before its fields meet the submit rules.
            case "HoldClaim":

                ((SqlDataSource)sql_fvSingleClaim).InsertParameters["ClaimErrorTypeNo"].DefaultValue = ((Sam3_Controls.CodeListRadioButtonList)dv_ClaimType.FindControl("clrbl_ClaimErrorType")).SelectedValue;
                ((SqlDataSource)sql_fvSingleClaim).InsertParameters["SHPaidAmount"].DefaultValue = ((TextBox)dv_ClaimType.FindControl("tb_SHPaidAmount")).Text;
                ((SqlDataSource)sql_fvSingleClaim).InsertParameters["OnHold"].DefaultValue = "True";
                ((SqlDataSource)sql_fvSingleClaim).InsertParameters["Comments"].DefaultValue = ((TextBox)fv_CurrentComments.FindControl("tb_Comments")).Text;
                ((SqlDataSource)sql_fvSingleClaim).Insert();

                // Any open side panel is closed first, then the claim view is left.
                PanelControl("ClosePanel");
                PanelControl("CloseClaim");
                break;
            // The iframe source is built from the current claim's labels before the panel that
            // contains the iframe is shown.
            case "OpenChangInfo":
                iFrameSrc(e.CommandName);
                PanelControl(e.CommandName);
                break;
            case "SubmitChangInfo":
                fv_SingleClaim.DataBind();
                PanelControl("ClosePanel");
                break;
            // This rebinds the claim the same way as SubmitChangInfo, but also leaves the claim
            // view.
            case "CloseClaimByChange":
                fv_SingleClaim.DataBind();
                PanelControl("ClosePanel");
                PanelControl("CloseClaim");
                break;

            // Other names, such as "OpenSME", "CloseSME" or "Close_ClaimList", go straight to
            // PanelControl. A name it does not know changes nothing.
            default:
                PanelControl(e.CommandName);
                break;
        }


    }


    /// <summary>
    /// The comment is valid only when its trimmed text is not empty, so whitespace alone fails. A
    /// missing textbox throws and is treated as invalid.
    /// </summary>
    protected void cvtbComments_OnServerValidate(object source, ServerValidateEventArgs args)
    {
        try
        {
            String tbComments = ((TextBox)fv_CurrentComments.FindControl("tb_Comments")).Text.Trim();
            int intSMECommentsLength = tbComments.Length;
            if (intSMECommentsLength > 0)
            {
                args.IsValid = true;
            }
            else
            {
                args.IsValid = false;
            }
        }
        catch (Exception)
        {
            args.IsValid = false;
        }

    }

    /// <summary>
    /// Claim error type "1" requires a paid amount, and every other type requires the field to be
    /// empty. For type "1", the amount must also differ numerically from the claim's current
    /// unformatted paid amount.
    /// </summary>
    protected void cvtbSHPaidAmount_OnServerValidate(object sender, ServerValidateEventArgs args)
    {
        try
        {
            String ClaimErrorTypeNo = ((Sam3_Controls.CodeListRadioButtonList)dv_ClaimType.FindControl("clrbl_ClaimErrorType")).SelectedValue;
            String tbSHPaidAmount = ((TextBox)dv_ClaimType.FindControl("tb_SHPaidAmount")).Text.Trim();
            String PaidAmountNoFormat = ((Label)fv_SingleClaim.FindControl("lbl_PaidAmountNoFormat")).Text;

            // For example, type "2" with "50" entered fails here, and type "1" with nothing
            // entered fails too.
            if ((ClaimErrorTypeNo == "1" && tbSHPaidAmount.Length == 0) || (ClaimErrorTypeNo != "1" && tbSHPaidAmount.Length > 0))
            {
                args.IsValid = false;
            }
            else if (ClaimErrorTypeNo == "1" && Convert.ToDouble(tbSHPaidAmount) == Convert.ToDouble(PaidAmountNoFormat))
            {
                
                // For example, entering "100.50" when the current amount is "100.5" gives equal
                // doubles, so the claim is invalid. Text that cannot be parsed throws and also
                // ends as invalid.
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
    /// The validity of claim error type "3" depends on whether any error rows are still active,
    /// meaning their status is not "Removed".
    /// </summary>
    protected void cvclrblClaimErrorType_OnServerValidate(object sender, ServerValidateEventArgs args)
    {
        int noRemovedErrorRows = 0;
        try
        {
            // If reading a row fails, the count keeps the value it had reached and validation goes
            // on with it.
            foreach (GridViewRow row in gv_ErrorList.Rows)
            {
                if (((Label)row.FindControl("lbl_ErrorStatusDetail")).Text != "Removed")
                {
                    noRemovedErrorRows++;
                }

            }
        }
        catch (Exception)
        {

        }


        try
        {
            String ClaimErrorTypeNo = ((Sam3_Controls.CodeListRadioButtonList)dv_ClaimType.FindControl("clrbl_ClaimErrorType")).SelectedValue;

            // Type "3" is valid only when no active errors remain, and any other type needs at
            // least one. For example, two rows that are both Removed give a count of 0, so only
            // type "3" passes.
            if ((ClaimErrorTypeNo != "3" && noRemovedErrorRows == 0) || (ClaimErrorTypeNo == "3" && noRemovedErrorRows > 0))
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
    /// Among rows that are not Removed, ErrorFlagNo "3" counts as internal and "1" or "2" as
    /// external; other flags count as neither. When only internal errors exist, the claim error
    /// type must be "2"; otherwise any type passes.
    /// </summary>
    protected void cvClaimErrorTypeWithOnlyInternalError_OnServerValidate(object sender, ServerValidateEventArgs args)
    {
        int noInternalError = 0;
        int noExternalError = 0;

        try
        {
            if (gv_ErrorList.Rows.Count > 0)
            {
                foreach (GridViewRow row in gv_ErrorList.Rows)
                {
                    if (((Label)row.FindControl("lbl_ErrorStatusDetail")).Text != "Removed")
                    {
                        // ErrorFlagNo is read from the grid's data keys, so the grid's
                        // DataKeyNames must include it.
                        if (((System.Collections.Specialized.OrderedDictionary)gv_ErrorList.DataKeys[row.RowIndex].Values)["ErrorFlagNo"].ToString() == "3")
                        {
                            noInternalError++;
                        }
                        else if (((System.Collections.Specialized.OrderedDictionary)gv_ErrorList.DataKeys[row.RowIndex].Values)["ErrorFlagNo"].ToString() == "1" ||
                            ((System.Collections.Specialized.OrderedDictionary)gv_ErrorList.DataKeys[row.RowIndex].Values)["ErrorFlagNo"].ToString() == "2")
                        {
                            noExternalError++;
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
            // For example, flags 3 and 3 give internal 2 and external 0, so type "2" is required.
            // Flags 3 and 1 are valid whatever the type.
            if (noInternalError > 0 && noExternalError == 0)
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
    #endregion

    #region Common Function

    /// <summary>
    /// This maps an audit stage number to its display name. Numbers not listed, such as "4", give
    /// an empty string.
    /// </summary>
    private string Get_AuditStageFullName(string AuditStage)
    {
        string AuditStageFullName = "";

        switch (AuditStage)
        {
            case "1":
                AuditStageFullName = "New on hold";
                break;
            case "2":
                AuditStageFullName = "Production";
                break;
            case "3":
                AuditStageFullName = "Rebutted";
                break;
            case "7":
                AuditStageFullName = "Appeal Panel";
                break;
            case "8":
                AuditStageFullName = "Validation";
                break;
            case "9":
                AuditStageFullName = "Closed";
                break;

        }
        return AuditStageFullName;
    }


    /// <summary>
    /// This is the single place where panels are shown and hidden and lists are refreshed. Modes
    /// not listed are ignored.
    /// </summary>
    private void PanelControl(String Mode)
    {
        switch (Mode)
        {
            case "OpenSME":
                pn_SMEBox.Visible = true;
                break;
            // Closing the SME box rebinds the claim list and the auditor action form so they show
            // whatever was changed in the box.
            case "CloseSME":
                gv_ClaimList.DataBind();
                gv_ClaimList.SelectedIndex = -1;
                pn_SMEBox.Visible = false;
                fv_AuditorAction.DataBind();
                break;
            case "OpenResponse":
                pn_Response.Visible = true;
                pn_filter.Visible = true;
                break;
            case "OpenOnHoldReason":
                pn_OnHoldReason.Visible = true;
                pn_filter.Visible = true;
                break;
            case "Close_ClaimList":
                pn_ClaimList.Visible = false;
                break;
            // Every side panel and the filter overlay are hidden together, and the error selection
            // is cleared.
            case "ClosePanel":
                gv_ErrorList.SelectedIndex = -1;
                pn_OnHoldReason.Visible = false;
                pn_Response.Visible = false;
                pn_filter.Visible = false;
                pn_ChangInfo.Visible = false;
                break;
            // This returns to view 0 and rebinds both lists so that status changes made on the
            // claim appear.
            case "CloseClaim":
                mv_Steps.ActiveViewIndex = 0;
                gv_WorkInProgress.DataBind();
                gv_ClaimList.DataBind();
                gv_ClaimList.SelectedIndex = -1;
                break;
            case "OpenChangInfo":
                pn_ChangInfo.Visible = true;
                pn_filter.Visible = true;
                break;

        }

    }

    /// <summary>
    /// Only "OpenChangInfo" sets the iframe source. It passes the claim's office, paid amount,
    /// adjudication type and processor ID to AQ1001b.aspx as query values.
    /// </summary>
    private void iFrameSrc(String Mode)
    {
        switch (Mode)
        {
            case "OpenChangInfo":
                String Office = ((Label)fv_SingleClaim.FindControl("lbl_OfficeName")).Text;
                String OfficeNo = ((Label)fv_SingleClaim.FindControl("lbl_OfficeNo")).Text;
                String PaidAmount = ((Label)fv_SingleClaim.FindControl("lbl_PaidAmount")).Text;
                String AdjudicationType = ((Label)fv_SingleClaim.FindControl("lbl_AdjudicationType")).Text;
                String ProcessorID = ((Label)fv_SingleClaim.FindControl("lbl_ProcessorID_Only")).Text;
                String AdjudicationTypeNo = ((Label)fv_SingleClaim.FindControl("lbl_AdjudicationTypeNo")).Text;

                iframe_CA1001Qb.Attributes.Add("src", "AQ1001b.aspx?Off=" + Office + "&OffNo=" + OfficeNo + "&PA=" + PaidAmount + "&Adj=" + AdjudicationType + "&AdjNo=" + AdjudicationTypeNo+ "&ProID=" + ProcessorID);


                break;
        }
    }
    #endregion

    #region clrblClaimErrorType
    /// <summary>
    /// This preselects the radio list from a label in the same DetailsView. Failures, such as a
    /// missing label or a value absent from the list (which SelectedValue rejects), are ignored and
    /// leave the list's own selection.
    /// </summary>
    protected void clrblClaimErrorType_OnDataBound(object sender, EventArgs e)
    {
        try
        {
            Sam3_Controls.CodeListRadioButtonList clrbl_ClaimErrorType = (Sam3_Controls.CodeListRadioButtonList)sender;
            clrbl_ClaimErrorType.SelectedValue = ((Label)dv_ClaimType.FindControl("lbl_ClaimErroTypeNo")).Text;
        }
        catch (Exception)
        {
        }
    }
    #endregion

    #region Attchment Files

    /// <summary>
    /// The upload is inserted only when the name is shorter than 49 characters, the size is below
    /// 2,000,000 bytes and a file was posted. Insert raises sqlFileUpload_OnInserting, which
    /// supplies the file data.
    /// </summary>
    protected void btFileUpload_OnClick(object sender, EventArgs e)
    {


        try
        {
            if (fu_FileUpload.FileName.Length < 49 &&
                fu_FileUpload.PostedFile.ContentLength < 2000000 &&
                fu_FileUpload.HasFile)
            {
                ((SqlDataSource)sql_FileUpload).Insert();
                // The file list is rebound so the new file shows, and any earlier message is
                // cleared.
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
    /// The name, size and bytes are taken from the upload control at insert time, because they
    /// cannot be set declaratively.
    /// </summary>
    protected void sqlFileUpload_OnInserting(object sender, SqlDataSourceCommandEventArgs e)
    {
        e.Command.Parameters["@FileName"].Value = fu_FileUpload.FileName;
        e.Command.Parameters["@FileSize"].Value = fu_FileUpload.PostedFile.ContentLength;
        e.Command.Parameters["@FileContent"].Value = fu_FileUpload.FileBytes;

    }



    /// <summary>
    /// Selecting a file runs the file data source and streams the first returned row's stored bytes
    /// to the browser as an attachment.
    /// </summary>
    protected void gvFilelist_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        //Select File in Database
        System.Data.DataView dv_Filelist = (System.Data.DataView)((SqlDataSource)sql_FileUpload).Select(DataSourceSelectArguments.Empty);

        // Read the stored file content as binary
        byte[] Bytes = (byte[])dv_Filelist[0]["FileContent"];
        Response.Clear();
        //Add Header so that it can download file with name File
        Response.AddHeader("Content-Disposition", "attachment;filename=" + dv_Filelist[0]["FileName"].ToString());
        //Specify that its Microsoft word 
        Response.ContentType = "application/vnd.openxmlformats-officedocument.wordprocessingml.document";
        //Write Data in Binary
        this.Context.Response.BinaryWrite(Bytes);
        // Ending the response stops further page processing, so no page markup is appended after
        // the file bytes.
        Response.End();

    }

    /// <summary>
    /// The delete button appears only on rows that the current user (SAMUserNo in Session) uploaded
    /// and that are still enabled.
    /// </summary>
    protected void gvFilelist_OnDataBound(object sender, EventArgs e)
    {
        foreach (GridViewRow row in gv_Filelist.Rows)
        {
            if (((Label)row.FindControl("lbl_UploadedByNo")).Text == Session["SAMUserNo"].ToString()
                && ((CheckBox)row.FindControl("cb_Enabled")).Checked == true)
            {
                row.FindControl("bt_Delete").Visible = true;
            }

        }
    }
    #endregion



    protected void sql_fvSingleClaim_Inserted(object sender, SqlDataSourceStatusEventArgs e)
    {
        if (e.Command.Parameters["@ReturnMessage"].Value.ToString() != "")
        {

            Page.RegisterStartupScript("", "<script>alert(' " + HttpUtility.JavaScriptStringEncode(e.Command.Parameters["@ReturnMessage"].Value.ToString()) + "')</script>");
        }
    }
}
