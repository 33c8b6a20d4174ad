/*
 * Drives a claim-audit page that switches one MultiView between three views: 0 for the
 * work-in-progress and claim lists, 1 for a single claim and 2 for the no-claim notice. The
 * sample-type dropdown rebuilds the tab menu from a data source, and its index is kept in a cookie
 * across visits. A new claim is fetched by Get_NewUniqueClaimNo, and a listed claim is picked from
 * gv_ClaimList; both routes go through ShowSingleClaim, which refreshes the header, action, error,
 * comment and attachment user controls. ShowSingleClaim writes hf_Mode as "New" or "WIP", and
 * after a submit, cancel or info change that value decides whether the next new claim is fetched
 * or the list is shown again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class UN1001 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs only on the first request, so postbacks keep the dropdown choice the user made
        // instead of the cookie value.
        if (!IsPostBack)
        {
            //Keep back the sample type selection
            try
            {
                // Any exception in this block, such as a missing MenuTitle query value or a
                // missing cookie, is ignored, and the dropdown then keeps its default selection.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());

                if (Request.Cookies["Auditor_SampleType"].Value != null)
                {
                    // The cookie holds a SelectedIndex rather than a value, so "2" selects the
                    // third item in whatever order the dropdown lists them.
                    dd_SampleType.SelectedIndex = Convert.ToInt32(Request.Cookies["Auditor_SampleType"].Value);
                }
            }
            catch (Exception)
            {
            }

            if (Request.QueryString["JTN"] != null)
            {
                // Later read by ShowSingleClaim, which calls ToString on it, so this session entry
                // must already be set when a claim is opened.
                Session["SAMUserJobTypeNo"] = Request.QueryString["JTN"].ToString();
            }
            lbl_UserName.Text = "( " + Session["SAMUserName"].ToString() + " )";
        }
    }

    #region Additional functions
    /// <summary>
    /// Saves the new index for three days, rebinds the sample titles and rebuilds the tabs, then
    /// returns to the list view.
    /// </summary>
    protected void dd_SampleType_OnSelectedIndexChanged(Object sender, EventArgs e)
    {
        //Save the sample type selection
        HttpCookie localCookie = new HttpCookie("Auditor_SampleType");
        localCookie.Value = dd_SampleType.SelectedIndex.ToString();
        localCookie.Expires = DateTime.Now.AddDays(3);
        Response.Cookies.Add(localCookie);

        dd_SampleTitle.DataBind();

        PopulateMenu();
        PanelControl("BackTotheList");
    }

    /// <summary>
    /// Fills the tab menu from sql_mn_AuditScreen, using TabName as the text and TabValue as the
    /// value. When rows exist, it selects the first tab, shows view 0 and rebinds both grids. With
    /// no rows the menu ends up empty and the active view is left as it was. Any exception is
    /// ignored, which can leave the menu cleared.
    /// </summary>
    private void PopulateMenu()
    {
        try
        {
            System.Data.DataView dv = (System.Data.DataView)sql_mn_AuditScreen.Select(DataSourceSelectArguments.Empty);

            mn_AuditScreen.Items.Clear();

            MenuItem aItem;
            foreach (System.Data.DataRow dr in dv.Table.Rows)
            {
                aItem = new System.Web.UI.WebControls.MenuItem(dr["TabName"].ToString(), dr["TabValue"].ToString());
                mn_AuditScreen.Items.Add(aItem);
            }

            if (mn_AuditScreen.Items.Count > 0)
            {
                mn_AuditScreen.Items[0].Selected = true;
                mv_AuditScreen.ActiveViewIndex = 0;

                gv_WorkInProgress.DataBind();

                gv_ClaimList.DataBind();
                // Setting SelectedIndex to -1 after binding clears any earlier row selection, so
                // OnSelectedIndexChanged fires again even if the user picks the same row.
                gv_ClaimList.SelectedIndex = -1;
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Hides the upper action panel on every tab click; ShowSingleClaim shows it again when the
    /// claim's stage allows actions.
    /// </summary>
    protected void mn_AuditScreen_OnMenuItemClick(Object sender, MenuEventArgs e)
    {
        pn_Action2.Visible = false;

        // The tab value "-1" means the claim list, and every other tab value opens the next new
        // claim. Because the second test is the exact negation of the first, exactly one branch
        // runs.
        if (e.Item.Value == "-1") // Claim List
        {
            pn_SampleTitle.Visible = false;

            mv_AuditScreen.ActiveViewIndex = 0;

            gv_WorkInProgress.DataBind();

            gv_ClaimList.DataBind();
            gv_ClaimList.SelectedIndex = -1;
        }
        else if (e.Item.Value != "-1") //Single claim
        {
            mv_AuditScreen.ActiveViewIndex = 1;
            lbt_BackToSearch.Visible = false;

            Get_NewUniqueClaimNo();
        }

        //Control the Sample Title  visibility
        if (dd_SampleType.SelectedValue == "6" || dd_SampleType.SelectedValue == "7")
        {
            // For sample types "6" and "7", the sample-title picker appears only while a tab other
            // than the first is selected, and its list is rebound each time it is shown.
            if (mn_AuditScreen.Items[0].Selected == false)
            {
                pn_SampleTitle.Visible = true;
                dd_SampleTitle.DataBind();
            }
            else
                pn_SampleTitle.Visible = false;
        }
        else
            pn_SampleTitle.Visible = false;
    }
    #endregion

    #region Previous claim screen

    //Hide details of claim list
    protected void cb_ShowBuddyClaim_OnCheckedChanged(Object sender, EventArgs e)
    {
        // The checkbox only closes the claim-list panel here; any effect on the rows shown comes
        // from the data source settings in the markup.
        pn_ClaimList.Visible = false;
    }

    //Control the columns display of the gridview
    protected void gv_WorkInProgress_OnDataBound(Object sender, EventArgs e)
    {
        try
        {
            // Column index 6 is visible only for sample type "6"; the same index is passed to the
            // footer-total helper below.
            if (dd_SampleType.SelectedValue.ToString() == "6")
                gv_WorkInProgress.Columns[6].Visible = true;
            else
                gv_WorkInProgress.Columns[6].Visible = false;

            // Footer totals are computed only when there are rows. An exception here is reported
            // in lbl_ErrorMessage instead of being thrown.
            if (gv_WorkInProgress.Rows.Count > 0)
                UtilsForGridview.CountTotal(gv_WorkInProgress, 1, 6);
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "gv_OnDataBound: OnFooterRow:" + ex.Message;
        }
    }

    //Get back the audit claim list for claim navigation
    protected void gvWorkInProgress_OnRowCommand(Object sender, GridViewCommandEventArgs e)
    {
        try
        {
            pn_ClaimList.Visible = true;
            gv_ClaimList.SelectedIndex = -1;

            // CommandArgument carries the row index, which selects that row's DataKey; that key
            // must parse as a date and becomes the ReportMonth filter.
            DateTime mydate1 = Convert.ToDateTime(gv_WorkInProgress.DataKeys[Convert.ToInt32(e.CommandArgument.ToString())].Value.ToString());
            sql_gvClaimList.SelectParameters["ReportMonth"].DefaultValue = mydate1.ToString();

            // CommandName carries the audit stage number, which is used as the AuditStageNo filter
            // and as the key for the label text.
            sql_gvClaimList.SelectParameters["AuditStageNo"].DefaultValue = e.CommandName.ToString();

            sql_gvClaimList.Select(DataSourceSelectArguments.Empty);

            // With "MMMMM yyyy" the label shows the full month name and a four-digit year, for
            // example "Rebutted - " followed by the month and year for stage "4".
            lbl_ClaimList.Text = Get_AuditStageFullName(e.CommandName) + " - " +  mydate1.ToString("MMMMM yyyy");
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "gvWorkInProgress_OnRowCommand" + ex.Message;
        }
    }

    /// <summary>
    /// Maps a stage code to its display name; for example "3" gives "Error Review". Codes not
    /// listed, including "5" and "6", give an empty string.
    /// </summary>
    private string Get_AuditStageFullName(string AuditStage)
    {
        string audit_stage_full_name = "";

        switch (AuditStage)
        {
            case "2": audit_stage_full_name = "New"; break;
            case "3": audit_stage_full_name = "Error Review"; break;
            case "4": audit_stage_full_name = "Rebutted"; break;
            case "7": audit_stage_full_name = "Appeal Panel"; break;
            case "8": audit_stage_full_name = "Validation"; break;
            case "9": audit_stage_full_name = "Closed"; break;
        }

        return audit_stage_full_name;
    }


    protected void gv_ClaimList_OnDataBound(Object sender, EventArgs e)
    {
        // In each row, an open count above zero shows only ibt_Open and takes precedence over the
        // close count. For example, open 2 and close 1 shows only the open button. The close
        // button is shown only when the open count is zero or less. Both label texts must parse as
        // integers.
        foreach (GridViewRow abc in gv_ClaimList.Rows)
        {
            if (Convert.ToInt32(((Label)abc.FindControl("lbl_SMEOpen")).Text) > 0)
            {
                abc.FindControl("ibt_Open").Visible = true;
            }
            else
            {
                if (Convert.ToInt32(((Label)abc.FindControl("lbl_SMEClose")).Text) > 0)
                {
                    abc.FindControl("ibt_Close").Visible = true;
                }
            }
        }
    }

    //Navigate to a previous claim
    protected void gv_ClaimList_OnSelectedIndexChanged(Object sender, EventArgs e)
    {
        // SelectedValue is the first data key, the unique claim number; the other values come from
        // the named DataKeyNames of the selected row.
        String uniqueclaimno = gv_ClaimList.SelectedValue.ToString();

        String auditstageno = gv_ClaimList.SelectedDataKey.Values["AuditStageNo"].ToString();

        String platformno = gv_ClaimList.SelectedDataKey.Values["PlatformNo"].ToString();

        String sampletypeno = gv_ClaimList.SelectedDataKey.Values["SampleTypeNo"].ToString();

        // Passing false marks the claim as work in progress, which shows the back link and sets
        // hf_Mode to "WIP".
        ShowSingleClaim(uniqueclaimno, auditstageno, platformno, sampletypeno, false);
    }

    #endregion

    #region New claim

    /// <summary>
    /// Asks the data source for the next claim to audit. The SampleNo filter is the chosen sample
    /// title for sample types "6" and "7" when a title is selected, and "0" in every other case.
    /// </summary>
    private void Get_NewUniqueClaimNo()
    {
        if (dd_SampleType.SelectedValue == "6" || dd_SampleType.SelectedValue == "7")
        {
            if (dd_SampleTitle.SelectedValue != "")
                sql_GetNewUniqueClaimNo.SelectParameters["SampleNo"].DefaultValue = dd_SampleTitle.SelectedValue;
            else
                sql_GetNewUniqueClaimNo.SelectParameters["SampleNo"].DefaultValue = "0";
        }
        else
            sql_GetNewUniqueClaimNo.SelectParameters["SampleNo"].DefaultValue = "0";

        System.Data.DataView dv = (System.Data.DataView)sql_GetNewUniqueClaimNo.Select(DataSourceSelectArguments.Empty);

        // A null view, an empty result or an empty UniqueClaimNo all lead to the no-claim view. A
        // found claim opens at stage "2" with the current sample type and isNewClaim set to true.
        if (dv != null && dv.Count > 0)
        {
            if (dv[0]["UniqueClaimNo"].ToString().Length > 0)
            {
                ShowSingleClaim(dv[0]["UniqueClaimNo"].ToString(), "2", dv[0]["PlatformNo"].ToString(), dd_SampleType.SelectedValue, true);
            }
            else
            {
                PanelControl("ShowNoClaimScreen");
            }
        }
        else
        {
            PanelControl("ShowNoClaimScreen");
        }
    }

    //Show a Single claim screen
    //1. AuditStageNo = '2' and UniqueClaimNo = @UniqueClaimNo;  Driven from Get_NewUniqueClaimNo
    //2. AuditStageNo <> '2' and UniqueClaimNo = @UniqueClaimNo; Driven from gv_ClaimList
    private void ShowSingleClaim(String uniqueclaimno, String auditstageno, String platformno, String sampletypeno, bool isNewClaim)
    {
        // Switches to view 1 first, then refreshes every claim user control with the same claim
        // number so that they all show one claim.
        mv_AuditScreen.ActiveViewIndex = 1;

        uc_Header.refresh(uniqueclaimno, auditstageno, sampletypeno);

        uc_Action.refresh(uniqueclaimno, sampletypeno, auditstageno, Session["SAMUserJobTypeNo"].ToString());

        uc_Error.refresh(uniqueclaimno, auditstageno, sampletypeno, platformno, "0");

        uc_Comments.refresh(uniqueclaimno);

        uc_Attached.refresh(uniqueclaimno, auditstageno);

        // Both on-hold comment boxes are cleared so that text typed for an earlier claim is not
        // submitted with this one.
        tb_OnHoldComments.Text = "";
        tb_OnHoldComments2.Text = "";


        // New claims get a Cancel button and hf_Mode "New"; listed claims get the back link and
        // hf_Mode "WIP". Submit_Claim and bt_OnCommand read hf_Mode later to decide where to go
        // next.
        lbt_BackToSearch.Visible = !isNewClaim;
        if (isNewClaim)
        {
            bt_Cancel.Visible = true;
            hf_Mode.Value = "New";
        }

        if (!isNewClaim)
        {
            bt_Cancel.Visible = false;
            hf_Mode.Value = "WIP";
        }

        // Only stages "2", "4" and "6" get the action panels. Both transfer iframes point at
        // UN1000T.aspx with the claim number and sample type in the query string. The transfer
        // buttons appear only at stage "2".
        if (auditstageno == "2" || auditstageno == "4" || auditstageno == "6")
        {
            iframe_UN1000T.Attributes.Add("src", "UN1000T.aspx?UC=" + uniqueclaimno + "&ST=" + sampletypeno);
            iframe_UN1000T_2.Attributes.Add("src", "UN1000T.aspx?UC=" + uniqueclaimno + "&ST=" + sampletypeno);

            pn_Action.Visible = true;
            pn_Action2.Visible = true;

            if (auditstageno == "2")
            {
                bt_Transfer.Visible = true;
                bt_TransferUp.Visible = true;
            }
            else
            {
                bt_Transfer.Visible = false;
                bt_TransferUp.Visible = false;
            }
        }
        else
        {
            pn_Action.Visible = false;
            pn_Action2.Visible = false;
        }
    }

    /// <summary>
    /// Runs whenever the error control's grid binds. It rebinds the comments and copies the error
    /// counts and total amount into the header, so the header always shows the values from the
    /// latest error binding.
    /// </summary>
    protected void uc_Error_OngvErrorDataBound(Object sender, EventArgs e)
    {
        uc_Comments.gvCommentDataBind();

        //Error count at header control
        uc_Header.ErrorCount = uc_Error.ErrorCount;
        uc_Header.InternalErrorCount = uc_Error.InternalErrorCount;
        uc_Header.TotalErrorAmount = uc_Error.TotalErrorAmount;
    }

    #endregion

    #region Panel Control

    /// <summary>
    /// "ShowNoClaimScreen" shows view 2 with a timestamp of this check and keeps the sample-title
    /// picker for types "6" and "7". "BackTotheList" shows view 0, reselects the first tab and
    /// rebinds both grids. Any other mode changes nothing.
    /// </summary>
    private void PanelControl(string mode)
    {
        switch (mode)
        {
            case "ShowNoClaimScreen":
                mv_AuditScreen.ActiveViewIndex = 2;
                if (dd_SampleType.SelectedValue == "6" || dd_SampleType.SelectedValue == "7")
                    pn_SampleTitle.Visible = true;
                lbl_LastCheckupTime.Text = "Last check up time: " + DateTime.Now.ToString();
                break;
            case "BackTotheList":
                pn_Action2.Visible = false;
                mv_AuditScreen.ActiveViewIndex = 0;

                if (mn_AuditScreen.Items.Count >= 1)
                    mn_AuditScreen.Items[0].Selected = true;

                pn_SampleTitle.Visible = false;
                gv_WorkInProgress.DataBind();
                
                gv_ClaimList.DataBind();
                gv_ClaimList.SelectedIndex = -1;
                break;
        }
    }

    #endregion

    #region Buttons

    //Buttons Control
    protected void bt_OnCommand(Object sender, CommandEventArgs e)
    {
        // One handler for every button that has a CommandName; unknown names fall through to the
        // default case and do nothing.
        switch (e.CommandName)
        {
            //Buttons control
            case "SubmitClaim":
                // The && operator stops at the first false check, so later checks are not
                // evaluated once one fails. If any check fails, the claim is not submitted and the
                // page stays as it is.
                if (uc_Header.CheckClaimErrorType && uc_Header.CheckProcessorID && uc_Error.CheckPrimary && uc_Header.CheckInternalError)
                {
                    Submit_Claim(false);
                }
                break;
            case "CheckNewClaim":
                Get_NewUniqueClaimNo();
                break;
            case "BackTotheList":
                PanelControl("BackTotheList");
                break;
            case "CancelClaim":
                // The header's SampleTypeNo is passed to the update of sql_GetNewUniqueClaimNo,
                // and then the list view is shown, whatever hf_Mode holds.
                sql_GetNewUniqueClaimNo.UpdateParameters["SampleTypeNo"].DefaultValue = uc_Header.SampleTypeNo;
                sql_GetNewUniqueClaimNo.Update();

                PanelControl("BackTotheList");
                break;

            // For Claim List Panel
            case "Close_ClaimList":
                pn_ClaimList.Visible = false;
                gv_ClaimList.SelectedIndex = -1;
                break;

            // For Change Claim Information panel
            case "CloseChangeClaimInfo":
                // The header is refreshed before the change-info panel is hidden so that it shows
                // any values that panel changed.
                uc_Header.HeaderRefresh();
                uc_Action.hideChangeInfo();
                break;

            // For SME panel
            case "CloseSMEQA":
                uc_Action.hideSMEQA();
                break;

            // For Error Entry Panel
            case "ClosePanel":
                uc_Error.hideErrorPanel();
                break;

            case "SubmitChangeClaimInfo":
                uc_Action.hideChangeInfo();

                // A new claim moves on to the next new claim, and a work-in-progress claim goes
                // back to the list, as Submit_Claim does.
                if (hf_Mode.Value == "New")
                {
                    Get_NewUniqueClaimNo();
                    break;
                }
                else
                {
                    PanelControl("BackTotheList");
                    break;
                }

            default:
                break;
        }
    }

    //Submit Claim and return to the work list except for the new claim
    protected void bt_SaveHoldReason_OnClick(Object sender, CommandEventArgs e)
    {
        // Each of the two on-hold popups fills the shared reason and comment parameters from its
        // own controls, so the same submit path serves both. For any other command name these
        // parameters keep whatever values they already held, and the claim is still submitted on
        // hold.
        switch (e.CommandName)
        {
            case "SaveHoldReason":
                sql_Submit.UpdateParameters["OnHoldReasonNo"].DefaultValue = clrbl_OnHoldReason.SelectedValue;

                sql_Submit.UpdateParameters["OnHoldComments"].DefaultValue = tb_OnHoldComments.Text;

                break;
            case "SaveHoldReason2":
                sql_Submit.UpdateParameters["OnHoldReasonNo"].DefaultValue = clrbl_OnHoldReason2.SelectedValue;

                sql_Submit.UpdateParameters["OnHoldComments"].DefaultValue = tb_OnHoldComments2.Text;
                
                break;
        }

        Submit_Claim(true);
    }

    /// <summary>
    /// Raised from inside sql_Submit.Update in Submit_Claim, after all update parameters have been
    /// set and before the command runs.
    /// </summary>
    protected void sqlSubmit_OnUpdating(Object sender, SqlDataSourceCommandEventArgs e)
    {
        //In UN1001, DCNNo could be same if sampletype is a manual claim
        //therefore, when the function is called by updating stage, need to confirm the DCNNo is still unique
        if (uc_Header.SampleTypeNo == "4") //Manual Claims
            uc_Header.DCNUpdate();
    }

    /// <summary>
    /// Copies the claim fields from the header control into sql_Submit's update parameters and runs
    /// the update. The onhold flag is sent as the text "True" or "False". Afterwards, hf_Mode "New"
    /// fetches the next new claim and any other value returns to the list.
    /// </summary>
    private void Submit_Claim(Boolean onhold)
    {
        sql_Submit.UpdateParameters["UniqueClaimNo"].DefaultValue = uc_Header.UniqueClaimNo;

        sql_Submit.UpdateParameters["AuditStageNo"].DefaultValue = uc_Header.AuditStageNo;
        sql_Submit.UpdateParameters["ClaimErrorTypeNo"].DefaultValue = uc_Header.ClaimErrorTypeNo;
        sql_Submit.UpdateParameters["ClaimTypeNo"].DefaultValue = uc_Header.ClaimTypeNo;

        sql_Submit.UpdateParameters["SHPaidAmount"].DefaultValue = uc_Header.SHPaidAmount;
        sql_Submit.UpdateParameters["COBTypeNo"].DefaultValue = uc_Header.COBTypeNo;
        sql_Submit.UpdateParameters["COBIndNo"].DefaultValue = uc_Header.COBIndNo;

        sql_Submit.UpdateParameters["ProjectID"].DefaultValue = uc_Header.ProjectID;

        sql_Submit.UpdateParameters["NetworkType"].DefaultValue = uc_Header.NetworkType;
       
        sql_Submit.UpdateParameters["OnHold"].DefaultValue = onhold.ToString();

        sql_Submit.Update();

        if (hf_Mode.Value == "New")
            Get_NewUniqueClaimNo();
        else
            PanelControl("BackTotheList");
    }

    #endregion

    /// <summary>
    /// Control fields matching the page markup; the handlers above reach the grids, data sources,
    /// panels and user controls through these names.
    /// </summary>
    protected global::System.Web.UI.ScriptManager sm_UN1001;

    protected global::telririx.PhoenixSqlDataSource sql_dd_SampleType;

    protected global::System.Web.UI.WebControls.DropDownList dd_SampleType;

    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;

    protected global::System.Web.UI.WebControls.Label lbl_UserName;

    protected global::System.Web.UI.WebControls.Panel pn_MenuTitle;

    protected global::System.Web.UI.WebControls.Button bt_SubmitUp;

    protected global::System.Web.UI.WebControls.Button bt_HoldUp;

    protected global::System.Web.UI.WebControls.Button bt_TransferUp;

    protected global::System.Web.UI.WebControls.Button bt_CancelUp;

    protected global::System.Web.UI.WebControls.Panel pn_Action2;

    protected global::telririx.PhoenixSqlDataSource sql_mn_AuditScreen;

    protected global::System.Web.UI.WebControls.Menu mn_AuditScreen;

    protected global::System.Web.UI.WebControls.Panel pn_Menu;

    protected global::System.Web.UI.WebControls.Panel pn_Screen;

    protected global::telririx.PhoenixSqlDataSource sql_SampleTitle;

    protected global::System.Web.UI.WebControls.DropDownList dd_SampleTitle;

    protected global::System.Web.UI.WebControls.Button bt_GetNew;

    protected global::System.Web.UI.WebControls.Panel pn_SampleTitle;

    protected global::System.Web.UI.WebControls.Label lbl_WorkInProgress;

    protected global::System.Web.UI.WebControls.CheckBox cb_ShowBuddyClaim;

    protected global::System.Web.UI.WebControls.Label lbl_ShowBuddyClaim;

    protected global::telririx.PhoenixSqlDataSource sql_gvWorkInProgress;

    protected global::System.Web.UI.WebControls.GridView gv_WorkInProgress;

    protected global::System.Web.UI.WebControls.Panel pn_WorkInProgress;

    protected global::System.Web.UI.WebControls.Label lbl_ClaimList;

    protected global::System.Web.UI.WebControls.Button bt_Close;

    protected global::telririx.PhoenixSqlDataSource sql_gvClaimList;

    protected global::System.Web.UI.WebControls.GridView gv_ClaimList;

    protected global::System.Web.UI.WebControls.Panel pn_ClaimList;

    protected global::System.Web.UI.WebControls.View mvv_WorkInProgress;

    protected global::telririx.PhoenixSqlDataSource sql_GetNewUniqueClaimNo;

    protected global::telririx.PhoenixSqlDataSource sql_Submit;

    protected global::System.Web.UI.WebControls.HiddenField hf_Mode;

    protected global::System.Web.UI.WebControls.LinkButton lbt_BackToSearch;

    protected global::SAM3_Control_UN1000_Header uc_Header;

    protected global::SAM3_Control_UN1000_Action uc_Action;

    protected global::SAM3_Control_UN1000_Error uc_Error;

    protected global::SAM3_Control_UN1000_Comments uc_Comments;

    protected global::SAM3_Control_UN1000_Attached uc_Attached;

    protected global::System.Web.UI.WebControls.Button bt_Submit;

    protected global::System.Web.UI.WebControls.Button bt_OnHold;

    protected global::System.Web.UI.WebControls.Button bt_Transfer;

    protected global::System.Web.UI.WebControls.Button bt_Cancel;

    protected global::System.Web.UI.WebControls.Panel pn_Action;

    protected global::System.Web.UI.WebControls.View Mvv_SingleClaim;

    protected global::System.Web.UI.WebControls.Label lbl_NoNewClaim;

    protected global::System.Web.UI.WebControls.Label lbl_LastCheckupTime;

    protected global::System.Web.UI.WebControls.LinkButton lbt_CheckNewClaim;

    protected global::System.Web.UI.WebControls.View mvv_NoClaim;

    protected global::System.Web.UI.WebControls.MultiView mv_AuditScreen;

    protected global::System.Web.UI.WebControls.Button bt_CloseChangeClaimInfo;

    protected global::System.Web.UI.WebControls.Button bt_SubmitChangeClaimInfo;

    protected global::System.Web.UI.WebControls.Button bt_CloseSMEQA;

    protected global::System.Web.UI.WebControls.Button bt_ClosePanel;

    protected global::System.Web.UI.WebControls.Label lbl_ErrorMessage;

    protected global::System.Web.UI.WebControls.Panel pn_ErrorMessage;

    protected global::AjaxControlToolkit.ModalPopupExtender mpe_Transfer;
    
    protected global::AjaxControlToolkit.ModalPopupExtender mpe_Transfer2;

    protected global::System.Web.UI.HtmlControls.HtmlIframe iframe_UN1000T;

    protected global::System.Web.UI.WebControls.Panel pn_Transfer;

    protected global::System.Web.UI.HtmlControls.HtmlIframe iframe_UN1000T_2;

    protected global::System.Web.UI.WebControls.Panel pn_Transfer2;

    protected global::System.Web.UI.WebControls.Button bt_CancelTransfer;

    protected global::System.Web.UI.WebControls.Button bt_SubmitTransfer;

    protected global::AjaxControlToolkit.ModalPopupExtender mpe_HoldReason;

    protected global::AjaxControlToolkit.ModalPopupExtender mpe_HoldReason2;

    protected global::System.Web.UI.WebControls.Label lbl_OnHoldReason;

    protected global::System.Web.UI.WebControls.RequiredFieldValidator rfv_Reason;

    protected global::Sam3_Controls.CodeListRadioButtonList clrbl_OnHoldReason;

    protected global::System.Web.UI.WebControls.Label lbl_OnHoldComments;

    protected global::System.Web.UI.WebControls.TextBox tb_OnHoldComments;

    protected global::System.Web.UI.WebControls.Button bt_SaveHoldReason;

    protected global::System.Web.UI.WebControls.Button bt_CloseHoldReason;

    protected global::System.Web.UI.WebControls.Panel pn_OnHold;

    protected global::System.Web.UI.WebControls.Label lbl_OnHoldReason2;

    protected global::System.Web.UI.WebControls.RequiredFieldValidator rfv_Reasonw;

    protected global::Sam3_Controls.CodeListRadioButtonList clrbl_OnHoldReason2;

    protected global::System.Web.UI.WebControls.Label lbl_HoldComments2;

    protected global::System.Web.UI.WebControls.TextBox tb_OnHoldComments2;

    protected global::System.Web.UI.WebControls.Button bt_SaveHoldReason2;

    protected global::System.Web.UI.WebControls.Button bt_CloseHoldReason2;

    protected global::System.Web.UI.WebControls.Panel pn_OnHold2;

    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    /// <summary>
    /// Returns the request's profile cast to DefaultProfile; the new modifier hides the base Page
    /// member of the same name.
    /// </summary>
    protected new global::System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }

    /// <summary>
    /// Returns the application instance that serves the current request context.
    /// </summary>
    protected global::System.Web.HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }
}
