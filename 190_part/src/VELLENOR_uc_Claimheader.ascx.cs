/*
 * Shows the claim transactions for one claim or one log entry in a grid, filled by
 * PhoenixUtils.sub_GridView from "VELLENOR_Audit_Open_Transaction" with a transaction code picked
 * by mode. A Refresh overload stores the key and mode in hidden fields, loads the grid and binds
 * it. gvClaimList_OnDataBound reads the stored mode to decide whether to wire the claim links.
 * GetHoldStatus reads the first bound row, so it needs an earlier Refresh that returned rows.
 */
#region Name Space
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

#endregion

public class VELLENOR_uc_ClaimHeader : System.Web.UI.UserControl
{
    #region Controls
    protected global::System.Web.UI.WebControls.Label lbl_ClaimHeader;
    protected global::System.Web.UI.WebControls.HiddenField hf_UniqueClaimNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_UniqueEntryNo;
    protected global::System.Web.UI.WebControls.HiddenField hf_Mode;
    protected global::System.Web.UI.WebControls.GridView gv_ClaimList;
    protected global::System.Web.UI.WebControls.Label lbl_ErrorMessage;
    protected global::System.Web.UI.WebControls.Panel pn_ErrorMessage;
    #endregion

    #region Generate Profile And AppInstance

    protected global::System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return ((global::System.Web.Profile.DefaultProfile)(Context.Profile));
        }
    }

    protected global::System.Web.HttpApplication ApplicationInstance
    {
        get
        {
            return ((global::System.Web.HttpApplication)(Context.ApplicationInstance));
        }
    }
    #endregion

    #region Page Load Event
    protected void Page_Load(object sender, EventArgs e)
    {
    }
    #endregion

    #region Public Methods
    /// <summary>
    /// Refresh List Claims For Irregular Audit Process
    /// </summary>
    /// <param name="vUniqueNo"></param>
    public void Refresh(string vUniqueNo)
    {
        // Hidden fields keep the key and mode across postbacks, and the data-bound handler checks
        // hf_Mode.
        hf_UniqueClaimNo.Value = vUniqueNo;
        hf_Mode.Value = "Audit";

        string[] Para, Value;
        // Para and Value are parallel arrays: Para[i] names the parameter that gets Value[i], here
        // Transaction = "A1" and UniqueClaimNo = vUniqueNo.
        Para = new string[] { "Transaction", "UniqueClaimNo" };
        Value = new string[] { "A1", hf_UniqueClaimNo.Value };
        PhoenixUtils.sub_GridView(gv_ClaimList, "VELLENOR_Audit_Open_Transaction", Para, Value);
        // Binding creates the rows and DataKeys that GetHoldStatus and the data-bound handler
        // read.
        gv_ClaimList.DataBind();
    }

    // Overload Method To Cater For Log New Claim
    /// <summary>
    /// Refresh List Claims For Irregular Audit Process
    /// </summary>
    /// <param name="vUniqueNo"></param>
    /// <param name="Mode"></param>
    public void Refresh(string vUniqueNo, string Mode)
    {
        string[] Para, Value;
        // Any Mode other than "LogNewClaim" uses the claim-number path, which leaves hf_Mode
        // unchanged, so a value set by an earlier call stays in force.
        if (Mode == "LogNewClaim")
        {
            hf_UniqueEntryNo.Value = vUniqueNo;
            hf_Mode.Value = Mode;

            Para = new string[] { "Transaction", "UniqueEntryNo" };
            Value = new string[] { "A1Log", hf_UniqueEntryNo.Value };
            PhoenixUtils.sub_GridView(gv_ClaimList, "VELLENOR_Audit_Open_Transaction", Para, Value);
            // The grid is disabled for a new log entry, so its rows are read-only.
            gv_ClaimList.Enabled = false;
        }
        else
        {
            hf_UniqueClaimNo.Value = vUniqueNo;
            string[] Para1, Value1;
            Para1 = new string[] { "Transaction", "UniqueClaimNo" };
            Value1 = new string[] { "A1", hf_UniqueClaimNo.Value };
            PhoenixUtils.sub_GridView(gv_ClaimList, "VELLENOR_Audit_Open_Transaction", Para1, Value1);
            gv_ClaimList.Enabled = true;
        }
        gv_ClaimList.DataBind();
    }


    /// <summary>
    /// To Get On Hold Status
    /// </summary>
    /// <returns></returns>
    public string GetHoldStatus()
    {
        // With no rows, DataKeys[0] throws ArgumentOutOfRangeException.
        return gv_ClaimList.DataKeys[0]["OnHold"].ToString();
    }
    #endregion

    #region Events
    /// <summary>
    /// To Set Javascript For Claim ID Link
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void gvClaimList_OnDataBound(object sender, EventArgs e)
    {
        // The client-side link script is set only in Audit mode.
        if (hf_Mode.Value == "Audit")
        {
            foreach (GridViewRow row in gv_ClaimList.Rows)
            {
                // A failure on one row writes its message to the label and the loop goes on, so
                // only the last error is shown.
                try
                {
                    ((LinkButton)row.FindControl("lbt_ClaimID")).OnClientClick = "ShowEtoEDetail2('" + gv_ClaimList.DataKeys[row.RowIndex].Value.ToString() + "'); return false;";
                }
                catch (Exception ex) { lbl_ErrorMessage.Text = "gvClaimList_OnDataBound:" + ex.Message; }
            }
        }
    }
    #endregion
}
