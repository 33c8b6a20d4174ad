/*
 * On the first request, the page reads claim identifiers from the query string, refreshes the
 * header and error controls, and runs a claim check that decides whether the action buttons and
 * controls are shown. Both buttons go through one command handler into a shared update that takes
 * its parameters from the header control. When the update finishes, a returned message is shown in
 * an alert; an empty message instead triggers a close button in the parent document.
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

public partial class AZ1002 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs only on the first request, so button postbacks keep the visibility set here.
        if (!IsPostBack) {

            string uniqueClaimNo = Request.QueryString["UC"].ToString();
            string argument = Request.QueryString["ASN"].ToString();

            hf_UniqueClaimNo.Value = uniqueClaimNo;

            uc_Header.refresh(uniqueClaimNo, argument);
            uc_Error.refresh(uniqueClaimNo, argument);

            sql_CheckClaim.SelectParameters["UniqueClaimNo"].DefaultValue = hf_UniqueClaimNo.Value.ToString();
            DataView getCheckClaim = (DataView)sql_CheckClaim.Select(DataSourceSelectArguments.Empty);

            // Only row 0 is read, and any text other than exactly "claim exists" hides both
            // buttons and both controls and shows that text instead.
            if (getCheckClaim[0]["ReturnMessage"].ToString() != "claim exists")
            {
                lbl_CheckClaim.Text = getCheckClaim[0]["ReturnMessage"].ToString();
                bt_Submit.Visible = false;
                bt_Hold.Visible = false;
                uc_Header.Visible = false;
                uc_Error.Visible = false;
            }
            else
            {
                bt_Submit.Visible = true;
                bt_Hold.Visible = true;
                uc_Header.Visible = true;
                uc_Error.Visible = true;
            }
        }
    }

    /// <summary>
    /// The hold and submit paths differ only in onhold; both callers pass screen type 1. Calling
    /// Update raises sql_Submit_OnUpdated.
    /// </summary>
    private void Submit_Claim(Boolean onhold, int screenTypeNo)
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
        // bool.ToString yields "True" or "False".
        sql_Submit.UpdateParameters["OnHold"].DefaultValue = onhold.ToString();
        sql_Submit.UpdateParameters["ScreenTypeNo"].DefaultValue = screenTypeNo.ToString();
        sql_Submit.Update();
    }

    protected void sql_Submit_OnUpdated(object sender, SqlDataSourceStatusEventArgs e)
    {
        // An empty output message means success; any other text is shown to the user, and the page
        // stays open.
        if (e.Command.Parameters["@ReturnMessage"].Value.ToString() != "")
        {
            // The message is encoded so that quotes or line breaks in it cannot end the alert
            // string early.
            RegisterStartupScript("", "<script>alert(' " + HttpUtility.JavaScriptStringEncode(e.Command.Parameters["@ReturnMessage"].Value.ToString()) + "')</script>");
        }
        else 
        {
            // Clicks an element in the parent document, so this page expects to be hosted inside a
            // page that has that button.
            Response.Write("<script> parent.document.getElementById('bt_CloseAnalyticsDataEntry').click(); </script>");
        }
    }

    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        // Command names other than these two do nothing.
        switch (e.CommandName)
        {
            case "SubmitClaim":
                Submit_Claim(false, 1);
                break;
            case "HoldClaim":
                Submit_Claim(true, 1);
                break;
        }
    }
}
