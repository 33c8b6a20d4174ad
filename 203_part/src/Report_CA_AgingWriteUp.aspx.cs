/*
 * Lists claims in a grid and opens a single claim for audit work when a row is selected. The grid
 * is filled through data source controls, and the Excel button exports it. Selecting a row reads
 * the row's data keys and, for some stages, runs a stored procedure and an update. It then shows
 * the detail view, where user controls for header, actions, errors, attachments and comments are
 * refreshed. Buttons on the page send commands through one handler, and submitting a claim writes
 * the header's values and returns to the list. When the error grid binds, its totals are copied
 * into the header control.
 */
using System;
using System.Web.UI.WebControls;

public class Report_CA_AgingWriteUp : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// Casts the request's profile to DefaultProfile; the cast throws InvalidCastException if the
    /// configured profile is of another type.
    /// </summary>
    protected System.Web.Profile.DefaultProfile Profile => (System.Web.Profile.DefaultProfile)this.Context.Profile;

    protected System.Web.HttpApplication ApplicationInstance => this.Context.ApplicationInstance;

    /// <summary>
    /// Head1 control.
    /// </summary>
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

    /// <summary>
    /// sm_Report_CA_AgingWriteUp control.
    /// </summary>
    protected global::System.Web.UI.ScriptManager sm_Report_CA_AgingWriteUp;

    /// <summary>
    /// lbl_MenuTitle control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle;

    /// <summary>
    /// pn_MenuTitle control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Panel pn_MenuTitle;

    /// <summary>
    /// sql_cldd_Platform control.
    /// </summary>
    protected global::telririx.PhoenixSqlDataSource sql_cldd_Platform;

    /// <summary>
    /// sql_ddCoordinator control.
    /// </summary>
    protected global::telririx.PhoenixSqlDataSource sql_ddCoordinator;

    /// <summary>
    /// cldd_Platform control.
    /// </summary>
    protected global::System.Web.UI.WebControls.DropDownList cldd_Platform;

    /// <summary>
    /// dd_LeadCoordinator control.
    /// </summary>
    protected global::System.Web.UI.WebControls.DropDownList dd_LeadCoordinator;

    /// <summary>
    /// ibt_Excel control.
    /// </summary>
    protected global::System.Web.UI.WebControls.ImageButton ibt_Excel;

    /// <summary>
    /// lbl_ViewExcel control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lbl_ViewExcel;

    /// <summary>
    /// sql_gvAgingWriteUp control.
    /// </summary>
    protected global::telririx.PhoenixSqlDataSource sql_gvAgingWriteUp;

    /// <summary>
    /// gv_AgingWriteUp control.
    /// </summary>
    protected global::System.Web.UI.WebControls.GridView gv_AgingWriteUp;

    /// <summary>
    /// mvv_Report control.
    /// </summary>
    protected global::System.Web.UI.WebControls.View mvv_Report;

    /// <summary>
    /// sql_Submit control.
    /// </summary>
    protected global::telririx.PhoenixSqlDataSource sql_Submit;

    /// <summary>
    /// sql_GetNewClaim control.
    /// </summary>
    protected global::telririx.PhoenixSqlDataSource sql_GetNewClaim;

    /// <summary>
    /// lbl_MenuTitle2 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lbl_MenuTitle2;

    /// <summary>
    /// lbl_UserName2 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lbl_UserName2;

    /// <summary>
    /// lbt_BackToSearch control.
    /// </summary>
    protected global::System.Web.UI.WebControls.LinkButton lbt_BackToSearch;

    /// <summary>
    /// bt_Submit2 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Button bt_Submit2;

    /// <summary>
    /// pn_Action2 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Panel pn_Action2;

    /// <summary>
    /// uc_Header control.
    /// </summary>
    protected global::SAM3_Control_UN1000_Header uc_Header;

    /// <summary>
    /// uc_Action control.
    /// </summary>
    protected global::SAM3_Control_UN1000_Action uc_Action;

    /// <summary>
    /// uc_Error control.
    /// </summary>
    protected global::SAM3_Control_UN1000e_Error uc_Error;

    /// <summary>
    /// uc_Comments control.
    /// </summary>
    protected global::SAM3_Control_UN1100_Comments uc_Comments;

    /// <summary>
    /// uc_Attached control.
    /// </summary>
    protected global::SAM3_Control_UN1000e_Attached uc_Attached;

    /// <summary>
    /// bt_Submit control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Button bt_Submit;

    /// <summary>
    /// pn_Action control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Panel pn_Action;

    /// <summary>
    /// bt_Reopen control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Button bt_Reopen;

    /// <summary>
    /// pn_Reopen control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Panel pn_Reopen;

    /// <summary>
    /// mvv_Audit control.
    /// </summary>
    protected global::System.Web.UI.WebControls.View mvv_Audit;

    /// <summary>
    /// mv_CAAging control.
    /// </summary>
    protected global::System.Web.UI.WebControls.MultiView mv_CAAging;

    /// <summary>
    /// bt_CloseChangeClaimInfo control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Button bt_CloseChangeClaimInfo;

    /// <summary>
    /// bt_CloseSMEQA control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Button bt_CloseSMEQA;

    /// <summary>
    /// bt_CloseBOValidation control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Button bt_CloseBOValidation;

    /// <summary>
    /// bt_ClosePanel control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Button bt_ClosePanel;

    /// <summary>
    /// sql_ReopenClaim control.
    /// </summary>
    protected global::telririx.PhoenixSqlDataSource sql_ReopenClaim;

    /// <summary>
    /// form1 control.
    /// </summary>
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    /// <summary>
    /// Runs only on the first request and copies the HTML-encoded MenuTitle query value into both
    /// title labels.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e)
    {
        if (!this.IsPostBack)
        {
            try
            {
                // If MenuTitle is absent, QueryString returns null and ToString throws; the empty
                // catch swallows that and both labels stay unchanged, since the second assignment
                // is skipped.
                this.lbl_MenuTitle.Text = this.Server.HtmlEncode(this.Request.QueryString["MenuTitle"].ToString());
                this.lbl_MenuTitle2.Text = this.Server.HtmlEncode(this.Request.QueryString["MenuTitle"].ToString());
            }
            catch (System.Exception)
            {
            }
        }
    }

    /// <summary>
    /// Exports the grid under a name ending in today's short date, which is formatted by the
    /// current culture. Any exception is dropped, so a failed export gives the user no message.
    /// </summary>
    protected void ibtExcel_OnClick(object sender, EventArgs e)
    {
        try
        {
            UtilsForGridview.ExportToExcel(this.gv_AgingWriteUp, "CA_Aging_Write_Up_" + System.DateTime.Today.ToShortDateString());
        }
        catch (System.Exception)
        {
        }
    }

    /// <summary>
    /// Handles selection of a grid row. SelectedValue is the grid's first data key, and the other
    /// values are read by name, so the grid's DataKeyNames must include AuditStageNo, PlatformNo,
    /// SampleTypeNo and Outlier.
    /// </summary>
    protected void gv_AgingWriteUp_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        string uniqueclaimno;
        string auditstageno;
        string platformno;
        string sampletypeno;
        string outlier;


        uniqueclaimno = this.gv_AgingWriteUp.SelectedValue.ToString();
        auditstageno = this.gv_AgingWriteUp.SelectedDataKey.Values["AuditStageNo"].ToString();
        platformno = this.gv_AgingWriteUp.SelectedDataKey.Values["PlatformNo"].ToString();
        sampletypeno = this.gv_AgingWriteUp.SelectedDataKey.Values["SampleTypeNo"].ToString();
        outlier = this.gv_AgingWriteUp.SelectedDataKey.Values["Outlier"].ToString();

        // This read has no try block, so the query string must still carry MenuTitle when a row is
        // selected.
        this.lbl_MenuTitle2.Text = this.Server.HtmlEncode(this.Request.QueryString["MenuTitle"].ToString());
        // The session must already hold SAMUserName, and later SAMUserNo and SAMUserJobTypeNo, or
        // ToString throws here.
        this.lbl_UserName2.Text = "( " + this.Session["SAMUserName"].ToString() + " )";

        // All three panels are hidden first, and only stages "1" and "2" turn the two action
        // panels back on. The reopen panel stays hidden on every path of this handler.
        pn_Reopen.Visible = false;
        this.pn_Action.Visible = false;
        this.pn_Action2.Visible = false;

        // For every stage except "9", the stored procedure runs with the claim number, a fixed
        // transaction code and the current user number before the claim is shown.
        if (auditstageno != "9")
        {
            PhoenixUtils.sub_StoredProcedure_NonQuery("sam3_Audit_Open_UNe_GetList", new string[] { "UniqueClaimNo", "Transaction", "UserNo" }, new string[] { uniqueclaimno, "TC", this.Session["SAMUserNo"].ToString() });
            if (auditstageno == "1" || auditstageno == "2")
            {
                // A stage "1" claim is updated through sql_GetNewClaim, and the local stage is
                // then set to "2". For example, a row with AuditStageNo "1" runs the update, shows
                // both action panels and is shown as stage "2".
                if (auditstageno == "1")
                {
                    sql_GetNewClaim.UpdateParameters["UniqueClaimNo"].DefaultValue = uniqueclaimno;
                    sql_GetNewClaim.Update();
                    auditstageno = "2";
                }

                this.pn_Action.Visible = true;
                this.pn_Action2.Visible = true;
            }
        }

        this.ShowSingleClaim(uniqueclaimno, auditstageno, platformno, sampletypeno, outlier);
    }

    /// <summary>
    /// Switches the MultiView to index 1 and refreshes each detail control for one claim. The error
    /// control gets the row's platform as well as the platform drop-down's current selection, plus
    /// a fixed "0".
    /// </summary>
    private void ShowSingleClaim(string uniqueclaimno, string auditstageno, string platformno, string sampletypeno, string outlier)
    {                
        //multiview view1
        this.mv_CAAging.ActiveViewIndex = 1;

        // Both branches refresh the same controls; the stage "9" branch passes the literal "9"
        // as the stage.
        if (auditstageno != "9")
        {
            this.uc_Header.refresh(uniqueclaimno, auditstageno, sampletypeno);
            this.uc_Action.refresh(uniqueclaimno, sampletypeno, auditstageno, this.Session["SAMUserJobTypeNo"].ToString());
            this.uc_Error.refresh(uniqueclaimno, auditstageno, sampletypeno, platformno, "0", this.cldd_Platform.SelectedValue);
            this.uc_Attached.refresh(uniqueclaimno, auditstageno);
        }
        else
        {
            this.uc_Header.refresh(uniqueclaimno, "9", sampletypeno);
            this.uc_Action.refresh(uniqueclaimno, sampletypeno, "9", this.Session["SAMUserJobTypeNo"].ToString());
            this.uc_Error.refresh(uniqueclaimno, "9", sampletypeno, platformno, "0", this.cldd_Platform.SelectedValue);
            this.uc_Attached.refresh(uniqueclaimno, "9");
        }

        // Runs after the branch, so the outlier value is applied in either case. The comments
        // control is refreshed last, with the claim number only.
        this.uc_Error.refresh_outlier(outlier);

        this.uc_Comments.refresh(uniqueclaimno);
    }

    /// <summary>
    /// Routes every button command by CommandName; names not listed do nothing.
    /// </summary>
    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "SubmitClaim":
                // The claim is submitted only when every check returns true. Because &&
                // short-circuits, the checks after the first false one are not evaluated.
                if ((this.uc_Header.CheckClaimErrorType) && (this.uc_Header.CheckClaimErrorType) && (this.uc_Header.CheckProcessorID) && (this.uc_Error.CheckPrimary))
                {
                    this.Submit_Claim(false);
                }
                break;

            case "BackTotheList":
                this.PanelControl("BackTotheList");
                break;

            case "CloseSMEQA":
                this.uc_Action.hideSMEQA();
                break;

            case "CloseChangeClaimInfo":
                // The header is refreshed before the change-info panel is hidden, so it reflects
                // any claim data edited there.
                this.uc_Header.HeaderRefresh();
                this.uc_Action.hideChangeInfo();
                break;

            case "ClosePanel":
                this.uc_Error.hideErrorPanel();
                break;

            case "CloseBOValidation":
                this.uc_Action.hideBOValidation();
                // Uses the grid's current selection, so this command only works while a row is
                // still selected. After BackTotheList sets SelectedIndex to -1, SelectedValue is
                // null and ToString would throw.
                this.uc_Comments.refresh(this.gv_AgingWriteUp.SelectedValue.ToString());
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Copies the claim number, stage and classification values from the header control into
    /// sql_Submit's update parameters, runs the update and returns to the list. bool.ToString
    /// yields "True" or "False", and the only call shown passes false.
    /// </summary>
    private void Submit_Claim(bool onhold)
    {
        this.sql_Submit.UpdateParameters["UniqueClaimNo"].DefaultValue = this.uc_Header.UniqueClaimNo;
        this.sql_Submit.UpdateParameters["AuditStageNo"].DefaultValue = this.uc_Header.AuditStageNo;
        this.sql_Submit.UpdateParameters["ClaimErrorTypeNo"].DefaultValue = this.uc_Header.ClaimErrorTypeNo;
        this.sql_Submit.UpdateParameters["ClaimTypeNo"].DefaultValue = this.uc_Header.ClaimTypeNo;
        this.sql_Submit.UpdateParameters["NetworkType"].DefaultValue = this.uc_Header.NetworkType;
        this.sql_Submit.UpdateParameters["CategoryNo"].DefaultValue = this.uc_Header.CategoryNo;
        this.sql_Submit.UpdateParameters["OnHold"].DefaultValue = onhold.ToString();
        this.sql_Submit.Update();

        this.PanelControl("BackTotheList");
    }

    /// <summary>
    /// Handles only "BackTotheList"; any other mode leaves the page unchanged.
    /// </summary>
    private void PanelControl(string mode)
    {
        switch (mode)
        {
            case "BackTotheList":
                // Shows view 0, clears the selection and rebinds, so the list is read again after
                // a submit and no row stays selected.
                this.mv_CAAging.ActiveViewIndex = 0;
                this.gv_AgingWriteUp.SelectedIndex = -1;
                this.gv_AgingWriteUp.DataBind();

                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Runs when the error control's grid binds. It rebinds the comments and copies the error
    /// count, internal error count and total amount into the header, so the header's figures follow
    /// each rebind of the error list.
    /// </summary>
    protected void uc_Error_OngvErrorDataBound(object sender, EventArgs e)
    {
        this.uc_Comments.gvCommentDataBind();
        this.uc_Header.ErrorCount = this.uc_Error.ErrorCount;
        this.uc_Header.InternalErrorCount = this.uc_Error.InternalErrorCount;
        this.uc_Header.TotalErrorAmount = this.uc_Error.TotalErrorAmount;
    }
}
