/*
 * Drives a user control that lists the errors recorded against one claim and opens add, modify,
 * response and business-owner pages for them in embedded frames. A host calls refresh to store the
 * claim, stage, sample type, platform and team in hidden fields and rebind the grid. The grid's
 * data-bound handler sets which row actions show for the current user's job type and stage, counts
 * unanswered rows, and writes error totals back into hidden fields. The public getters and the
 * primary-error validator read those fields, and subscribers to gvErrorDataBound are told once the
 * totals are ready.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

using telririx;
using System.Web.UI.WebControls.Expressions;

public partial class SAM3_Control_UN2000_Error : System.Web.UI.UserControl
{
    /// <summary>
    /// Setting calls ToString on the value, so assigning null throws; the getter returns the raw
    /// hidden-field text.
    /// </summary>
    public string PlatformNo { set { hf_PlatformNo.Value = value.ToString(); } get { return hf_PlatformNo.Value; } }
    /// <summary>
    /// Each getter below parses hidden-field text written by refresh or the data-bound handler and
    /// falls back to 0 or false when parsing fails, for example on an empty field.
    /// </summary>
    public int ErrorCount { get { try { return Convert.ToInt32(hf_ErrorCount.Value); } catch (Exception ex) { return 0; } } }
    public int InternalErrorCount { get { try { return Convert.ToInt32(hf_InternalError.Value); } catch (Exception ex) { return 0; } } }
    public Double TotalErrorAmount { get { try { return Convert.ToDouble(hf_ErrorAmount.Value); } catch (Exception ex) { return 0; } } }
    public bool ExistPrimary { get { try { return Convert.ToBoolean(hf_ExistPrimary.Value); } catch (Exception ex) { return false; } } }
    public bool ExistSecondary { get { try { return Convert.ToBoolean(hf_ExistSecondary.Value); } catch (Exception ex) { return false; } } }
    /// <summary>
    /// Reads the validator's IsValid result, so it reflects the last validation run: false when
    /// secondary errors exist without a primary one.
    /// </summary>
    public bool CheckPrimary { get { try { return cv_tb_CheckPrimaryError.IsValid; } catch (Exception ex) { return false; } } }
    /// <summary>
    /// Holds the count of rows still awaiting a response ("R"), which the data-bound handler writes
    /// into tb_CheckResponse.
    /// </summary>
    public Int32 NeedToRespond { get { try { return Convert.ToInt32(tb_CheckResponse.Text); } catch (Exception ex) { return 0; } } }

    /// <summary>
    /// Raised at the end of the grid's data-bound handler, after the totals are stored, so
    /// subscribers can read ErrorCount, TotalErrorAmount and the other getters.
    /// </summary>
    public event EventHandler gvErrorDataBound;

    public void hideErrorPanel()
    {
        // Clearing the selection as well keeps a later row command from starting with the row that
        // was just edited.
        mpe_pn_ErrorCharge.Hide();
        gv_ErrorList.SelectedIndex = -1;
    }
    public void refresh_outlier(string outlier)
    {
        // Stored for later use; iFrameSrc appends it as OL only for sample type 8, so call this
        // before opening an editor for that type.
        hf_Outlier.Value = outlier;
    }
    public void hideChangeBO()
    {
        pn_ChangeBO.Visible = false;
    }

    public void refresh(string uniqueclaimno, string auditstageno, string sampletypeno, string platformno,string teamtypeno)
    { 
        // All context goes into hidden fields so it survives postbacks; iFrameSrc and the
        // data-bound handler read it from there rather than from these parameters.
        hf_UniqueClaimNo.Value = uniqueclaimno;
        hf_AuditStageNo.Value = auditstageno;
        hf_PlatformNo.Value = platformno;
        // The counters are reset to zero and false before the grid rebinds, so the getters do not
        // report values left over from a previous claim.
        hf_ErrorCount.Value = "0";
        hf_InternalError.Value = "0";
        hf_ExistPrimary.Value = false.ToString();
        hf_SampleTypeNo.Value = sampletypeno;
        hf_TeamTypeNo.Value = teamtypeno;

        // Sample type picks the frame and panel height: 4 and any unlisted type get 580px, 6 and 7
        // get 700px, 8 gets 600px. Types 6, 7 and 8 also pin the panel to the top-left corner.
        if(hf_SampleTypeNo.Value == "4")
        {
            iframe_UN2000E.Attributes.Add("height", "580px");
            pn_ErrorCharge.Height = 580;
        }
        else if (hf_SampleTypeNo.Value == "6" || hf_SampleTypeNo.Value == "7")
        {
            pn_ErrorCharge.Style.Add("top", "0px");
            pn_ErrorCharge.Style.Add("left", "0px");
            iframe_UN2000E.Attributes.Add("height", "700px");
            pn_ErrorCharge.Height = 700;
        }
        else if (hf_SampleTypeNo.Value == "8")
        {
            pn_ErrorCharge.Style.Add("top", "0px");
            pn_ErrorCharge.Style.Add("left", "0px");
            iframe_UN2000E.Attributes.Add("height", "600px");
            pn_ErrorCharge.Height = 600;
        }
        else
        {
            iframe_UN2000E.Attributes.Add("height", "580px");
            pn_ErrorCharge.Height = 580;
        }

            gv_ErrorList.DataBind();
        // Because && binds tighter than ||, this reads as (job type 1 at stage 2, 4 or 6) or (job
        // type 3 at stage 7). The same test in the data-bound handler decides which users see the
        // new-action row, so the two conditions must change together.
        if (Session["SAMUserJobTypeNo"].ToString() == "1" && (hf_AuditStageNo.Value == "2" || hf_AuditStageNo.Value == "4" || hf_AuditStageNo.Value == "6") || Session["SAMUserJobTypeNo"].ToString() == "3" && hf_AuditStageNo.Value == "7")
            pn_AddNewError.Visible = true;
        else
        {
            pn_AddNewError.Visible = false;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
    }

    protected void gvErrorList_OnDataBound(Object sender, EventArgs e) 
    {
       

        #region Gridview display condition

        try
        {
            int missing_response = 0;

            // Columns 3 to 6 are set on every bind: team type 3 shows only 5 and 6, and any other
            // team hides all four.
            if (Session["ERTeamTypeNo"].ToString() == "3")
            {
                gv_ErrorList.Columns[3].Visible = false;
                gv_ErrorList.Columns[4].Visible = false;
                gv_ErrorList.Columns[5].Visible = true;
                gv_ErrorList.Columns[6].Visible = true;
            }
            else
            {
                gv_ErrorList.Columns[3].Visible = false;
                gv_ErrorList.Columns[4].Visible = false;
                gv_ErrorList.Columns[5].Visible = false;
                gv_ErrorList.Columns[6].Visible = false;
            }

            int SAMUserJobTypeNo = Convert.ToInt32(Session["SAMUserJobTypeNo"].ToString());

            // First branch, for the same users who may add errors: rows with ErrorStatus "N" show
            // tr_NewAction, and every other row shows its modify and response rows.
            if (SAMUserJobTypeNo == 1 && (hf_AuditStageNo.Value == "2" || hf_AuditStageNo.Value == "4" || hf_AuditStageNo.Value == "6") || SAMUserJobTypeNo == 3 && hf_AuditStageNo.Value == "7")
            {
                foreach (GridViewRow row in gv_ErrorList.Rows)
                {
                    if (gv_ErrorList.DataKeys[row.RowIndex].Values["ErrorStatus"].ToString() == "N")
                    {
                        row.FindControl("tr_NewAction").Visible = true;
                    }
                    else
                    {
                        row.FindControl("tr_Modify").Visible = true;
                        row.FindControl("tr_Response").Visible = true;

                        // Response "R" counts as awaiting a response. "N" and "V" disable the
                        // response link, and any other value leaves it enabled.
                        if (gv_ErrorList.DataKeys[row.RowIndex].Values["Response"].ToString() == "R")
                        {
                            missing_response += 1;
                        }
                        else if (gv_ErrorList.DataKeys[row.RowIndex].Values["Response"].ToString() == "N" || gv_ErrorList.DataKeys[row.RowIndex].Values["Response"].ToString() == "V")
                        {
                            ((LinkButton)row.FindControl("lbt_Response")).Enabled = false;
                        }
                    }
                }
            }
            else if ((SAMUserJobTypeNo == 2 && hf_AuditStageNo.Value == "3") || hf_SampleTypeNo.Value == "4" && hf_TeamTypeNo.Value != "1" && SAMUserJobTypeNo == 2 && hf_AuditStageNo.Value == "5"       
                     || (SAMUserJobTypeNo == 4 || SAMUserJobTypeNo == 12) && (hf_AuditStageNo.Value == "3" || hf_AuditStageNo.Value == "5") || SAMUserJobTypeNo == 5 && hf_AuditStageNo.Value == "8")
            {
                foreach (GridViewRow row in gv_ErrorList.Rows)
                {
                    // Job 12 acts only on rows whose isBO is "1" and job 5 only on rows whose isVR
                    // is "1"; any other job in this branch acts on every row.
                    if ((SAMUserJobTypeNo == 12 && gv_ErrorList.DataKeys[row.RowIndex].Values["isBO"].ToString() == "1") ||
                        (gv_ErrorList.DataKeys[row.RowIndex].Values["isVR"].ToString() == "1" && SAMUserJobTypeNo == 5) ||
                        (SAMUserJobTypeNo != 12 && SAMUserJobTypeNo != 5)
                       )
                    {
                        row.FindControl("tr_Response").Visible = true;
                        // Only job 12 gets the clickable business-team link; the other job types
                        // see the read-only version.
                        if (SAMUserJobTypeNo == 12 ) 
                        {
                            row.FindControl("tr_BusinessTeamLink").Visible = true;
                            row.FindControl("tr_BusinessTeamRO").Visible = false;
                        }
                        else
                        {
                            row.FindControl("tr_BusinessTeamLink").Visible =false;
                            row.FindControl("tr_BusinessTeamRO").Visible = true;
                        
                        }
                            


                        if (gv_ErrorList.DataKeys[row.RowIndex].Values["Response"].ToString() == "R")
                        {
                            missing_response += 1;
                        }
                        else if (gv_ErrorList.DataKeys[row.RowIndex].Values["Response"].ToString() == "N" || gv_ErrorList.DataKeys[row.RowIndex].Values["Response"].ToString() == "V")
                        {
                            ((LinkButton)row.FindControl("lbt_Response")).Enabled = false;
                        }
                        if (SAMUserJobTypeNo == 5)
                        {
                            row.FindControl("tr_VRModify").Visible = true;
                        }
                    }


                }
            }
            else if ((SAMUserJobTypeNo == 2 || SAMUserJobTypeNo == 4 || SAMUserJobTypeNo == 12) &&
                    Session["AuditStageNo"].ToString() == "11")
            {
                foreach (GridViewRow row in gv_ErrorList.Rows)
                {
                    if (SAMUserJobTypeNo == 12 && gv_ErrorList.DataKeys[row.RowIndex].Values["isBO"].ToString() == "1" || SAMUserJobTypeNo != 12)
                    {
                        if (gv_ErrorList.DataKeys[row.RowIndex].Values["ErrorStatus"].ToString() != "R")
                        {
                            row.FindControl("tr_BOModify").Visible = true;
                        }
                    }

                }
            }

            #endregion

            // NeedToRespond parses this text. If anything above throws, the catch skips this write
            // and the previous count stays.
            tb_CheckResponse.Text = missing_response.ToString();
            cv_tb_CheckResponse.Text = "You should respond to " + missing_response.ToString() + " more error(s)";
        }
        catch (Exception ex)
        {
        }

        #region Calculate Error Summary

        double iOutOver = 0;
        double iOutUnder = 0;
        int iCount = 0;
        int iInternal = 0;
        bool bPrimary = false;
        bool bSecondary = false;


        // Totals skip rows with ErrorStatus "R". Example: row A (status "C", over 100, under 0,
        // flag 1), row B (status "R") and row C (flag 2, under 50) give a count of 2, an amount of
        // 150, and both primary and secondary true.
        if (0 < gv_ErrorList.Rows.Count)
        {

            foreach (GridViewRow row in gv_ErrorList.Rows)
            {
                if (gv_ErrorList.DataKeys[row.RowIndex]["ErrorStatus"].ToString() != "R")
                {
                    iOutOver += Convert.ToDouble(gv_ErrorList.DataKeys[row.RowIndex]["OverPaidAmount"].ToString());
                    iOutUnder += Convert.ToDouble(gv_ErrorList.DataKeys[row.RowIndex]["UnderPaidAmount"].ToString());
                    iCount++;

                    if (gv_ErrorList.DataKeys[row.RowIndex]["ErrorFlagNo"].ToString() == "1") //primary
                        bPrimary = true;
                    // A row is counted internal once for flag 3 and once more if its Internal key
                    // is true, so a row with both adds 2 to iInternal.
                    if (gv_ErrorList.DataKeys[row.RowIndex]["ErrorFlagNo"].ToString() == "3")
                        iInternal++;
                    if (gv_ErrorList.DataKeys[row.RowIndex]["ErrorFlagNo"].ToString() == "2") //secondary
                        bSecondary = true;
                    if (Convert.ToBoolean(gv_ErrorList.DataKeys[row.RowIndex]["Internal"]) == true)
                        iInternal++;
                }
            }

        }
       
        hf_ErrorCount.Value = iCount.ToString();
        hf_ExistPrimary.Value = bPrimary.ToString();
        hf_InternalError.Value = iInternal.ToString();
        // Overpaid and underpaid amounts are added together into one figure, not netted against
        // each other.
        double dErrorAmount = iOutOver + iOutUnder;
        hf_ErrorAmount.Value = dErrorAmount.ToString();
        hf_ExistSecondary.Value = bSecondary.ToString();
        #endregion

        // The SOP and root-cause grids rebind only when there is a subscriber, and before the
        // event is raised, so subscribers see them already bound.
        if (gvErrorDataBound != null)
        {
            gv_SOP.DataBind();
            gv_RootCause.DataBind();
            gvErrorDataBound(this, e);
        }
  

        
        
 
    }


    /// <summary>
    /// Every handled command puts the row index from CommandArgument into SelectedIndex before
    /// calling iFrameSrc, because iFrameSrc reads the selected row's data keys. Unknown commands do
    /// nothing.
    /// </summary>
    protected void gvErrorList_OnRowCommand(object sender, GridViewCommandEventArgs e) 
    {
        switch (e.CommandName) 
        {
            case "Modify": 
                gv_ErrorList.SelectedIndex = Convert.ToInt32(e.CommandArgument);
                iFrameSrc(e.CommandName);
                break;
            case "Modify2":
                gv_ErrorList.SelectedIndex = Convert.ToInt32(e.CommandArgument);
                iFrameSrc(e.CommandName);
                
                break;

            case "OpenResponse": 
                gv_ErrorList.SelectedIndex = Convert.ToInt32(e.CommandArgument);
                iFrameSrc(e.CommandName);
                break;

            case "ChangeBO": 
                gv_ErrorList.SelectedIndex = Convert.ToInt32(e.CommandArgument);
                iFrameSrc(e.CommandName);
                break;

            case "BOModify":
                gv_ErrorList.SelectedIndex = Convert.ToInt32(e.CommandArgument);
                iFrameSrc(e.CommandName);
                break;

            default:
                break;
        }    
    }

    protected void bt_OnCommand(object sender, CommandEventArgs e) 
    {
        // The selection is cleared first, so AddNewError and the close buttons never act on an
        // earlier row selection.
        gv_ErrorList.SelectedIndex = -1;
        switch (e.CommandName) 
        {
            case "AddNewError":
                iFrameSrc(e.CommandName);
                break;

            case "SubmitError":
                // The submit, respond and BO-modify commands rebind the grid to show changes saved
                // in the framed page; the rebind also refreshes the totals before the popup hides.
                gv_ErrorList.DataBind();
                mpe_pn_ErrorCharge.Hide();
                break;

            case "CloseError":
                mpe_pn_ErrorCharge.Hide();
                break;

            case "RespondError":
                gv_ErrorList.DataBind();
                mpe_pn_Response.Hide();
                break;

            case "CloseResponse":
                mpe_pn_Response.Hide();
                break;

            case "BOModifyError":
                gv_ErrorList.DataBind();
                mpe_pn_BOModify.Hide();
                break;

            case "CloseBOModify":
                mpe_pn_BOModify.Hide();
                break;

            default:
                break;
        }

    }

    #region Validator

    /// <summary>
    /// The first block reads the hidden fields, keeping exist_primary_error false if parsing fails.
    /// The second block calls the page invalid only when a secondary error exists without a primary
    /// one; for example, secondary true with primary false fails.
    /// </summary>
    protected void cv_tb_CheckPrimaryError_OnServerValidate(object sender, ServerValidateEventArgs args) 
    {
        bool exist_primary_error = false;

        try 
        {
            exist_primary_error = Convert.ToBoolean(hf_ExistPrimary.Value);
            bool exist_secondary_error = Convert.ToBoolean(hf_ExistSecondary.Value);
            int internal_error_count = Convert.ToInt32(hf_InternalError.Value);
        }
        catch(Exception ex) 
        {}
        
        try
        {
            if (this.ExistSecondary && !exist_primary_error) 
                args.IsValid = false;
            else
                args.IsValid = true;
        }
        catch (Exception ex) { args.IsValid = false; }
    }

    #endregion

    /// <summary>
    /// Builds each target page's query string from the selected row's data keys and the hidden
    /// fields, then shows the matching popup or panel. SelectedValue is the first data-key field of
    /// the selected row and is passed as UE.
    /// </summary>
    private void iFrameSrc(String Mode)
    {
        switch (Mode)
        {
            case "Modify":
                // Sample type 8 opens UN1100E and also passes the outlier value as OL; other types
                // open UN2000E without it. Mode U edits the selected error.
                if (hf_SampleTypeNo.Value == "8")
                {
                    iframe_UN2000E.Attributes.Add("src", "../UN1100E.aspx?Mode=U&UC=" + ((DataKey)gv_ErrorList.SelectedDataKey).Values["UniqueClaimNo"].ToString() + "&UE=" + gv_ErrorList.SelectedValue.ToString() + "&AS=" + hf_AuditStageNo.Value + "&PN=" + hf_PlatformNo.Value + "&ST=" + hf_SampleTypeNo.Value + "&OL=" + hf_Outlier.Value);
                }
                else
                {
                    iframe_UN2000E.Attributes.Add("src", "../UN2000E.aspx?Mode=U&UC=" + ((DataKey)gv_ErrorList.SelectedDataKey).Values["UniqueClaimNo"].ToString() + "&UE=" + gv_ErrorList.SelectedValue.ToString() + "&AS=" + hf_AuditStageNo.Value + "&PN=" + hf_PlatformNo.Value + "&ST=" + hf_SampleTypeNo.Value);
                }

                mpe_pn_ErrorCharge.Show();
                break;

            // Produces the same pages as Modify; for other sample types only the order of the ST
            // and PN parameters differs.
            case "Modify2":
                if (hf_SampleTypeNo.Value == "8")
                {
                    iframe_UN2000E.Attributes.Add("src", "../UN1100E.aspx?Mode=U&UC=" + ((DataKey)gv_ErrorList.SelectedDataKey).Values["UniqueClaimNo"].ToString() + "&UE=" + gv_ErrorList.SelectedValue.ToString() + "&AS=" + hf_AuditStageNo.Value + "&PN=" + hf_PlatformNo.Value + "&ST=" + hf_SampleTypeNo.Value + "&OL=" + hf_Outlier.Value);
                }
                else
                {
                    iframe_UN2000E.Attributes.Add("src", "../UN2000E.aspx?Mode=U&UC=" + ((DataKey)gv_ErrorList.SelectedDataKey).Values["UniqueClaimNo"].ToString() + "&UE=" + gv_ErrorList.SelectedValue.ToString() + "&AS=" + hf_AuditStageNo.Value + "&ST=" + hf_SampleTypeNo.Value + "&PN=" + hf_PlatformNo.Value);
                }
                mpe_pn_ErrorCharge.Show();
                break;

            // Loads UN2000M into the error-charge frame and shows that popup, not mpe_pn_BOModify.
            case "BOModify":
                iframe_UN2000E.Attributes.Add("src", "../UN2000M.aspx?UE=" + gv_ErrorList.SelectedValue.ToString() + "&UC=" + ((DataKey)gv_ErrorList.SelectedDataKey).Values["UniqueClaimNo"].ToString() + "&AS=" + hf_AuditStageNo.Value + "&ST=" + hf_SampleTypeNo.Value);
                mpe_pn_ErrorCharge.Show();
                break;

            case "AddNewError":
                if (hf_SampleTypeNo.Value == "8")
                {
                    iframe_UN2000E.Attributes.Add("src", "../UN1100E.aspx?Mode=I&UC=" + hf_UniqueClaimNo.Value + "&UE=0&AS=" + hf_AuditStageNo.Value + "&ST=" + hf_SampleTypeNo.Value + "&PN=" + hf_PlatformNo.Value + "&OL=" + hf_Outlier.Value);
                }
                else
                {
                    iframe_UN2000E.Attributes.Add("src", "../UN2000E.aspx?Mode=I&UC=" + hf_UniqueClaimNo.Value + "&UE=0&AS=" + hf_AuditStageNo.Value + "&ST=" + hf_SampleTypeNo.Value + "&PN=" + hf_PlatformNo.Value);
                }
                mpe_pn_ErrorCharge.Show();
                break;

            // The response page uses its own frame and popup, which RespondError and CloseResponse
            // hide again.
            case "OpenResponse":
                iframe_UN2000R.Attributes.Add("src", "../UN2000R.aspx?UE=" + gv_ErrorList.SelectedValue.ToString() + "&UC=" + ((DataKey)gv_ErrorList.SelectedDataKey).Values["UniqueClaimNo"].ToString() + "&AS=" + hf_AuditStageNo.Value + "&ST=" + hf_SampleTypeNo.Value);
                mpe_pn_Response.Show();
                break;

            case "ChangeBO":
                
                // ChangeBO makes an inline panel visible instead of showing a popup; hideChangeBO
                // hides it again.
                iframe_UN2000TBO.Attributes.Add("src", "../UN2000TBO.aspx?UE=" + gv_ErrorList.SelectedValue.ToString() + "&UC=" + ((DataKey)gv_ErrorList.SelectedDataKey).Values["UniqueClaimNo"].ToString() + "&AS=" + hf_AuditStageNo.Value + "&ST=" + hf_SampleTypeNo.Value);
                pn_ChangeBO.Visible = true;
                break;

            default:
                break;
        }

    }


}
