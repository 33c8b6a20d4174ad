/*
 * Code-behind for an audit work page that moves a user from a grid of work in progress, to a
 * filtered claim list, to a single-claim view. On first load it reads the menu title and the job
 * type number from the query string, stores the job type in session, and uses it to style the grid
 * columns. A command in a work-in-progress row fills the claim-list data source with that row's
 * report month and an audit stage. Selecting a claim switches the multiview to view 1, refreshes
 * the claim's user controls and decides which actions show. Submitting or holding a claim runs one
 * shared update with a different OnHold flag, then returns to view 0 and rebinds both grids.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Runtime.Serialization.Formatters;

public partial class AE1003 : System.Web.UI.Page
{

    #region Protected function - executes ASPX separate code

    /// <summary>
    /// Hides Page.Profile and casts the context profile to DefaultProfile, so the cast throws if
    /// the profile is of any other type.
    /// </summary>
    protected new DefaultProfile Profile
    {
        get { return (DefaultProfile)this.Context.Profile; }
    }

    protected HttpApplication ApplicationInstance
    {
        get { return this.Context.ApplicationInstance; }
    }
    #endregion

    #region Private function to link to the Method to the ASPX

    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs only on the first request; postbacks reuse the session job type set here.
        if (!Page.IsPostBack)
        {
            try
            {
                // A missing MenuTitle makes the indexer return null, so ToString throws and the
                // catch writes the parameter name to the error label instead.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
            }
            catch (Exception)
            {
                lbl_ErrorMessage.Text = "MenuTitle";
            }

            try
            {
                // When JTN is missing the assignment is skipped, so the session keeps whatever job
                // type it held before.
                Session["SAMUserJobTypeNo"] = Request.QueryString["JTN"].ToString();
            }
            catch (Exception)
            {
                lbl_ErrorMessage.Text = "SAMUserJobTypeNo";
            }


            // Job type "12" highlights columns 1 and 3 and shows claim-list column 2, "5"
            // highlights column 5 and shows column 3 instead, and any other value clears the
            // session entry. A cleared entry means ShowSingleClaim compares an empty string and
            // never shows the action panel.
            if (Convert.ToString(Session["SAMUserJobTypeNo"]) == "12") //SAPHE
            {
                gv_WorkInProgress.Columns[1].HeaderStyle.Font.Bold = true;
                gv_WorkInProgress.Columns[1].HeaderStyle.ForeColor = System.Drawing.Color.Aqua;

                gv_WorkInProgress.Columns[3].HeaderStyle.Font.Bold = true;
                gv_WorkInProgress.Columns[3].HeaderStyle.ForeColor = System.Drawing.Color.Aqua;

                gv_ClaimList.Columns[2].Visible = true;
                gv_ClaimList.Columns[3].Visible = false;


            }
            else if (Convert.ToString(Session["SAMUserJobTypeNo"]) == "5")   // Validator
            {
                gv_WorkInProgress.Columns[5].HeaderStyle.Font.Bold = true;
                gv_WorkInProgress.Columns[5].HeaderStyle.ForeColor = System.Drawing.Color.Aqua;

                gv_ClaimList.Columns[2].Visible = false;
                gv_ClaimList.Columns[3].Visible = true;


            }
            else
            {
                Session["SAMUserJobTypeNo"] = null;
            }

        }
    }
    protected void gv_WorkInProgress_OnDataBound(object sender, EventArgs e)
    {
        try
        {
            // Footer totals are computed only when rows exist, and any failure goes to the error
            // label rather than stopping the page.
            if (gv_WorkInProgress.Rows.Count > 0)
            {
                UtilsForGridview.CountTotal(gv_WorkInProgress, 1, 5);
            }
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "gv_OnDataBound: OnFooterRow:" + ex.Message;

        }
    }

    protected void gvWorkInProgress_OnRowCommand(object sender, GridViewCommandEventArgs e)
    {
        try
        {
            pn_ClaimList.Visible = true;
            // Clears the earlier selection so a claim picked from a previous list is not left
            // highlighted in the new one.
            gv_ClaimList.SelectedIndex = -1;

            // The command argument is the row index, and that row's data key is parsed as the
            // report month. The command name is the audit stage, so a "3" command on a row keyed
            // to a March date lists stage 3 claims for that month under "Error Review - March
            // <year>".
            DateTime ReportMonth = Convert.ToDateTime(gv_WorkInProgress.DataKeys[Convert.ToInt32(e.CommandArgument.ToString())].Value.ToString());
            sql_gvClaimList.SelectParameters["ReportMonth"].DefaultValue = ReportMonth.ToString();
            sql_gvClaimList.SelectParameters["AuditStageNo"].DefaultValue = e.CommandName.ToString();

            //Select is the actual execution
            sql_gvClaimList.Select(DataSourceSelectArguments.Empty);
            lbl_ClaimList.Text = Get_AuditStageFullName(e.CommandName) + " - " + ReportMonth.ToString("MMMMM yyyy");
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "gvWorkInProgress_OnRowCommand" + ex.Message;

        }

    }
    protected void gv_ClaimList_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // SelectedValue is the claim number key, and the grid's data keys must also hold
        // AuditStageNo, or the lookup returns null and ToString throws.
        String UniqueClaimNo = gv_ClaimList.SelectedValue.ToString();
        String AuditStageNo = gv_ClaimList.SelectedDataKey.Values["AuditStageNo"].ToString();
        ShowSingleClaim(UniqueClaimNo, AuditStageNo);
    }
    protected void uc_Error_OngvErrorDataBound(object sender, EventArgs e)
    {
        // Rebinding the error grid also rebinds the comments and copies the error count and total
        // amount into the header control.
        uc_Comments.gvCommentDataBind();
        uc_Header.ErrorCount = uc_Error.ErrorCount;
        uc_Header.TotalErrorAmount = uc_Error.TotalErrorAmount;
    }

    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "Close_ClaimList":
                pn_ClaimList.Visible = false;
                gv_ClaimList.SelectedIndex = -1;
                break;


            // Same as PanelControl("BackTotheList") except that it leaves the claim-list selection
            // as it is.
            case "BackTotheList":
                mv_AuditScreen.ActiveViewIndex = 0;
                gv_WorkInProgress.DataBind();
                gv_ClaimList.DataBind();
                break;

            case "SubmitClaim":
                sql_Submit.UpdateParameters["UniqueClaimNo"].DefaultValue = uc_Header.UniqueClaimNo;
                sql_Submit.UpdateParameters["AuditStageNo"].DefaultValue = uc_Header.AuditStageNo;
                // Passes "False"; the hold button sends "True" through the same update, and both
                // then return to the list.
                sql_Submit.UpdateParameters["OnHold"].DefaultValue = false.ToString();

                sql_Submit.Update();
                PanelControl("BackTotheList");

                break;

            case "AnalyticsDataEntry":
                pn_Analytics_DataEntry.Visible = true;
                // Uses the claim number that ShowSingleClaim stored in hf_UniqueClaimNo, with ASN
                // fixed at 99.
                iframe_AZ1002.Attributes.Add("src", "AZ1002.aspx?UC=" + hf_UniqueClaimNo.Value.ToString() + "&ASN=99");
                break;

            case "CloseAnalyticsDataEntry":
                pn_Analytics_DataEntry.Visible = false;
                break;
        }

    }


    #endregion

    #region private function

    /// <summary>
    /// Puts the open claim on hold using the claim number and stage that the header control holds.
    /// </summary>
    protected void bt_SaveHoldReason_OnClick(object sender, EventArgs e)
    {
        sql_Submit.UpdateParameters["UniqueClaimNo"].DefaultValue = uc_Header.UniqueClaimNo;
        sql_Submit.UpdateParameters["AuditStageNo"].DefaultValue = uc_Header.AuditStageNo;
        sql_Submit.UpdateParameters["OnHold"].DefaultValue = true.ToString();

        sql_Submit.Update();
        PanelControl("BackTotheList");
    }

    #endregion

    #region Private function to handle aspx control by C# codebehind

    private void ShowSingleClaim(string uniqueclaimno, string auditstageno)
    {
        // Switches to the claim view, refreshes every control for this claim, then resets the hold
        // comment box and hides the analytics button before the stage checks below.
        mv_AuditScreen.ActiveViewIndex = 1;

        uc_Header.refresh(uniqueclaimno, auditstageno);
        uc_Comments.refresh(uniqueclaimno);
        uc_Error.refresh(uniqueclaimno, auditstageno);
        uc_Attached.refresh(uniqueclaimno, auditstageno);

        hf_UniqueClaimNo.Value = uniqueclaimno.ToString();

        tb_OnHoldComments.Text = "";
        bt_Analytics.Visible = false;

        // Stage 3 or 5 shows the actions only for job type "12". Stage 8 shows the actions and the
        // analytics button only for job type "5". Stage 8 with job type "12", for example, falls
        // to the last branch and stays hidden.
        if (auditstageno == "3" || auditstageno == "5")
        {
            if (Convert.ToString(Session["SAMUserJobTypeNo"]) == "12") //SAPHE
            {
                pn_Action.Visible = true;

            }
            else
            {
                pn_Action.Visible = false;
            }

        }
        else if (auditstageno == "8" && Convert.ToString(Session["SAMUserJobTypeNo"]) == "5") //Validation
        {
            pn_Action.Visible = true;
            bt_Analytics.Visible = true;
        }
        else
        {
            pn_Action.Visible = false;
        }

    }

    /// <summary>
    /// Maps stage strings to display names; an unlisted stage such as "5" returns an empty string,
    /// so the list title becomes " - &lt;month&gt;".
    /// </summary>
    private String Get_AuditStageFullName(string AuditStage)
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
    /// Handles only "BackTotheList"; any other mode does nothing. Rebinding both grids shows the
    /// state left by the last update.
    /// </summary>
    private void PanelControl(string mode)
    {
        switch (mode)
        {
            case "BackTotheList":
                mv_AuditScreen.ActiveViewIndex = 0;
                gv_WorkInProgress.DataBind();
                gv_ClaimList.DataBind();
                gv_ClaimList.SelectedIndex = -1;
                break;




        }
    }

    #endregion



}
