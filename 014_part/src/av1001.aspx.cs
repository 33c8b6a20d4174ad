/*
 * Code-behind for an ASP.NET Web Forms page where a user browses claims by report month and audit
 * stage and then works on one claim. A row command on the work-in-progress grid loads the claim
 * list and stores the stage code in Session["AuditStageNo"]. Selecting a claim stores its key in
 * Session["UniqueClaimNo"] and switches the MultiView to the single-claim view. When the user's
 * job type is "5" and the stage is "8", the claim's comments, error responses, uploads and
 * submit/hold buttons become editable. PanelControl is the single switch that shows, hides and
 * rebinds panels for every button and grid command, and attachments are stored and served back as
 * raw bytes.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using System.Data.SqlClient;
/// <summary>
/// IRequiresSessionState gives the handler read/write session access, which the session keys
/// written below need.
/// </summary>
public class AV1001 : System.Web.UI.Page, IRequiresSessionState
{
    /// <summary>
    /// Each protected control field is wired to the markup control that has the same ID.
    /// </summary>
    protected Label lbl_MenuTitle;
    protected Panel pn_MenuTitle;
    protected Label lbl_WorkInProgress;
    protected telririx.PhoenixSqlDataSource sql_gvWorkInProgress;
    protected GridView gv_WorkInProgress;
    protected Panel pn_WorkInProgress;
    protected Label lbl_ClaimList;
    protected Button bt_Close;
    protected telririx.PhoenixSqlDataSource sql_gvClaimList;
    protected GridView gv_ClaimList;
    protected Panel pn_ClaimList;
    protected View mvv_List;
    protected telririx.PhoenixSqlDataSource sql_fvSingleClaim;
    protected LinkButton lbt_CloseClaim;
    protected FormView fv_SingleClaim;
    protected DetailsView dv_ClaimType;
    protected telririx.PhoenixSqlDataSource sql_fvAuditorAction;
    protected FormView fv_AuditorAction;
    protected Panel pn_AuditorAction;
    protected telririx.PhoenixSqlDataSource sql_gvErrorList;
    protected Label lbl_ErrorStatus;
    protected GridView gv_ErrorList;
    protected Label lbl_Comments;
    protected TextBox tb_CheckComments;
    protected CustomValidator cv_tbComments;
    protected telririx.PhoenixSqlDataSource sql_fvComments;
    protected FormView fv_CurrentComments;
    protected telririx.PhoenixSqlDataSource sql_gvComments;
    protected GridView gv_Comments;
    protected Label lbl_attachedfilelist;
    protected telririx.PhoenixSqlDataSource sql_FileUpload;
    protected telririx.PhoenixSqlDataSource sql_gvFilelist;
    protected GridView gv_Filelist;
    protected Label lbl_AttachFile;
    protected FileUpload fu_FileUpload;
    protected Button bt_FileUpload;
    protected Label lbl_Message;
    protected Panel pn_UploadFile;
    protected Panel pn_AttachFile;
    protected Button bt_Submit;
    protected Button bt_Hold;
    protected Panel pn_ClaimSubmit;
    protected View mvv_SingleClaim;
    protected MultiView mv_Steps;
    protected Button bt_ClosePanel;
    protected Panel pn_filter;
    protected HtmlIframe iframe_AQ1001c;
    protected Button bt_CloseSME;
    protected Panel pn_SMEBox;
    protected HtmlIframe iframe_CA1000r;
    protected Button bt_SubmitResponse;
    protected Panel pn_Response;
    protected HtmlIframe iframe_A1000h;
    protected TextBox tb_OnHoldReasonNo;
    protected Button bt_SubmitOnHoldReason;
    protected Panel pn_OnHoldReason;
    protected Label lbl_ErrorMessage;
    protected Panel pn_ErrorMessage;
    protected TextBox tb_PageName;
    protected HtmlForm form1;

    /// <summary>
    /// The cast throws if the configured profile object is not a DefaultProfile.
    /// </summary>
    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)this.Context.Profile; }
    }
    protected HttpApplication ApplicationInstance
    {
        get { return this.Context.ApplicationInstance; }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs only on the first GET, so postbacks rely on the session value written here still
        // being there.
        if (!IsPostBack)
        {
            lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"]);
            // The stage-8 editing branches in gv_OnSelectedIndexChanged and
            // gvErrorList_OnDataBound compare against this "5", so with it set those branches
            // depend only on AuditStageNo.
            Session["SAMUserJobTypeNo"] = "5";
        }
    }
    /// <summary>
    /// Shared DataBound handler: it finds the summary column and the "Closed" column by header text
    /// and hands both indexes to UtilsForGridview.CountTotal.
    /// </summary>
    protected void gv_OnDataBound(object sender, EventArgs e)
    {
        try
        {
            GridView gv = (GridView)sender;
            if (gv.Rows.Count > 0)
            {
                //Column for Total
                int totalColumn = 0;
                // Both indexes stay 0 when no header matches, and the loop keeps the last matching
                // column.
                int lastClockColumn = 0;

                for (int i = 0; i < gv.Columns.Count; i++)
                {
                    //Summary column
                    if (gv.Columns[i].HeaderText == "Appeal Panel" || gv.Columns[i].HeaderText == "Error Amount") //Since Appeal Panel is fixed column, ErrorAmount as error column will be excluded by minus 1  
                        totalColumn = i;

                    //Close date column if closed and not closed; Valid for gv_ValidationList
                    if (gv.Columns[i].HeaderText == "Closed")
                        lastClockColumn = i;
                }
                //Can be used for Fixed Query, but lastClockColumn datasource will be fixed and not able to use GridView bind to SqlDatasource, that wont be user friendly            
                if (totalColumn > lastClockColumn)
                {
                    // Example: with headers [Month, P, R, Appeal Panel] and no "Closed" column,
                    // totalColumn is 3 and lastClockColumn becomes 3 instead of 0. With "Closed"
                    // at index 4, it stays 4.
                    lastClockColumn = totalColumn;
                }

                UtilsForGridview.CountTotal(gv, totalColumn, lastClockColumn);
            }

        }
        catch (Exception ex)
        {
            // Errors are shown in the page error label rather than rethrown, so a failed total
            // leaves the grid rendered.
            lbl_ErrorMessage.Text = "gv_OnDataBound: OnFooterRow:" + ex.Message;
        }
    }
    protected void gvWorkInProgress_OnRowCommand(Object sender, GridViewCommandEventArgs e)
    {
        try
        {
            pn_ClaimList.Visible = true;

            // CommandArgument carries the clicked row index, and that row's data key is parsed as
            // the report month.
            DateTime strReportMonth = Convert.ToDateTime(gv_WorkInProgress.DataKeys[Convert.ToInt32(e.CommandArgument.ToString())].Value.ToString());
            sql_gvClaimList.SelectParameters["ReportMonth"].DefaultValue = strReportMonth.ToString();
            // CommandName is the audit stage code. The same value feeds the query parameter, the
            // session and the heading below.
            sql_gvClaimList.SelectParameters["AuditStageNo"].DefaultValue = e.CommandName.ToString();
            sql_gvClaimList.Select(DataSourceSelectArguments.Empty);

            Session["AuditStageNo"] = e.CommandName.ToString();
            // "MMMMM" prints the full month name and a four-digit year. An unrecognised stage code
            // gives an empty name, so the heading starts with " - ".
            lbl_ClaimList.Text = Get_AuditStageFullName(e.CommandName) + " - " + strReportMonth.ToString("MMMMM yyyy");
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "gvWorkInProgress_OnRowCommand" + ex.Message;
        }
    }
    /// <summary>
    /// Icons are only ever switched on, never off, so they rely on starting hidden in the row
    /// template.
    /// </summary>
    protected void gvClaimList_OnDataBound(object sender, EventArgs e)
    {
        foreach (GridViewRow grow in gv_ClaimList.Rows)
        {
            //Handling Icon display with appropriate results, retrieving from splitting what we have
            if (((CheckBox)grow.FindControl("cb_FinalError")).Checked)
            {
                grow.FindControl("img_FinalError").Visible = true;
            }
            if (((CheckBox)grow.FindControl("cb_OnHold")).Checked)
            {
                grow.FindControl("img_OnHold").Visible = true;
            }

        }
    }
    protected void gv_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        GridView gv = (GridView)sender;
        // SelectedValue is the selected row's data key. It is stored before the grids and form
        // view below are rebound.
        Session["UniqueClaimNo"] = gv.SelectedValue.ToString();
        mv_Steps.ActiveViewIndex = 1;
        // The upload panel is hidden by default and is shown again only in the editable branch.
        pn_UploadFile.Visible = false;
        gv_ErrorList.DataBind();
        gv_Comments.DataBind();
        fv_CurrentComments.DataBind();
        if (Session["SAMUserJobTypeNo"].ToString() == "5" && Session["AuditStageNo"].ToString() == "8")
        {
            pn_ClaimSubmit.Visible = true;
            pn_UploadFile.Visible = true;
            // An existing comment row is edited, otherwise a new one is inserted. The form view
            // must already be bound for DataItemCount to be meaningful, which the DataBind above
            // ensures.
            if (fv_CurrentComments.DataItemCount > 0)
                fv_CurrentComments.ChangeMode(FormViewMode.Edit);
            else
                fv_CurrentComments.ChangeMode(FormViewMode.Insert);
        }
        else
        {
            //For Rebutted Claim, if there is comment, it will diplay, but not editable
            fv_CurrentComments.ChangeMode(FormViewMode.ReadOnly);
            pn_ClaimSubmit.Visible = false;
        }
    }
    protected void gvErrorList_OnDataBound(object sender, EventArgs e)
    {
        try
        {
            // Outside the editable case the rows keep their template defaults: no response row,
            // link not enabled.
            if (Session["SAMUserJobTypeNo"].ToString() == "5" && Session["AuditStageNo"].ToString() == "8")
            {
                foreach (GridViewRow grow in gv_ErrorList.Rows)
                {
                    // Rows whose status is "Removed" are skipped and get no response controls.
                    if (((Label)grow.FindControl("lbl_ErrorStatusDetail")).Text != "Removed")
                    {
                        //Removed item doesnt have Response Button
                        grow.FindControl("tr_Response").Visible = true;
                        ((LinkButton)grow.FindControl("lbt_Response")).Enabled = true;

                        //Hide text when it is pass error
                        if (((LinkButton)grow.FindControl("lbt_Response")).Text == "No action required.")
                        {
                            ((LinkButton)grow.FindControl("lbt_Response")).Text = "Response";
                            //Put back Response to text box
                            ((TextBox)grow.FindControl("tb_Response")).Text = "Response";
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "gvErrorList_OnDataBound" + ex.Message;
        }
    }

    protected void gvErrorList_OnRowCommand(object sender, GridViewCommandEventArgs e)
    {
        //Insert the current selection
        gv_ErrorList.SelectedIndex = Convert.ToInt32(e.CommandArgument);
        Session["UniqueErrorNo"] = gv_ErrorList.SelectedValue.ToString();
        // The command name picks the panel. For example, "OpenResponse" shows the response panel
        // and the filter overlay.
        PanelControl(e.CommandName);
    }
    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "SubmitResponse":
                // The error list is rebound so the response just saved appears, and then the
                // selection is cleared.
                gv_ErrorList.DataBind();
                //Auto Deselect
                gv_ErrorList.SelectedIndex = -1;
                PanelControl("ClosePanel");
                break;
            case "SubmitClaim":
                // IsValid reflects cvtbComments_OnServerValidate, which has already run during
                // this postback. Only Submit requires a non-blank comment, while Hold does not.
                if (cv_tbComments.IsValid)
                {
                    // Submit and Hold insert through the same data source and differ only in the
                    // OnHold flag. The comment text is taken from whichever FormView template is
                    // showing.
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
                //Close Auditor Tasks
                PanelControl("ClosePanel");
                // Hold closes the error-response panels first and then returns to the list view.
                PanelControl("CloseClaim");
                break;
            default:
                // Any other command name goes straight to PanelControl, where unknown names do
                // nothing.
                PanelControl(e.CommandName);
                break;
        }
    }
    protected void cvtbComments_OnServerValidate(object source, ServerValidateEventArgs args)
    {
        try
        {
            // The text is trimmed, so whitespace-only comments fail. If the template has no
            // tb_Comments, the cast or Text access throws and the catch marks the input invalid.
            int intCommentLength = ((TextBox)fv_CurrentComments.FindControl("tb_Comments")).Text.Trim().Length;

            if (intCommentLength > 0)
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
    private string Get_AuditStageFullName(string AuditStage)
    {

        string strFullName = "";
        // Maps stage codes to display names, for example "AP" becomes "Appeal Panel". Unlisted
        // codes, including "8", return an empty string.
        switch (AuditStage)
        {
            case "NW":
                strFullName = "New on hold";
                break;
            case "P":
                strFullName = "Production";
                break;
            case "R":
                strFullName = "Rebutted";
                break;
            case "AP":
                strFullName = "Appeal Panel";
                break;
            case "VD":
                strFullName = "Validation";
                break;
            case "CL":
                strFullName = "Closed";
                break;
        }
        return strFullName;
    }
    /// <summary>
    /// Every panel change goes through this switch. Modes not listed are ignored.
    /// </summary>
    private void PanelControl(string Mode)
    {
        switch (Mode)
        {
            case "OpenSME":
                pn_SMEBox.Visible = true;
                break;
            case "CloseSME":
                // The claim list is rebound and deselected so it reflects changes made in the SME
                // box.
                gv_ClaimList.DataBind();
                //Auto Deselect it
                gv_ClaimList.SelectedIndex = -1;
                pn_SMEBox.Visible = false;
                //Trigger Footer Totals for Claim Found Check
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
            case "ClosePanel":
                // Closing the response or on-hold panels also clears the error selection so the
                // next row command starts fresh.
                gv_ErrorList.SelectedIndex = -1;
                pn_OnHoldReason.Visible = false;
                pn_Response.Visible = false;
                pn_filter.Visible = false;
                break;
            case "CloseClaim":
                // View index 0 is the list view. Both lists are rebound so submitted or held
                // claims show their new state.
                mv_Steps.ActiveViewIndex = 0;
                gv_WorkInProgress.DataBind();
                gv_ClaimList.DataBind();
                gv_ClaimList.SelectedIndex = -1;
                break;
        }
    }
    protected void btFileUpload_OnClick(object sender, EventArgs e)
    {
        try
        {
            // The conditions are checked left to right. A name of at most 48 characters and fewer
            // than 2,000,000 bytes passes, so a 48-character name of 1,999,999 bytes is accepted.
            if (fu_FileUpload.FileName.Length < 49 && fu_FileUpload.PostedFile.ContentLength < 2000000 && fu_FileUpload.HasFile)
            {
                // Insert raises sqlFileUpload_OnInserting, which fills the file parameters before
                // the command runs.
                sql_FileUpload.Insert();
                gv_Filelist.DataBind();
                lbl_Message.Text = "";
            }
            else
            {
                // Failing any condition only sets this message, and nothing is stored.
                lbl_Message.Text = "File name should be under 50. \n File size should be under 2MB";
            }
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = ex.Message;
        }

    }
    protected void sqlFileUpload_OnInserting(object sender, SqlDataSourceCommandEventArgs e)
    {
        // The name, size and bytes come from the same upload control that btFileUpload_OnClick
        // validated.
        e.Command.Parameters["@FileName"].Value = (String)fu_FileUpload.FileName;
        e.Command.Parameters["@FileSize"].Value = (Int32)fu_FileUpload.PostedFile.ContentLength;
        e.Command.Parameters["@FileContent"].Value = fu_FileUpload.FileBytes;
    }
    protected void gvFilelist_OnSelectedIndexChanged(object sender, EventArgs e)
    {

        // The download reuses the upload data source's select and sends only its first row. An
        // empty result throws when row 0 is read.
        DataView dv_Filelist = (DataView)sql_FileUpload.Select(DataSourceSelectArguments.Empty);
        Byte[] bytesFile = (Byte[])dv_Filelist[0]["FileContent"];
        //Convert bytes back to word. 
        Response.Clear();

        Response.AddHeader("Content-Disposition", "attachment;filename=" + dv_Filelist[0]["FileName"].ToString());
        // The content type is always the Word .docx type, whatever file was stored.
        Response.ContentType = "application/vnd.openxmlformats-officedocument.wordprocessingml.document";

        this.Context.Response.BinaryWrite(bytesFile);
        // Response.End stops the page here, so nothing else is rendered after the file bytes.
        Response.End();


    }
    protected void gvFilelist_OnDataBound(object sender, EventArgs e)
    {
        foreach (GridViewRow grow in gv_Filelist.Rows)
        {
            // The delete button is shown only for enabled files uploaded by the user in
            // Session["SAMUserNo"]. Both values are compared as text.
            if (((Label)grow.FindControl("lbl_UploadedByNo")).Text == Session["SAMUserNo"].ToString() && ((CheckBox)grow.FindControl("cb_Enabled")).Checked)
            {
                grow.FindControl("bt_Delete").Visible = true;
            }
        }
    }
    protected void sql_fvSingleClaim_Inserted(object sender, SqlDataSourceStatusEventArgs e)
    {
        // @ReturnMessage is an output parameter of the claim insert, and a non-empty value is
        // shown to the user as a browser alert on the next render.
        if (e.Command.Parameters["@ReturnMessage"].Value.ToString() != "")
        {
            RegisterStartupScript("", "<script>alert(' " + e.Command.Parameters["@ReturnMessage"].Value.ToString() + "')</script>");
        }
    }
}
