/// <summary>
/// Holds one claim's header for an audit screen. refresh stores the claim number, audit stage and
/// sample type in hidden fields, switches the editable views between edit and read-only, and binds
/// fv_SingleClaim before the claim-type views. That order matters because binding fv_SingleClaim
/// writes Session["ERTeamTypeNo"], and the later DataBound handlers and validators read it. Sample
/// type "8" shows dv_ClaimType, and every other type shows the first view of mv_ClaimType, which
/// holds fv_PAClaimType; the public properties read from whichever view fits the current sample
/// type. DCNUpdate and iTNUpdate write the differences between edited and original checkbox lists
/// through their data sources, and several branches depend on Session["SAMUserJobTypeNo"].
/// </summary>
public class SAM3_Control_UN2000_Header : System.Web.UI.UserControl
{
    /// <summary>
    /// Together with the next two fields, this keeps the values last passed to refresh. The hidden
    /// fields post back with the form, so later requests can read them without calling refresh
    /// again.
    /// </summary>
    protected System.Web.UI.WebControls.HiddenField hf_UniqueClaimNo;
    protected System.Web.UI.WebControls.HiddenField hf_AuditStageNo;
    protected System.Web.UI.WebControls.HiddenField hf_SampleTypeNo;
    /// <summary>
    /// Together with the next two fields, this is written only by the matching property setters.
    /// The server validators parse these hidden fields with Convert, so the setters must have run
    /// on an earlier request for the values to be present.
    /// </summary>
    protected System.Web.UI.WebControls.HiddenField hf_ErrorCount;
    protected System.Web.UI.WebControls.HiddenField hf_TotalErrorAmount;
    protected System.Web.UI.WebControls.HiddenField hf_InternalErrorCount;
    protected telririx.PhoenixSqlDataSource sql_fvSingleClaim;
    /// <summary>
    /// Used by DCNUpdate to insert and delete entries; sql_rptiTNNo plays the same role for
    /// iTNUpdate.
    /// </summary>
    protected telririx.PhoenixSqlDataSource sql_rptDCNNo;
    protected telririx.PhoenixSqlDataSource sql_rptiTNNo;
    protected System.Web.UI.WebControls.FormView fv_SingleClaim;
    protected telririx.PhoenixSqlDataSource sql_ddClaimType;
    protected System.Web.UI.WebControls.FormView fv_PAClaimType;
    protected System.Web.UI.WebControls.View mvv_PAClaimType;
    protected System.Web.UI.WebControls.DetailsView dv_ClaimType;
    protected System.Web.UI.WebControls.View mvv_FPGClaimType;
    protected System.Web.UI.WebControls.MultiView mv_ClaimType;
    /// <summary>
    /// These backing fields live only for the current request. The hidden fields are what carry the
    /// counts and the amount into a postback.
    /// </summary>
    private int _ErrorCount;
    private int _InternalErrorCount;
    private double _TotalErrorAmount;
    protected new System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return (System.Web.Profile.DefaultProfile)(this.Context.Profile);
        }
    }
    protected new System.Web.HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }
    /// <summary>
    /// Reads the hidden field, so it returns whatever refresh last stored, even on later postbacks.
    /// </summary>
    public string UniqueClaimNo
    {
        get
        {
            return hf_UniqueClaimNo.Value;
        }
    }
    public string AuditStageNo
    {
        get
        {
            return hf_AuditStageNo.Value;
        }
    }
    public string SampleTypeNo
    {
        get
        {
            return hf_SampleTypeNo.Value;
        }
    }
    /// <summary>
    /// Reads the selected claim error type. For sample type "8", edit mode uses the radio list in
    /// dv_ClaimType and read-only mode uses that view's data key. Any other sample type reads the
    /// radio list in fv_PAClaimType.
    /// </summary>
    public string ClaimErrorTypeNo
    {
        get
        {
            try
            {
                if (hf_SampleTypeNo.Value == "8")
                {
                    if (dv_ClaimType.CurrentMode == System.Web.UI.WebControls.DetailsViewMode.Edit)
                    {
                        return ((Sam3_Controls.CodeListRadioButtonList)dv_ClaimType.FindControl("clrbl_ClaimErrorType")).SelectedValue;
                    }
                    else
                    {
                        return dv_ClaimType.DataKey["ClaimErrorTypeNo"].ToString();
                    }
                }
                else
                {
                    return ((Sam3_Controls.CodeListRadioButtonList)fv_PAClaimType.FindControl("clrbl_ClaimErrorType")).SelectedValue;
                }
            }
            catch (System.Exception e)
            {
                // Any failure, such as FindControl returning null for a template that is not
                // rendered, ends up here, so callers get null instead of an exception.
                return null;
            }
        }
    }
    /// <summary>
    /// Like the properties below it, this returns "-1" when the control cannot be read. Callers
    /// must treat "-1" as "no value".
    /// </summary>
    public string ClaimTypeNo
    {
        get
        {
            try
            {
                if (hf_SampleTypeNo.Value == "8")
                {
                    return ((System.Web.UI.WebControls.DropDownList)dv_ClaimType.FindControl("dd_ClaimType")).SelectedValue;
                }
                else
                {
                    return ((System.Web.UI.WebControls.DropDownList)fv_PAClaimType.FindControl("dd_ClaimType")).SelectedValue;
                }
            }
            catch (System.Exception e)
            {
                return "-1";
            }
        }
    }
    public string ClaimFormNo
    {
        get
        {
            try
            {
                if (hf_SampleTypeNo.Value == "8")
                {
                    // The sample type "8" view has no claim-form choice, so this returns a fixed
                    // "0".
                    return "0";
                }
                else
                {
                    return ((Sam3_Controls.CodeListRadioButtonList)fv_PAClaimType.FindControl("clrb_ClaimForm")).SelectedValue;
                }
            }
            catch (System.Exception e)
            {
                return "-1";
            }
        }
    }
    public string LPIPayment
    {
        get
        {
            try
            {
                if (hf_SampleTypeNo.Value == "8")
                {
                    return "0";
                }
                else
                {
                    return ((Sam3_Controls.CodeListRadioButtonList)fv_PAClaimType.FindControl("clrbl_LPIPayment")).SelectedValue;
                }
            }
            catch (System.Exception e)
            {
                return "-1";
            }
        }
    }
    /// <summary>
    /// Returns the raw text, which may be empty or not numeric;
    /// cvclrblClaimErrorType_OnServerValidate checks its length and format before converting it.
    /// </summary>
    public string SHPaidAmount
    {
        get
        {
            try
            {
                if (hf_SampleTypeNo.Value == "8")
                {
                    return ((System.Web.UI.WebControls.TextBox)dv_ClaimType.FindControl("tb_SHPaidAmount")).Text;
                }
                else
                {
                    return ((System.Web.UI.WebControls.TextBox)fv_PAClaimType.FindControl("tb_SHPaidAmount")).Text;
                }
            }
            catch (System.Exception e)
            {
                return "0";
            }
        }
    }
    /// <summary>
    /// Returns the text of rbtl_YesNo only when the sample type is not "4", the stage is "3" or "5"
    /// and the job type is "2" or "4". For example, stage "3" with job type "1" falls through to
    /// "False".
    /// </summary>
    public string FERequested
    {
        get
        {
            try
            {
                if ((SampleTypeNo != "4"))
                {
                    if (((AuditStageNo == "3") 
                                || (AuditStageNo == "5")))
                    {
                        if (((Session["SAMUserJobTypeNo"].ToString() == "2") 
                                    || (Session["SAMUserJobTypeNo"].ToString() == "4")))
                        {
                            return ((System.Web.UI.WebControls.RadioButtonList)dv_ClaimType.FindControl("rbtl_YesNo")).Text;
                        }
                    }
                }
                // false.ToString() yields "False", which is different from the "" returned when
                // reading fails, for example when the session value is absent.
                return false.ToString();
            }
            catch (System.Exception e)
            {
                return "";
            }
        }
    }
    /// <summary>
    /// Only job type "99" reads the rbtl_CETYesNo choice from fv_PAClaimType; every other job type
    /// gets an empty string.
    /// </summary>
    public string CETRequested
    {
        get
        {
            try
            {
                if ((Session["SAMUserJobTypeNo"].ToString() == "99"))
                {
                    return ((System.Web.UI.WebControls.RadioButtonList)fv_PAClaimType.FindControl("rbtl_CETYesNo")).Text;
                }
                else
                {
                    return "";
                }
            }
            catch (System.Exception e)
            {
                return "";
            }
        }
    }
    public string NetworkType
    {
        get
        {
            try
            {
                // Reads the network choice for sample "6" or "7" at stages "2", "4", "6" or "7",
                // or for sample "8" at stage "2". For example, sample "7" at stage "4" reads the
                // radio list, while sample "8" at stage "4" returns "".
                if ((
                            (((SampleTypeNo == "6") 
                                        || (SampleTypeNo == "7")) 
                                        && ((((AuditStageNo == "2") 
                                        || (AuditStageNo == "4")) 
                                        || (AuditStageNo == "6")) 
                                        || (AuditStageNo == "7"))) 
                            || ((SampleTypeNo == "8") 
                            && (AuditStageNo == "2"))))
                {
                    return ((System.Web.UI.WebControls.RadioButtonList)dv_ClaimType.FindControl("rbtl_NetworkType")).Text;
                }
                else
                {
                    return "";
                }
            }
            catch (System.Exception e)
            {
                return "";
            }
        }
    }
    public string Comment
    {
        get
        {
            try
            {
                // The comment box is read only at audit stage "9".
                if ((AuditStageNo == "9"))
                {
                    return ((System.Web.UI.WebControls.TextBox)fv_PAClaimType.FindControl("tb_Comment")).Text;
                }
                else
                {
                    return "";
                }
            }
            catch (System.Exception e)
            {
                return "";
            }
        }
    }
    /// <summary>
    /// For sample type "8", this and COBIndNo return "-1" because that view has no such lists; "-1"
    /// also covers read failures.
    /// </summary>
    public string COBTypeNo
    {
        get
        {
            try
            {
                if ((hf_SampleTypeNo.Value == "8"))
                {
                    return "-1";
                }
                else
                {
                    return ((Sam3_Controls.CodeListDropDown)fv_PAClaimType.FindControl("cldd_COBType")).SelectedValue;
                }
            }
            catch (System.Exception e)
            {
                return "-1";
            }
        }
    }
    public string COBIndNo
    {
        get
        {
            try
            {
                if ((hf_SampleTypeNo.Value == "8"))
                {
                    return "-1";
                }
                else
                {
                    return ((Sam3_Controls.CodeListDropDown)fv_PAClaimType.FindControl("cldd_COBIND")).SelectedValue;
                }
            }
            catch (System.Exception e)
            {
                return "-1";
            }
        }
    }
    /// <summary>
    /// Returns an empty string both for sample type "8" and when the text box cannot be found.
    /// </summary>
    public string ProjectID
    {
        get
        {
            try
            {
                if ((hf_SampleTypeNo.Value == "8"))
                {
                    return "";
                }
                else
                {
                    return ((System.Web.UI.WebControls.TextBox)fv_PAClaimType.FindControl("tb_ProjectID")).Text;
                }
            }
            catch (System.Exception e)
            {
                return "";
            }
        }
    }
    /// <summary>
    /// The setter writes the backing field and the hidden field together, so they stay in step
    /// within the request that sets them.
    /// </summary>
    public int ErrorCount
    {
        get
        {
            return _ErrorCount;
        }
        set
        {
            _ErrorCount = value;
            hf_ErrorCount.Value = value.ToString();
        }
    }
    public int InternalErrorCount
    {
        get
        {
            return _InternalErrorCount;
        }
        set
        {
            _InternalErrorCount = value;
            hf_InternalErrorCount.Value = value.ToString();
        }
    }
    public double TotalErrorAmount
    {
        get
        {
            return _TotalErrorAmount;
        }
        set
        {
            _TotalErrorAmount = value;
            hf_TotalErrorAmount.Value = value.ToString();
        }
    }
    /// <summary>
    /// Reflects the validator's state, so it is meaningful only after page validation has run. It
    /// returns false when the validator is missing.
    /// </summary>
    public bool CheckProcessorID
    {
        get
        {
            try
            {
                return ((System.Web.UI.WebControls.CustomValidator)fv_SingleClaim.FindControl("cv_tbCheckProcessorID")).IsValid;
            }
            catch (System.Exception e)
            {
                return false;
            }
        }
    }
    /// <summary>
    /// This has no catch, unlike the neighbouring checks, so a missing validator raises an
    /// exception to the caller.
    /// </summary>
    public bool CheckClaimErrorType
    {
        get
        {
            return ((System.Web.UI.WebControls.CustomValidator)fv_PAClaimType.FindControl("cv_clrblClaimErrorType")).IsValid;
        }
    }
    /// <summary>
    /// Reads the same validator as CheckClaimErrorType, so the two return the same result except
    /// that a failure here gives false.
    /// </summary>
    public bool CheckInternalError
    {
        get
        {
            try
            {
                return ((System.Web.UI.WebControls.CustomValidator)fv_PAClaimType.FindControl("cv_clrblClaimErrorType")).IsValid;
            }
            catch (System.Exception e)
            {
                return false;
            }
        }
    }
    /// <summary>
    /// The hidden fields are written first because Control_dv_ClaimType and the DataBound handlers
    /// read them. The modes are set before binding so each view binds in the intended mode.
    /// </summary>
    public void refresh(string uniqueclaimno, string auditstageno, string sampletypeno)
    {
        hf_UniqueClaimNo.Value = uniqueclaimno;
        hf_AuditStageNo.Value = auditstageno;
        hf_SampleTypeNo.Value = sampletypeno;
        Control_dv_ClaimType();
        // Must bind before fv_PAClaimType, because this binding's handler stores
        // Session["ERTeamTypeNo"], which fv_PAClaimType_OnDataBound reads.
        fv_SingleClaim.DataBind();
        // Only sample type "8" switches to the dv_ClaimType view and binds it; other types show
        // view index 0.
        if ((sampletypeno == "8"))
        {
            mv_ClaimType.SetActiveView(mvv_FPGClaimType);
            dv_ClaimType.DataBind();
        }
        else
        {
            mv_ClaimType.ActiveViewIndex = 0;
        }
        fv_PAClaimType.DataBind();
        Session["UniqueClaimNo"] = uniqueclaimno;
    }
    /// <summary>
    /// Rebinds only the claim header, which runs fv_SingleClaim_OnDataBound again and refreshes the
    /// link script and Session["ERTeamTypeNo"].
    /// </summary>
    public void HeaderRefresh()
    {
        fv_SingleClaim.DataBind();
    }
    /// <summary>
    /// Compares the edited list cbl_DCNNo with cbl_OriginDCNNo by item text, inserts texts that are
    /// new and deletes original entries that are gone. For example, origin {A, B} and edited {B, C}
    /// inserts C and deletes A.
    /// </summary>
    public void DCNUpdate()
    {
        System.Web.UI.WebControls.CheckBoxList cblupdate = ((System.Web.UI.WebControls.CheckBoxList)fv_PAClaimType.FindControl("cbl_DCNNo"));
        System.Web.UI.WebControls.CheckBoxList cblorigin = ((System.Web.UI.WebControls.CheckBoxList)fv_PAClaimType.FindControl("cbl_OriginDCNNo"));
        foreach (System.Web.UI.WebControls.ListItem item_update in cblupdate.Items)
        {
            bool insert = false;
            foreach (System.Web.UI.WebControls.ListItem item_origin in cblorigin.Items)
            {
                if ((item_update.Text == item_origin.Text))
                {
                    insert = true;
                    break;
                }
            }
            if ((insert == false))
            {
                // The same parameter object is reused, so its DefaultValue is overwritten before
                // each Insert call.
                sql_rptDCNNo.InsertParameters["ExtValue"].DefaultValue = item_update.Text.ToString();
                sql_rptDCNNo.Insert();
            }
        }
        // Deletes run after all inserts. They are keyed by the original item's Value, not by its
        // text.
        foreach (System.Web.UI.WebControls.ListItem item_origin in cblorigin.Items)
        {
            bool delete = false;
            foreach (System.Web.UI.WebControls.ListItem item_update in cblupdate.Items)
            {
                if ((item_origin.Text == item_update.Text))
                {
                    delete = true;
                    break;
                }
            }
            if ((delete == false))
            {
                sql_rptDCNNo.DeleteParameters["UniqueNo"].DefaultValue = item_origin.Value.ToString();
                sql_rptDCNNo.Delete();
            }
        }
    }
    /// <summary>
    /// Performs the same text-based comparison as DCNUpdate on cbl_iTNNo and cbl_OriginiTNNo,
    /// inserting and deleting through sql_rptiTNNo.
    /// </summary>
    public void iTNUpdate()
    {
        System.Web.UI.WebControls.CheckBoxList cblupdate = ((System.Web.UI.WebControls.CheckBoxList)fv_PAClaimType.FindControl("cbl_iTNNo"));
        System.Web.UI.WebControls.CheckBoxList cblorigin = ((System.Web.UI.WebControls.CheckBoxList)fv_PAClaimType.FindControl("cbl_OriginiTNNo"));
        foreach (System.Web.UI.WebControls.ListItem item_update in cblupdate.Items)
        {
            bool insert = false;
            foreach (System.Web.UI.WebControls.ListItem item_origin in cblorigin.Items)
            {
                if ((item_update.Text == item_origin.Text))
                {
                    insert = true;
                    break;
                }
            }
            if ((insert == false))
            {
                sql_rptiTNNo.InsertParameters["ExtValue"].DefaultValue = item_update.Text.ToString();
                sql_rptiTNNo.Insert();
            }
        }
        foreach (System.Web.UI.WebControls.ListItem item_origin in cblorigin.Items)
        {
            bool delete = false;
            foreach (System.Web.UI.WebControls.ListItem item_update in cblupdate.Items)
            {
                if ((item_origin.Text == item_update.Text))
                {
                    delete = true;
                    break;
                }
            }
            if ((delete == false))
            {
                sql_rptiTNNo.DeleteParameters["UniqueNo"].DefaultValue = item_origin.Value.ToString();
                sql_rptiTNNo.Delete();
            }
        }
    }
    protected void Page_Load(object sender, System.EventArgs e)
    {
    }
    /// <summary>
    /// Requires a non-blank processor id only when the adjudication type label is "M"; every other
    /// type passes. A missing label lands in the catch and fails validation.
    /// </summary>
    protected void cvtbCheckProcessorID_OnServerValidate(object sender, System.Web.UI.WebControls.ServerValidateEventArgs args)
    {
        try
        {
            // Trim means an id of only spaces counts as empty, so it fails for type "M".
            string processorid = ((System.Web.UI.WebControls.Label)fv_SingleClaim.FindControl("lbl_ProcessorID_Only")).Text.Trim().ToString();
            string adjtype = ((System.Web.UI.WebControls.Label)fv_SingleClaim.FindControl("lbl_AdjudicationType")).Text;
            if ((adjtype == "M"))
            {
                if (((processorid.Length == 0) 
                            || (processorid == null)))
                {
                    args.IsValid = false;
                }
                else
                {
                    args.IsValid = true;
                }
            }
            else
            {
                args.IsValid = true;
            }
        }
        catch (System.Exception ex)
        {
            args.IsValid = false;
        }
    }
    /// <summary>
    /// Accepts exactly three combinations. With no errors, the choice must be "3". With errors, the
    /// choice must be "1" when an amount differs, or "2" when no amount applies. Team "1" judges
    /// this by SHPaidAmount and other teams judge it by the total error amount.
    /// </summary>
    protected void cvclrblClaimErrorType_OnServerValidate(object sender, System.Web.UI.WebControls.ServerValidateEventArgs args)
    {
        string clrbl = ((Sam3_Controls.CodeListRadioButtonList)fv_PAClaimType.FindControl("clrbl_ClaimErrorType")).SelectedValue;
        // These conversions sit outside any try, so an empty or non-numeric hidden field throws
        // instead of marking the input invalid.
        int errcnt = System.Convert.ToInt32(hf_ErrorCount.Value);
        double totalamt = System.Convert.ToDouble(hf_TotalErrorAmount.Value);
        string allowableamt = ((System.Web.UI.WebControls.Label)fv_SingleClaim.FindControl("lbl_PaidAmountNoFormat")).Text;
        // Example for team "2" with errcnt 2: a totalamt of 0 allows only "2", and 15.5 allows
        // only "1". For team "1", a non-empty paid amount equal to lbl_PaidAmountNoFormat
        // satisfies neither branch, so no choice passes. Because of short-circuiting, allowableamt
        // is converted only in the team "1" numeric branch.
        if ((((errcnt == 0) 
                    && (clrbl == "3")) 
                    || (((errcnt > 0) 
                    && ((((Session["ERTeamTypeNo"].ToString() == "1") 
                    && ((SHPaidAmount.Length > 0) 
                    && isNumeric(SHPaidAmount, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands) 
                    && (System.Convert.ToDouble(SHPaidAmount) != System.Convert.ToDouble(allowableamt)))) 
                    || ((Session["ERTeamTypeNo"].ToString() != "1") 
                    && (totalamt > 0))) 
                    && (clrbl == "1"))) 
                    || ((errcnt > 0) 
                    && ((((Session["ERTeamTypeNo"].ToString() == "1") 
                    && (SHPaidAmount.Length == 0)) 
                    || ((Session["ERTeamTypeNo"].ToString() != "1") 
                    && (totalamt == 0))) 
                    && (clrbl == "2"))))))
        {
            args.IsValid = true;
        }
        else
        {
            args.IsValid = false;
        }
    }
    /// <summary>
    /// Points the claim link at the client script and stores the team type. Positions 1, 2, 3 and 4
    /// of DataKey.Values follow the order of the data keys declared for fv_SingleClaim.
    /// </summary>
    protected void fv_SingleClaim_OnDataBound(object sender, System.EventArgs e)
    {
        System.Web.UI.WebControls.LinkButton lbt = ((System.Web.UI.WebControls.LinkButton)fv_SingleClaim.FindControl("lbt_ClaimID"));
        // Produces, for example, ShowEtoEDetail2('A','B','6'); return false; where the trailing
        // return false stops the link from posting back.
        lbt.OnClientClick = (("ShowEtoEDetail2(\'" 
                    + (fv_SingleClaim.DataKey.Values[1].ToString() + ("\',\'" 
                    + (fv_SingleClaim.DataKey.Values[4].ToString() + ("\',\'" 
                    + (hf_SampleTypeNo.Value + "\')")))))) 
                    + "; return false;");
        // Other handlers and validators read this session value, so it is only current after this
        // view has bound.
        Session["ERTeamTypeNo"] = fv_SingleClaim.DataKey.Values[2].ToString();
    }
    /// <summary>
    /// When a claim outside sample type "8" has only internal errors, the claim error type must be
    /// "2". Other cases pass.
    /// </summary>
    protected void cvClaimErrorTypeWithOnlyInternalError_OnServerValidate(object sender, System.Web.UI.WebControls.ServerValidateEventArgs args)
    {
        int ic = 0;
        int oc = 0;
        // Parsing happens before the try, so an empty hidden field, or a count outside the Int16
        // range of -32768 to 32767, throws instead of failing validation.
        ic = System.Convert.ToInt16(hf_InternalErrorCount.Value.ToString());
        // oc is the number of errors that are not internal. For example, ErrorCount 3 with
        // InternalErrorCount 3 gives oc 0 and requires "2", while internal 1 gives oc 2 and
        // passes.
        oc = (System.Convert.ToInt16(hf_ErrorCount.Value.ToString()) - System.Convert.ToInt16(hf_InternalErrorCount.Value.ToString()));
        try
        {
            if ((
                        (ic > 0) 
                        && ((oc == 0) 
                        && (hf_SampleTypeNo.Value != "8"))))
            {
                if ((((Sam3_Controls.CodeListRadioButtonList)fv_PAClaimType.FindControl("clrbl_ClaimErrorType")).SelectedValue == "2"))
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
                args.IsValid = true;
            }
        }
        catch (System.Exception ex)
        {
            args.IsValid = false;
        }
    }
    /// <summary>
    /// Editing is allowed for job type "1" at stages "2", "4" or "6", and for job type "3" at stage
    /// "7". The same condition appears in both DataBound handlers, so change all three together.
    /// </summary>
    private void Control_dv_ClaimType()
    {
        if ((((Session["SAMUserJobTypeNo"].ToString() == "1") 
                    && ((hf_AuditStageNo.Value == "2") 
                    || ((hf_AuditStageNo.Value == "4") 
                    || (hf_AuditStageNo.Value == "6")))) 
                    || ((Session["SAMUserJobTypeNo"].ToString() == "3") 
                    && (hf_AuditStageNo.Value == "7"))))
        {
            fv_PAClaimType.ChangeMode(System.Web.UI.WebControls.FormViewMode.Edit);
            dv_ClaimType.ChangeMode(System.Web.UI.WebControls.DetailsViewMode.Edit);
        }
        else
        {
            fv_PAClaimType.ChangeMode(System.Web.UI.WebControls.FormViewMode.ReadOnly);
            dv_ClaimType.ChangeMode(System.Web.UI.WebControls.DetailsViewMode.ReadOnly);
        }
    }
    /// <summary>
    /// Handles adding and removing entries in cbl_DCNNo. The new item takes its text from tb_DCNNo
    /// and its value from Session["SelectedUserNo"], which is read even for Remove.
    /// </summary>
    protected void btLogin_OnCommand(object sender, System.Web.UI.WebControls.CommandEventArgs e)
    {
        System.Web.UI.WebControls.CheckBoxList cbl = ((System.Web.UI.WebControls.CheckBoxList)fv_PAClaimType.FindControl("cbl_DCNNo"));
        System.Web.UI.WebControls.ListItem op = new System.Web.UI.WebControls.ListItem(((System.Web.UI.WebControls.TextBox)fv_PAClaimType.FindControl("tb_DCNNo")).Text, Session["SelectedUserNo"].ToString());
        if ((e.CommandName == "Add_DCNNo"))
        {
            // Stops when cvcblDCNNo_OnServerValidate has marked the typed text as not numeric,
            // leaving the text box unchanged.
            if ((((System.Web.UI.WebControls.CustomValidator)fv_PAClaimType.FindControl("cv_cblDCNNo")).IsValid != true))
            {
                return;
            }
            bool exist = false;
            foreach (System.Web.UI.WebControls.ListItem item in cbl.Items)
            {
                if ((item.Text == op.Text))
                {
                    exist = true;
                    break;
                }
            }
            // Duplicate texts are skipped, but the text box below is cleared in either case.
            if ((exist == false))
            {
                cbl.Items.Add(op);
            }
            ((System.Web.UI.WebControls.TextBox)fv_PAClaimType.FindControl("tb_DCNNo")).Text = "";
        }
        else
        {
            if ((e.CommandName == "Remove_DCNNo"))
            {
                // Walks backwards so that RemoveAt does not shift the indices of items still to be
                // checked.
                for (int i = (cbl.Items.Count - 1); (i >= 0); i--)
                {
                    if ((cbl.Items[i].Selected == true))
                    {
                        cbl.Items.RemoveAt(i);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Works the same way as the DCN handler but consults no validator, so any text, including an
    /// empty one, is added once.
    /// </summary>
    protected void btAddiTNNo_OnCommand(object sender, System.Web.UI.WebControls.CommandEventArgs e)
    {
        System.Web.UI.WebControls.CheckBoxList cbl = ((System.Web.UI.WebControls.CheckBoxList)fv_PAClaimType.FindControl("cbl_iTNNo"));
        System.Web.UI.WebControls.ListItem op = new System.Web.UI.WebControls.ListItem(((System.Web.UI.WebControls.TextBox)fv_PAClaimType.FindControl("tb_iTNNo")).Text, Session["SelectedUserNo"].ToString());
        if ((e.CommandName == "Add_iTNNo"))
        {
            bool Exist = false;
            foreach (System.Web.UI.WebControls.ListItem item in cbl.Items)
            {
                if ((item.Text == op.Text))
                {
                    Exist = true;
                    break;
                }
            }
            if ((Exist == false))
            {
                cbl.Items.Add(op);
            }
            ((System.Web.UI.WebControls.TextBox)fv_PAClaimType.FindControl("tb_iTNNo")).Text = "";
        }
        else
        {
            if ((e.CommandName == "Remove_iTNNo"))
            {
                for (int i = (cbl.Items.Count - 1); (i >= 0); i--)
                {
                    if ((cbl.Items[i].Selected == true))
                    {
                        cbl.Items.RemoveAt(i);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Accepts text that parses as a double under NumberStyles.Float in the current culture. For
    /// example, " 12.5 " and "1e3" pass, while "1,000" and an empty box fail because thousands
    /// separators are not allowed.
    /// </summary>
    protected void cvcblDCNNo_OnServerValidate(object sender, System.Web.UI.WebControls.ServerValidateEventArgs e)
    {
        try
        {
            string dcnno = ((System.Web.UI.WebControls.TextBox)fv_PAClaimType.FindControl("tb_DCNNo")).Text;
            if (isNumeric(dcnno, System.Globalization.NumberStyles.Float))
            {
                e.IsValid = true;
            }
            else
            {
                e.IsValid = false;
            }
        }
        catch (System.Exception ex)
        {
            e.IsValid = false;
        }
    }
    /// <summary>
    /// Reports only whether parsing succeeded; the parsed value is discarded.
    /// </summary>
    private static bool isNumeric(string val, System.Globalization.NumberStyles NumberStyle)
    {
        double result = 0;
        return double.TryParse(val, NumberStyle, System.Globalization.CultureInfo.CurrentCulture, out result);
    }
    protected void fv_PAClaimType_OnDataBound(object sender, System.EventArgs e)
    {
        // In the editable case, the radio lists are preselected from hidden labels holding the
        // stored values. Item 0 and item 1 are assumed to be the first and second choices.
        if ((((Session["SAMUserJobTypeNo"].ToString() == "1") 
                    && ((AuditStageNo == "2") 
                    || ((AuditStageNo == "4") 
                    || (AuditStageNo == "6")))) 
                    || ((Session["SAMUserJobTypeNo"].ToString() == "3") 
                    && (AuditStageNo == "7"))))
        {
            if ((((System.Web.UI.WebControls.Label)fv_PAClaimType.FindControl("lbl_ClaimForm")).Text == "1"))
            {
                ((Sam3_Controls.CodeListRadioButtonList)fv_PAClaimType.FindControl("clrb_ClaimForm")).Items[0].Selected = true;
            }
            else
            {
                // Any label text other than "1" or "2" leaves the claim-form list with no
                // selection; the LPI labels below work the same way with "True" and "False".
                if ((((System.Web.UI.WebControls.Label)fv_PAClaimType.FindControl("lbl_ClaimForm")).Text == "2"))
                {
                    ((Sam3_Controls.CodeListRadioButtonList)fv_PAClaimType.FindControl("clrb_ClaimForm")).Items[1].Selected = true;
                }
            }
            if ((((System.Web.UI.WebControls.Label)fv_PAClaimType.FindControl("lbl_LPIPayment")).Text == "True"))
            {
                ((Sam3_Controls.CodeListRadioButtonList)fv_PAClaimType.FindControl("clrbl_LPIPayment")).Items[0].Selected = true;
            }
            else
            {
                if ((((System.Web.UI.WebControls.Label)fv_PAClaimType.FindControl("lbl_LPIPayment")).Text == "False"))
                {
                    ((Sam3_Controls.CodeListRadioButtonList)fv_PAClaimType.FindControl("clrbl_LPIPayment")).Items[1].Selected = true;
                }
            }
        }
        else
        {
            // Job types "99" and "4" see the pn_CPC panel. Data key 3 equal to "True" shows its
            // read-only version, and anything else shows the editable one.
            if (((Session["SAMUserJobTypeNo"].ToString() == "99") 
                        || (Session["SAMUserJobTypeNo"].ToString() == "4")))
            {
                ((System.Web.UI.WebControls.Panel)fv_PAClaimType.FindControl("pn_CPC")).Visible = true;
                if ((fv_SingleClaim.DataKey.Values[3].ToString() == "True"))
                {
                    ((System.Web.UI.WebControls.Panel)fv_PAClaimType.FindControl("pn_CPC_Edit")).Visible = false;
                    ((System.Web.UI.WebControls.Panel)fv_PAClaimType.FindControl("pn_CPC_RO")).Visible = true;
                }
                else
                {
                    ((System.Web.UI.WebControls.Panel)fv_PAClaimType.FindControl("pn_CPC_Edit")).Visible = true;
                    ((System.Web.UI.WebControls.Panel)fv_PAClaimType.FindControl("pn_CPC_RO")).Visible = false;
                }
            }
        }
        // Depends on Session["ERTeamTypeNo"] set when fv_SingleClaim bound; team "3" hides both
        // the label cell and the value cell of the paid amount.
        if ((Session["ERTeamTypeNo"].ToString() == "3"))
        {
            fv_PAClaimType.FindControl("td_SHPaidAmountH").Visible = false;
            fv_PAClaimType.FindControl("td_SHPaidAmount").Visible = false;
        }
        else
        {
            fv_PAClaimType.FindControl("td_SHPaidAmountH").Visible = true;
            fv_PAClaimType.FindControl("td_SHPaidAmount").Visible = true;
        }
    }
    /// <summary>
    /// Shows or hides rows of dv_ClaimType by position, so the indices must match the field order
    /// in its markup. The first block resets rows 2 and 3 to visible and rows 4 to 7 to hidden
    /// before any case applies.
    /// </summary>
    protected void dv_ClaimType_OnDataBound(object sender, System.EventArgs e)
    {
        dv_ClaimType.Rows[2].Visible = true;
        dv_ClaimType.Rows[3].Visible = true;
        dv_ClaimType.Rows[4].Visible = false;
        dv_ClaimType.Rows[5].Visible = false;
        dv_ClaimType.Rows[6].Visible = false;
        dv_ClaimType.Rows[7].Visible = false;
        // Sample types "6", "7" and "8" swap rows 2 and 3 for row 7, which holds the network
        // choice.
        if (((hf_SampleTypeNo.Value == "6") 
                    || ((hf_SampleTypeNo.Value == "7") 
                    || (hf_SampleTypeNo.Value == "8"))))
        {
            dv_ClaimType.Rows[2].Visible = false;
            dv_ClaimType.Rows[3].Visible = false;
            dv_ClaimType.Rows[7].Visible = true;
            if ((((Session["SAMUserJobTypeNo"].ToString() == "1") 
                            && ((AuditStageNo == "2") 
                            || ((AuditStageNo == "4") 
                            || (AuditStageNo == "6")))) 
                            || ((Session["SAMUserJobTypeNo"].ToString() == "3") 
                            && (AuditStageNo == "7"))))
            {
                // Preselects the network radio from lbl_Network, with "1" giving item 0 and "2"
                // giving item 1. That selection is what NetworkType later returns.
                if ((((System.Web.UI.WebControls.Label)dv_ClaimType.FindControl("lbl_Network")).Text == "1"))
                {
                    ((System.Web.UI.WebControls.RadioButtonList)dv_ClaimType.FindControl("rbtl_NetworkType")).Items[0].Selected = true;
                }
                else
                {
                    if ((((System.Web.UI.WebControls.Label)dv_ClaimType.FindControl("lbl_Network")).Text == "2"))
                    {
                        ((System.Web.UI.WebControls.RadioButtonList)dv_ClaimType.FindControl("rbtl_NetworkType")).Items[1].Selected = true;
                    }
                }
            }
            // At stage "10", only job types "2" and "4" see rows 5 and 6 with the editable CET
            // panel; other job types keep both rows hidden from the reset.
            if ((AuditStageNo == "10"))
            {
                if (((Session["SAMUserJobTypeNo"].ToString() == "2") 
                            || (Session["SAMUserJobTypeNo"].ToString() == "4")))
                {
                    dv_ClaimType.Rows[5].Visible = true;
                    dv_ClaimType.Rows[6].Visible = true;
                    dv_ClaimType.FindControl("pn_CETRequestRO").Visible = false;
                    dv_ClaimType.FindControl("pn_CETRequest").Visible = true;
                }
            }
            else
            {
                // Stage "9" with sample "6" shows only row 5, with the read-only CET panel.
                if (((AuditStageNo == "9") 
                            && (hf_SampleTypeNo.Value == "6")))
                {
                    dv_ClaimType.Rows[5].Visible = true;
                    dv_ClaimType.Rows[6].Visible = false;
                    dv_ClaimType.FindControl("pn_CETRequestRO").Visible = true;
                    dv_ClaimType.FindControl("pn_CETRequest").Visible = false;
                }
                else
                {
                    dv_ClaimType.Rows[5].Visible = false;
                    dv_ClaimType.Rows[6].Visible = false;
                }
            }
        }
        else
        {
            // Job type "2" at stage "3", or job type "4" at stage "3" or "5", may edit the FE
            // request, but row 4 appears only when ClaimErrorTypeNo is "1".
            if ((((Session["SAMUserJobTypeNo"].ToString() == "2") 
                        && (AuditStageNo == "3")) 
                        || ((Session["SAMUserJobTypeNo"].ToString() == "4") 
                        && ((AuditStageNo == "3") 
                        || (AuditStageNo == "5")))))
            {
                if ((ClaimErrorTypeNo == "1"))
                {
                    dv_ClaimType.Rows[4].Visible = true;
                    dv_ClaimType.FindControl("pn_FERequestName").Visible = false;
                    dv_ClaimType.FindControl("pn_FERequest").Visible = true;
                    // Preselects rbtl_YesNo from lbl_YesNo, which FERequested then reads; texts
                    // other than "Yes" or "No" leave it unselected.
                    if ((((System.Web.UI.WebControls.Label)dv_ClaimType.FindControl("lbl_YesNo")).Text == "Yes"))
                    {
                        ((System.Web.UI.WebControls.RadioButtonList)dv_ClaimType.FindControl("rbtl_YesNo")).Items[0].Selected = true;
                    }
                    else
                    {
                        if ((((System.Web.UI.WebControls.Label)dv_ClaimType.FindControl("lbl_YesNo")).Text == "No"))
                        {
                            ((System.Web.UI.WebControls.RadioButtonList)dv_ClaimType.FindControl("rbtl_YesNo")).Items[1].Selected = true;
                        }
                    }
                }
            }
            else
            {
                // Other users still see row 4 for claim error type "1", but only as the read-only
                // name panel.
                if ((ClaimErrorTypeNo == "1"))
                {
                    dv_ClaimType.Rows[4].Visible = true;
                    dv_ClaimType.FindControl("pn_FERequestName").Visible = true;
                    dv_ClaimType.FindControl("pn_FERequest").Visible = false;
                }
            }
        }
    }
}
