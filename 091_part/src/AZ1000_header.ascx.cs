/*
 * Shows a single claim's header and gives the host page the claim-level input values it enters. A
 * caller runs refresh with a claim key and an analytic stage: the key is stored in a hidden field,
 * the claim view is rebound, and the input form view is switched to read-only or edit mode. Each
 * read-only property looks up one named control inside fv_ClaimLevelInput and returns its text or
 * selected value. If that lookup or cast fails, the property returns an empty string instead.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;

public class AZ1000_Header : System.Web.UI.UserControl
{
    /// <summary>
    /// Holds the current claim key across postbacks, because a hidden field's value is posted back
    /// with the form. UniqueClaimNo reads it from here.
    /// </summary>
    protected HiddenField hf_UniqueClaimNo;
    protected telririx.PhoenixSqlDataSource sql_fvSingleClaim;
    protected FormView fv_SingleClaim;
    protected Label lbl_CLTitle;
    protected FormView fv_ClaimLevelInput;

    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return ((System.Web.Profile.DefaultProfile)this.Context.Profile); }
    }

    protected HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }

    public string UniqueClaimNo
    {
        get
        {
            return hf_UniqueClaimNo.Value;
        }
    }

    /// <summary>
    /// When the current template of fv_ClaimLevelInput has no control with this ID, FindControl
    /// returns null, reading .Text throws, and the catch returns "". The properties below follow
    /// the same pattern. So "" can mean either an empty input or a missing control.
    /// </summary>
    public string AccountNumber
    {
        get
        {
            try
            {
                return ((TextBox)fv_ClaimLevelInput.FindControl("tb_AccountNumber")).Text;
            }
            catch (Exception)
            {

                return "";
            }

        }
    }

    public string SubmitterID
    {
        get
        {
            try
            {
                return ((TextBox)fv_ClaimLevelInput.FindControl("tb_SubmitterID")).Text;
            }
            catch (Exception)
            {

                return "";
            }

        }
    }

    public string ACAProviderType
    {
        get
        {
            try
            {
                return ((TextBox)fv_ClaimLevelInput.FindControl("tb_ACAProviderType")).Text;
            }
            catch (Exception)
            {

                return "";
            }

        }
    }

    public string ACAPOSCodeNo
    {
        get
        {
            try
            {
                // For a list control, SelectedValue is the value of the selected item, or an empty
                // string when no item is selected.
                return ((Sam3_Controls.CodeListRadioButtonList)fv_ClaimLevelInput.FindControl("clrbl_ACAPOSCode")).SelectedValue.ToString();
            }
            catch (Exception)
            {

                return "";
            }

        }
    }

    public string ACAFormCodeNo
    {
        get
        {
            try
            {
                return ((Sam3_Controls.CodeListRadioButtonList)fv_ClaimLevelInput.FindControl("clrbl_ACAFormCode")).SelectedValue.ToString();
            }
            catch (Exception)
            {

                return "";
            }

        }
    }

    public string ACAMediaTypeNo
    {
        get
        {
            try
            {
                return ((Sam3_Controls.CodeListRadioButtonList)fv_ClaimLevelInput.FindControl("clrbl_ACAMediaType")).SelectedValue.ToString();
            }
            catch (Exception)
            {

                return "";
            }

        }
    }

    public string ACACOBTypeNo
    {
        get
        {
            try
            {
                // Unlike the radio-list properties around it, this one reads a drop-down. A
                // control of the wrong type makes the cast throw, and that also ends in "".
                return ((Sam3_Controls.CodeListDropDown)fv_ClaimLevelInput.FindControl("cldd_ACACOBType")).SelectedValue.ToString();
            }
            catch (Exception)
            {

                return "";
            }

        }
    }

    public string SiteNo
    {
        get
        {
            try
            {
                return ((Sam3_Controls.CodeListRadioButtonList)fv_ClaimLevelInput.FindControl("clrbl_Site")).SelectedValue.ToString();
            }
            catch (Exception)
            {

                return "";
            }

        }
    }

    public string CPSkillLevel
    {
        get
        {
            try
            {
                return ((TextBox)fv_ClaimLevelInput.FindControl("tb_CPSkillLevel")).Text;
            }
            catch (Exception)
            {

                return "";
            }

        }
    }

    public string ClaimComplexityNo
    {
        get
        {
            try
            {
                return ((Sam3_Controls.CodeListRadioButtonList)fv_ClaimLevelInput.FindControl("clrbl_ClaimComplexity")).SelectedValue.ToString();
            }
            catch (Exception)
            {

                return "";
            }

        }
    }

    public string FinalizedCategoryNo
    {
        get
        {
            try
            {
                return ((Sam3_Controls.CodeListRadioButtonList)fv_ClaimLevelInput.FindControl("clrbl_FinalizedCategory")).SelectedValue.ToString();
            }
            catch (Exception)
            {

                return "";
            }

        }
    }

    public string ACANetworkTypeNo
    {
        get
        {
            try
            {
                return ((Sam3_Controls.CodeListRadioButtonList)fv_ClaimLevelInput.FindControl("clrbl_NetworkType")).SelectedValue.ToString();
            }
            catch (Exception)
            {

                return "";
            }

        }
    }

    /// <summary>
    /// The key is stored before DataBind, so UniqueClaimNo already returns the new value while the
    /// claim view binds.
    /// </summary>
    public void refresh(string uniqueclaimno, string analyticstageno)
    {
        hf_UniqueClaimNo.Value = uniqueclaimno;
        fv_SingleClaim.DataBind();

        // Only the exact string "0" selects read-only mode. Any other value, such as "1", "" or
        // null, puts the form into edit mode.
        if (analyticstageno == "0") //If this is Analytic Stage 0 then set up the Claim Level Input to be readonly, else, set it to edit
        {
            fv_ClaimLevelInput.ChangeMode(FormViewMode.ReadOnly);
        }
        else
        {
            fv_ClaimLevelInput.ChangeMode(FormViewMode.Edit);
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Shared handler for the bound radio lists. After binding, it removes the first item whose
    /// text is "EmptyData". A list without such an item is left unchanged.
    /// </summary>
    protected void clrbl_OnDataBound(object sender, EventArgs e)
    {
        RadioButtonList rbl = (RadioButtonList)sender;
        ListItem li = rbl.Items.FindByText("EmptyData");
        if (li != null)
        {
            rbl.Items.Remove(li);
        }


    }

    protected void fv_SingleClaim_OnDataBound(object sender, EventArgs e)
    {

        try
        {
            // The link is wired only when a record was bound; with zero items the template
            // controls may not exist.
            if (fv_SingleClaim.DataItemCount > 0)
            {
                ((LinkButton)fv_SingleClaim.FindControl("lbt_ClaimID")).OnClientClick = "ShowClaimAuditInfo('" + fv_SingleClaim.DataKey.Value.ToString() + "'); return false;";
            }
        }
        catch
        {
        }

    }


}
