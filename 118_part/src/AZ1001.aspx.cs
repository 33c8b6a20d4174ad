/*
 * Runs a two-view claim workflow: a bucket grid keyed by report month, whose row commands load a
 * claim list filtered by month and analytic stage, and a single-claim view that opens when a claim
 * is selected and refreshes the header and error user controls for it. The submit and hold buttons
 * copy the header control's values into the submit data source and run its update. The update's
 * return message either raises a browser alert, leaving the claim on screen, or sends the page
 * back to the bucket view through PanelControl.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using telririx;

public class AZ1001 : System.Web.UI.Page
{
    protected ScriptManager sm_AZ1001;
    protected Label lbl_MenuTitle;
    protected Panel pn_MenuTitle;
    protected PhoenixSqlDataSource sql_ddUnit;
    protected PhoenixSqlDataSource sql_Submit;
    protected DropDownList dd_Unit;
    protected Panel pn_SearchArea;
    protected PhoenixSqlDataSource sql_gvClaimBucket;
    protected GridView gv_ClaimBucket;
    protected Panel pn_ClaimBucket;
    protected Label lbl_ClaimList;
    protected Button bt_Close;
    protected PhoenixSqlDataSource sql_GetNewClaim;
    protected PhoenixSqlDataSource sql_gvClaimList;
    protected GridView gv_ClaimList;
    protected Panel pn_ClaimList;
    protected View mvv_ClaimListByUnit;
    protected LinkButton lbt_BackToSearch;
    protected AZ1000_Header uc_Header;
    protected AZ1000_Error uc_Error;
    protected Button bt_Submit;
    protected Button bt_Hold;
    protected View mvv_InputScreen;
    protected MultiView mv_AnalyticsScreen;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // The query-string title is HTML-encoded, so any markup in it shows as text.
        lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"]);
    }

    protected void gv_Reset(object sender, EventArgs e)
    {
        PanelControl("BackTotheList");
    }

    #region Claim Bucket Event
    protected void gvClaimBucket_OnDataBound(object sender, EventArgs e)
    {
        // Totals are added only when the bucket grid has rows; columns 1 and 3 are passed to the
        // helper.
        if (gv_ClaimBucket.Rows.Count > 0)
        {
            UtilsForGridview.CountTotal(gv_ClaimBucket, 1, 3);
        }
    }

    protected void gvClaimBucket_OnRowCommand(object sender, GridViewCommandEventArgs e)
    {
        pn_ClaimList.Visible = true;
        // Clears any earlier selection so that no old row stays highlighted in the newly loaded
        // list.
        gv_ClaimList.SelectedIndex = -1;

        // CommandArgument holds the row index, and that row's data key must parse as a date, or
        // Convert.ToDateTime throws.
        DateTime ReportMonth = Convert.ToDateTime(gv_ClaimBucket.DataKeys[Convert.ToInt32(e.CommandArgument.ToString())].Value.ToString());

        sql_gvClaimList.SelectParameters["ReportMonth"].DefaultValue = ReportMonth.ToString();
        // The command name doubles as the analytic stage number that filters the list.
        sql_gvClaimList.SelectParameters["AnalyticStageNo"].DefaultValue = e.CommandName.ToString();
        sql_gvClaimList.Select(DataSourceSelectArguments.Empty);

        // The heading is the stage label, then the month name and four-digit year; for example,
        // command "7" gives "New Working - " followed by the month.
        lbl_ClaimList.Text = Get_AnalyticStageFullName(e.CommandName) + " - " + ReportMonth.ToString("MMMMM yyyy");
    }

    /// <summary>
    /// Maps stage codes 6, 7 and 9 to labels; any other code returns an empty string, so the
    /// heading begins with " - ".
    /// </summary>
    private string Get_AnalyticStageFullName(string AnalyticStage)
    {
        string Stage = "";
        switch (AnalyticStage)
        {
            case "6":
                Stage = "New";
                break;
            case "7":
                Stage = "New Working";
                break;
            case "9":
                Stage = "Closed";
                break;
        }
        return Stage;
    }
    #endregion

    #region Claim List
    protected void gv_ClaimList_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // Runs the GetNewClaim update on every selection change, before the selected claim's keys
        // are read.
        sql_GetNewClaim.Update();
        string UniqueClaimNo = gv_ClaimList.SelectedValue.ToString();
        // AnalyticStageNo must be one of the list grid's data key names, or this lookup fails.
        string AnalyticsStageNo = gv_ClaimList.SelectedDataKey.Values["AnalyticStageNo"].ToString();
        ShowSingleClaim(UniqueClaimNo, AnalyticsStageNo);
    }

    private void ShowSingleClaim(string uniqueclaimno, string analyticstageno)
    {
        // Shows the single-claim view; PanelControl later sets the index back to 0.
        mv_AnalyticsScreen.ActiveViewIndex = 1;
        uc_Header.refresh(uniqueclaimno, analyticstageno);
        uc_Error.refresh(uniqueclaimno, analyticstageno);
    }
    #endregion

    /// <summary>
    /// Every value except the two arguments comes from the header control, which was loaded by
    /// refresh when the claim was shown.
    /// </summary>
    private void Submit_Claim(Boolean onhold, int screentypeno)
    {
        sql_Submit.UpdateParameters["UniqueClaimNo"].DefaultValue = uc_Header.UniqueClaimNo;

        sql_Submit.UpdateParameters["AccountNumber"].DefaultValue = uc_Header.AccountNumber;
        sql_Submit.UpdateParameters["SubmitterID"].DefaultValue = uc_Header.SubmitterID;

        sql_Submit.UpdateParameters["ACAProviderType"].DefaultValue = uc_Header.ACAProviderType;
        sql_Submit.UpdateParameters["ACAPOSCodeNo"].DefaultValue = uc_Header.ACAPOSCodeNo;
        sql_Submit.UpdateParameters["ACAFormCodeNo"].DefaultValue = uc_Header.ACAFormCodeNo;
        sql_Submit.UpdateParameters["ACAMediaTypeNo"].DefaultValue = uc_Header.ACAMediaTypeNo;
        sql_Submit.UpdateParameters["ACACOBTypeNo"].DefaultValue = uc_Header.ACACOBTypeNo;
        sql_Submit.UpdateParameters["SiteNo"].DefaultValue = uc_Header.SiteNo;
        sql_Submit.UpdateParameters["CPSkillLevel"].DefaultValue = uc_Header.CPSkillLevel;
        sql_Submit.UpdateParameters["ClaimComplexityNo"].DefaultValue = uc_Header.ClaimComplexityNo;
        sql_Submit.UpdateParameters["FinalizedCategoryNo"].DefaultValue = uc_Header.FinalizedCategoryNo;
        sql_Submit.UpdateParameters["ACANetworkTypeNo"].DefaultValue = uc_Header.ACANetworkTypeNo;

        // The hold flag is sent as "True" or "False"; both buttons pass screen type 2.
        sql_Submit.UpdateParameters["OnHold"].DefaultValue = onhold.ToString();
        sql_Submit.UpdateParameters["ScreenTypeNo"].DefaultValue = screentypeno.ToString();
        sql_Submit.Update();
    }

    protected void sql_Submit_OnUpdated(object sender, SqlDataSourceStatusEventArgs e)
    {
        // A non-empty @ReturnMessage output keeps the user on the claim screen and shows the
        // message; an empty one returns to the list.
        if (e.Command.Parameters["@ReturnMessage"].Value.ToString() != "")
        {
            // JavaScriptStringEncode escapes quotes and line breaks, so the message cannot end the
            // alert string early.
            RegisterStartupScript("", "<script>alert(' " + HttpUtility.JavaScriptStringEncode(e.Command.Parameters["@ReturnMessage"].Value.ToString()) + "')</script>");
            return;
        }
        PanelControl("BackTotheList");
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
                Submit_Claim(false, 2);
                break;
            case "HoldClaim":
                Submit_Claim(true, 2);
                break;
        }
    }

    /// <summary>
    /// Only "BackTotheList" is handled, and any other mode does nothing; rebinding the bucket grid
    /// refreshes it after a submit.
    /// </summary>
    private void PanelControl(string mode)
    {
        switch (mode)
        {
            case "BackTotheList":
                mv_AnalyticsScreen.ActiveViewIndex = 0;
                gv_ClaimBucket.SelectedIndex = -1;
                gv_ClaimBucket.DataBind();
                pn_ClaimList.Visible = false;
                break;
        }
    }
}
