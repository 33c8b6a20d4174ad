/*
 * Runs an audit work queue in three steps: a summary grid of work in progress, a claim list
 * filtered by the summary cell the user clicks, and a single-claim view built from header, error,
 * comments and attachment user controls. A command in the summary grid sets the claim-list data
 * source parameters from the row's report month and the command's audit stage. Selecting a claim
 * switches the MultiView to view 1 and refreshes each control for that claim. Submit and on-hold
 * actions both write through the shared sql_Submit data source, then PanelControl returns to view
 * 0 and rebinds both grids.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using System.Collections;
using System.Collections.Generic;

using System.Web.UI.HtmlControls;

using AjaxControlToolkit;

using telririx;



public class AE1002 : System.Web.UI.Page
{
    protected ScriptManager sm_AE1002;
    protected Label lbl_MenuTitle;
    protected Panel pn_MenuTitle;
    protected Panel pn_Screen;
    protected Label lbl_WorkInProgress;
    protected PhoenixSqlDataSource sql_gvWorkInProgress;
    protected GridView gv_WorkInProgress;
    protected Panel pn_WorkInProgress;
    protected Label lbl_ClaimList;
    protected Button bt_Close;
    protected PhoenixSqlDataSource sql_gvClaimList;
    protected GridView gv_ClaimList;
    protected Panel pn_ClaimList;
    protected View mvv_WorkInProgress;
    protected PhoenixSqlDataSource sql_Submit;
    protected LinkButton lbt_BackToSearch;
    protected SAM3_Control_AE1000_Header uc_Header;
    protected Image img_UpdateClaimDetailInfo;
    protected LinkButton lbt_UpdateClaimDetailInfo;
    protected Image ibt_ChangeClaimInfo;
    protected LinkButton lbt_ChangeClaimInfo;
    protected Panel pn_UpdateClaimInfo;
    protected SAM3_Control_AE1000_Error uc_Error;
    protected SAM3_Control_AE1000_Comments uc_Comments;
    protected SAM3_Control_UN1000_Attached uc_Attached;
    protected Button bt_Submit;
    protected Button bt_OnHold;
    protected Panel pn_Action;
    protected View mvv_SingleClaim;
    protected MultiView mv_AuditScreen;
    protected ModalPopupExtender mpe_HoldReason;
    protected Label lbl_OnHoldReason;
    protected RequiredFieldValidator rfv_Reason;
    protected Sam3_Controls.CodeListRadioButtonList clrbl_OnHoldReason;
    protected Label lbl_OnHoldComments;
    protected TextBox tb_OnHoldComments;
    protected Button bt_SaveHoldReason;
    protected Button bt_CloseHoldReason;
    protected Panel pn_OnHold;
    protected ModalPopupExtender mpe_pn_UpdateClaimDetailInfo;
    protected HtmlIframe iframe_AE1000K;
    protected Button bt_CloseUpdateClaimDetailInfo;
    protected Panel pn_UpdateClaimDetailInfo;
    protected ModalPopupExtender mpe_pn_ChangeClaimInfo;
    protected HtmlIframe iframe_AE1000C;
    protected Button bt_SubmitChangeClaimInfo;
    protected Button bt_CloseChangeClaimInfo;
    protected Panel pn_ChangeClaimInfo;
    protected Label lbl_ErrorMessage;
    protected Panel pn_ErrorMessage;
    protected HtmlForm form1;

    /// <summary>
    /// The menu title is read only on the first load and is HTML-encoded. If the query string has
    /// no MenuTitle, ToString on the null value throws and the catch puts "MenuTitle" in the error
    /// label. The session job type is written on every request, postbacks included.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            try
            {
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
            }
            catch (Exception)
            {
                lbl_ErrorMessage.Text = "MenuTitle";
            }
        }

        Session["SAMUserJobTypeNo"] = "3";

    }
    protected void gv_WorkInProgress_OnDataBound(object sender, EventArgs e)
    {
        try
        {
            // Footer totals are computed only when the grid has rows. Any failure goes to the
            // error label instead of breaking the page.
            if (gv_WorkInProgress.Rows.Count > 0)
            {
                telririx.UtilsForGridview.CountTotal(gv_WorkInProgress, telririx.ReturnType.CountPlatform, telririx.ReturnType.CountAmount);
            }
        }
        catch (Exception ex)
        {
            this.lbl_ErrorMessage.Text = "gv_OnDataBound: OnFooterRow:" + ex.Message;
        }
    }

    protected void gvWorkInProgress_OnRowCommand(Object sender, GridViewCommandEventArgs e)
    {
        try
        {
            pn_ClaimList.Visible = true;
            // Clears the old selection so a row index from the previous list is not carried into
            // the newly selected list.
            gv_ClaimList.SelectedIndex = -1;
            // CommandArgument holds the row index and that row's data key holds the report month.
            // For example, argument "2" reads the key of the third row and parses it as a
            // DateTime.
            DateTime ReportMonth = Convert.ToDateTime(gv_WorkInProgress.DataKeys[Convert.ToInt32(e.CommandArgument.ToString())].Value.ToString());

            sql_gvClaimList.SelectParameters["ReportMonth"].DefaultValue = ReportMonth.ToString();
            // The command name carries the audit stage number, so each button in a row filters the
            // claim list by a different stage.
            sql_gvClaimList.SelectParameters["AuditStageNo"].DefaultValue = e.CommandName.ToString();
            sql_gvClaimList.Select(DataSourceSelectArguments.Empty);
            // For example, command "3" produces "Error Review - " followed by the full month name
            // and the year. A stage missing from Get_AuditStageFullName leaves the text before the
            // dash empty.
            lbl_ClaimList.Text = Get_AuditStageFullName(e.CommandName) + " - " + ReportMonth.ToString("MMMMM yyyy");

        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "gvWorkInProgress_OnRowCommand" + ex.Message;
        }

    }

    protected void gv_ClaimList_OnDataBound(object sender, EventArgs e)
    {
        foreach (GridViewRow dr in gv_ClaimList.Rows)
        {
            // The open icon wins when the open count is positive. The close icon shows only when
            // the open count is zero and the close count is positive, and neither shows when both
            // are zero. Non-numeric label text throws here, and this handler has no catch.
            if (Convert.ToInt32(((Label)dr.FindControl("lbl_SMEOpen")).Text) > 0)
            {
                dr.FindControl("ibt_Open").Visible = true;
            }
            else if (Convert.ToInt32(((Label)dr.FindControl("lbl_SMEClose")).Text) > 0)
            {
                dr.FindControl("ibt_Close").Visible = true;
            }
        }
    }
    protected void gv_ClaimList_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        string UniqueClaimNo = gv_ClaimList.SelectedValue.ToString();
        // Reads data key values by name, so the grid's data keys must include AuditStageNo and
        // PlatformNo as well as the claim number returned by SelectedValue.
        string AuditStageNo = ((System.Collections.IDictionary)gv_ClaimList.SelectedDataKey.Values)["AuditStageNo"].ToString();
        string PlatformNo = ((System.Collections.IDictionary)gv_ClaimList.SelectedDataKey.Values)["PlatformNo"].ToString();
        ShowSingleClaim(UniqueClaimNo, AuditStageNo, PlatformNo);
    }


    protected void uc_Error_OngvErrorDataBound(object sender, EventArgs e)
    {
        // Each rebind of the error grid also rebinds comments and copies the error count and total
        // amount into the header, keeping the header in step with the listed errors.
        this.uc_Comments.gvCommentDataBind();
        this.uc_Header.ErrorCount = this.uc_Error.ErrorCount;
        this.uc_Header.TotalErrorAmount = this.uc_Error.TotalErrorAmount;
    }
    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "Close_ClaimList":
                pn_ClaimList.Visible = false;
                gv_ClaimList.SelectedIndex = -1;
                break;
            case "BackTotheList":
                PanelControl(e.CommandName);
                break;
            case "SubmitClaim":

                // All three checks must be true. Otherwise nothing is written and the single-claim
                // view stays open.
                if (uc_Header.CheckClaimErrorType && uc_Header.CheckProcessorID && uc_Error.CheckPrimary)
                {
                    this.sql_Submit.UpdateParameters["UniqueClaimNo"].DefaultValue = uc_Header.UniqueClaimNo;
                    this.sql_Submit.UpdateParameters["ClaimErrorTypeNo"].DefaultValue = uc_Header.ClaimErrorTypeNo;
                    this.sql_Submit.UpdateParameters["AuditStageNo"].DefaultValue = uc_Header.AuditStageNo;
                    this.sql_Submit.UpdateParameters["OnHold"].DefaultValue = false.ToString();// When pressing Submit, the claim is taken off hold.
                    this.sql_Submit.Update();
                    PanelControl("BackTotheList");
                }
                break;
            case "CloseChangeClaimInfo":
                uc_Header.HeaderRefresh();
                break;
            // Only returns to the list; this handler makes no write of its own.
            case "SubmitChangeClaimInfo":
                PanelControl("BackTotheList");
                break;


        }


    }
    protected void bt_SaveHoldReason_OnClick(object sender, EventArgs e)
    {
        // The hold path does not set ClaimErrorTypeNo and marks the claim on hold by setting
        // OnHold to true.
        this.sql_Submit.UpdateParameters["UniqueClaimNo"].DefaultValue = uc_Header.UniqueClaimNo;
        this.sql_Submit.UpdateParameters["AuditStageNo"].DefaultValue = uc_Header.AuditStageNo;
        this.sql_Submit.UpdateParameters["OnHold"].DefaultValue = true.ToString();
        this.sql_Submit.Update();
        PanelControl("BackTotheList");
    }
    private void ShowSingleClaim(string uniqueclaimno, string auditstageno, string platformno)
    {
        // View index 1 is the single-claim view; PanelControl uses index 0 for the list.
        mv_AuditScreen.ActiveViewIndex = 1;

        uc_Header.refresh(uniqueclaimno, auditstageno);
        uc_Comments.refresh(uniqueclaimno);
        // PlatformNo is assigned before refresh so the error control has it when it reloads.
        uc_Error.PlatformNo = platformno;
        uc_Error.refresh(uniqueclaimno, auditstageno);
        uc_Attached.refresh(uniqueclaimno, auditstageno);
        // Clears the hold comments so text typed for a previous claim does not carry over.
        tb_OnHoldComments.Text = "";


        // Stages "3" and "7" (Error Review and Appeal Panel in Get_AuditStageFullName) get the two
        // embedded pages and the action buttons. Every other stage hides both panels.
        if ((auditstageno == "3") || (auditstageno == "7"))
        {
            iframe_AE1000K.Attributes.Add("src", "UN2000K.aspx?UC=" + uniqueclaimno);
            iframe_AE1000C.Attributes.Add("src", "AE1000C.aspx?UC=" + uniqueclaimno);
            pn_UpdateClaimInfo.Visible = true;
            pn_Action.Visible = true;
        }
        else
        {
            pn_UpdateClaimInfo.Visible = false;
            pn_Action.Visible = false;
        }
    }
    /// <summary>
    /// Maps a stage number to its display name. Any value not listed, such as "5", returns an empty
    /// string.
    /// </summary>
    private string Get_AuditStageFullName(string AuditStage)
    {
        string AuditStageFullName = "";
        switch (AuditStage)
        {
            case "2":
                AuditStageFullName = "New";
                break;
            case "3":
                AuditStageFullName = "Error Review";
                break;
            case "4":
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
    /// Only "BackTotheList" does anything; any other mode falls through. Rebinding both grids
    /// refreshes their counts after a submit or a hold.
    /// </summary>
    private void PanelControl(string mode)
    {
        switch (mode)
        {
            case "BackTotheList":
                mv_AuditScreen.ActiveViewIndex = 0;
                this.gv_WorkInProgress.DataBind();
                this.gv_ClaimList.DataBind();
                this.gv_ClaimList.SelectedIndex = -1;
                break;

        }
    }
}
