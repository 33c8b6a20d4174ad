/*
 * Lists the errors recorded against one claim in a grid, sums them into hidden fields that the
 * host page reads through the public properties, and opens modal panels holding iframes where an
 * error is added, modified or answered. A host first calls refresh (and refresh_outlier), which
 * stores the claim context in hidden fields, sizes the error panel and rebinds the grid. Rebinding
 * runs gvErrorList_OnDataBound, which recomputes the tallies and then raises gvErrorDataBound.
 * Grid row commands and button commands go through iFrameSrc, which builds the iframe URL from
 * those hidden fields and the selected row's data keys. State lives in hidden fields so it
 * survives postbacks, while Session carries the user number, job type and InReviewMode.
 */
using System;

using telririx;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class SAM3_Control_UN1000e_Error : System.Web.UI.UserControl
{
    #region Properties
    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)this.Context.Profile; }
    }
    protected System.Web.HttpApplication ApplicationInstance
    {
        get { return this.Context.ApplicationInstance; }
    }

    /// <summary>
    /// The setter calls ToString on the value, so assigning null throws a NullReferenceException
    /// instead of clearing the field.
    /// </summary>
    public String PlatformNo
    {
        set { hf_PlatformNo.Value = value.ToString(); }
        get { return hf_PlatformNo.Value; }
    }
    /// <summary>
    /// Reads the tally written by gvErrorList_OnDataBound. An empty or non-numeric field makes
    /// Convert throw, and the catch turns that into 0.
    /// </summary>
    public int ErrorCount
    {
        get
        {
            try
            {
                return Convert.ToInt32(hf_ErrorCount.Value);
            }
            catch (Exception ex)
            {
                return 0;
            }
        }
    }
    /// <summary>
    /// Counts both rows flagged "3" and rows marked Internal, as tallied in
    /// gvErrorList_OnDataBound. Unparsable text gives 0.
    /// </summary>
    public int InternalErrorCount
    {
        get
        {
            try
            {
                return Convert.ToInt32(hf_InternalError.Value);
            }
            catch (Exception ex)
            {
                return 0;
            }
        }
    }
    /// <summary>
    /// Holds the overpaid plus underpaid sum from gvErrorList_OnDataBound, so both directions add
    /// to the total. Unparsable text gives 0.
    /// </summary>
    public double TotalErrorAmount
    {
        get
        {
            try
            {
                return Convert.ToDouble(hf_ErrorAmount.Value);
            }
            catch (Exception ex)
            {
                return 0;
            }
        }
    }
    /// <summary>
    /// True only after a data bind that found a counted row with ErrorFlagNo "1". Text that is not
    /// "True" or "False" gives false.
    /// </summary>
    public bool ExistPrimary
    {
        get
        {
            try
            {
                return Convert.ToBoolean(hf_ExistPrimary.Value);
            }
            catch (Exception ex)
            {
                return false;
            }
        }
    }
    public bool ExistSecondary
    {
        get
        {
            try
            {
                return Convert.ToBoolean(hf_ExistSecondary.Value);
            }
            catch (Exception ex)
            {
                return false;
            }
        }
    }
    /// <summary>
    /// Mirrors the validator, so it only reflects cv_tb_CheckPrimaryError_OnServerValidate once
    /// page validation has run on this request. Before that the validator keeps its default state.
    /// </summary>
    public bool CheckPrimary
    {
        get
        {
            try
            {
                return cv_tb_CheckPrimaryError.IsValid;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
    }
    /// <summary>
    /// The number of rows whose isSubmit key was "False" at the last bind, read back from
    /// tb_CheckResponse. It is 0 when the text is empty or not a number.
    /// </summary>
    public int NeedToRespond
    {
        get
        {
            try
            {
                return Convert.ToInt32(tb_CheckResponse.Text);
            }
            catch (Exception ex)
            {
                return 0;
            }
        }
    }
    #endregion

    #region Public Method
    /// <summary>
    /// Clearing the selection makes sure the next row command sets a fresh SelectedIndex before
    /// iFrameSrc reads SelectedValue.
    /// </summary>
    public void hideErrorPanel()
    {
        mpe_pn_ErrorCharge.Hide();
        gv_ErrorList.SelectedIndex = -1;
    }
    /// <summary>
    /// The stored value only goes into the OL query parameter of iframe URLs, so call this before a
    /// command opens an iframe.
    /// </summary>
    public void refresh_outlier(String outlier)
    {
        hf_Outlier.Value = outlier;
    }
    /// <summary>
    /// This overload leaves hf_SampleGroupNo untouched, so an earlier value still decides whether
    /// iFrameSrc opens the Rx page. The tallies are reset here and rewritten by the data bind
    /// below.
    /// </summary>
    public void refresh(String uniqueclaimno, String auditstageno, String sampletypeno, String platformno, String teamtypeno)
    {
        hf_UniqueClaimNo.Value = uniqueclaimno;
        hf_AuditStageNo.Value = auditstageno;
        hf_PlatformNo.Value = platformno;
        hf_ErrorCount.Value = "0";
        hf_InternalError.Value = "0";
        hf_ExistPrimary.Value = false.ToString();
        hf_SampleTypeNo.Value = sampletypeno;
        hf_TeamTypeNo.Value = teamtypeno;
        // Sample type "4" and the default branch give the same 580px size. Types "6" and "7" also
        // pin the panel to the top-left corner at 700px.
        if (hf_SampleTypeNo.Value == "4")
        {
            iframe_UN1000E.Attributes.Add("height", "580px");
            pn_ErrorCharge.Height = Unit.Pixel(580);
        }
        else if ((hf_SampleTypeNo.Value == "6") || (hf_SampleTypeNo.Value == "7"))
        {
            pn_ErrorCharge.Style.Add("top", "0px");
            pn_ErrorCharge.Style.Add("left", "0px");
            iframe_UN1000E.Attributes.Add("height", "700px");
            pn_ErrorCharge.Height = Unit.Pixel(700);
        }
        else
        {
            iframe_UN1000E.Attributes.Add("height", "580px");
            pn_ErrorCharge.Height = Unit.Pixel(580);
        }
        // Rebinding raises gvErrorList_OnDataBound, which overwrites the zeroed tallies and
        // notifies subscribers of gvErrorDataBound.
        gv_ErrorList.DataBind();
        // The add panel shows for job type "1" in audit stages "2", "4" or "6", or for job type
        // "3" in stage "7". For example, job type "3" at stage "2" hides it. A missing Session
        // entry throws at ToString.
        if (((Session["SAMUserJobTypeNo"].ToString() == "1") && ((auditstageno == "2") || (auditstageno == "4") || (auditstageno == "6"))) || ((Session["SAMUserJobTypeNo"].ToString() == "3") && auditstageno == "7"))
        {

            pn_AddNewError.Visible = true;
        }
        else
        {
            pn_AddNewError.Visible = false;
        }
    }


    /// <summary>
    /// Same as the five-argument refresh, but it also stores the sample group used by iFrameSrc and
    /// adds a 600px top-left layout for sample type "8".
    /// </summary>
    public void refresh(String uniqueclaimno, String auditstageno, String sampletypeno, String platformno, String teamtypeno, String samplegroupno)
    {
        hf_UniqueClaimNo.Value = uniqueclaimno;
        hf_AuditStageNo.Value = auditstageno;
        hf_PlatformNo.Value = platformno;
        hf_ErrorCount.Value = "0";
        hf_InternalError.Value = "0";
        hf_ExistPrimary.Value = false.ToString();
        hf_SampleTypeNo.Value = sampletypeno;
        hf_TeamTypeNo.Value = teamtypeno;
        hf_SampleGroupNo.Value = samplegroupno;
        if (hf_SampleTypeNo.Value == "4")
        {
            iframe_UN1000E.Attributes.Add("height", "580px");
            pn_ErrorCharge.Height = Unit.Pixel(580);
        }
        else if ((hf_SampleTypeNo.Value == "6") || (hf_SampleTypeNo.Value == "7"))
        {
            pn_ErrorCharge.Style.Add("top", "0px");
            pn_ErrorCharge.Style.Add("left", "0px");
            iframe_UN1000E.Attributes.Add("height", "700px");
            pn_ErrorCharge.Height = Unit.Pixel(700);
        }
        else if (hf_SampleTypeNo.Value == "8")
        {
            pn_ErrorCharge.Style.Add("top", "0px");
            pn_ErrorCharge.Style.Add("left", "0px");
            iframe_UN1000E.Attributes.Add("height", "600px");
            pn_ErrorCharge.Height = Unit.Pixel(600);
        }
        else
        {
            iframe_UN1000E.Attributes.Add("height", "580px");
            pn_ErrorCharge.Height = Unit.Pixel(580);
        }
        gv_ErrorList.DataBind();
        if (((Session["SAMUserJobTypeNo"].ToString() == "1") && ((auditstageno == "2") || (auditstageno == "4") || (auditstageno == "6"))) || ((Session["SAMUserJobTypeNo"].ToString() == "3") && auditstageno == "7"))
        {

            pn_AddNewError.Visible = true;
        }
        else
        {
            pn_AddNewError.Visible = false;
        }
    }
    #endregion
    protected void Page_Load(object sender, EventArgs e)
    {
    }
    #region gvErrorList
    /// <summary>
    /// Makes two passes over the bound rows. The first counts unsubmitted errors and chooses which
    /// template row each grid row shows. The second tallies counts and amounts into the hidden
    /// fields that the properties read.
    /// </summary>
    protected void gvErrorList_OnDataBound(object sender, EventArgs e)
    {
        // A missing data key or template control throws out of this whole first pass. The catch
        // then skips the rest of it and leaves tb_CheckResponse with its previous text.
        try
        {
            int noSubmittedErrorCount = 0;
            int auditstageno = Convert.ToInt32(Session["SAMUserJobTypeNo"].ToString());
            foreach (GridViewRow gvr in gv_ErrorList.Rows)
            {
                if (gv_ErrorList.DataKeys[gvr.RowIndex].Values["isSubmit"].ToString() == "False")
                {
                    noSubmittedErrorCount++;
                }

                // Only at audit stage "2" does a Response of "N" show the new-action row in place
                // of the modify row. At every other stage the modify row shows.
                if(gv_ErrorList.DataKeys[gvr.RowIndex].Values["Response"].ToString() == "N" && hf_AuditStageNo.Value == "2")
                {
                    ((HtmlTableRow)gvr.FindControl("tr_NewAction")).Visible = true;
                    ((HtmlTableRow)gvr.FindControl("tr_Modify")).Visible = false;
                }
                else
                {
                    ((HtmlTableRow)gvr.FindControl("tr_NewAction")).Visible = false;
                    ((HtmlTableRow)gvr.FindControl("tr_Modify")).Visible = true;
                }
            }
            // The unsubmitted count goes into a text box so NeedToRespond and the
            // cv_tb_CheckResponse validator can read it on postback.
            tb_CheckResponse.Text = noSubmittedErrorCount.ToString();
            cv_tb_CheckResponse.Text = "The error has not been submitted.";
        }
        catch (Exception ex) { }

        double overpaid = 0, underpaid = 0;
        int totalerror = 0;
        int internalerrorcount = 0;
        bool existprimary = false, existsecondary = false;
        if (gv_ErrorList.Rows.Count > 0)
        {
            foreach (GridViewRow gvr in gv_ErrorList.Rows)
            {
                // A row is counted only when its ErrorStatus is not "R" and its ErrorCount key is
                // exactly "1". Every other row adds nothing to any tally.
                if ((gv_ErrorList.DataKeys[gvr.RowIndex]["ErrorStatus"].ToString() != "R") && (gv_ErrorList.DataKeys[gvr.RowIndex]["ErrorCount"].ToString()=="1"))
                {
                    overpaid += Convert.ToDouble(gv_ErrorList.DataKeys[gvr.RowIndex]["vfOverPaidAmount"].ToString());
                    underpaid += Convert.ToDouble(gv_ErrorList.DataKeys[gvr.RowIndex]["vfUnderPaidAmount"].ToString());
                    totalerror++;
                    if (gv_ErrorList.DataKeys[gvr.RowIndex]["ErrorFlagNo"].ToString() == "1")
                    {
                        existprimary = true;
                    }
                    if (gv_ErrorList.DataKeys[gvr.RowIndex]["ErrorFlagNo"].ToString() == "3")
                    {
                        internalerrorcount++;
                    }
                    if (gv_ErrorList.DataKeys[gvr.RowIndex]["ErrorFlagNo"].ToString() == "2")
                    {
                        existsecondary = true;
                    }
                    // This check is independent of the flag checks, so a row with ErrorFlagNo "3"
                    // that is also Internal adds 2 to internalerrorcount.
                    if (Convert.ToBoolean(gv_ErrorList.DataKeys[gvr.RowIndex]["Internal"]))
                    {
                        internalerrorcount++;
                    }
                }
            }
        }
        hf_ErrorCount.Value = totalerror.ToString();
        hf_ExistPrimary.Value = existprimary.ToString();
        hf_InternalError.Value = internalerrorcount.ToString();
        // Underpaid is added, not subtracted. For example, 100 overpaid and 25 underpaid store
        // "125".
        double errortotal = overpaid + underpaid;
        hf_ErrorAmount.Value = errortotal.ToString();
        hf_ExistSecondary.Value = existsecondary.ToString();

		
        // The event fires only after every hidden field is written, so handlers that read
        // ErrorCount or TotalErrorAmount see the new values.
        if (gvErrorDataBound != null)
        {
            gvErrorDataBound(this, e);
        }
    }
    /// <summary>
    /// CommandArgument carries the row index. SelectedValue then returns that row's first data key,
    /// which is used as the unique error number.
    /// </summary>
    protected void gvErrorList_OnRowCommand(object sender, GridViewCommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case ("Modify"):
                // Modify and Modify2 both record the error number in hf_UniqueErrorNo, which the
                // later SubmitError command reads.
                gv_ErrorList.SelectedIndex = Convert.ToInt32(e.CommandArgument);
                hf_UniqueErrorNo.Value = gv_ErrorList.SelectedValue.ToString();
                iFrameSrc(e.CommandName);
                break;
            //---Added for new UN1100e Modification
            case ("Modify2"):
                gv_ErrorList.SelectedIndex = Convert.ToInt32(e.CommandArgument);
                hf_UniqueErrorNo.Value = gv_ErrorList.SelectedValue.ToString();
                iFrameSrc(e.CommandName);
                break;
            //---End Added for new UN1100e Modification

            case ("OpenResponse"):
                // OpenResponse does not update hf_UniqueErrorNo, so that field keeps whatever
                // error was last opened for modification.
                gv_ErrorList.SelectedIndex = Convert.ToInt32(e.CommandArgument);
                iFrameSrc(e.CommandName);
                break;
        }

    }
    #endregion
    #region btnClick
    /// <summary>
    /// Clears the grid selection before every button command, so none of these cases can use
    /// SelectedValue. AddNewError therefore passes UE=0.
    /// </summary>
    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        gv_ErrorList.SelectedIndex = -1;
        switch (e.CommandName)
        {
            case ("SaveError"):
                gv_ErrorList.DataBind();
                break;

            case ("AddNewError"):
                iFrameSrc(e.CommandName);
                break;

            // The transaction call runs only when InReviewMode is "U". iFrameSrc never sets that
            // value itself, since it writes only "R" or "Z". It uses hf_UniqueErrorNo from the
            // last Modify or Modify2.
            case ("SubmitError"):
                mpe_pn_ErrorCharge.Hide();
                if (Session["InReviewMode"].ToString() == "U")
                {
                    String[] key = { "UniqueErrorNo", "Transaction" };
                    String[] value = { hf_UniqueErrorNo.Value, "SE" };
                    PhoenixUtils.sub_StoredProcedure_NonQuery("sam3_Audit_Error_UNe_Transaction", key, value);
                }
                gv_ErrorList.DataBind();
                break;

            case ("CloseError"):
                mpe_pn_ErrorCharge.Hide();
                break;

            // Rebinding before hiding the response panel refreshes the unsubmitted count and the
            // row templates after an answer is saved.
            case ("RespondError"):
                gv_ErrorList.DataBind();
                mpe_pn_Response.Hide();
                break;

            case ("CloseResponse"):
                mpe_pn_Response.Hide();
                break;
        }
    }
    #endregion

    #region Event Handler
    public event EventHandler gvErrorDataBound;
    #endregion

    /// <summary>
    /// Invalid exactly when the last bind found a secondary error (ErrorFlagNo "2") but no primary
    /// one (ErrorFlagNo "1"). For example, one counted row flagged "2" alone fails validation.
    /// Adding a flag-"1" row makes it pass.
    /// </summary>
    protected void cv_tb_CheckPrimaryError_OnServerValidate(object sender, ServerValidateEventArgs args)
    {
        bool existprimary = false;
        try { existprimary = Convert.ToBoolean(hf_ExistPrimary.Value); }
        catch (Exception ex) { }
        bool existsecondary = false;
        try { existsecondary = Convert.ToBoolean(hf_ExistSecondary.Value); }
        catch (Exception ex) { }
        int internalerrorcount = 0;
        try { internalerrorcount = Convert.ToInt32(hf_InternalError.Value); }
        catch (Exception ex) { }
        try
        {
            if (this.ExistSecondary && !existprimary)
                args.IsValid = false;
            else
                args.IsValid = true;
        }
        catch (Exception ex)
        {
            args.IsValid = false;
        }
    }
    #region Miscellaneous Method
    /// <summary>
    /// Picks which page the iframe loads and shows the matching modal panel. For Modify, Modify2
    /// and OpenResponse, a grid row must already be selected, because the URL reads SelectedValue
    /// and SelectedDataKey. Sample group "5" always opens the Rx page. Otherwise a "CR" transaction
    /// result of "1" picks the Determination page, and any other result picks the plain page.
    /// </summary>
    private void iFrameSrc(String Mode)
    {
        // Every mode starts with InReviewMode set to "R". Only Modify overrides it to "Z".
        Session["InReviewMode"] = "R";
        switch (Mode)
        {
            case ("Modify"):
                Session["InReviewMode"] = "Z";
                hf_Mode.Value = "U";
                // The "IR" transaction is sent only when the "CI" call for this error and auditor
                // returns "Available". Any other result still opens the page, just without that
                // call.
                if (PhoenixUtils.sub_StoredProcedure_Scalar("sam3_Audit_Error_UNe_Transaction", new String[3] { "UniqueErrorNo", "Transaction", "AuditorNo" },
                    new String[3] { hf_UniqueErrorNo.Value, "CI", Session["SAMUserNo"].ToString() }) == "Available")
                {
                    String[] key = { "UniqueErrorNo", "Transaction", "AuditorNo" };
                    String[] value = { gv_ErrorList.SelectedValue.ToString(), "IR", Session["SAMUserNo"].ToString() };
                    PhoenixUtils.sub_StoredProcedure_NonQuery("sam3_Audit_Error_UNe_Transaction", key, value);
                }
                if (hf_SampleGroupNo.Value == "5")
                {
                    iframe_UN1000E.Attributes.Add("src", "../UN1100E_Rx.aspx?Mode=Z&UC=" + hf_UniqueClaimNo.Value + "&UE=" + gv_ErrorList.SelectedValue.ToString() +
                                                        "&AS=" + hf_AuditStageNo.Value + "&PN=" + hf_PlatformNo.Value + "&ST=" + hf_SampleTypeNo.Value + "&OL=" + hf_Outlier.Value +
                                                        "&IS=" + ((DataKey)gv_ErrorList.SelectedDataKey).Values["isSubmit"].ToString());

                }
                else
                {
                    if (PhoenixUtils.sub_StoredProcedure_Scalar("sam3_Audit_Error_UNe_Transaction", new String[2] { "UniqueClaimNo", "Transaction" }, new String[2] { ((DataKey)gv_ErrorList.SelectedDataKey).Values["UniqueClaimNo"].ToString(), "CR" }) == "1")
                    {
                        iframe_UN1000E.Attributes.Add("src", "../UN1100E_Determination.aspx?Mode=Z&UC=" + hf_UniqueClaimNo.Value + "&UE=" + gv_ErrorList.SelectedValue.ToString() +
                                                        "&AS=" + hf_AuditStageNo.Value + "&PN=" + hf_PlatformNo.Value + "&ST=" + hf_SampleTypeNo.Value + "&OL=" + hf_Outlier.Value +
                                                        "&IS=" + ((DataKey)gv_ErrorList.SelectedDataKey).Values["isSubmit"].ToString());
                    }
                    else
                    {
                        iframe_UN1000E.Attributes.Add("src", "../UN1100E.aspx?Mode=Z&UC=" + hf_UniqueClaimNo.Value + "&UE=" + gv_ErrorList.SelectedValue.ToString() +
                                                        "&AS=" + hf_AuditStageNo.Value + "&PN=" + hf_PlatformNo.Value + "&ST=" + hf_SampleTypeNo.Value + "&OL=" + hf_Outlier.Value +
                                                        "&IS=" + ((DataKey)gv_ErrorList.SelectedDataKey).Values["isSubmit"].ToString());

                    }
                }
                mpe_pn_ErrorCharge.Show();
                break;

            //---Added for new UN1100e Modification
            case ("Modify2"):
                {
                    if (hf_SampleGroupNo.Value == "5")
                    {
                        iframe_UN1000E.Attributes.Add("src", "../UN1100E_Rx.aspx?Mode=R&UC=" + hf_UniqueClaimNo.Value + "&UE=" + gv_ErrorList.SelectedValue.ToString() +
                                                            "&AS=" + hf_AuditStageNo.Value + "&PN=" + hf_PlatformNo.Value + "&ST=" + hf_SampleTypeNo.Value + "&OL=" + hf_Outlier.Value +
                                                            "&IS=" + ((DataKey)gv_ErrorList.SelectedDataKey).Values["isSubmit"].ToString());

                    }

                    else
                    {
                        if (PhoenixUtils.sub_StoredProcedure_Scalar("sam3_Audit_Error_UNe_Transaction", new String[2] { "UniqueClaimNo", "Transaction" }, new String[2] { ((DataKey)gv_ErrorList.SelectedDataKey).Values["UniqueClaimNo"].ToString(), "CR" }) == "1")
                        {
                            iframe_UN1000E.Attributes.Add("src", "../UN1100E_Determination.aspx?Mode=R&UC=" + hf_UniqueClaimNo.Value + "&UE=" + gv_ErrorList.SelectedValue.ToString() +
                                                            "&AS=" + hf_AuditStageNo.Value + "&PN=" + hf_PlatformNo.Value + "&ST=" + hf_SampleTypeNo.Value + "&OL=" + hf_Outlier.Value +
                                                            "&IS=" + ((DataKey)gv_ErrorList.SelectedDataKey).Values["isSubmit"].ToString());
                        }
                        else
                        {
                            iframe_UN1000E.Attributes.Add("src", "../UN1100E.aspx?Mode=R&UC=" + hf_UniqueClaimNo.Value + "&UE=" + gv_ErrorList.SelectedValue.ToString() +
                                                            "&AS=" + hf_AuditStageNo.Value + "&PN=" + hf_PlatformNo.Value + "&ST=" + hf_SampleTypeNo.Value + "&OL=" + hf_Outlier.Value +
                                                            "&IS=" + ((DataKey)gv_ErrorList.SelectedDataKey).Values["isSubmit"].ToString());
                        }
                    }
                    mpe_pn_ErrorCharge.Show();
                }
                break;

            //---End Added for new UN1100e Modification

            case ("AddNewError"):
                if (hf_SampleGroupNo.Value == "5")
                {
                    iframe_UN1000E.Attributes.Add("src", "../UN1100E_Rx.aspx?Mode=I&UC=" + hf_UniqueClaimNo.Value + "&UE=0&AS=" + hf_AuditStageNo.Value + "&ST=" + hf_SampleTypeNo.Value +
                                                        "&PN=" + hf_PlatformNo.Value + "&OL=" + hf_Outlier.Value);
                }
                else
                {
                    if (PhoenixUtils.sub_StoredProcedure_Scalar("sam3_Audit_Error_UNe_Transaction", new String[2] { "UniqueClaimNo", "Transaction" }, new String[2] { hf_UniqueClaimNo.Value, "CR" }) == "1")
                    {
                        iframe_UN1000E.Attributes.Add("src", "../UN1100E_Determination.aspx?Mode=I&UC=" + hf_UniqueClaimNo.Value + "&UE=0&AS=" + hf_AuditStageNo.Value + "&ST=" + hf_SampleTypeNo.Value +
                                                        "&PN=" + hf_PlatformNo.Value + "&OL=" + hf_Outlier.Value);
                    }
                    else
                    {
                        iframe_UN1000E.Attributes.Add("src", "../UN1100E.aspx?Mode=I&UC=" + hf_UniqueClaimNo.Value + "&UE=0&AS=" + hf_AuditStageNo.Value + "&ST=" + hf_SampleTypeNo.Value +
                                                        "&PN=" + hf_PlatformNo.Value + "&OL=" + hf_Outlier.Value);
                    }
                }
                mpe_pn_ErrorCharge.Show();
                break;

            // Uses the second iframe and the response panel, so the error-charge panel's iframe
            // keeps its previous source.
            case ("OpenResponse"):
                iframe_UN1000R.Attributes.Add("src", "../UN1000R.aspx?UE=" + gv_ErrorList.SelectedValue.ToString() + "&UC=" + ((DataKey)gv_ErrorList.SelectedDataKey).Values["UniqueClaimNo"].ToString() +
                    "&AS=" + hf_AuditStageNo.Value + "&ST=" + hf_SampleTypeNo.Value);
                mpe_pn_Response.Show();
                break;
        }
    }
    #endregion
}
