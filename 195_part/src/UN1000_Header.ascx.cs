/*
 * Shows one claim's header and its claim-type panel, and exposes the values entered there to the
 * hosting page. refresh stores the claim, audit stage and sample type in hidden fields, sets edit
 * or read-only mode from the session job type and the stage, binds the header FormView, then shows
 * one of two views: fv_PAClaimType for sample type "4", dv_ClaimType otherwise. The getters read
 * whichever of these two controls is active and return a fixed default when a control is missing.
 * The page sets the error counts and amount, which are copied into hidden fields so the server
 * validators can read them on postback. DCNUpdate writes DCN numbers edited in a checkbox list
 * back through sql_rptDCNNo.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Globalization;
using Sam3_Controls;

public class SAM3_Control_UN1000_Header : System.Web.UI.UserControl
{
    #region Controls
    /// <summary>
    /// These three keys are written only by refresh; because they are posted back, the getters and
    /// validators can still read them on later requests without refresh being called again.
    /// </summary>
    protected HiddenField hf_UniqueClaimNo;
    protected HiddenField hf_AuditStageNo;
    protected HiddenField hf_SampleTypeNo;
    /// <summary>
    /// The validators parse the three count and amount fields with Convert, so they must hold
    /// numeric text before any validation runs.
    /// </summary>
    protected HiddenField hf_ErrorCount;
    protected HiddenField hf_TotalErrorAmount;
    protected HiddenField hf_InternalErrorCount;
    protected telririx.PhoenixSqlDataSource sql_fvSingleClaim;
    protected telririx.PhoenixSqlDataSource sql_rptDCNNo;
    protected FormView fv_SingleClaim;
    protected telririx.PhoenixSqlDataSource sql_ddClaimType;
    protected FormView fv_PAClaimType;
    protected View mvv_PAClaimType;
    protected DetailsView dv_ClaimType;
    protected View mvv_FPGClaimType;
    protected MultiView mv_ClaimType;
    #endregion

    #region Properties
    // Makes it specific to Project Web Site
    protected new System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)Context.Profile; }
    }
    protected new HttpApplication ApplicationInstance { get { return Context.ApplicationInstance; } }

    public string UniqueClaimNo
    {
        get { return hf_UniqueClaimNo.Value; }
    }

    public string AuditStageNo
    {
        get { return hf_AuditStageNo.Value; }
    }

    public string SampleTypeNo
    {
        get { return hf_SampleTypeNo.Value; }
    }

    /// <summary>
    /// For sample type "4" the value comes from the PA form's radio list. Otherwise it comes from
    /// the DetailsView's radio list in edit mode, or from the bound DataKey in read-only mode. Any
    /// exception, such as a control that is not rendered or a null key, returns null.
    /// </summary>
    public string ClaimErrorTypeNo
    {
        get
        {
            try
            {
                if (hf_SampleTypeNo.Value == "4")
                    return ((CodeListRadioButtonList)fv_PAClaimType.FindControl("clrbl_ClaimErrorType")).SelectedValue;
                else
                {
                    if (dv_ClaimType.CurrentMode == DetailsViewMode.Edit)
                        return ((CodeListRadioButtonList)dv_ClaimType.FindControl("clrbl_ClaimErrorType")).SelectedValue;
                    else
                        return dv_ClaimType.DataKey["ClaimErrorTypeNo"].ToString();
                }
            }
            catch (Exception)
            { return null; }
        }
    }

    /// <summary>
    /// Returns "-1" when the drop-down cannot be found or cast, for example when the active
    /// template does not contain it.
    /// </summary>
    public string ClaimTypeNo
    {
        get
        {
            try
            {
                if (hf_SampleTypeNo.Value == "4")
                    return ((DropDownList)fv_PAClaimType.FindControl("dd_ClaimType")).SelectedValue;
                else
                    return ((DropDownList)dv_ClaimType.FindControl("dd_ClaimType")).SelectedValue;
            }
            catch (Exception)
            { return "-1"; }
        }
    }

    public string SHPaidAmount
    {
        get
        {
            try
            {
                if (hf_SampleTypeNo.Value == "4")
                    return ((TextBox)fv_PAClaimType.FindControl("tb_SHPaidAmount")).Text;
                else
                    return ((TextBox)dv_ClaimType.FindControl("tb_SHPaidAmount")).Text;
            }
            catch (Exception)
            { return ""; }
        }
    }

    /// <summary>
    /// Reads the yes/no list only for non-"4" sample types at stage 3 or 5 when the session job
    /// type is "2" or "4". Any other case returns "False" from false.ToString(), not an empty
    /// string. A missing session entry throws inside the try, and the getter then returns "".
    /// </summary>
    public string FERequested
    {
        get
        {
            try
            {
                if (SampleTypeNo != "4"
                    && (AuditStageNo == "3" || AuditStageNo == "5")  // Stage 3 or Stage 5
                    && (Session["SAMUserJobTypeNo"].ToString() == "2" || Session["SAMUserJobTypeNo"].ToString() == "4"))  // Lead CSR || Lead PAD
                    return ((RadioButtonList)dv_ClaimType.FindControl("rbtl_YesNo")).Text;
                else
                    return false.ToString();
            }
            catch (Exception)
            { return ""; }
        }
    }

    /// <summary>
    /// Only sample type "6" at stage "10" reads the CET list. Every other combination returns "".
    /// </summary>
    public string CETRequested
    {
        get
        {
            try
            {
                if (SampleTypeNo == "6" && AuditStageNo == "10")  // FPG Dental Align & Stage 10 Align CSR Audit
                    return ((RadioButtonList)dv_ClaimType.FindControl("rbtl_CETYesNo")).Text;
                else
                    return "";
            }
            catch (Exception)
            { return ""; }
        }
    }

    /// <summary>
    /// &amp;&amp; binds tighter than ||, so this reads as (sample 6 or 7 at stage 2, 4, 6 or 7) or
    /// (sample 8 at stage 2). For example, sample 8 at stage 4 returns "".
    /// </summary>
    public string NetworkType
    {
        get
        {
            try
            {
                if ((SampleTypeNo == "6" || SampleTypeNo == "7") && (AuditStageNo == "2" || AuditStageNo == "4" || AuditStageNo == "6" || AuditStageNo == "7")
                    || SampleTypeNo == "8" && AuditStageNo == "2")            // FPG Dental & Ortho & Others
                    return ((RadioButtonList)dv_ClaimType.FindControl("rbtl_NetworkType")).Text;
                else
                    return "";
            }
            catch (Exception)
            { return ""; }
        }
    }

    /// <summary>
    /// Has no sample-type check; it always looks in the DetailsView and returns "-1" when the
    /// drop-down is absent.
    /// </summary>
    public string CategoryNo // R20_4 DC Category
    {
        get
        {
            try
            {
                return ((CodeListDropDown)dv_ClaimType.FindControl("cldd_Category")).SelectedValue;
            }
            catch (Exception)
            { return "-1"; }
        }
    }

    public string Comment
    {
        get
        {
            try
            {
                if (SampleTypeNo == "6" && AuditStageNo == "10")  // FPG Dental Align & Stage 10 Align CSR Audit
                    return ((TextBox)dv_ClaimType.FindControl("tb_Comment")).Text;
                else
                    return "";
            }
            catch (Exception)
            { return ""; }
        }
    }

    /// <summary>
    /// This getter and the two that follow have values only for PA sample type "4". Other sample
    /// types get the same default that a lookup failure returns.
    /// </summary>
    public string COBTypeNo
    {
        get
        {
            try
            {
                if (hf_SampleTypeNo.Value == "4")
                    return ((CodeListDropDown)fv_PAClaimType.FindControl("cldd_COBType")).SelectedValue;
                else
                    return "-1";
            }
            catch (Exception)
            { return "-1"; }
        }
    }

    public string COBIndNo
    {
        get
        {
            try
            {
                if (hf_SampleTypeNo.Value == "4")
                    return ((CodeListDropDown)fv_PAClaimType.FindControl("cldd_COBIND")).SelectedValue;
                else
                    return "-1";
            }
            catch (Exception)
            { return "-1"; }
        }
    }

    public string ProjectID
    {
        get
        {
            try
            {
                if (hf_SampleTypeNo.Value == "4")
                    return ((TextBox)fv_PAClaimType.FindControl("tb_ProjectID")).Text;
                else
                    return "";
            }
            catch (Exception)
            { return ""; }
        }
    }

    /// <summary>
    /// The page sets these backing fields for each request, and they start at zero on every new
    /// instance. The hidden fields keep the last value across postbacks, and the validators rely on
    /// them.
    /// </summary>
    private int _ErrorCount;
    public int ErrorCount
    {
        get { return _ErrorCount; }
        set { _ErrorCount = value; hf_ErrorCount.Value = value.ToString(); }
    }

    private int _InternalErrorCount;
    public int InternalErrorCount
    {
        get { return _InternalErrorCount; }
        set { _InternalErrorCount = value; hf_InternalErrorCount.Value = value.ToString(); }
    }

    private double _TotalErrorAmount;
    public double TotalErrorAmount
    {
        get { return _TotalErrorAmount; }
        set { _TotalErrorAmount = value; hf_TotalErrorAmount.Value = value.ToString(); }
    }

    /// <summary>
    /// Reports the stored IsValid of the processor-ID validator, so it reflects a check only after
    /// validation has run. A missing validator returns false.
    /// </summary>
    public bool CheckProcessorID
    {
        get
        {
            try
            {
                return ((CustomValidator)fv_SingleClaim.FindControl("cv_tbCheckProcessorID")).IsValid;
            }
            catch (Exception)
            { return false; }
        }
    }// R19_9 Sept 2019

    /// <summary>
    /// Selects the validator instance from the form that is active for this sample type, the same
    /// way the value getters do.
    /// </summary>
    public bool CheckClaimErrorType
    {
        get
        {
            try
            {
                if (hf_SampleTypeNo.Value == "4") // PA Reprocess
                    return ((CustomValidator)fv_PAClaimType.FindControl("cv_clrblClaimErrorType")).IsValid;
                else
                    return ((CustomValidator)dv_ClaimType.FindControl("cv_clrblClaimErrorType")).IsValid;
            }
            catch (Exception)
            { return false; }
        }
    } // R20_2 Nov 2019

    /// <summary>
    /// PA sample type "4" always passes, because the internal-error rule is only checked in the
    /// DetailsView.
    /// </summary>
    public bool CheckInternalError
    {
        get
        {
            try
            {
                if (hf_SampleTypeNo.Value == "4") // PA Reprocess
                    return true;
                else
                    return ((CustomValidator)dv_ClaimType.FindControl("cv_ClaimErrorTypeWithOnlyInternalError")).IsValid;
            }
            catch (Exception)
            { return false; }
        }
    }// R20_2 Nov 2019

    #endregion

    #region Events

    /// <summary>
    /// The hidden fields must be set first because Control_dv_ClaimType reads the stage and sample
    /// type from them. The mode must also be set before DataBind so that the matching edit or
    /// read-only template is bound.
    /// </summary>
    public void refresh(string uniqueclaimno, string auditstageno, string sampletypeno)
    {
        hf_UniqueClaimNo.Value = uniqueclaimno;
        hf_AuditStageNo.Value = auditstageno;
        hf_SampleTypeNo.Value = sampletypeno;

        // Switches only the control that matches the sample type; the other one keeps its previous
        // mode.
        Control_dv_ClaimType();

        fv_SingleClaim.DataBind();

        // View index 0 holds the PA FormView and index 1 holds the DetailsView; only the visible
        // one is bound.
        if (sampletypeno == "4")        // Post-Adjudication Reprocess    
        {
            mv_ClaimType.ActiveViewIndex = 0;
            fv_PAClaimType.DataBind();
        }
        else
        {
            mv_ClaimType.ActiveViewIndex = 1;
            dv_ClaimType.DataBind();
        }

        Session["UniqueClaimNo"] = uniqueclaimno;
    }

    /// <summary>
    /// Rebinds only the claim header, leaving the claim-type panel and its unsaved input untouched.
    /// </summary>
    public void HeaderRefresh()
    {
        fv_SingleClaim.DataBind();
    }

    #endregion

    #region DCN
    /// <summary>
    /// Compares the edited DCN list with the original list by Text. Entries found only in the
    /// edited list are inserted, and entries found only in the original list are deleted. Example:
    /// original {100, 200} and edited {200, 300} insert 300 and delete the row behind 100.
    /// </summary>
    public void DCNUpdate()
    {
        CheckBoxList cbl_DCNNo = (CheckBoxList)fv_PAClaimType.FindControl("cbl_DCNNo");
        CheckBoxList cbl_OriginDCNNo = (CheckBoxList)fv_PAClaimType.FindControl("cbl_OriginDCNNo");
        //***********DCN Insert *****************Start********

        foreach (ListItem li_New in cbl_DCNNo.Items)
        {
            bool flag = false;
            foreach (ListItem li_Old in cbl_OriginDCNNo.Items)
            {
                if (li_New.Text == li_Old.Text)
                {
                    flag = true;
                    break;
                }
                
            }
            // The new DCN text is passed as the ExtValue insert parameter; the other insert
            // parameters come from the data source's own setup.
            if (flag == false)  // Insert
            {
                ((SqlDataSource)sql_rptDCNNo).InsertParameters["ExtValue"].DefaultValue = li_New.Text.ToString();
                ((SqlDataSource)sql_rptDCNNo).Insert();
            }
        }
        //***********DCN Insert *****************End********

        //***********DCN Delete *****************Start********
        foreach (ListItem li_Old in cbl_OriginDCNNo.Items)
        {
            bool flag = false;
            foreach (ListItem li_New in cbl_DCNNo.Items)
            {
                if (li_Old.Text == li_New.Text)
                {
                    flag = true;
                    break;
                }
            }
            // Deletes by the original item's Value, which carries the row key as UniqueNo, not by
            // the DCN text.
            if (flag == false)   // Delete
            {
                ((SqlDataSource)sql_rptDCNNo).DeleteParameters["UniqueNo"].DefaultValue = li_Old.Value.ToString();
                ((SqlDataSource)sql_rptDCNNo).Delete();

            }
        }
        //***********DCN Delete *****************End********
    }

    #endregion
    #region LoadPage
    protected void Page_Load(object sender, EventArgs e)
    {
    }
    /// <summary>
    /// Fails only when the adjudication type is "M" and the processor ID is blank after trimming. A
    /// missing label also fails, through the catch.
    /// </summary>
    protected void cvtbCheckProcessorID_OnServerValidate(object sender, ServerValidateEventArgs args)
    {
        try
        {
            string processorID = ((Label)fv_SingleClaim.FindControl("lbl_ProcessorID_Only")).Text.Trim().ToString();
            string adjudicationtype = ((Label)fv_SingleClaim.FindControl("lbl_AdjudicationType")).Text;
            if (adjudicationtype == "M" && (processorID.Length == 0 || processorID == null))
                args.IsValid = false;
            else
                args.IsValid = true;
        }
        catch (Exception)
        {
            args.IsValid = false;
        }
    }// R19_9 Sept 2019

    /// <summary>
    /// For sample types 6, 7 and 8 only three combinations pass: no errors with type "3", errors
    /// with a positive amount with type "1", and errors with a zero amount with type "2". Example:
    /// ErrorCount 2, amount 0, type "1" fails.
    /// </summary>
    protected void cvclrblClaimErrorType_OnServerValidate(object sender, ServerValidateEventArgs args)
    {
        if (hf_SampleTypeNo.Value == "6" || hf_SampleTypeNo.Value == "7" || hf_SampleTypeNo.Value == "8")
        {
            string ClaimErrorTypeNo = ((CodeListRadioButtonList)dv_ClaimType.FindControl("clrbl_ClaimErrorType")).SelectedValue;
            int ErrorCount = System.Convert.ToInt32(hf_ErrorCount.Value);
            double TotalErrorAmount = System.Convert.ToDouble(hf_TotalErrorAmount.Value);
            if ((ErrorCount == 0 && ClaimErrorTypeNo == "3")
                || (ErrorCount > 0 && TotalErrorAmount > 0 && ClaimErrorTypeNo == "1")
                || (ErrorCount > 0 && TotalErrorAmount == 0 && ClaimErrorTypeNo == "2"))
            {
                args.IsValid = true;
            }
            else
            {
                args.IsValid = false;
            }
        }
        else
        {
            // In this branch ClaimErrorTypeNo is the property, not the local from the first
            // branch, so PA sample type "4" reads its own form.
            string paidamount = "";
            int ErrorCount = System.Convert.ToInt32(hf_ErrorCount.Value);

            if (SampleTypeNo == "4")
                paidamount = ((TextBox)fv_PAClaimType.FindControl("tb_SHPaidAmount")).Text.Trim();
            else
                paidamount = ((TextBox)dv_ClaimType.FindControl("tb_SHPaidAmount")).Text.Trim();
            
            // The claim's unformatted paid amount, compared below with the amount entered by the
            // user.
            string NoFormatPaidAmount = ((Label)fv_SingleClaim.FindControl("lbl_PaidAmountNoFormat")).Text;

            // No errors: type "3" with a blank paid amount. Errors with type "1": both amounts
            // numeric and different. Errors with type "2": a blank paid amount. Example: 1 error,
            // entered "150.00" and claim 150 are equal, so type "1" fails.
            if ((ErrorCount == 0 && ClaimErrorTypeNo == "3" && paidamount.Length == 0)
                || (ErrorCount > 0 && paidamount.Length > 0 && isNumeric(paidamount, NumberStyles.Float | NumberStyles.AllowThousands) && isNumeric(NoFormatPaidAmount, NumberStyles.Float | NumberStyles.AllowThousands) && System.Convert.ToDouble(paidamount) != System.Convert.ToDouble(NoFormatPaidAmount) && ClaimErrorTypeNo == "1")
                || (ErrorCount > 0 && paidamount.Length == 0 && ClaimErrorTypeNo == "2"))
            {
                args.IsValid = true;
            }
            else
            {
                args.IsValid = false;
            }
        }
    } // R20_2 Nov 2019

    /// <summary>
    /// The link runs ShowUNDetail in the browser with the second data key value, and "return false"
    /// stops the postback. The FormView needs at least two DataKeyNames.
    /// </summary>
    protected void fv_SingleClaim_OnDataBound(object sender, EventArgs e)
    {
        ((LinkButton)fv_SingleClaim.FindControl("lbt_ClaimID")).OnClientClick = "ShowUNDetail('" + fv_SingleClaim.DataKey.Values[1].ToString() + "'); return false;";
    }
    /// <summary>
    /// Other errors are the total minus the internal count. Only internal errors (internal &gt; 0,
    /// others 0) require type "2", except for sample type "8". Example: ErrorCount 3 and internal 3
    /// give others 0, so type "2" is required.
    /// </summary>
    protected void cvClaimErrorTypeWithOnlyInternalError_OnServerValidate(object sender, ServerValidateEventArgs args)
    {
        int ErrorCount_Internal = 0;
        int ErrorCount_Others = 0;

        // Parsing runs before the try, so a value that is not numeric or does not fit Int16 throws
        // instead of marking the input invalid.
        ErrorCount_Internal = System.Convert.ToInt16(hf_InternalErrorCount.Value.ToString());
        ErrorCount_Others = System.Convert.ToInt16(hf_ErrorCount.Value.ToString()) - System.Convert.ToInt16(hf_InternalErrorCount.Value.ToString());
        try
        {
            if (ErrorCount_Internal > 0 && ErrorCount_Others == 0 && hf_SampleTypeNo.Value != "8")
            {
                if (((CodeListRadioButtonList)dv_ClaimType.FindControl("clrbl_ClaimErrorType")).SelectedValue == "2")
                    args.IsValid = true;
                else
                    args.IsValid = false;
            }
            else
                args.IsValid = true;
        }
        catch (Exception)
        {
            args.IsValid = false;
        }
    } // R20_2 Nov 2019
    #endregion

    #region Private Function

    /// <summary>
    /// Edit mode is given to job type "1" at stages 2, 4 or 6 and to job type "3" at stage 7; every
    /// other combination is read-only. A missing session job type throws.
    /// </summary>
    private void Control_dv_ClaimType()
    {
        if (
            ((Session["SAMUserJobTypeNo"].ToString() == "1")// Job Type = 1 Stage 1 Auditor
            && (hf_AuditStageNo.Value == "2" || hf_AuditStageNo.Value == "4" || hf_AuditStageNo.Value == "6"))  // AuditStage = 2 Dental, 4 Ortho, 6 Others
            ||
            ((Session["SAMUserJobTypeNo"].ToString() == "3") // Job Type = 3 Pricing
            && (hf_AuditStageNo.Value == "7")))  // AuditStage = 7 Charge Audit, 
        {
            if (SampleTypeNo == "4")
                fv_PAClaimType.ChangeMode(FormViewMode.Edit);
            else
                dv_ClaimType.ChangeMode(DetailsViewMode.Edit);

        }
        else
        {
            if (SampleTypeNo == "4")
                fv_PAClaimType.ChangeMode(FormViewMode.ReadOnly);
            else
                dv_ClaimType.ChangeMode(DetailsViewMode.ReadOnly);
        }
    }

    #endregion

    #region DCN Add Remove - R20_2 Nov 2019
    /// <summary>
    /// Add appends the typed DCN only when the DCN validator passed and the same text is not
    /// already listed. Remove deletes the checked entries. Nothing is saved until DCNUpdate runs.
    /// </summary>
    protected void btLogin_OnCommand(object sender, CommandEventArgs e)
    {
        CheckBoxList cbl_DCNNo = (CheckBoxList)fv_PAClaimType.FindControl("cbl_DCNNo");
        // Built before the switch, so both commands read the session entry. New items carry
        // SelectedUserNo as Value, but DCNUpdate inserts them using only their Text.
        ListItem li = new ListItem(((TextBox)fv_PAClaimType.FindControl("tb_DCNNo")).Text, Session["SelectedUserNo"].ToString());

        switch (e.CommandName)
        {
            case ("Add_DCNNo"):
                if (((CustomValidator)fv_PAClaimType.FindControl("cv_cblDCNNo")).IsValid == false) break;
                bool flag = false;
                foreach (ListItem x in cbl_DCNNo.Items) { if (x.Text == li.Text) { flag = true; break; } } if (flag == true) break;
                cbl_DCNNo.Items.Add(li); break;
            case ("Remove_DCNNo"):
                // Iterates backwards so that RemoveAt does not shift items that are still to be
                // checked.
                for (int i = cbl_DCNNo.Items.Count - 1; i >= 0; i--) { if (cbl_DCNNo.Items[i].Selected) cbl_DCNNo.Items.RemoveAt(i); }
                break;
        }
    }
    /// <summary>
    /// The DCN must parse as a Float number in the current culture. Sign, decimal point, exponent
    /// and surrounding white space are accepted, so "1e3" passes, while "" and "12a" fail.
    /// </summary>
    protected void cvcblDCNNo_OnServerValidate(object sender, ServerValidateEventArgs e)
    {
        try
        {
            string DCNNo = ((TextBox)fv_PAClaimType.FindControl("tb_DCNNo")).Text;

            if (isNumeric(DCNNo, NumberStyles.Float))
            {
                e.IsValid = true;
            }
            else
            {
                e.IsValid = false;
            }
        }
        catch (Exception)
        {
            e.IsValid = false;
        }
    } // Specific Validation for DCN
    /// <summary>
    /// Only reports whether Double.TryParse succeeds; the parsed value is discarded.
    /// </summary>
    private static bool isNumeric(string val, NumberStyles NumberStyle)
    {
        Double result;
        return Double.TryParse(val, NumberStyle,
            System.Globalization.CultureInfo.CurrentCulture, out result);
    }
    #endregion

    /// <summary>
    /// Rows are addressed by fixed position, so the DetailsView needs at least eight rows in this
    /// order. By default rows 2–3 are shown and rows 4–7 are hidden; row 4 is never shown here.
    /// </summary>
    protected void dv_ClaimType_OnDataBound(object sender, EventArgs e)
    {
        ((DetailsView)dv_ClaimType).Rows[2].Visible = true;
        ((DetailsView)dv_ClaimType).Rows[3].Visible = true;
        ((DetailsView)dv_ClaimType).Rows[4].Visible = false;
        ((DetailsView)dv_ClaimType).Rows[5].Visible = false;
        ((DetailsView)dv_ClaimType).Rows[6].Visible = false;
        ((DetailsView)dv_ClaimType).Rows[7].Visible = false;

        // Sample types 6, 7 and 8 swap rows 2–3 for row 7, then switch rows 5–6 and the CET panels
        // on or off by stage.
        if (hf_SampleTypeNo.Value == "6" || hf_SampleTypeNo.Value == "7" || hf_SampleTypeNo.Value =="8")
        {
            ((DetailsView)dv_ClaimType).Rows[2].Visible = false;
            ((DetailsView)dv_ClaimType).Rows[3].Visible = false;
            ((DetailsView)dv_ClaimType).Rows[7].Visible = true;
            // Preselects the network radio from the bound label for the roles that edit: "1"
            // selects the first item and "2" the second. Any other value leaves no item selected.
            // The single & gives the same result as && here.
            if (((Session["SAMUserJobTypeNo"].ToString() == "1") & (AuditStageNo == "2" || AuditStageNo == "4" || AuditStageNo == "6"))        // Dental & Ortho & Others
                   ||
                   ((Session["SAMUserJobTypeNo"].ToString() == "3") && AuditStageNo == "7"))          // Pricing - Charge Audit
            {
                if (((Label)dv_ClaimType.FindControl("lbl_Network")).Text == "1")
                {
                    ((RadioButtonList)dv_ClaimType.FindControl("rbtl_NetworkType")).Items[0].Selected = true;
                }
                else if (((Label)dv_ClaimType.FindControl("lbl_Network")).Text == "2")
                {
                    ((RadioButtonList)dv_ClaimType.FindControl("rbtl_NetworkType")).Items[1].Selected = true;
                }
            }

            // At stage 10 only job types "2" and "4" see rows 5–6 with the editable CET panel;
            // other job types keep them hidden.
            if (AuditStageNo == "10")  // FPG Dental Align & Stage 10 Align CSR Audit
            {
                if (Session["SAMUserJobTypeNo"].ToString() == "2" || Session["SAMUserJobTypeNo"].ToString() == "4")  // Lead CSR (2) and Lead PAD Audit(4)
                {
                    ((DetailsView)dv_ClaimType).Rows[5].Visible = true;
                    ((DetailsView)dv_ClaimType).Rows[6].Visible = true;

                    dv_ClaimType.FindControl("pn_CETRequestRO").Visible = false;
                    dv_ClaimType.FindControl("pn_CETRequest").Visible = true;
                }
            }
            else if (AuditStageNo == "9" && hf_SampleTypeNo.Value == "6") // FPG Dental Initial Exam
            {
                ((DetailsView)dv_ClaimType).Rows[5].Visible = true;
                ((DetailsView)dv_ClaimType).Rows[6].Visible = false;
                dv_ClaimType.FindControl("pn_CETRequestRO").Visible = true;
                dv_ClaimType.FindControl("pn_CETRequest").Visible = false;
            }
            else
            {
                ((DetailsView)dv_ClaimType).Rows[5].Visible = false;
                ((DetailsView)dv_ClaimType).Rows[6].Visible = false;
            }

            // In edit mode, sample type "8" turns off the claim-type compare and the
            // network-required validators, so neither of them blocks the postback.
            if (hf_SampleTypeNo.Value == "8" && dv_ClaimType.CurrentMode == DetailsViewMode.Edit)
            {
                ((CompareValidator)dv_ClaimType.FindControl("cv_ddClaimType")).Enabled = false;
                ((RequiredFieldValidator)dv_ClaimType.FindControl("rfv_rbtlNetworkType")).Enabled = false;
            }
        }
    }
}
