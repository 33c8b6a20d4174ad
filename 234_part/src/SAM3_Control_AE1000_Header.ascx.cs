/*
 * A header user control for a claim audit page. refresh stores the claim and audit stage numbers
 * in hidden fields, sets the claim-type details view to edit or read-only mode from the session
 * job type and stage, rebinds both views and saves the claim number in session. Callers set
 * ErrorCount and TotalErrorAmount, which are copied into hidden fields so the error-type validator
 * can read them on postback. The getters return the selected values or validator results, and fall
 * back to null, "-1" or false when a control is not found or the cast fails.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

using Sam3_Controls;

public partial class SAM3_Control_AE1000_Header : System.Web.UI.UserControl
{
    public string UniqueClaimNo
    {
        get { return hf_UniqueClaimNo.Value; }
    }

    public string AuditStageNo
    {
        get { return hf_AuditStageNo.Value; }
    }

    public string ClaimErrorTypeNo
    {
        get
        {

            try
            {
                return ((CodeListRadioButtonList)dv_ClaimType.FindControl("clrbl_ClaimErrorType")).SelectedValue;
            }
            catch (Exception ex)
            {
                return null;
            }


        }
    }


    public string ClaimTypeNo
    {
        get {
            try
            {
                return ((DropDownList)dv_ClaimType.FindControl("dd_ClaimType")).SelectedValue;
            }
            catch (Exception ex)
            {
                return "-1";
            }
        }
    }

    public int ErrorCount
    {
        get { return _ErrorCount; }
        // The hidden field carries the count into the next request, while _ErrorCount starts again
        // at zero on each new instance of the control.
        set { _ErrorCount = value; hf_ErrorCount.Value = value.ToString(); }
    }

    public double TotalErrorAmount
    {
        get { return _TotalErrorAmount; }
        set { _TotalErrorAmount = value; hf_TotalErrorAmount.Value = value.ToString(); }
    }

    public bool CheckProcessorID
    {
        get {
            try
            {
                // Returns the validator's last result. A CustomValidator reports IsValid as true
                // until validation has run.
                return ((CustomValidator)fv_SingleClaim.FindControl("cv_tbCheckProcessorID")).IsValid;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

    }

    public bool CheckClaimErrorType
    {
        get
        {
            try
            {
                return ((CustomValidator)dv_ClaimType.FindControl("cv_clrblClaimErrorType")).IsValid;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
    }



    private int _ErrorCount;
    private double _TotalErrorAmount;

    public void refresh(string uniqueclaimno, string auditstageno)
    {
        hf_UniqueClaimNo.Value = uniqueclaimno;
        hf_AuditStageNo.Value = auditstageno;
        // The mode is set before DataBind so that the details view binds with the template for the
        // chosen mode.
        Control_dv_ClaimType();
        fv_SingleClaim.DataBind();
        dv_ClaimType.DataBind();

        Session["UniqueClaimNo"] = uniqueclaimno;
        
    }

    public void HeaderRefresh()
    {
        fv_SingleClaim.DataBind();

    }


    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void cvtbCheckProcessorID_OnServerValidate(object sender, ServerValidateEventArgs args)
    {

        try
        {
            string txt_ProcessorID = ((Label)fv_SingleClaim.FindControl("lbl_ProcessorID_Only")).Text.Trim().ToString();
            string txt_AdjudicationType = ((Label)fv_SingleClaim.FindControl("lbl_AdjudicationType")).Text;

            // A processor ID is needed only when the adjudication label reads "M". Because of
            // Trim, an ID made only of whitespace counts as empty.
            if (txt_AdjudicationType == "M")
            {
                if (txt_ProcessorID.Length == 0 || txt_ProcessorID == null)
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
        catch (Exception ex)
        {
            // Any failure, such as a label that cannot be found, makes the validator report
            // invalid.
            args.IsValid = false;
        }


    }


    protected void cvclrblClaimErrorType_OnServerValidate(object sender, ServerValidateEventArgs args)
    {

        try
        {

            // The values come from the hidden fields, so they parse to what was last set. An empty
            // field throws, and the catch marks the input invalid. For example, a count of 0 needs
            // type "3", a count of 2 with a total of 150.5 needs type "1", and a count of 2 with a
            // total of 0 needs type "2". A negative total matches no branch.
            int error_count = Convert.ToInt32(hf_ErrorCount.Value);
            double total_error_amount = Convert.ToDouble(hf_TotalErrorAmount.Value);

            if (error_count == 0 && ClaimErrorTypeNo == "3")
            {
                args.IsValid = true;
            }
            else if (error_count > 0 && total_error_amount > 0 && ClaimErrorTypeNo == "1")
            {
                args.IsValid = true;
            }
            else if (error_count > 0 && total_error_amount == 0 && ClaimErrorTypeNo == "2")
            {
                args.IsValid = true;
            }
            else
            {
                args.IsValid = false;
            }

        }
        catch (Exception ex)
        {
            args.IsValid = false;
        }

    }


    private void Control_dv_ClaimType()
    {

        // Edit mode is allowed only for job type "1" at stages "2" or "4", or for job type "3" at
        // stage "7". For example, job type "1" at stage "7" stays read-only. A missing session
        // entry throws here and is not caught.
        if ((Session["SAMUserJobTypeNo"].ToString() == "1" && (hf_AuditStageNo.Value == "2" || hf_AuditStageNo.Value == "4"))
            || (Session["SAMUserJobTypeNo"].ToString() == "3" && hf_AuditStageNo.Value == "7"))

        {
            dv_ClaimType.ChangeMode(DetailsViewMode.Edit);

        }
        else
        {
            dv_ClaimType.ChangeMode(DetailsViewMode.ReadOnly);

        }

    }
}
