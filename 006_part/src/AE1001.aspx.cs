/*
 * Runs a claim audit screen as a three-view MultiView: view 0 lists work in progress by report
 * month and audit stage, view 1 shows a single claim, and view 2 reports that no new claim is
 * waiting. Menu clicks, grid row commands and button commands switch between the views.
 * Get_NewUniqueClaimNo asks a data source for the next claim and then either opens it through
 * ShowSingleClaim or falls back to the no-claim view through PanelControl. ShowSingleClaim
 * refreshes the header, comments, error and attachment controls and records the claim number and
 * mode ("New" or "WIP") in hidden fields. Those hidden fields later decide where submit, on-hold
 * and change-info actions go next. Submit and on-hold write through the same update data source
 * and differ only in the OnHold flag.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

/// <summary>
/// Implementing IRequiresSessionState gives the handlers read and write access to Session, which
/// Page_Load depends on.
/// </summary>
public class AE1001 : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    #region Controls

    protected ScriptManager sm_AE1001;
    protected Label lbl_MenuTitle;
    protected Panel pn_MenuTitle;
    protected Menu mn_AuditScreen;
    protected Panel pn_Screen;
    protected Label lbl_WorkInProgress;
    protected CheckBox cb_ShowBuddyClaim;
    protected Label lbl_ShowBuddyClaim;
    protected Label lbl_Auditor;
    protected Label lbl_AuditorName;
    protected telririx.PhoenixSqlDataSource sql_gvWorkInProgress;
    protected GridView gv_WorkInProgress;
    protected Panel pn_WorkInProgress;
    protected Label lbl_ClaimList;
    protected Button bt_Close;
    protected telririx.PhoenixSqlDataSource sql_gvClaimList;
    protected GridView gv_ClaimList;
    protected Panel pn_ClaimList;
    protected View mvv_WorkInProgress;
    protected telririx.PhoenixSqlDataSource sql_GetNewUniqueClaimNo;
    protected telririx.PhoenixSqlDataSource sql_Submit;
    protected HiddenField hf_UniqueClaimNo;
    protected HiddenField hf_AuditStageNo;
    protected HiddenField hf_Mode;
    protected LinkButton lbt_BackToSearch;
    protected SAM3_Control_AE1000_Header uc_Header;
    protected System.Web.UI.WebControls.Image img_UpdateClaimDetailInfo;
    protected LinkButton lbt_UpdateClaimDetailInfo;
    protected System.Web.UI.WebControls.Image ibt_ChangeClaimInfo;
    protected LinkButton lbt_ChangeClaimInfo;
    protected telririx.PhoenixSqlDataSource sql_tb_CheckClaimDetailKeyIn;
    protected TextBox tb_CheckClaimDetailKeyIn;
    protected CustomValidator cv_tb_CheckClaimDetailKeyIn;
    protected Panel pn_UpdateClaimInfo;
    protected SAM3_Control_AE1000_Error uc_Error;
    protected SAM3_Control_AE1000_Comments uc_Comments;
    protected SAM3_Control_UN1000_Attached uc_Attached;
    protected Button bt_Submit;
    protected Button bt_OnHold;
    protected Button bt_Transfer;
    protected Button bt_Cancel;
    protected Panel pn_Action;
    protected View mvv_SingleClaim;
    protected Label lbl_NoNewClaim;
    protected Label lbl_LastCheckupTime;
    protected LinkButton lbt_CheckNewClaim;
    protected View mvv_NoClaim;
    protected MultiView mv_AuditScreen;
    protected Label lbl_ErrorMessage;
    protected Panel pn_ErrorMessage;
    protected AjaxControlToolkit.ModalPopupExtender mpe_HoldReason;
    protected Label lbl_OnHoldReason;
    protected RequiredFieldValidator rfv_Reason;
    protected Sam3_Controls.CodeListRadioButtonList clrbl_OnHoldReason;
    protected Label lbl_OnHoldComments;
    protected TextBox tb_OnHoldComments;
    protected Button bt_SaveHoldReason;
    protected Button bt_CloseHoldReason;
    protected Panel pn_OnHold;
    protected AjaxControlToolkit.ModalPopupExtender mpe_Transfer;
    protected HtmlIframe iframe_AE1000T;
    protected Button bt_SubmitTransfer;
    protected Button bt_CancelTransfer;
    protected Panel pn_Transfer;
    protected AjaxControlToolkit.ModalPopupExtender mpe_pn_UpdateClaimDetailInfo;
    protected HtmlIframe iframe_AE1000K;
    protected Button bt_CloseUpdateClaimDetailInfo;
    protected Panel pn_UpdateClaimDetailInfo;
    protected AjaxControlToolkit.ModalPopupExtender mpe_pn_ChangeClaimInfo;
    protected HtmlIframe iframe_AE1000C;
    protected Button bt_SubmitChangeClaimInfo;
    protected Button bt_CloseChangeClaimInfo;
    protected Panel pn_ChangeClaimInfo;
    protected HtmlForm form1;

    #endregion

    #region Property Settings

    /// <summary>
    /// Hides the inherited member and returns Context.Profile cast to DefaultProfile; the explicit
    /// cast throws if the runtime profile is of another type.
    /// </summary>
    protected new System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)this.Context.Profile; }
    }

    /// <summary>
    /// Hides the inherited member and simply forwards to Context.ApplicationInstance.
    /// </summary>
    protected new System.Web.HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }

    #endregion
    /// <summary>
    /// On the first request the menu title comes from the query string. A missing MenuTitle key
    /// makes QueryString return null, so ToString throws; the catch then writes "MenuTitle" into
    /// the error label.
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


        // Runs on every request, postbacks included, so the job type is reset to "1" each time.
        Session["SAMUserJobTypeNo"] = "1";// Processor
        // There is no guard here, so a missing SAMUserName session value throws and the exception
        // is not caught.
        lbl_AuditorName.Text = Session["SAMUserName"].ToString();

    }

    /// <summary>
    /// Menu value "0" shows the list view and rebinds both grids. Value "1" hides the back link and
    /// tries to load the next new claim, which can end on view 2 instead of view 1.
    /// </summary>
    protected void mn_AuditScreen_OnMenuItemClick(Object sender, MenuEventArgs e)
    {
        if (e.Item.Value == "0")
        {
            mv_AuditScreen.ActiveViewIndex = 0;
            gv_WorkInProgress.DataBind();
            gv_ClaimList.DataBind();
            // Clears the old selection after rebinding so that no claim row stays highlighted.
            gv_ClaimList.SelectedIndex = -1;
        }

        if (e.Item.Value == "1")
        {
            mv_AuditScreen.ActiveViewIndex = 1;
            lbt_BackToSearch.Visible = false;
            Get_NewUniqueClaimNo();
        }

    }

    /// <summary>
    /// Hides the claim list panel and rebinds the list; the panel only reappears after a
    /// work-in-progress row command.
    /// </summary>
    protected void cb_ShowBuddyClaim_OnCheckedChanged(object sender, EventArgs e)
    {
        pn_ClaimList.Visible = false;
        gv_ClaimList.DataBind();
    }
    #region WORK IN PROGRESS GRIDVIEW
    /// <summary>
    /// Footer totals are computed only when rows exist. Any exception is shown in the error label
    /// rather than failing the page.
    /// </summary>
    protected void gv_WorkInProgress_OnDataBound(object sender, EventArgs e)
    {

        try
        {
            if (gv_WorkInProgress.Rows.Count > 0)
            {
                UtilsForGridview.CountTotal(gv_WorkInProgress, 1, 6);
            }
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "gv_OnDataBound: OnFooterRow:" + ex.Message;
        }
    }

    /// <summary>
    /// CommandArgument carries the row index, DataKeys at that index gives the report month, and
    /// CommandName carries the audit stage code. These become the claim list's select parameters
    /// and its caption.
    /// </summary>
    protected void gvWorkInProgress_OnRowCommand(object sender, GridViewCommandEventArgs e)
    {
        try
        {
            pn_ClaimList.Visible = true;
            gv_ClaimList.SelectedIndex = -1;

            // If the key does not convert to a date, the exception is caught below and the list
            // caption is left unchanged.
            DateTime ReportMonth = Convert.ToDateTime(gv_WorkInProgress.DataKeys[Convert.ToInt32(e.CommandArgument.ToString())].Value.ToString());

            ((SqlDataSource)sql_gvClaimList).SelectParameters["ReportMonth"].DefaultValue = ReportMonth.ToString();
            ((SqlDataSource)sql_gvClaimList).SelectParameters["AuditStageNo"].DefaultValue = e.CommandName.ToString();
            ((SqlDataSource)sql_gvClaimList).Select(DataSourceSelectArguments.Empty);

            // For example, CommandName "3" yields "Error Review - " followed by the month and
            // year. An unmapped code leaves the caption starting with " - ".
            lbl_ClaimList.Text = Get_AuditStageFullName(e.CommandName) + " - " + ReportMonth.ToString("MMMMM yyyy");
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "gvWorkInProgress_OnRowCommand"+ex.Message;
        }
    }

    #endregion

    #region CLAIM SEARCH GRIDVIEW
    /// <summary>
    /// A positive SME open count shows ibt_Open. Only when that count is not positive is the close
    /// count checked for ibt_Close, so this code makes at most one of the two visible per row.
    /// Label text that is not numeric throws, because nothing here catches it.
    /// </summary>
    protected void gv_ClaimList_OnDataBound(object sender, EventArgs e)
    {
        if (gv_ClaimList.Rows.Count > 0)
        {
            foreach (GridViewRow gvr in gv_ClaimList.Rows)
            {
                if (Convert.ToInt32(((Label)gvr.FindControl("lbl_SMEOpen")).Text) > 0)
                {
                    gvr.FindControl("ibt_Open").Visible = true;
                }
                else if (Convert.ToInt32(((Label)gvr.FindControl("lbl_SMEClose")).Text) > 0)
                {
                    gvr.FindControl("ibt_Close").Visible = true;
                }
            }
        }
    }

    /// <summary>
    /// SelectedValue is the grid's first data key, the claim number; stage and platform are read
    /// from the same key by name. Passing false opens the claim in "WIP" mode with Cancel hidden
    /// and the back link shown.
    /// </summary>
    protected void gv_ClaimList_OnSelectedIndexChanged(object sender, EventArgs e)
    {

        string UniqueClaimNo = gv_ClaimList.SelectedValue.ToString();
        string AuditStageNo = ((IDictionary)(gv_ClaimList.SelectedDataKey.Values))["AuditStageNo"].ToString();
        string PlatformNo = ((IDictionary)(gv_ClaimList.SelectedDataKey.Values))["PlatformNo"].ToString();

        ShowSingleClaim(UniqueClaimNo, AuditStageNo, PlatformNo, false);

    }
    #endregion

    #region UC_ERROR
    /// <summary>
    /// Each time the error grid binds, comments are rebound and the header's error count and amount
    /// are copied over, so the header stays in step with the error list.
    /// </summary>
    protected void uc_Error_OngvErrorDataBound(object sender, EventArgs e)
    {
        uc_Comments.gvCommentDataBind();
        
        uc_Header.ErrorCount=uc_Error.ErrorCount;
        uc_Header.TotalErrorAmount = uc_Error.TotalErrorAmount;
    }
    #endregion

    #region OTHERS
    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "Close_ClaimList":
                pn_ClaimList.Visible = false;
                gv_ClaimList.SelectedIndex = -1;
                break;
            case "CheckNewClaim":

                Get_NewUniqueClaimNo();
                break;
            case "BackTotheList":
                PanelControl("BackTotheList");
                break;

            case "SubmitClaim":
                // The claim is written only when all four checks pass; otherwise nothing is saved
                // and the claim stays on screen. The last check reads the outcome of the server
                // validation handler further down.
                if (uc_Header.CheckClaimErrorType && uc_Header.CheckProcessorID && uc_Error.CheckPrimary && cv_tb_CheckClaimDetailKeyIn.IsValid)
                {
                    ((SqlDataSource)sql_Submit).UpdateParameters["UniqueClaimNo"].DefaultValue = uc_Header.UniqueClaimNo;
                    ((SqlDataSource)sql_Submit).UpdateParameters["AuditStageNo"].DefaultValue = uc_Header.AuditStageNo;
                    ((SqlDataSource)sql_Submit).UpdateParameters["ClaimErrorTypeNo"].DefaultValue = uc_Header.ClaimErrorTypeNo;
                    ((SqlDataSource)sql_Submit).UpdateParameters["ClaimTypeNo"].DefaultValue = uc_Header.ClaimTypeNo;
                    ((SqlDataSource)sql_Submit).UpdateParameters["OnHold"].DefaultValue = false.ToString();

                    ((SqlDataSource)sql_Submit).Update();

                    // In "New" mode a successful submit moves straight to the next claim; in "WIP"
                    // mode it returns to the list.
                    if (hf_Mode.Value == "New")
                        Get_NewUniqueClaimNo();
                    else
                        PanelControl("BackTotheList");
                }
                break;

            // Runs the Update command of the same data source that supplies new claims, then
            // returns to the list.
            case "CancelClaim":
                ((SqlDataSource)sql_GetNewUniqueClaimNo).Update();
                PanelControl("BackTotheList");
                break;

            // Only the header is refreshed; the view and mode stay as they are.
            case "CloseChangeClaimInfo":
                uc_Header.HeaderRefresh();
                break;

            // No database write happens here. It only moves on the same way a successful submit
            // does.
            case "SubmitChangeClaimInfo":
                if (hf_Mode.Value == "New")
                    Get_NewUniqueClaimNo();
                else
                    PanelControl("BackTotheList");
                break;
        };
    }
    #endregion

    #region ONHOLD
    /// <summary>
    /// Uses the same parameters as a submit but sets OnHold to true, and applies none of the submit
    /// checks before writing. The next step again depends on hf_Mode.
    /// </summary>
    protected void bt_SaveHoldReason_OnClick(object sender, EventArgs e)
    {
        ((SqlDataSource)sql_Submit).UpdateParameters["UniqueClaimNo"].DefaultValue = uc_Header.UniqueClaimNo;
        ((SqlDataSource)sql_Submit).UpdateParameters["AuditStageNo"].DefaultValue = uc_Header.AuditStageNo;
        ((SqlDataSource)sql_Submit).UpdateParameters["ClaimErrorTypeNo"].DefaultValue = uc_Header.ClaimErrorTypeNo;
        ((SqlDataSource)sql_Submit).UpdateParameters["ClaimTypeNo"].DefaultValue = uc_Header.ClaimTypeNo;
        ((SqlDataSource)sql_Submit).UpdateParameters["OnHold"].DefaultValue = true.ToString();

        ((SqlDataSource)sql_Submit).Update();

        if (hf_Mode.Value == "New")
            Get_NewUniqueClaimNo();
        else
            PanelControl("BackTotheList");
    }
    #endregion

    #region CHANGE CLAIM DETAIL INFO

    /// <summary>
    /// Valid only when the query returns at least one row and the first row's LastUpdatedBy parses
    /// as an int. For example, "42" passes, while empty text, no rows or any exception all fail.
    /// </summary>
    protected void cv_tb_CheckClaimDetailKeyIn_OnServerValidate(object sender, ServerValidateEventArgs args)
    {
        try
        {
            DataView dv = (DataView)((SqlDataSource)sql_tb_CheckClaimDetailKeyIn).Select(DataSourceSelectArguments.Empty);

            if (dv.Count > 0)
            {
                string LastUpdatedBy = dv[0]["LastUpdatedBy"].ToString();
                int number;
                bool success = int.TryParse(LastUpdatedBy, out number);

                if (success)
                    args.IsValid = true;
                else
                    args.IsValid = false;
            }
            else
                args.IsValid = false;
        }
        catch (Exception)
        {
            args.IsValid = false;
        }
    }

    #endregion
    /// <summary>
    /// Every claim found here opens at stage "2" with isNewClaim true, which puts the screen in
    /// "New" mode.
    /// </summary>
    private void Get_NewUniqueClaimNo()
    {
        DataView dv = (DataView)((SqlDataSource)sql_GetNewUniqueClaimNo).Select(DataSourceSelectArguments.Empty);

        // A null or empty view and an empty claim number lead to the no-claim screen.
        if (dv != null && dv.Count > 0)
        {
            // The platform number is taken from the same first row as the claim number.
            if (dv[0]["UniqueClaimNo"].ToString().Length > 0)
                ShowSingleClaim(dv[0]["UniqueClaimNo"].ToString(), "2", dv[0]["PlatformNo"].ToString(), true);
            else
                PanelControl("ShowNoClaimScreen");
        }
        else
            PanelControl("ShowNoClaimScreen");
    }

    /// <summary>
    /// The claim number is stored first and the four user controls are refreshed before the mode
    /// and button visibility are set. The stage code then decides which editing panels appear.
    /// </summary>
    private void ShowSingleClaim(string uniqueclaimno, string auditstageno, string platformno, bool isNewClaim)
    {
        mv_AuditScreen.ActiveViewIndex = 1;
        hf_UniqueClaimNo.Value = uniqueclaimno;


        uc_Header.refresh(uniqueclaimno, auditstageno);
      
        uc_Comments.refresh(uniqueclaimno);

        uc_Error.PlatformNo = platformno;
        uc_Error.refresh(uniqueclaimno, auditstageno);

        uc_Attached.refresh(uniqueclaimno, auditstageno);

        //clear text
        tb_OnHoldComments.Text = "";

        // New claims did not come from the list, so the back link is shown only in "WIP" mode.
        lbt_BackToSearch.Visible = !isNewClaim;

    
        if (isNewClaim)
        {
            hf_Mode.Value = "New";
            bt_Cancel.Visible = true;
        }

        if (isNewClaim == false)
        {
            hf_Mode.Value = "WIP";
            bt_Cancel.Visible = false;
        }

        // Stages "2" and "4" show the update-info and action panels with claim-specific iframe
        // sources; only "2" also shows Transfer. For example, stage "3" hides both panels, so the
        // submit, hold, transfer and cancel buttons are not offered.
        if (auditstageno == "2" || auditstageno == "4")
        {
            //Iframe for update claim detail info
            iframe_AE1000K.Attributes.Add("src", "UN2000K.aspx?UC=" + uniqueclaimno);
            iframe_AE1000C.Attributes.Add("src", "AE1000C.aspx?UC=" + uniqueclaimno);
            iframe_AE1000T.Attributes.Add("src", "AE1000T.aspx?UC=" + uniqueclaimno);
            pn_UpdateClaimInfo.Visible = true;
            pn_Action.Visible = true;
            if (auditstageno == "2")
            {
                bt_Transfer.Visible = true;
            }
            else
            {
                bt_Transfer.Visible = false;
            }
        }
        else
        {
            pn_UpdateClaimInfo.Visible = false;
            pn_Action.Visible = false;
        }
       
    }

    /// <summary>
    /// Maps stage codes to display names; any other code, such as "5", returns an empty string.
    /// </summary>
    private string Get_AuditStageFullName(string AuditStage)
    {
        string AuditStageFullName = "";
        switch (AuditStage)
        {
            case "2": AuditStageFullName = "New"; break;
            case "3": AuditStageFullName = "Error Review"; break;
            case "4": AuditStageFullName = "Rebutted"; break;
            case "7": AuditStageFullName = "Appeal Panel"; break;
            case "8": AuditStageFullName = "Validation"; break;
            case "9": AuditStageFullName = "Closed"; break;
        }

        return AuditStageFullName;
    }

    /// <summary>
    /// Only two modes are handled, and any other string changes nothing. "BackTotheList" leaves
    /// pn_ClaimList's visibility as it was.
    /// </summary>
    private void PanelControl(string mode)
    {

        switch (mode)
        {
            case "ShowNoClaimScreen":
                mv_AuditScreen.ActiveViewIndex = 2;
                // Stamps the server's local time so the user can see when the last check for a new
                // claim ran.
                lbl_LastCheckupTime.Text = "Last check up time: " + DateTime.Now.ToString();
                break;
            case "BackTotheList":
                mv_AuditScreen.ActiveViewIndex = 0;

                // Selecting menu item 0 keeps the menu highlight in line with the list view that
                // has just been activated.
                mn_AuditScreen.Items[0].Selected = true;
                gv_WorkInProgress.DataBind();
                gv_ClaimList.DataBind();
                gv_ClaimList.SelectedIndex = -1;
                break;
        }
    }
}
