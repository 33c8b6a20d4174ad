/*
 * Lists the errors charged against a claim at one audit stage, totals them, and opens modal iframe
 * dialogs to add, modify or respond to errors. refresh stores the claim and stage in hidden
 * fields, resets the totals, rebinds the grid and shows the add panel only for certain session job
 * types and stages. The grid's DataBound handler then shows per-row actions, counts rows awaiting
 * a response, sums over- and under-paid amounts, and writes the count, total and primary flag back
 * into hidden fields that the properties and the validator read. Row and button commands select a
 * grid row, point an iframe at the edit or response page and show a modal popup; submitting
 * rebinds the grid, which recomputes everything and raises gvErrorDataBound.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using System.Data.SqlClient;

public partial class SAM3_Control_AE1000_Error : System.Web.UI.UserControl
{
    #region "Properties"

    /// <summary>
    /// Kept in a hidden field so it survives postbacks; it is passed as PN in the error edit and
    /// add iframe URLs.
    /// </summary>
    public string PlatformNo
    {
        get { return hf_PlatformNo.Value; }
        set { hf_PlatformNo.Value = value.ToString(); }
    }
    /// <summary>
    /// Count of rows not in status "R", as written by gvErrorList_OnDataBound; 0 when the field is
    /// empty or not numeric.
    /// </summary>
    public int ErrorCount
    {
        get
        {
            try { return Convert.ToInt32(hf_ErrorCount.Value); }
            catch (Exception) { return 0; }
        }
    }
    /// <summary>
    /// Sum of OverPaidAmount plus UnderPaidAmount over the counted rows; 0 when the field cannot be
    /// parsed.
    /// </summary>
    public double TotalErrorAmount
    {
        get
        {
            try { return Convert.ToDouble(hf_ErrorAmount.Value); }
            catch (Exception) { return 0; }
        }
    }
    /// <summary>
    /// True when a counted row has ErrorFlagNo "1"; false when the field cannot be parsed.
    /// </summary>
    public bool ExistPrimary
    {
        get
        {
            try { return Convert.ToBoolean(hf_ExistPrimary.Value); }
            catch (Exception) { return false; }
        }
    }
    public bool CheckPrimary
    {
        get
        {
            try { return cv_tb_CheckPrimaryError.IsValid; }
            catch (Exception) { return false; }
        }
    }
    /// <summary>
    /// Number of rows with Response "R" in the last bind, read back from the textbox filled by
    /// gvErrorList_OnDataBound; 0 if it is not numeric.
    /// </summary>
    public int NeedToRespond
    {
        get
        {
            try { return Convert.ToInt32(tb_CheckResponse.Text); }
            catch (Exception) { return 0; }
        }
    }

    #endregion

    /// <summary>
    /// Resets the hidden totals before binding, so the values from a previous claim do not survive
    /// if the bind handler fails partway.
    /// </summary>
    public void refresh(string uniqueclaimno, string auditstageno)
    {
        hf_UniqueClaimNo.Value = uniqueclaimno;
        hf_AuditStageNo.Value = auditstageno;
        hf_ErrorCount.Value = "0";
        hf_ErrorAmount.Value = "0";
        hf_ExistPrimary.Value = false.ToString();
        // Binding raises gvErrorList_OnDataBound, which reads hf_AuditStageNo, so the hidden
        // fields must be set before this call.
        gv_ErrorList.DataBind();
        // Adding errors is allowed for job type 1 at stages 2 or 4, or job type 3 at stage 7; the
        // bind handler uses the same rule for row actions.
        if ((Session["SAMUserJobTypeNo"].ToString() == "1" && (auditstageno == "2" || auditstageno == "4"))
            || (Session["SAMUserJobTypeNo"].ToString() == "3" && auditstageno == "7"))
        {
            pn_AddNewError.Visible = true;
        }
        else
        {
            pn_AddNewError.Visible = false;
        }

        uc_SMEQA.refresh(uniqueclaimno, auditstageno);
    }

    /// <summary>
    /// Raised at the end of every grid bind, after the totals and hidden fields are updated, so
    /// subscribers see the current values.
    /// </summary>
    public event EventHandler gvErrorDataBound;

    protected void Page_Load(object sender, EventArgs e)
    {

    }

    protected void gvErrorList_OnDataBound(object sender, EventArgs e)
    {
        int VRRespondCount;

        try
        {
            VRRespondCount=0;     
            if ((Convert.ToInt32(Session["SAMUserJobTypeNo"].ToString()) == 1
                && ((hf_AuditStageNo.Value == "2") || (hf_AuditStageNo.Value == "4")))
                || (Convert.ToInt32(Session["SAMUserJobTypeNo"].ToString()) == 3
                && hf_AuditStageNo.Value == "7"))
            {
                foreach (GridViewRow gvr in gv_ErrorList.Rows)
                {
                    // A status of "N" shows only the new-action row; any other status shows the
                    // modify and response rows.
                    if (gv_ErrorList.DataKeys[gvr.RowIndex].Values["ErrorStatus"].ToString() == "N")  //已创建未保存
                    {
                        gvr.FindControl("tr_NewAction").Visible = true;
                    }
                    else
                    {
                        gvr.FindControl("tr_Modify").Visible = true;
                        gvr.FindControl("tr_Response").Visible = true;

                        // Response "R" is counted as needing a reply; "N" or "V" disables the
                        // response link. For example, saved rows with R, N and R give a count of 2
                        // and a disabled link on the middle row.
                        if (gv_ErrorList.DataKeys[gvr.RowIndex].Values["Response"].ToString() == "R")
                            VRRespondCount++;
                        else if (gv_ErrorList.DataKeys[gvr.RowIndex].Values["Response"].ToString() == "N"
                            || gv_ErrorList.DataKeys[gvr.RowIndex].Values["Response"].ToString() == "V")
                            ((LinkButton)gvr.FindControl("lbt_Response")).Enabled = false;
                    }
                }
            }
            else if ((Convert.ToInt32(Session["SAMUserJobTypeNo"].ToString()) == 12 
                && (hf_AuditStageNo.Value == "3" || hf_AuditStageNo.Value == "5")) 
                || (Convert.ToInt32(Session["SAMUserJobTypeNo"].ToString()) == 5 && hf_AuditStageNo.Value == "8"))
            {
                // Job type 12 at stages 3 or 5, or job type 5 at stage 8, sees only the response
                // row, and only on rows flagged for that role.
                foreach (GridViewRow gvr in gv_ErrorList.Rows)
                {
                    // && binds tighter than ||, so this reads as (isBO is "1" and job type 12) or
                    // (isVR is "1" and job type 5).
                    if ((gv_ErrorList.DataKeys[gvr.RowIndex].Values["isBO"].ToString() == "1") 
                        && (Convert.ToInt32(Session["SAMUserJobTypeNo"].ToString()) == 12)
                        || (gv_ErrorList.DataKeys[gvr.RowIndex].Values["isVR"].ToString() == "1")
                        && (Convert.ToInt32(Session["SAMUserJobTypeNo"].ToString()) == 5))
                    {
                        gvr.FindControl("tr_Response").Visible = true;

                        if (gv_ErrorList.DataKeys[gvr.RowIndex].Values["Response"].ToString() == "R")
                            VRRespondCount++;
                        else if (gv_ErrorList.DataKeys[gvr.RowIndex].Values["Response"].ToString() == "N"
                            || gv_ErrorList.DataKeys[gvr.RowIndex].Values["Response"].ToString() == "V")
                            ((LinkButton)gvr.FindControl("lbt_Response")).Enabled = false;
                    }
                }
            }

            // If anything above throws, the catch skips this step and the textbox keeps its
            // earlier count. Otherwise the message reads, for example, "You should respond to 2
            // more error(s)".
            tb_CheckResponse.Text = VRRespondCount.ToString();
            cv_tb_CheckResponse.Text = "You should respond to " + VRRespondCount.ToString() + " more error(s)";
        }
        catch (Exception) { }

        try
        {
            double dErrorAmount = 0,dErrorAmount2=0;
            int ErrorCount=0;
            bool ExistPrimary=false;

            if (gv_ErrorList.Rows.Count > 0)
            {
                foreach (GridViewRow gvr in gv_ErrorList.Rows)
                {
                    // Rows with status "R" are left out of the totals. Example: rows with
                    // over/under 100/0 and 0/25.5 plus one "R" row give a footer of $100.00 and
                    // $25.50, a count of 2 and a stored amount of 125.5.
                    if (!(gv_ErrorList.DataKeys[gvr.RowIndex]["ErrorStatus"].ToString() == "R"))
                    {
                        dErrorAmount = dErrorAmount + Convert.ToDouble(gv_ErrorList.DataKeys[gvr.RowIndex]["OverPaidAmount"].ToString());
                        dErrorAmount2 = dErrorAmount2 + Convert.ToDouble(gv_ErrorList.DataKeys[gvr.RowIndex]["UnderPaidAmount"].ToString());
                        ErrorCount++;
                        if (gv_ErrorList.DataKeys[gvr.RowIndex]["ErrorFlagNo"].ToString() == "1")
                            ExistPrimary = true;

                    }
                }
                // The footer is written only when rows exist, using cells 2 to 4.
                gv_ErrorList.FooterRow.Cells[2].Text = "Total";
                gv_ErrorList.FooterRow.Cells[3].Text = "$" + dErrorAmount.ToString("N2");
                gv_ErrorList.FooterRow.Cells[4].Text = "$" + dErrorAmount2.ToString("N2");
            }

            // Written even when the grid is empty, which resets the totals to 0 and false.
            hf_ErrorCount.Value = ErrorCount.ToString();
            hf_ErrorAmount.Value = (dErrorAmount+dErrorAmount2).ToString();
            hf_ExistPrimary.Value = ExistPrimary.ToString();
        }
        catch (Exception) { }

        // The SOP grid is rebound only when there is a subscriber, and before the event fires, so
        // that handlers read its fresh data.
        if (gvErrorDataBound != null)
        {
            // for sop calculate
            gv_SOP.DataBind();
            gvErrorDataBound(this, e);
        }
    }

    protected void gvErrorList_OnRowCommand(object sender, GridViewCommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "Modify":
            case "Modify2":
                // CommandArgument is taken as the row index; selecting the row makes
                // SelectedDataKey and SelectedValue available to iFrameSrc.
                gv_ErrorList.SelectedIndex = Convert.ToInt32(e.CommandArgument);
                iFrameSrc(e.CommandName);
                break;
            case "OpenResponse":
                gv_ErrorList.SelectedIndex = Convert.ToInt32(e.CommandArgument);
                iFrameSrc(e.CommandName);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Submit and respond rebind the grid, which recomputes the totals and response count before
    /// the popup is hidden; every command then clears the row selection.
    /// </summary>
    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {
                // for ErrorCharge
            case "AddNewError":
                iFrameSrc(e.CommandName);
                break;
            case "SubmitError":
                gv_ErrorList.DataBind();
                mpe_pn_ErrorCharge.Hide();
                break;
            case "CloseError":
                mpe_pn_ErrorCharge.Hide();
                break;
                // for ErrorResponse
            case "RespondError":
                gv_ErrorList.DataBind();
                mpe_pn_Response.Hide();
                break;
            case "CloseResponse":
                mpe_pn_Response.Hide();
                break;
            default:
                break;
        }

        // for SetEditIndex
        gv_ErrorList.SelectedIndex = -1;
    }

    /// <summary>
    /// Valid when there are no counted errors or a primary one exists; for example, a count of 2
    /// with no primary fails. If the hidden fields fail to parse, the defaults 0 and false make the
    /// result valid.
    /// </summary>
    protected void cv_tb_CheckPrimaryError_OnServerValidate(object sender, ServerValidateEventArgs args)
    {
        int ErrorCount = 0;
        bool ExistPrimary = false;

        try
        {
            ErrorCount = Convert.ToInt32(hf_ErrorCount.Value);
            ExistPrimary = Convert.ToBoolean(hf_ExistPrimary.Value);
        }
        catch (Exception) { }

        try
        {
            if ((ErrorCount == 0) || ((ErrorCount > 0) && (ExistPrimary != false)))
                args.IsValid = true;
            else
                args.IsValid = false;
        }
        catch (Exception)
        {
            args.IsValid = false;
        }
    }

    // for ErrorCharge or ErrorRespond IFrame
    private void iFrameSrc(String Mode)
    {
        // Modify and Modify2 differ only in the Mode value (U or U2). Both take the claim and UE
        // from the selected row. AddNewError has no row, so it uses the stored claim and UE=0 with
        // Mode I. Each case sets the iframe src before showing its popup.
        switch (Mode)
        {
                // for ErrorCharge
            case "Modify":
                    iframe_AE1000E.Attributes.Add("src", "../AE1000E.aspx?Mode=U&UC=" + 
                        gv_ErrorList.SelectedDataKey.Values["UniqueClaimNo"].ToString() + "&UE=" +
                        gv_ErrorList.SelectedValue.ToString() + "&AS=" + hf_AuditStageNo.Value + "&PN=" + hf_PlatformNo.Value);
                    mpe_pn_ErrorCharge.Show();
                break;
            case "Modify2":
                iframe_AE1000E.Attributes.Add("src", "../AE1000E.aspx?Mode=U2&UC=" + 
                    gv_ErrorList.SelectedDataKey.Values["UniqueClaimNo"].ToString() + "&UE=" + 
                    gv_ErrorList.SelectedValue.ToString() + "&AS=" + hf_AuditStageNo.Value + "&PN=" + hf_PlatformNo.Value);
                mpe_pn_ErrorCharge.Show();
                break;
            case "AddNewError":
                iframe_AE1000E.Attributes.Add("src", "../AE1000E.aspx?Mode=I&UC=" + 
                    hf_UniqueClaimNo.Value + "&UE=0&AS=" + hf_AuditStageNo.Value + "&PN=" + hf_PlatformNo.Value);
                mpe_pn_ErrorCharge.Show();
                break;
                // for ErrorRespond
            case "OpenResponse":
                // The response page gets the selected error and claim plus the stage, but no
                // platform number.
                iframe_AE1000R.Attributes.Add("src", "../AE1000R.aspx?UE=" + 
                    gv_ErrorList.SelectedValue.ToString() + "&UC=" + 
                    gv_ErrorList.SelectedDataKey.Values["UniqueClaimNo"].ToString() + "&AS=" + hf_AuditStageNo.Value);
                mpe_pn_Response.Show();
                break;
            default:
                break;
        }
    }
}
