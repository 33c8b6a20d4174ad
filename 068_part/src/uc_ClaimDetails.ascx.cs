/*
 * The control shows one claim across four DetailsViews (two columns of claim details, a comments
 * view and a panel sign-off view) and switches them between read-only and edit modes. A host page
 * calls Refresh to load a claim, then Submit or SubmitAll when a command button is pressed. These
 * store the request in hidden fields, switch validator groups on or off, and then update the
 * views, open the not-audited-reason popup, or run the unhold stored procedure. The data sources'
 * Updated handlers return each view to read-only and rebind it; those for the second column and
 * the panel sign-off also raise the uc_ClaimDetails event with the chosen audit result and
 * not-audited reason. Text-change handlers on the amount boxes recompute the panel paid amount and
 * move focus to the next field.
 */
using System;
using System.Web.Security;
using System.Web.Configuration;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class VELLENOR_uc_ClaimDetails : System.Web.UI.UserControl
{
    /// <summary>
    /// Raised by sub_PostSubmit after a save or an unhold. Subscribers get values copied from
    /// hidden fields, so they see whatever was last selected in the audit-result dropdown and the
    /// reason popup, not values read at raise time.
    /// </summary>
    public event EventHandler<ClaimDetailsEventArgs> uc_ClaimDetails;

    /// <summary>
    /// Nothing is set up on load. All state comes from Refresh, Submit and SubmitAll calls made by
    /// the host page and from the control events below.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// The arguments are kept in hidden fields so they survive postbacks and are there for the
    /// validators and handlers that read them later. Hidden fields are set before any mode change
    /// or bind, because the stage and mode checks below read the fields, not the parameters.
    /// </summary>
    public void Refresh(string vMode, string vUserNo, string vTransaction, string vUniqueClaimNo, string vPaymentErrorCount, string vProcessingErrorCount, string vAuditStageNo)
    {
        hf_ViewMode.Value = vMode;
        hf_UniqueClaimNo.Value = vUniqueClaimNo;
        hf_PaymentErrorCount.Value = vPaymentErrorCount;
        hf_ProcessingErrorCount.Value = vProcessingErrorCount;
        hf_Transaction.Value = vTransaction;
        hf_AuditStageNo.Value = vAuditStageNo;

        // Set before the DataBind calls further down, so any select run by sql_Submit during those
        // binds uses this transaction value.
        sql_Submit.SelectParameters["Transaction"].DefaultValue = vTransaction;

        // Mode strings are compared exactly. Any other value, such as "" or "view", leaves every
        // view in the mode it already had before the rebind.
        if (hf_ViewMode.Value == "View")
        {
            dv_ClaimDetailsCol1.ChangeMode(DetailsViewMode.ReadOnly);
            dv_ClaimDetailsCol2.ChangeMode(DetailsViewMode.ReadOnly);
            dv_ClaimDetailsComments.ChangeMode(DetailsViewMode.ReadOnly);

            // Read-only sign-off covers stages "4" and "11". The edit branch switches the sign-off
            // view to Edit only for "4", so under "11" the sign-off view keeps its previous mode
            // in edit mode.
            if (hf_AuditStageNo.Value == "4" || hf_AuditStageNo.Value == "11")
                dv_PanelSignOff.ChangeMode(DetailsViewMode.ReadOnly);

            // Only in view mode, each column-2 header containing the note has it cut out in place.
            // For example, "Paid (do not include surcharge amounts)" becomes "Paid " with its
            // trailing space kept.
            foreach (DataControlField df in dv_ClaimDetailsCol2.Fields)
                if (df.HeaderText.Contains("(do not include surcharge amounts)"))
                    df.HeaderText = df.HeaderText.Replace("(do not include surcharge amounts)", "");
        }
        else if (hf_ViewMode.Value == "Edit")
        {
            dv_ClaimDetailsCol1.ChangeMode(DetailsViewMode.Edit);
            dv_ClaimDetailsCol2.ChangeMode(DetailsViewMode.Edit);
            dv_ClaimDetailsComments.ChangeMode(DetailsViewMode.Edit);

            if (hf_AuditStageNo.Value == "4")
                dv_PanelSignOff.ChangeMode(DetailsViewMode.Edit);
        }

        // Binding after ChangeMode makes each view render the template for its new mode. The
        // sign-off view is bound only for the same two stages that make it visible in
        // dv_ClaimDetails_DataBound.
        dv_ClaimDetailsCol1.DataBind();
        dv_ClaimDetailsCol2.DataBind();
        dv_ClaimDetailsComments.DataBind();

        if (hf_AuditStageNo.Value == "4" || hf_AuditStageNo.Value == "11")
            dv_PanelSignOff.DataBind();
    }

    /// <summary>
    /// Takes three deductions away from a base amount and writes the result into the column-2
    /// label. The base is the total paid amount when the SH box is empty, and the SH amount
    /// otherwise. Example: total 1000, SH empty, MEP 100, auth correction 50, savings 25 gives
    /// 1000-175 = 825. With SH 900 the same deductions give 725. Convert.ToString writes the double
    /// as is, so 825 shows as "825".
    /// </summary>
    protected void CalculatePanelPaidAmount()
    {
        var amtPaidByPanel = getTextBoxValue("lbl_AmtPaidByPanel");
        var shAmtPaid = getTextBoxValue("tb_SHPaidAmount");
        var totalPaidAmount = getTextBoxValue("tb_TotalPaidAmount");
        var mepSavings = getTextBoxValue("tb_MepCcrMnrSavings");
        var authCorrection = getTextBoxValue("tb_PanelAuthCorrectionAmount");
        var savings = getTextBoxValue("tb_PanelSavingsAmount");
        // The base is chosen by whether the SH box has any text, not by whether that text parses.
        // Text that fails to parse reaches the sum as 0 through getTextBoxValue, so the deductions
        // are then taken from 0.
        bool termFlag = !string.IsNullOrEmpty(((TextBox)dv_ClaimDetailsCol2.FindControl("tb_SHPaidAmount")).Text);
        if (termFlag == false)
        {
            amtPaidByPanel = totalPaidAmount - mepSavings - authCorrection - savings;
        }
        else
        {
            amtPaidByPanel = shAmtPaid - mepSavings - authCorrection - savings;
        }

        // The cast to Label must succeed and the control must exist in column 2's current
        // template. The code does not check for null, so this handler depends on column 2 being in
        // the mode that holds the label.
        Label tbAmtPaidByPanel = dv_ClaimDetailsCol2.FindControl("lbl_AmtPaidByPanel") as Label;
        tbAmtPaidByPanel.Text = Convert.ToString(amtPaidByPanel);
    }


    /// <summary>
    /// Gives 0 when the id is not found in column 2, is not a TextBox, is empty, or fails to parse.
    /// TryParse with no culture argument uses the current culture, so "1,234.5" reads as 1234.5
    /// under a culture that uses a comma thousands separator.
    /// </summary>
    private double getTextBoxValue(string textBoxId)
    {
        double retval = 0;
        TextBox textBox = dv_ClaimDetailsCol2.FindControl(textBoxId) as TextBox;
        if (textBox != null && !string.IsNullOrEmpty(textBox.Text))
        {
            double.TryParse(textBox.Text, out retval);
        }
        return retval;
    }

    /// <summary>
    /// Raises the event only when something is subscribed. AuditResultNo and NotAuditedReason come
    /// from hf_ClaimErrorNo and hf_NotAuditedReasonNo, which are filled by the dropdown and
    /// reason-list SelectedIndexChanged handlers. hf_NotAuditedComments is passed as it stands.
    /// </summary>
    protected void sub_PostSubmit()
    {
        if (uc_ClaimDetails != null)
        {
            ClaimDetailsEventArgs arg;
            arg = new ClaimDetailsEventArgs();
            arg.AuditResultNo = hf_ClaimErrorNo.Value;
            arg.NotAuditedReason = hf_NotAuditedReasonNo.Value;
            arg.NotAuditedComments = hf_NotAuditedComments.Value;
			uc_ClaimDetails(this, arg);
        }
    }
    
    /// <summary>
    /// Reads each validator's current IsValid and does not run validation itself, so the answer
    /// reflects the latest validation pass. Every named validator must be found in its view's
    /// current template, because the casts are not null-checked. The &amp;&amp; chain stops at the
    /// first invalid one.
    /// </summary>
    protected bool ClaimDetailsIsValid()
    {
        return ((CustomValidator)dv_ClaimDetailsCol1.FindControl("cv_dd_NHAuditResult")).IsValid
            && ((CustomValidator)dv_ClaimDetailsCol1.FindControl("cv_tb_SolrarioReceivedDate")).IsValid
            && ((CustomValidator)dv_ClaimDetailsCol1.FindControl("cv_tb_LPIDueDate")).IsValid
            && ((CustomValidator)dv_ClaimDetailsCol1.FindControl("cv_tb_DateOfPanelCall")).IsValid
            && ((RequiredFieldValidator)dv_ClaimDetailsCol1.FindControl("rfv_tb_SolrarioReceivedDate")).IsValid

            && ((RequiredFieldValidator)dv_ClaimDetailsCol2.FindControl("rfv_TotalBilledAmount")).IsValid
            && ((CustomValidator)dv_ClaimDetailsCol2.FindControl("cv_tb_SHPaidAmount")).IsValid
            && ((RequiredFieldValidator)dv_ClaimDetailsCol2.FindControl("rfv_tb_PanelSavingsAmount")).IsValid
            && ((RequiredFieldValidator)dv_ClaimDetailsCol2.FindControl("rfv_tb_PanelAuthCorrectionAmount")).IsValid

            && ((CustomValidator)dv_ClaimDetailsCol2.FindControl("cv_dd_StoplossNotification")).IsValid
            && ((CustomValidator)dv_ClaimDetailsCol1.FindControl("cv_dd_IsPar")).IsValid
            && ((CustomValidator)dv_ClaimDetailsCol1.FindControl("cv_dd_FundingType")).IsValid

            && ((RequiredFieldValidator)dv_ClaimDetailsCol1.FindControl("rfv_tb_AccountName")).IsValid
            && ((RequiredFieldValidator)dv_ClaimDetailsCol1.FindControl("rfv_tb_AccountNo")).IsValid

            && ((RequiredFieldValidator)dv_ClaimDetailsCol2.FindControl("rfv_tb_FacilityName")).IsValid
            && ((RequiredFieldValidator)dv_ClaimDetailsCol2.FindControl("rfv_tb_FacilityTIN")).IsValid
            && ((CustomValidator)dv_ClaimDetailsCol2.FindControl("cv_dd_PanelLOC")).IsValid;
    }

    // ### ---- CLAIM SECTION DETAILS   START HERE ------------ ### 
    protected void TurnOffClaimDetailsValidation()
    {
        ((CustomValidator)dv_ClaimDetailsCol1.FindControl("cv_dd_NHAuditResult")).Enabled = false;
        ((RequiredFieldValidator)dv_ClaimDetailsCol2.FindControl("rfv_TotalBilledAmount")).Enabled = false;
        ((RequiredFieldValidator)dv_ClaimDetailsCol1.FindControl("rfv_tb_SolrarioReceivedDate")).Enabled = false;
        ((CustomValidator)dv_ClaimDetailsCol2.FindControl("cv_tb_SHPaidAmount")).Enabled = false;
        ((RequiredFieldValidator)dv_ClaimDetailsCol2.FindControl("rfv_tb_PanelSavingsAmount")).Enabled = false;
        ((RequiredFieldValidator)dv_ClaimDetailsCol2.FindControl("rfv_tb_PanelAuthCorrectionAmount")).Enabled = false;
        ((CustomValidator)dv_ClaimDetailsCol2.FindControl("cv_dd_StoplossNotification")).Enabled = false;
        ((CustomValidator)dv_ClaimDetailsCol1.FindControl("cv_dd_IsPar")).Enabled = false;
        ((CustomValidator)dv_ClaimDetailsCol1.FindControl("cv_dd_FundingType")).Enabled = false;

        ((RequiredFieldValidator)dv_ClaimDetailsCol1.FindControl("rfv_tb_AccountName")).Enabled = false;
        ((RequiredFieldValidator)dv_ClaimDetailsCol1.FindControl("rfv_tb_AccountNo")).Enabled = false;

        ((RequiredFieldValidator)dv_ClaimDetailsCol2.FindControl("rfv_tb_FacilityName")).Enabled = false;
        ((RequiredFieldValidator)dv_ClaimDetailsCol2.FindControl("rfv_tb_FacilityTIN")).Enabled = false;
        ((CustomValidator)dv_ClaimDetailsCol2.FindControl("cv_dd_PanelLOC")).Enabled = false;

        ((RequiredFieldValidator)dv_ClaimDetailsCol2.FindControl("rfv_TotalPaidAmount")).Enabled = false;
    }

    /// <summary>
    /// TurnOff and TurnOn switch the same fifteen column validators. A disabled ASP.NET validator
    /// reports IsValid as true, so switching them off lets the hold and not-audited paths save
    /// without the required fields. Switching them on before ClaimDetailsIsValid makes the submit
    /// path depend on them.
    /// </summary>
    protected void TurnOnClaimDetailsValidation()
    {
        ((CustomValidator)dv_ClaimDetailsCol1.FindControl("cv_dd_NHAuditResult")).Enabled = true;
        ((RequiredFieldValidator)dv_ClaimDetailsCol2.FindControl("rfv_TotalBilledAmount")).Enabled = true;
        ((RequiredFieldValidator)dv_ClaimDetailsCol1.FindControl("rfv_tb_SolrarioReceivedDate")).Enabled = true;
        ((CustomValidator)dv_ClaimDetailsCol2.FindControl("cv_tb_SHPaidAmount")).Enabled = true;
        ((RequiredFieldValidator)dv_ClaimDetailsCol2.FindControl("rfv_tb_PanelSavingsAmount")).Enabled = true;
        ((RequiredFieldValidator)dv_ClaimDetailsCol2.FindControl("rfv_tb_PanelAuthCorrectionAmount")).Enabled = true;
        ((CustomValidator)dv_ClaimDetailsCol2.FindControl("cv_dd_StoplossNotification")).Enabled = true;
        ((CustomValidator)dv_ClaimDetailsCol1.FindControl("cv_dd_IsPar")).Enabled = true;
        ((CustomValidator)dv_ClaimDetailsCol1.FindControl("cv_dd_FundingType")).Enabled = true;

        ((RequiredFieldValidator)dv_ClaimDetailsCol1.FindControl("rfv_tb_AccountName")).Enabled = true;
        ((RequiredFieldValidator)dv_ClaimDetailsCol1.FindControl("rfv_tb_AccountNo")).Enabled = true;

        ((RequiredFieldValidator)dv_ClaimDetailsCol2.FindControl("rfv_tb_FacilityName")).Enabled = true;
        ((RequiredFieldValidator)dv_ClaimDetailsCol2.FindControl("rfv_tb_FacilityTIN")).Enabled = true;
        ((CustomValidator)dv_ClaimDetailsCol2.FindControl("cv_dd_PanelLOC")).Enabled = true;

        ((RequiredFieldValidator)dv_ClaimDetailsCol2.FindControl("rfv_TotalPaidAmount")).Enabled = true;
    }
    // ### ---- CLAIM SECTION DETAILS   END HERE ------------ ### 

    // ### ---- PANEL SIGN OFF   START HERE ------------ ### 
    protected bool PanelSignoffIsValid()
    {
        // Sixteen custom validators, as an AuditResponse and a BO check for each of eight sign-off
        // groups. All of them must pass, and each must be found in the sign-off view's current
        // template.
        return ((CustomValidator)dv_PanelSignOff.FindControl("cv_CSEAuditResponse")).IsValid
            && ((CustomValidator)dv_PanelSignOff.FindControl("cv_CSEBO")).IsValid
            && ((CustomValidator)dv_PanelSignOff.FindControl("cv_MedicalContractingAuditResponse")).IsValid
            && ((CustomValidator)dv_PanelSignOff.FindControl("cv_MedicalContractingBO")).IsValid
            && ((CustomValidator)dv_PanelSignOff.FindControl("cv_StopLossGroupAuditResponse")).IsValid
            && ((CustomValidator)dv_PanelSignOff.FindControl("cv_StopLossGroupBO")).IsValid
            && ((CustomValidator)dv_PanelSignOff.FindControl("cv_ComplianceAuditResponse")).IsValid
            && ((CustomValidator)dv_PanelSignOff.FindControl("cv_ComplianceBO")).IsValid
            && ((CustomValidator)dv_PanelSignOff.FindControl("cv_EligibilityAuditResponse")).IsValid
            && ((CustomValidator)dv_PanelSignOff.FindControl("cv_EligibilityBO")).IsValid
            && ((CustomValidator)dv_PanelSignOff.FindControl("cv_LifesourceContractingAuditResponse")).IsValid
            && ((CustomValidator)dv_PanelSignOff.FindControl("cv_LifesourceContractingBO")).IsValid
            && ((CustomValidator)dv_PanelSignOff.FindControl("cv_EmployerServicesAuditResponse")).IsValid
            && ((CustomValidator)dv_PanelSignOff.FindControl("cv_EmployerServicesBO")).IsValid
            && ((CustomValidator)dv_PanelSignOff.FindControl("cv_MedicalManagementAuditResponse")).IsValid
            && ((CustomValidator)dv_PanelSignOff.FindControl("cv_MedicalManagementBO")).IsValid;
    }

    /// <summary>
    /// Switches off the same sixteen sign-off validators, for the hold and not-audited paths of
    /// SubmitAll.
    /// </summary>
    protected void TurnOffPanelValidation()
    {
        ((CustomValidator)dv_PanelSignOff.FindControl("cv_CSEAuditResponse")).Enabled = false;
        ((CustomValidator)dv_PanelSignOff.FindControl("cv_CSEBO")).Enabled = false;
        ((CustomValidator)dv_PanelSignOff.FindControl("cv_MedicalContractingAuditResponse")).Enabled = false;
        ((CustomValidator)dv_PanelSignOff.FindControl("cv_MedicalContractingBO")).Enabled = false;
        ((CustomValidator)dv_PanelSignOff.FindControl("cv_StopLossGroupAuditResponse")).Enabled = false;
        ((CustomValidator)dv_PanelSignOff.FindControl("cv_StopLossGroupBO")).Enabled = false;
        ((CustomValidator)dv_PanelSignOff.FindControl("cv_ComplianceAuditResponse")).Enabled = false;
        ((CustomValidator)dv_PanelSignOff.FindControl("cv_ComplianceBO")).Enabled = false;
        ((CustomValidator)dv_PanelSignOff.FindControl("cv_EligibilityAuditResponse")).Enabled = false;
        ((CustomValidator)dv_PanelSignOff.FindControl("cv_EligibilityBO")).Enabled = false;
        ((CustomValidator)dv_PanelSignOff.FindControl("cv_LifesourceContractingAuditResponse")).Enabled = false;
        ((CustomValidator)dv_PanelSignOff.FindControl("cv_LifesourceContractingBO")).Enabled = false;
        ((CustomValidator)dv_PanelSignOff.FindControl("cv_EmployerServicesAuditResponse")).Enabled = false;
        ((CustomValidator)dv_PanelSignOff.FindControl("cv_EmployerServicesBO")).Enabled = false;
        ((CustomValidator)dv_PanelSignOff.FindControl("cv_MedicalManagementAuditResponse")).Enabled = false;
        ((CustomValidator)dv_PanelSignOff.FindControl("cv_MedicalManagementBO")).Enabled = false;
    }

    /// <summary>
    /// Switches the sixteen sign-off validators back on before SubmitAll checks PanelSignoffIsValid
    /// on the submit path.
    /// </summary>
    protected void TurnOnPanelValidation()
    {
        ((CustomValidator)dv_PanelSignOff.FindControl("cv_CSEAuditResponse")).Enabled = true;
        ((CustomValidator)dv_PanelSignOff.FindControl("cv_CSEBO")).Enabled = true;
        ((CustomValidator)dv_PanelSignOff.FindControl("cv_MedicalContractingAuditResponse")).Enabled = true;
        ((CustomValidator)dv_PanelSignOff.FindControl("cv_MedicalContractingBO")).Enabled = true;
        ((CustomValidator)dv_PanelSignOff.FindControl("cv_StopLossGroupAuditResponse")).Enabled = true;
        ((CustomValidator)dv_PanelSignOff.FindControl("cv_StopLossGroupBO")).Enabled = true;
        ((CustomValidator)dv_PanelSignOff.FindControl("cv_ComplianceAuditResponse")).Enabled = true;
        ((CustomValidator)dv_PanelSignOff.FindControl("cv_ComplianceBO")).Enabled = true;
        ((CustomValidator)dv_PanelSignOff.FindControl("cv_EligibilityAuditResponse")).Enabled = true;
        ((CustomValidator)dv_PanelSignOff.FindControl("cv_EligibilityBO")).Enabled = true;
        ((CustomValidator)dv_PanelSignOff.FindControl("cv_LifesourceContractingAuditResponse")).Enabled = true;
        ((CustomValidator)dv_PanelSignOff.FindControl("cv_LifesourceContractingBO")).Enabled = true;
        ((CustomValidator)dv_PanelSignOff.FindControl("cv_EmployerServicesAuditResponse")).Enabled = true;
        ((CustomValidator)dv_PanelSignOff.FindControl("cv_EmployerServicesBO")).Enabled = true;
        ((CustomValidator)dv_PanelSignOff.FindControl("cv_MedicalManagementAuditResponse")).Enabled = true;
        ((CustomValidator)dv_PanelSignOff.FindControl("cv_MedicalManagementBO")).Enabled = true;
    }
    // ### ---- PANEL SIGN OFF   END HERE ------------ ### 

    protected void DoUpdate()
    {
        // Let's the detailvies know we are updating
        dv_ClaimDetailsCol1.ChangeMode(DetailsViewMode.Edit);
        // UpdateItem reads values from the edit template, so the view is put in Edit first. With
        // causesValidation true, the update is skipped when the page reports itself invalid.
        dv_ClaimDetailsCol1.UpdateItem(true);
        // Column 1 is saved before column 2, and each uses the same validation rule.
        dv_ClaimDetailsCol2.ChangeMode(DetailsViewMode.Edit);
        dv_ClaimDetailsCol2.UpdateItem(true);
    }

    protected void DoUpdateAll()
    {
        // The two detail columns are saved first, then the comments and sign-off views, each
        // switched to Edit before its UpdateItem.
        DoUpdate();

        dv_ClaimDetailsComments.ChangeMode(DetailsViewMode.Edit);
        // Comments are saved with validation on, so an invalid page stops this save as well.
        dv_ClaimDetailsComments.UpdateItem(true);	

        dv_PanelSignOff.ChangeMode(DetailsViewMode.Edit);
        // The sign-off view must be in Edit for its template values to be read, even when Refresh
        // left it read-only for stage "11".
        dv_PanelSignOff.UpdateItem(true);
    }

    protected void DoUnhold()
    {
        // The stored procedure gets its parameters by position: each name is paired with the value
        // at the same index, so both arrays must stay the same length and order.
        String[] parmNames = { "Transaction", "UniqueClaimNo"};
        String[] parmValues = { "UnholdClaim", hf_UniqueClaimNo.Value };

        // The unhold is written straight through the stored procedure instead of a DetailsView
        // update, so no data-source Updated handler runs.
        PhoenixUtils.sub_StoredProcedure_NonQuery("VELLENOR_Audit_Open_Transaction", parmNames, parmValues);

        dv_ClaimDetailsCol1.ChangeMode(DetailsViewMode.Edit);
        dv_ClaimDetailsCol2.ChangeMode(DetailsViewMode.Edit);
        // The event is raised here because no Updated handler fires on this path.
        sub_PostSubmit();
    }

    protected void DoUnholdAll()
    {
        // DoUnhold has already run the procedure and raised the event once before the extra views
        // switch to Edit.
        DoUnhold();
        dv_ClaimDetailsComments.ChangeMode(DetailsViewMode.Edit);
        dv_PanelSignOff.ChangeMode(DetailsViewMode.Edit);
        sub_PostSubmit();
    }

    // Called from indexpage when one of the command buttons are clicked.
    public void Submit(string vTransaction, string vUniqueClaimNo, string vErrorType)
    {
        // Hidden fields are set first, because the validators read hf_ErrorType and later
        // postbacks read hf_Transaction and hf_UniqueClaimNo.
        hf_Transaction.Value = vTransaction;
        hf_UniqueClaimNo.Value = vUniqueClaimNo;
        hf_ErrorType.Value = vErrorType;

        if (hf_Transaction.Value == "SaveHoldReason")   // set to on hold
        {
            // Hold and unhold share the option "Hold" and differ only in hf_OnHold, "1" to hold
            // and "0" to unhold.
            hf_Option.Value = "Hold";
            hf_OnHold.Value = "1";

            TurnOffClaimDetailsValidation();
            // Validation is off, so the save goes through even when required fields are empty.
            DoUpdate();  // Let's the detailvies know we are updating
        }
        else if (hf_Transaction.Value == "UnholdClaim") // remove the on-hold status
        {
            hf_Option.Value = "Hold";
            hf_OnHold.Value = "0";

            DoUnhold();
        }
        else   // for submit
        {
            hf_Option.Value = "Submit";
            hf_OnHold.Value = "0";

            // The cast result is used without a null check, so column 1 must hold dd_NHAuditResult
            // in its current mode.
            DropDownList dd_NHAuditResult = dv_ClaimDetailsCol1.FindControl("dd_NHAuditResult") as DropDownList;
            if (dd_NHAuditResult.SelectedValue == "3")  // when not audited is select need to pop-up the reason rapioption
            {
                // Nothing is saved on this branch. The popup opens with its previous selection and
                // comments cleared, and the save happens later when bt_OnCommand receives
                // "NotAuditedReason".
                TurnOffClaimDetailsValidation();
                mpe_NotAuditedReason.Show();
                clrbl_NotAuditedReason.SelectedIndex = -1;
                tb_NotAuditedReasonComments.Text = "";
            }
            else
            {
                // Validators are switched on just before their IsValid values are read. When any
                // fails, nothing is saved and the failed validators show their messages.
                TurnOnClaimDetailsValidation();

                if (ClaimDetailsIsValid())  // processed when valid
                {
                    DoUpdate();  // Let's the detailvies know we are updating
                }
            }
        }
    }

    // Called from indexpage when one of the command buttons are clicked.
    public void SubmitAll(String vTransaction, string vUniqueClaimNo, string vErrorType, string vAuditorNo)
    {
        // Works like Submit, also storing the auditor number and handling the comments and
        // sign-off views.
        hf_Transaction.Value = vTransaction;
        hf_UniqueClaimNo.Value = vUniqueClaimNo;
        hf_ErrorType.Value = vErrorType;
        hf_AuditorNo.Value = vAuditorNo;

        if (hf_Transaction.Value == "SaveHoldReason")   // set to on hold
        {
            hf_Option.Value = "Hold";
            hf_OnHold.Value = "1";

            TurnOffClaimDetailsValidation();
            // Both validator groups are off, so a hold saves all four views without any required
            // entries.
            TurnOffPanelValidation();
            DoUpdateAll();  // Let's the detailvies know we are updating
        }
        else if (hf_Transaction.Value == "UnholdClaim") // remove the on-hold status
        {
            hf_Option.Value = "Hold";
            hf_OnHold.Value = "0";

            DoUnholdAll();
        }
        else   // for submit
        {
            hf_Option.Value = "Submit";
            hf_OnHold.Value = "0";

            DropDownList dd_NHAuditResult = dv_ClaimDetailsCol1.FindControl("dd_NHAuditResult") as DropDownList;
            if (dd_NHAuditResult.SelectedValue == "3")  // when not audited is select need to pop-up the reason rapioption
            {
                TurnOffClaimDetailsValidation();
                // Both groups are switched off, as in Submit, before the reason popup opens. No
                // view is saved here.
                TurnOffPanelValidation();
                mpe_NotAuditedReason.Show();
                clrbl_NotAuditedReason.SelectedIndex = -1;
                tb_NotAuditedReasonComments.Text = "";
            }
            else
            {
                TurnOnClaimDetailsValidation();
                TurnOnPanelValidation();
                // All four views are saved only when both the column checks and the sixteen
                // sign-off checks pass.
                if ((ClaimDetailsIsValid()) && PanelSignoffIsValid())
                {
                    DoUpdateAll();
                }
            }
        }
    }

    protected void bt_OnCommand(Object sender, CommandEventArgs e)
    {
        // The command name replaces hf_Transaction, so the sql_Submit2_Updated check sees this
        // value on the same postback.
        hf_Transaction.Value = e.CommandName;

        switch (hf_Transaction.Value)
        {
            // Only "NotAuditedReason" acts, saving the two detail columns. Any other command only
            // changes hf_Transaction.
            case "NotAuditedReason":
                DoUpdate();
                break;
        }
    }

    protected void dv_ClaimDetails_DataBound(Object sender, EventArgs e)
    {
        // Stages "4" and "11" show the comments view, the sign-off view and its label. Every other
        // stage, including an empty hidden field, hides all three.
        if (hf_AuditStageNo.Value == "4" || hf_AuditStageNo.Value == "11")
        {
            dv_ClaimDetailsComments.Visible = true;
            dv_PanelSignOff.Visible = true;
            lbl_PanelSignOff.Visible = true;
        }
        else
        {
            dv_ClaimDetailsComments.Visible = false;
            dv_PanelSignOff.Visible = false;
            lbl_PanelSignOff.Visible = false;
        }
    }

    protected void sql_Submit1_Updated(Object sender, SqlDataSourceStatusEventArgs e)
    {
        // After the save, column 1 goes back to read-only and is rebound so it shows the stored
        // values.
        dv_ClaimDetailsCol1.ChangeMode(DetailsViewMode.ReadOnly);
        dv_ClaimDetailsCol1.DataBind();
    }

    protected void sql_Submit2_Updated(Object sender, SqlDataSourceStatusEventArgs e)
    {
        // when the submit postback is panel call, the event handler acction would be process - On-Hold and 
        // Completed image shown, the action is processed through a timer. If event handler is fired here
        // the action will be processed before the timer popup happe, therefore the successful message wouldn't be shown.
        // Hence turn this process off here and wait for it to be fried when postback is SubmitPanelCall.
        if (hf_Transaction.Value != "SubmitPanelCall")
            sub_PostSubmit();

        // Column 2 goes back to read-only and is rebound whether or not the event was raised
        // above.
        dv_ClaimDetailsCol2.ChangeMode(DetailsViewMode.ReadOnly);
        dv_ClaimDetailsCol2.DataBind();
    }

    protected void sql_Submit3_Updated(Object sender, SqlDataSourceStatusEventArgs e)
    {
        // The comments view is reset and rebound after its save. This handler raises no event.
        dv_ClaimDetailsComments.ChangeMode(DetailsViewMode.ReadOnly);
        dv_ClaimDetailsComments.DataBind();
    }

    protected void sql_PanelCall_Updated(Object sender, SqlDataSourceStatusEventArgs e)
    {
        // Raised here without any check, which covers the "SubmitPanelCall" case that
        // sql_Submit2_Updated skips.
        sub_PostSubmit();
        // The sign-off view goes back to read-only and is rebound after its save.
        dv_PanelSignOff.ChangeMode(DetailsViewMode.ReadOnly);
        dv_PanelSignOff.DataBind();
    }

    // ### ---- CLAIM SECTION DETAILS   START HERE ------------ ### 
    protected void dd_NHAuditResult_SelectedIndexChanged(Object sender, EventArgs e)
    {
        DropDownList dd_NHAuditResult = dv_ClaimDetailsCol1.FindControl("dd_NHAuditResult") as DropDownList;
        // Keeps the selection in a hidden field so sub_PostSubmit can report it as AuditResultNo
        // on a later postback.
        hf_ClaimErrorNo.Value = dd_NHAuditResult.SelectedValue;
    }

    protected void cv_dd_NHAuditResult_OnServerValidate(Object sender, ServerValidateEventArgs args)
    {
        DropDownList dd_NHAuditResult = dv_ClaimDetailsCol1.FindControl("dd_NHAuditResult") as DropDownList;
        // For error type "FE", selection "2" is valid and any other selection is invalid. For
        // "NE", "2" is invalid and any other choice past index 0 is valid, while index 0 is
        // invalid. So an "NE" claim passes only with a result other than "2".
        if ((dd_NHAuditResult.SelectedValue == "2" && hf_ErrorType.Value != "NE")
            || (hf_ErrorType.Value == "NE" && dd_NHAuditResult.SelectedValue != "2" && dd_NHAuditResult.SelectedIndex > 0))
            args.IsValid = true;
        else
            args.IsValid = false;
    }
    
    protected void cv_tb_SHPaidAmount_OnServerValidate(Object sender, ServerValidateEventArgs args)
    {
        TextBox tb_SHPaidAmount = dv_ClaimDetailsCol2.FindControl("tb_SHPaidAmount") as TextBox;
        TextBox tb_TotalPaidAmount = dv_ClaimDetailsCol2.FindControl("tb_TotalPaidAmount") as TextBox;  

        double totalPaidAmount = 0;
        double shPaidAmount = 0;

        // An empty box leaves its amount at 0 and counts as parsed. The second TryParse runs
        // before the && with the earlier result, so both boxes are always parsed and either
        // failure makes the check fail.
        bool parsed = true;
        if (tb_TotalPaidAmount.Text != "")
            parsed = double.TryParse(tb_TotalPaidAmount.Text.ToString(), out totalPaidAmount);

        if (tb_SHPaidAmount.Text.ToString() != "")
            parsed = double.TryParse(tb_SHPaidAmount.Text.ToString(), out shPaidAmount) && parsed;

        if (!parsed)
        {
            args.IsValid = false;
            return;
        }

        // For "FE", SH must be filled in and differ from the total: total 1000 with SH 900 passes,
        // while SH 1000 or an empty SH fails. For any other type, SH must be empty.
        if ((hf_ErrorType.Value == "FE" && tb_SHPaidAmount.Text.Length > 0 && totalPaidAmount != shPaidAmount) 
            || (hf_ErrorType.Value != "FE" && tb_SHPaidAmount.Text.Length == 0))
            args.IsValid = true;
        else
            args.IsValid = false;
    }

    protected void cv_dd_SelectedIndex_OnServerValidate(Object sender, ServerValidateEventArgs args)
    {
        // One handler serves several dropdown validators. It finds the dropdown by the validator's
        // ControlToValidate within the validator's parent.
        string valControlToValidate = ((CustomValidator)sender).ControlToValidate;
        DropDownList dd_SelectedIndex = ((CustomValidator)sender).Parent.FindControl(valControlToValidate) as DropDownList;

        // Index 0 counts as no choice, so only a later item passes.
        if (dd_SelectedIndex.SelectedIndex > 0)
            args.IsValid = true;
        else
            args.IsValid = false;
    }


    // ### ---- NOT AUDITED REASON SELECTION VALIDATION  START HERE------------ ### 
    protected void cv_tb_NotAuditedReasonComments_ServerValidate(object source, ServerValidateEventArgs args)
    {
        // Only reason "8" requires comment text. Any other reason, or no selection at all, passes.
        if ((clrbl_NotAuditedReason.SelectedValue == "8") && tb_NotAuditedReasonComments.Text.Length == 0)
        {
            args.IsValid = false;
        }
        else
        {
            args.IsValid = true;
        }
    }

    protected void clrbl_NotAuditedReason_SelectedIndexChanged(Object sender, EventArgs e)
    {
        // Kept in a hidden field so sub_PostSubmit can pass it on as NotAuditedReason.
        hf_NotAuditedReasonNo.Value = clrbl_NotAuditedReason.SelectedValue;
    }
    // ### ---- NOT AUDITED REASON SELECTION VALIDATION END HERE------------ ### 


    protected void ValidateDate(object source, ServerValidateEventArgs args)
    {
        // Date checks are passed to PhoenixUtils.ValidateDate with the same source and args, so
        // its result sets args.IsValid.
        PhoenixUtils.ValidateDate(source, args);
    }

    
    protected void tb_TotalPaidAmount_TextChanged(Object sender, EventArgs e)
    {
        // Each amount change recalculates the panel amount. Focus then moves along the entry
        // order: total paid, SH paid, then tb_SSCTaxAuditor.
        CalculatePanelPaidAmount();
        FocusNext("tb_SHPaidAmount");
    }

    protected void tb_SHPaidAmount_TextChanged(Object sender, EventArgs e)
    {
        CalculatePanelPaidAmount();
        FocusNext("tb_SSCTaxAuditor");
    }

    protected void tb_MepCcrMnrSavings_TextChanged(Object sender, EventArgs e)
    {
        // MEP savings move focus to auth correction, which then moves it to panel savings.
        CalculatePanelPaidAmount();
        FocusNext("tb_PanelAuthCorrectionAmount");
    }

    protected void tb_PanelAuthCorrectionAmount_TextChanged(Object sender, EventArgs e)
    {
        CalculatePanelPaidAmount();
        FocusNext("tb_PanelSavingsAmount");
    }

    protected void tb_PanelSavingsAmount_TextChanged(Object sender, EventArgs e)
    {
        CalculatePanelPaidAmount();
        DropDownList dd_PanelReferral = dv_ClaimDetailsCol2.FindControl("dd_PanelReferral") as DropDownList;
        // Panel savings is the last amount, so focus goes to the dd_PanelReferral dropdown instead
        // of a text box.
        dd_PanelReferral.Focus();
    }
    // ### ---- CLAIM SECTION DETAILS   END HERE ------------ ### 

    // ### helper method for foucs

    private void FocusNext(string idToFocus)
    {
        // Only looks in column 2, and the cast and Focus call are not null-checked, so the id must
        // name a TextBox in that view's current template.
        TextBox ctrl = dv_ClaimDetailsCol2.FindControl(idToFocus) as TextBox;
        ctrl.Focus();
    }
}
