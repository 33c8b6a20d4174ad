/*
 * Drives a Web Forms claim-audit page in three steps. A work-in-progress grid is keyed by report
 * month, and each row command carries an audit stage number. Choosing one fills a claim list, and
 * selecting a claim switches the multiview to a detail view of its errors, comments and files.
 * Session keys carry state between postbacks: AuditStageNo is set by the work-in-progress command
 * and must exist before a claim is selected, and UniqueClaimNo and UniqueErrorNo are set on
 * selection. PanelControl is the shared switch that shows, hides and rebinds panels after each
 * action.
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
using System.Data.SqlClient;


public partial class APM1001 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // The job type is fixed to "2" on first load, so with this value the edit checks
            // further down pass only when AuditStageNo is "3".
            Session["SAMUserJobTypeNo"] = "2";
            // The query-string title is HTML-encoded before it goes into the label.
            lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"]);
        }

}

#region GridviewDisplay
/// <summary>
/// Finds column indexes by header text, and the last matching column wins. Both indexes stay 0 when
/// no header matches.
/// </summary>
protected void gv_OnDataBound(object sender, EventArgs e)
{
    try
    {
        GridView gv = (GridView)sender;
        if (gv.Rows.Count > 0)
        {
            int Error_index = 0, ClosedMonth_index = 0;

            for (int i = 0; i < gv.Columns.Count; i++)
            {
                if (gv.Columns[i].HeaderText == "CP Review" || gv.Columns[i].HeaderText == "Error Amount")
                {
                    Error_index = i;
                }
                if (gv.Columns[i].HeaderText == "Closed")
                {
                    ClosedMonth_index = i;
                }
            }
            // Keeps the end index at least as large as the start index. For example, "Error
            // Amount" at 4 and "Closed" at 2 gives a range of 4 to 4.
            if (Error_index > ClosedMonth_index)
            {
                ClosedMonth_index = Error_index;
            }
            UtilsForGridview.CountTotal(gv, Error_index, ClosedMonth_index);
        }
    }
    catch (Exception ex)
    {
        lbl_ErrorMessage.Text = "gv_OnDataBound: OnFooterRow:" + ex.Message.ToString();
    }
}
protected void gvWorkInProgress_OnRowCommand(object sender, GridViewCommandEventArgs e)
{
    try
    {
        pn_ClaimList.Visible = true;
        // CommandArgument is the clicked row's index, and that row's DataKey is parsed as the
        // report month. CommandName carries the audit stage number.
        DateTime ReportMonth = Convert.ToDateTime(gv_WorkInProgress.DataKeys[Convert.ToInt32(e.CommandArgument.ToString())].Value.ToString());
        sql_gvClaimList.SelectParameters["ReportMonth"].DefaultValue = ReportMonth.ToString();
        sql_gvClaimList.SelectParameters["AuditStageNo"].DefaultValue = e.CommandName.ToString();
        sql_gvClaimList.Select(DataSourceSelectArguments.Empty);
        tb_AuditStarted.Text = DateTime.Now.ToString();
        // Stored so that claim selection and error-list binding can decide later whether the claim
        // is editable.
        Session["AuditStageNo"] = e.CommandName.ToString();
        // Gives, for example, "Rebutted - " followed by the full month name and four-digit year
        // when the stage is "4".
        lbl_ClaimList.Text = Get_AuditStageFullName(e.CommandName) + " - " + ReportMonth.ToString("MMMMM yyyy");
    }
    catch(Exception ex)
    { 
        lbl_ErrorMessage.Text = "gvWorkInProgress_OnRowCommand"+ex.Message.ToString();
    }
}
protected void gvClaimList_OnDataBound(object sender, EventArgs e)
{
    foreach (GridViewRow dataitem in gv_ClaimList.Rows)
    {
        // The flag icons follow the hidden checkbox values bound in each row.
        if (((CheckBox)dataitem.FindControl("cb_FinalError")).Checked == true)
        {
            dataitem.FindControl("img_FinalError").Visible = true;
        }
        if (((CheckBox)dataitem.FindControl("cb_OnHold")).Checked == true)
        {
            dataitem.FindControl("img_OnHold").Visible = true;
        }
    }
}
protected void gv_OnSelectedIndexChanged(object sender, EventArgs e)
{
    GridView gv = (GridView)sender;
    // SelectedValue is the selected row's DataKey. It is stored before the detail controls rebind
    // below.
    Session["UniqueClaimNo"] = gv.SelectedValue.ToString();

    // View 1 is the claim detail step, and the "CloseClaim" panel mode returns to view 0.
    mv_Steps.ActiveViewIndex = 1;
    gv_ErrorList.DataBind();
    gv_Comments.DataBind();
    gv_Filelist.DataBind();
    fv_CurrentComments.ChangeMode(FormViewMode.Edit);
    dv_ClaimType.DataBind();
    fv_CurrentComments.DataBind();
    // && binds tighter than ||, so editing is allowed for job "2" at stage "3" or job "4" at stage
    // "5". With no try block, this throws if either session key is missing.
    if (Session["SAMUserJobTypeNo"].ToString() == "2" && Session["AuditStageNo"].ToString() == "3" || Session["SAMUserJobTypeNo"].ToString() == "4" && Session["AuditStageNo"].ToString() == "5")
    {
        pn_FileUpload.Visible = true;
        pn_ClaimSubmit.Visible = true;
        if (fv_CurrentComments.DataItemCount == 0)
        {
            // When no comment row exists yet, the form switches to insert so a first comment can
            // be entered.
            fv_CurrentComments.ChangeMode(FormViewMode.Insert);
        }
        // Only claim type "1" opens the details view for editing, which exposes the rbtl_YesNo
        // choice read at submit.
        if (dv_ClaimType.SelectedValue.ToString() == "1")
        {
            dv_ClaimType.ChangeMode(DetailsViewMode.Edit);
        }
        else
        {
            dv_ClaimType.ChangeMode(DetailsViewMode.ReadOnly);
        }
        
    }
    else
    {
        fv_CurrentComments.ChangeMode(FormViewMode.ReadOnly);
        dv_ClaimType.ChangeMode(DetailsViewMode.ReadOnly);
        pn_ClaimSubmit.Visible = false;
        pn_FileUpload.Visible = false;
    }

}
protected void gvErrorList_OnDataBound(object sender, EventArgs e)
{
    try
    {
        // Uses the same job/stage rule as claim selection to reveal each row's response section.
        if (Session["SAMUserJobTypeNo"].ToString() == "2" && Session["AuditStageNo"].ToString() == "3" || Session["SAMUserJobTypeNo"].ToString() == "4" && Session["AuditStageNo"].ToString() == "5")
        {
            Control trResponse;
            foreach (GridViewRow dataitem in gv_ErrorList.Rows)
            {
                trResponse = dataitem.FindControl("tr_Response");
                trResponse.Visible = true;
                // Rows whose response reads exactly "No action required." keep their link visible
                // but disabled.
                if (((LinkButton)dataitem.FindControl("lbt_Response")).Text == "No action required.")
                {
                    ((LinkButton)dataitem.FindControl("lbt_Response")).Enabled = false;
                }
            }
        }
    }
    catch (Exception ex)
    {
        lbl_ErrorMessage.Text = "gvErrorList_OnDataBound" + ex.Message.ToString();
    }

}

#endregion

#region Panel Manipulation-Buttons
protected void gvErrorList_OnRowCommand(object sender, GridViewCommandEventArgs e)
{
    // Selecting the row by its index makes SelectedValue that row's key. The command name, such as
    // "OpenResponse", then goes straight to PanelControl.
    gv_ErrorList.SelectedIndex=Convert.ToInt32(e.CommandArgument);
    Session["UniqueErrorNo"] = gv_ErrorList.SelectedValue.ToString();
    PanelControl(e.CommandName);
}
protected void bt_OnCommand(object sender, CommandEventArgs e)
{
    switch(e.CommandName)
    {
        case "SubmitResponse":
            gv_ErrorList.DataBind();
            gv_ErrorList.SelectedIndex = -1;
            PanelControl("ClosePanel");
            break;
        case "SubmitClaim":
            // The server validator requires non-blank comments for a submit. "HoldClaim" skips
            // this check.
            if (cv_tbComments.IsValid)
            {
                if (dv_ClaimType.CurrentMode == DetailsViewMode.Edit)
                {
                    // FERequested is set only when the details view is in edit mode, meaning claim
                    // type "1".
                    sql_fvSingleClaim.InsertParameters["FERequested"].DefaultValue = ((RadioButtonList)dv_ClaimType.FindControl("rbtl_YesNo")).SelectedValue.ToString();
                }
                sql_fvSingleClaim.InsertParameters["OnHold"].DefaultValue = "False";
                sql_fvSingleClaim.InsertParameters["Comments"].DefaultValue = ((TextBox)fv_CurrentComments.FindControl("tb_Comments")).Text;
                sql_fvSingleClaim.Insert();
                PanelControl("CloseClaim");
            }
            break;
        case "HoldClaim":
            sql_fvSingleClaim.InsertParameters["OnHold"].DefaultValue = "True";
            sql_fvSingleClaim.InsertParameters["Comments"].DefaultValue = ((TextBox)fv_CurrentComments.FindControl("tb_Comments")).Text;
            sql_fvSingleClaim.Insert();
            PanelControl("ClosePanel");
            // Holding a claim closes the side panels and returns to the work-in-progress step.
            PanelControl("CloseClaim");
            break;
        default:
            PanelControl(e.CommandName);
            break;
    }
}
protected void cvtbComments_OnServerValidate(object source, ServerValidateEventArgs args)
{
    try
    {
       // Whitespace-only text counts as empty. If the textbox is absent, the cast or property
       // access throws and the catch marks the value invalid.
       int len= ((TextBox)fv_CurrentComments.FindControl("tb_Comments")).Text.Trim().Length;
       if (len > 0)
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
/// Maps a stage number to its label. Any unlisted number returns an empty string, so the claim-list
/// title then starts with " - ".
/// </summary>
private string Get_AuditStageFullName(string AuditStage)
{
    string AuditStageName="";
    switch (AuditStage)
    {
        case "3":
            AuditStageName = "Charged";
            break;
        case "4":
            AuditStageName = "Rebutted";
            break;
        case "5":
            AuditStageName = "Second Charged";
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
/// Modes not listed fall to the default and change nothing.
/// </summary>
private void PanelControl(string Mode)
{
    switch (Mode)
    {
        case "OpenSME":
            pn_SMEBox.Visible = true;
            break;
        case "CloseSME":
            // Rebinds the claim list and clears its selection so it reflects the SME action, then
            // refreshes the auditor action form.
            gv_ClaimList.DataBind();
            gv_ClaimList.SelectedIndex = -1;
            pn_SMEBox.Visible = false;
            fv_AuditorAction.DataBind();

            break;
        case  "OpenResponse":
            pn_Response.Visible=true;
            pn_filter.Visible = true;
            break;
        case "OpenOnHoldReason":
            pn_OnHoldReason.Visible = true;
            pn_filter.Visible = true;
            break;
        case "Close_ClaimList":
            pn_ClaimList.Visible = false;
            break;
        case "ClosePanel":
            pn_OnHoldReason.Visible = false;
            pn_Response.Visible = false;
            pn_filter.Visible = false;
            break;
        case "CloseClaim":
            mv_Steps.ActiveViewIndex = 0;
            gv_WorkInProgress.DataBind();
            gv_ClaimList.DataBind();
            gv_ClaimList.SelectedIndex=-1;
            break;
        default:
            break;
    }

}
# endregion

protected void btFileUpload_OnClick(object sender, EventArgs e)
{
    try
    {
        // Accepts names shorter than 49 characters and sizes below 2,000,000 bytes, and a file
        // must be present.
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
        lbl_ErrorMessage.Text = ex.Message.ToString();
    }
}



protected void sqlFileUpload_OnInserting(object sender, SqlDataSourceCommandEventArgs e)
{
    // Fills the insert command from the upload control, because these values are not bound
    // declaratively.
    e.Command.Parameters["@FileName"].Value = fu_FileUpload.FileName;
    e.Command.Parameters["@FileSize"].Value = fu_FileUpload.PostedFile.ContentLength;
    e.Command.Parameters["@FileContent"].Value = fu_FileUpload.FileBytes; 
}

protected void gvFilelist_OnSelectedIndexChanged(object sender, EventArgs e)
{
    // Sends the first row returned by the file data source as a download, always labelled with the
    // Word document content type.
    DataView dtFiles = (DataView)sql_FileUpload.Select(DataSourceSelectArguments.Empty);
    byte[] byteattachment = (byte[])dtFiles[0]["FileContent"];
    Response.Clear();
    Response.AddHeader("Content-Disposition", "attachment;filename=" + dtFiles[0]["FileName"].ToString());
    Response.ContentType = "application/vnd.openxmlformats-officedocument.wordprocessingml.document";
    Response.BinaryWrite(byteattachment);
    // Ends the response so no page markup follows the file bytes.
    Response.End();
}

protected void gvFilelist_OnDataBound(object sender, EventArgs e)
{
    foreach (GridViewRow dataitem in gv_Filelist.Rows)
    {
        // The delete button appears only for files uploaded by the current user (SAMUserNo) that
        // are still marked enabled.
        if (((Label)dataitem.FindControl("lbl_UploadedByNo")).Text == Session["SAMUserNo"].ToString() && ((CheckBox)dataitem.FindControl("cb_Enabled")).Checked == true)
        {
            dataitem.FindControl("bt_Delete").Visible=true;
        }
    }
}

protected void sql_fvSingleClaim_Inserted(object sender, SqlDataSourceStatusEventArgs e)
{
    // A non-empty @ReturnMessage output from the claim insert is shown as a browser alert.
    // JavaScriptStringEncode keeps the message inside the script string literal.
    if (e.Command.Parameters["@ReturnMessage"].Value.ToString() != "")
    {
        RegisterStartupScript("", "<script>alert(' " + HttpUtility.JavaScriptStringEncode(e.Command.Parameters["@ReturnMessage"].Value.ToString()) + "')</script>");
    }
}
}
