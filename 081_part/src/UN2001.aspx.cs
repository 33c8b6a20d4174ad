/*
 * Drives an audit screen that moves between a work-in-progress list, a single-claim view, a "no
 * claim" screen and a checklist view held in one MultiView. The sample-type dropdown, whose index
 * is kept in a cookie, builds the tab menu; the first tab lists claims by month and stage, and the
 * others pull the next new claim to audit. ShowSingleClaim stores the open claim's keys in hidden
 * fields so later postbacks can rebuild the view without re-reading the row. Submitting, holding
 * or cancelling writes through SqlDataSource updates. hf_Mode then decides whether the next new
 * claim loads or the list returns.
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
using AjaxControlToolkit;

public partial class UN2001 : System.Web.UI.Page
{

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!(IsPostBack))
        {
            try
            {
                // A missing MenuTitle or cookie makes ToString or .Value throw on null, which
                // lands in the catch below, so the rest of this try is skipped but the page still
                // loads.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());

                if (Request.Cookies["Auditor_SampleType"].Value != null )
                {

                    // Restores the dropdown index saved by dd_SampleType_OnSelectedIndexChanged,
                    // so the previous sample type is preselected for up to three days.
                    dd_SampleType.SelectedIndex = Convert.ToInt32(Request.Cookies["Auditor_SampleType"].Value);
                }
            }
            catch (Exception ex)
            {

            }
            // The job type saved here is read later by ShowSingleClaim and lbt_Checklist_Click,
            // which call ToString on it and throw if it was never set.
            if (Request.QueryString["JTN"] != null)
            {
                Session["SAMUserJobTypeNo"] = Request.QueryString["JTN"].ToString();
            }
            // Sits outside the try, so a session without SAMUserName throws here on the first
            // load.
            lbl_UserName.Text = "( " + Session["SAMUserName"].ToString() + " )";
        }
    }

    /// <summary>
    /// Order matters: titles rebind for the new sample type before PopulateMenu rebuilds the tabs,
    /// and PanelControl then shows the list with the first tab selected.
    /// </summary>
    protected void dd_SampleType_OnSelectedIndexChanged(Object sender, EventArgs e)
    {
        HttpCookie httpCookie = new HttpCookie("Auditor_SampleType");
        httpCookie.Value = dd_SampleType.SelectedIndex.ToString();
        httpCookie.Expires = DateTime.Now.AddDays(3);
        Response.Cookies.Add(httpCookie);

        dd_SampleTitle.DataBind();

        PopulateMenu();

        PanelControl("BackTotheList");
    }

    /// <summary>
    /// Rebuilds the tab menu from the rows returned by sql_mn_AuditScreen, one item per row, with
    /// TabName as text and TabValue as value.
    /// </summary>
    private void PopulateMenu()
    {
        try
        {
            DataView dv_mnAudit = (DataView)sql_mn_AuditScreen.Select(DataSourceSelectArguments.Empty);

            mn_AuditScreen.Items.Clear();

            MenuItem newMenuItem;

            foreach (DataRow dr in dv_mnAudit.Table.Rows)
            {
                newMenuItem = new MenuItem(dr["TabName"].ToString(), dr["TabValue"].ToString());
                mn_AuditScreen.Items.Add(newMenuItem);
            }

            // With no rows the menu stays empty, and the view and grids are left as they were.
            if (mn_AuditScreen.Items.Count > 0)
            {
                mn_AuditScreen.Items[0].Selected = true;
                mv_AuditScreen.ActiveViewIndex = 0;
                gv_WorkInProgress.DataBind();
                gv_ClaimList.DataBind();
                gv_ClaimList.SelectedIndex = -1;
            }

        }
        catch (Exception e)
        {
        }
    }

    /// <summary>
    /// Tab value "-1" is the list tab. Any other value opens the next new claim through
    /// Get_NewUniqueClaimNo, which may switch to the no-claim screen instead.
    /// </summary>
    protected void mn_AuditScreen_OnMenuItemClick(object sender, MenuEventArgs e)
    {
        pn_Action2.Visible = false;
        if (e.Item.Value == "-1")
        {
            pn_SampleTitle.Visible = false;
            mv_AuditScreen.ActiveViewIndex = 0;
            gv_WorkInProgress.DataBind();
            gv_ClaimList.DataBind();
            gv_ClaimList.SelectedIndex = -1;
        }
        else if (e.Item.Value != "-1")
        {
            mv_AuditScreen.ActiveViewIndex = 1;
            lbt_BackToSearch.Visible = false;

            Get_NewUniqueClaimNo();
          
        }

        // For sample types 4, 6 and 7, the sample title picker is shown and rebound whenever the
        // first tab is not selected. In every other case it is hidden.
        if (dd_SampleType.SelectedValue == "4" || dd_SampleType.SelectedValue == "6" || dd_SampleType.SelectedValue == "7")
        {
            if (!mn_AuditScreen.Items[0].Selected)
            {
                pn_SampleTitle.Visible = true;
                dd_SampleTitle.DataBind();
                return;
            }
        }

        pn_SampleTitle.Visible = false;

    }

    protected void cb_ShowBuddyClaim_OnCheckedChanged(Object sender, EventArgs e)
    {
        pn_ClaimList.Visible = false;
    }

    protected void gv_WorkInProgress_OnDataBound(object sender, EventArgs e)
    {
        try
        {
            // Column 6 of the grid is shown only for sample type "6" and hidden otherwise.
            if (dd_SampleType.SelectedValue.ToString() == "6")
            {
                gv_WorkInProgress.Columns[6].Visible = true;
            }
            else
            {
                gv_WorkInProgress.Columns[6].Visible = false;
            }
        

            // Totals are computed only when the grid has rows.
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
    /// CommandArgument is the clicked row's index, and that row's data key must parse as a date.
    /// CommandName carries the audit stage number used as the stage filter and as the label key.
    /// </summary>
    protected void gvWorkInProgress_OnRowCommand(object sender, GridViewCommandEventArgs e)
    {
        try
        {
            pn_ClaimList.Visible = true;

            gv_ClaimList.SelectedIndex = -1;

            DateTime dt = Convert.ToDateTime(gv_WorkInProgress.DataKeys[Convert.ToInt32(e.CommandArgument.ToString())].Value.ToString());
            ((SqlDataSource)sql_gvClaimList).SelectParameters["ReportMonth"].DefaultValue = dt.ToString();
            ((SqlDataSource)sql_gvClaimList).SelectParameters["AuditStageNo"].DefaultValue = e.CommandName.ToString();
            ((SqlDataSource)sql_gvClaimList).Select(DataSourceSelectArguments.Empty);

            gv_ClaimList.DataBind();

            // The label reads as the stage name, a dash, then the full month name and four-digit
            // year.
            lbl_ClaimList.Text = Get_AuditStageFullName(e.CommandName) + " - " + dt.ToString("MMMMM yyyy");
        }

        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "gvWorkInProgress_OnRowCommand" + ex.Message;
        }

    }

    /// <summary>
    /// Maps stage codes 2, 3, 4, 7, 8 and 9 to display names. Any other code, such as "6", returns
    /// an empty string, leaving the label starting with " - ".
    /// </summary>
    private string Get_AuditStageFullName(string AuditStage)
    {
        string strStage = "";
        switch (AuditStage)
        {   
            case "2":
                strStage = "New"; break;
            case "3":
                strStage = "Error Review"; break;
            case "4":
                strStage = "Rebutted"; break;
            case "7":
                strStage = "Appeal Panel"; break;
            case "8":
                strStage = "Validation"; break;
            case "9":
                strStage = "Closed"; break;
        }

        return strStage;

    }

    /// <summary>
    /// Shows the open icon when the SME open count is positive. The close icon is shown only when
    /// the open count is not positive and the close count is. Both labels must hold integer text,
    /// or Convert.ToInt32 throws.
    /// </summary>
    protected void gv_ClaimList_OnDataBound(Object sender, EventArgs e)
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

    /// <summary>
    /// Every value comes from the selected row's data keys. The claim is opened as existing
    /// (isNewClaim false), which shows the back-to-search link and hides Cancel.
    /// </summary>
    protected void gv_ClaimList_OnSelectedIndexChanged(Object sender, EventArgs e)
    {
        string UniqueClaimNo = gv_ClaimList.SelectedValue.ToString();
        string AuditStageNo = gv_ClaimList.SelectedDataKey.Values["AuditStageNo"].ToString();

        string PlatformNo = gv_ClaimList.SelectedDataKey.Values["PlatformNo"].ToString();
        string SampleTypeNo = gv_ClaimList.SelectedDataKey.Values["SampleTypeNo"].ToString();
        string ShowDetail = gv_ClaimList.SelectedDataKey.Values["ShowDetail"].ToString();
        string ShowChecklist = gv_ClaimList.SelectedDataKey.Values["ShowChecklist"].ToString();

        ShowSingleClaim(UniqueClaimNo, AuditStageNo, PlatformNo, SampleTypeNo, false,ShowDetail,ShowChecklist);

    }

    /// <summary>
    /// SampleNo takes the chosen sample title only for sample types 4, 6 and 7 with a non-empty
    /// selection. Otherwise it is "0".
    /// </summary>
    private void Get_NewUniqueClaimNo()
    {

        if (dd_SampleType.SelectedValue == "4" || dd_SampleType.SelectedValue == "6" || dd_SampleType.SelectedValue == "7")            
        {
            if (dd_SampleTitle.SelectedValue != "")
            {
                ((SqlDataSource)sql_GetNewUniqueClaimNo).SelectParameters["SampleNo"].DefaultValue = dd_SampleTitle.SelectedValue;
            }
            else
            {
                ((SqlDataSource)sql_GetNewUniqueClaimNo).SelectParameters["SampleNo"].DefaultValue = "0";
            }
        }
        else
        {
            ((SqlDataSource)sql_GetNewUniqueClaimNo).SelectParameters["SampleNo"].DefaultValue = "0";
        }

        
        DataView dvNewClaim = (DataView)sql_GetNewUniqueClaimNo.Select(DataSourceSelectArguments.Empty);
       
        // Only the first returned row is used. An empty UniqueClaimNo, no rows or a null view all
        // lead to the no-claim screen.
        if (dvNewClaim != null && dvNewClaim.Count > 0)
        {
            if (dvNewClaim[0]["UniqueClaimNo"].ToString().Length > 0)
            {
                // A fetched claim always opens at stage "2" with the current sample type and
                // isNewClaim true.
                ShowSingleClaim(dvNewClaim[0]["UniqueClaimNo"].ToString(), "2", dvNewClaim[0]["PlatformNo"].ToString(), dd_SampleType.SelectedValue, true, dvNewClaim[0]["ShowDetail"].ToString(), dvNewClaim[0]["ShowChecklist"].ToString());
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

    /// <summary>
    /// Loads one claim into view 1. The hidden fields keep its keys for later postbacks
    /// (AuditRefresh, the checklist view), and the user controls are refreshed from the same
    /// values.
    /// </summary>
    private void ShowSingleClaim(string uniqueclaimno, string auditstageno, string platformno, string sampletypeno, bool isNewClaim,string showdetail, string showChecklist)
    {

        mv_AuditScreen.ActiveViewIndex = 1;

        hf_uniqueclaimno.Value = uniqueclaimno;
        hf_auditstageno.Value = auditstageno;
        hf_platformno.Value = platformno;
        hf_sampletypeno.Value = sampletypeno;
        hf_Checklist.Value = showChecklist;

        uc_Header.refresh(uniqueclaimno, auditstageno, sampletypeno);
        uc_Action.refresh(uniqueclaimno, sampletypeno, auditstageno, Session["SAMUserJobTypeNo"].ToString(), showdetail);
        uc_Error.refresh(uniqueclaimno, auditstageno, sampletypeno, platformno,"0");
        uc_Comments.refresh(uniqueclaimno);
        uc_Attached.refresh(uniqueclaimno, auditstageno);

        // Both on-hold comment boxes are cleared so text typed for a previous claim does not carry
        // over.
        tb_OnHoldComments.Text = "";
        tb_OnHoldComments2.Text = "";

        lbt_BackToSearch.Visible = !isNewClaim;

        // hf_Mode is read by Submit_Claim and SubmitChangeClaimInfo. "New" moves on to the next
        // claim after saving, and "WIP" returns to the list.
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

        // Compared with the exact text "True", which matches a boolean's ToString form. Any other
        // casing hides the checklist links.
        if (showChecklist == "True")
        {
            lb_Checklist.Visible = true;
            lbt_Checklist.Visible = true;
        }
        else
        {
            lb_Checklist.Visible = false;
            lbt_Checklist.Visible = false;
        }
        
        ActionControl(auditstageno, uniqueclaimno, sampletypeno);

    }

    /// <summary>
    /// Stages 2, 4 and 6 show both action panels and point both iframes at UN1000T.aspx with the
    /// claim number and sample type. Every other stage hides the panels.
    /// </summary>
    protected void ActionControl(string auditstageno, string uniqueclaimno, string sampletypeno)
    {
        if (auditstageno == "2" || auditstageno == "4" || auditstageno == "6")
        {
            iframe_UN1000T.Attributes.Add("src", "UN1000T.aspx?UC=" + uniqueclaimno + "&ST=" + sampletypeno);
            iframe_UN1000T_2.Attributes.Add("src", "UN1000T.aspx?UC=" + uniqueclaimno + "&ST=" + sampletypeno);

            pn_Action.Visible = true;
            pn_Action2.Visible = true;

            // The transfer buttons appear only at stage "2".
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
    /// Runs after the error grid binds, so the header's error totals always match what the error
    /// control just loaded. The comment grid is rebound at the same time.
    /// </summary>
    protected void uc_Error_OngvErrorDataBound(object sender, EventArgs e)
    {
        uc_Comments.gvCommentDataBind();

        uc_Header.ErrorCount = uc_Error.ErrorCount;
        uc_Header.InternalErrorCount = uc_Error.InternalErrorCount;
        uc_Header.TotalErrorAmount = uc_Error.TotalErrorAmount;
    }

    /// <summary>
    /// Switches between the two non-claim layouts. Any mode other than the two handled does
    /// nothing.
    /// </summary>
    private void PanelControl(string mode)
    {

        switch (mode)
        {
            case "ShowNoClaimScreen":
                mv_AuditScreen.ActiveViewIndex = 2;

                if (dd_SampleType.SelectedValue == "4" || dd_SampleType.SelectedValue == "6" || dd_SampleType.SelectedValue == "7")
                {
                    pn_SampleTitle.Visible = true;
                }

                // The timestamp shows when the last search for a new claim ran with no result.
                lbl_LastCheckupTime.Text = "Last check up time: " + DateTime.Now.ToString();

                break;

            case "BackTotheList":
                pn_Action2.Visible = false;
                lb_Checklist.Visible = false;

                mv_AuditScreen.ActiveViewIndex = 0;

                if (mn_AuditScreen.Items.Count >= 1)
                {
                    mn_AuditScreen.Items[0].Selected = true;
                }

                pn_SampleTitle.Visible = false;

                gv_WorkInProgress.DataBind();
                gv_ClaimList.DataBind();
                gv_ClaimList.SelectedIndex = -1;

                break;
        }
    }

    protected void bt_OnCommand(Object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "SubmitClaim":
                // All four header and error checks must pass. Sample type "3" must also pass the
                // claim-detail check, and other sample types skip it.
                if (uc_Header.CheckClaimErrorType && uc_Header.CheckProcessorID && uc_Error.CheckPrimary && uc_Header.CheckInternalError && (dd_SampleType.SelectedValue != "3" || (dd_SampleType.SelectedValue == "3" && uc_Action.CheckClaimDetail == true)))
                {

                    // When a checklist is required, the stored procedure must return exactly
                    // "True" before submitting. Otherwise an alert is shown and nothing is saved.
                    if (hf_Checklist.Value == "True")
                    {
                        // Names and values are passed as two arrays in matching order.
                        string[] Params1 = { "UniqueClaimNo", "Transaction" };
                        string[] Params2={hf_uniqueclaimno.Value,"IS"};

                        if (PhoenixUtils.sub_StoredProcedure_Scalar("sam4_Audit_Checklist_Transaction",Params1, Params2) == "True")
                        {
                            Submit_Claim(false);
                        }
                        else
                        {
                            RegisterStartupScript("", "<script>alert('Checklist is not submitted.')</script>");
                        }

                    }
                    else
                    {
                        Submit_Claim(false);
                    }
                }
                break;

            case "SubmitChecklist":
                // Only the exact result "Pass" saves. Any other returned text is shown in the
                // alert as the reason.
                string Result = uc_Checklist.checkResult();

                if (Result == "Pass")
                {

                    string[] Params1 = { "Transaction" ,"UniqueClaimNo" };
                    string[] Params2 = { "UR", hf_uniqueclaimno.Value};

                    PhoenixUtils.sub_StoredProcedure_NonQuery("sam4_Audit_Checklist_Transaction", Params1,Params2);
                    // After saving, the checklist view closes and the claim view is rebuilt from
                    // the hidden fields.
                    AuditRefresh();
                }
                else
                {
                    RegisterStartupScript("", "<script>alert('" + Result + "')</script>");
                }
                break;

            case "CheckNewClaim":
                Get_NewUniqueClaimNo();
                break;

            case "BackTotheList":
                PanelControl("BackTotheList");

                break;

            // Records the end-session reason through the update command of
            // sql_GetNewUniqueClaimNo, then returns to the list and hides the end-session popup.
            case "CancelClaim":
                ((SqlDataSource)sql_GetNewUniqueClaimNo).UpdateParameters["SampleTypeNo"].DefaultValue = uc_Header.SampleTypeNo;
                ((SqlDataSource)sql_GetNewUniqueClaimNo).UpdateParameters["EndSessionReasonNo"].DefaultValue = clrbl_EndSessionReason.SelectedValue;
                ((SqlDataSource)sql_GetNewUniqueClaimNo).Update();

                PanelControl("BackTotheList");
                mpe_EndSession.Hide();
                break;

            case "SubmitError":
                uc_Checklist.refreshChecklist();

                break;

            case "Close_ClaimList":
                pn_ClaimList.Visible = false;
                gv_ClaimList.SelectedIndex = -1;
                break;

            case "CloseChangeClaimInfo":
                uc_Header.HeaderRefresh();
                uc_Action.hideChangeInfo();
                break;

            case "CloseSMEQA":
                uc_Action.hideSMEQA();
                break;

            case "ClosePanel":
                uc_Error.hideErrorPanel();
                break;

            // Follows the same mode rule as Submit_Claim: the next new claim in "New" mode, the
            // list otherwise.
            case "SubmitChangeClaimInfo":
                uc_Action.hideChangeInfo();
                if (hf_Mode.Value == "New")
                {
                    Get_NewUniqueClaimNo();
                }
                else
                {
                    PanelControl("BackTotheList");
                }
                break;

        }
    }

    /// <summary>
    /// Two sets of on-hold controls exist, and the command name picks which one supplies the reason
    /// and comments. An unknown command leaves those parameters unchanged but still submits as on
    /// hold.
    /// </summary>
    protected void bt_SaveHoldReason_OnClick(object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "SaveHoldReason":
                ((SqlDataSource)sql_Submit).UpdateParameters["OnHoldReasonNo"].DefaultValue = clrbl_OnHoldReason.SelectedValue;
                ((SqlDataSource)sql_Submit).UpdateParameters["OnHoldComments"].DefaultValue = tb_OnHoldComments.Text;
                break;

            case "SaveHoldReason2":
                ((SqlDataSource)sql_Submit).UpdateParameters["OnHoldReasonNo"].DefaultValue = clrbl_OnHoldReason2.SelectedValue;
                ((SqlDataSource)sql_Submit).UpdateParameters["OnHoldComments"].DefaultValue = tb_OnHoldComments2.Text;
                break;
        }

        Submit_Claim(true);

    }



    /// <summary>
    /// Runs before the submit update executes, so uc_Header's DCNUpdate and iTNUpdate are applied
    /// together with each submit.
    /// </summary>
    protected void sqlSubmit_OnUpdating(object sender, SqlDataSourceCommandEventArgs e)
    {
        uc_Header.DCNUpdate();
        uc_Header.iTNUpdate();
    }

    /// <summary>
    /// Copies the header control's current values into the submit parameters. OnHold is sent as
    /// "True" or "False".
    /// </summary>
    private void Submit_Claim(bool onhold)
    {
        ((SqlDataSource)sql_Submit).UpdateParameters["UniqueClaimNo"].DefaultValue = uc_Header.UniqueClaimNo;
        ((SqlDataSource)sql_Submit).UpdateParameters["AuditStageNo"].DefaultValue = uc_Header.AuditStageNo;
        ((SqlDataSource)sql_Submit).UpdateParameters["ClaimErrorTypeNo"].DefaultValue = uc_Header.ClaimErrorTypeNo;
        ((SqlDataSource)sql_Submit).UpdateParameters["ClaimTypeNo"].DefaultValue = uc_Header.ClaimTypeNo;
        ((SqlDataSource)sql_Submit).UpdateParameters["SHPaidAmount"].DefaultValue = uc_Header.SHPaidAmount;
        ((SqlDataSource)sql_Submit).UpdateParameters["COBTypeNo"].DefaultValue = uc_Header.COBTypeNo;
        ((SqlDataSource)sql_Submit).UpdateParameters["COBIndNo"].DefaultValue = uc_Header.COBIndNo;
        ((SqlDataSource)sql_Submit).UpdateParameters["ProjectID"].DefaultValue = uc_Header.ProjectID;
        ((SqlDataSource)sql_Submit).UpdateParameters["NetworkType"].DefaultValue = uc_Header.NetworkType;
        ((SqlDataSource)sql_Submit).UpdateParameters["OnHold"].DefaultValue = onhold.ToString();
        ((SqlDataSource)sql_Submit).UpdateParameters["ClaimFormNo"].DefaultValue = uc_Header.ClaimFormNo;
        ((SqlDataSource)sql_Submit).UpdateParameters["LPIPayment"].DefaultValue = uc_Header.LPIPayment;

        ((SqlDataSource)sql_Submit).Update();

        // The mode set by ShowSingleClaim decides what follows a save: "New" pulls the next claim,
        // which can be the no-claim screen, and "WIP" returns to the list.
        if (hf_Mode.Value == "New")
        {
            Get_NewUniqueClaimNo();
        }
        else
        {

            PanelControl("BackTotheList");

        }

    }

    #region  Checklist

    /// <summary>
    /// Opens view 3 for the current claim using the hidden-field keys.
    /// </summary>
    protected void lbt_Checklist_Click(Object sender, EventArgs e)
    {
        pn_Action2.Visible = false;
        pn_ChecklistAction.Visible = true;

        mv_AuditScreen.ActiveViewIndex = 3;
        lb_Checklist.Visible = false;

        uc_Header_Checklist.refresh(hf_uniqueclaimno.Value, hf_auditstageno.Value, hf_sampletypeno.Value);


        // The checklist is editable, with a submit button, only for job type "1" at stages 2, 4 or
        // 6. Otherwise it is shown read-only.
        if (Session["SAMUserJobTypeNo"].ToString() == "1")
        {
            if (hf_auditstageno.Value == "2" || hf_auditstageno.Value == "4" || hf_auditstageno.Value == "6")
            {
                bt_SubmitChecklist.Visible = true;
                uc_Checklist.refresh(hf_uniqueclaimno.Value,true, hf_auditstageno.Value, hf_sampletypeno.Value);
                return;
            }
        }

        bt_SubmitChecklist.Visible = false;
        uc_Checklist.refresh(hf_uniqueclaimno.Value, false, hf_auditstageno.Value, hf_sampletypeno.Value);

    }

    protected void lb_BackToClaim_Click(Object sender, EventArgs e)
    {
        AuditRefresh();
    }

    /// <summary>
    /// Returns to the claim view using the stored hidden-field keys. Only the actions, errors and
    /// comments are refreshed, while the header and attachments keep their earlier state.
    /// </summary>
    protected void AuditRefresh()
    {
        mv_AuditScreen.ActiveViewIndex = 1;
        pn_ChecklistAction.Visible = false;

        lb_Checklist.Visible = true;

        ActionControl(hf_auditstageno.Value, hf_uniqueclaimno.Value, hf_sampletypeno.Value);
        uc_Error.refresh(hf_uniqueclaimno.Value, hf_auditstageno.Value, hf_sampletypeno.Value, hf_platformno.Value,"0");
        uc_Comments.refresh(hf_uniqueclaimno.Value);

    }
    #endregion
}
