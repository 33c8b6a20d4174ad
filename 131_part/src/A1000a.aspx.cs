/*
 * Shows the detail of one claim, picked by a claim number from the query string or else from
 * session. A single query reads the claim's sample type and labels it 'Old' or 'New' by comparing
 * its report month with a switch date. That label and the sample type choose one of three views of
 * the multiview, and only the user controls in the chosen view are refreshed. A ShowAction value
 * of "1" also shows the action panel. A page command can later hide the SMEQA part of the action
 * control on the Old view.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;

public partial class A1000a : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        string UniqueClaimNo = "";
        string showAction = "0";

        //*getthe UniqueClaimNo from Query String*/
        if (Request.QueryString["UniqueClaimNo"] != null && Request.QueryString["UniqueClaimNo"].ToString().Length > 0 && Request.QueryString["UniqueClaimNo"].ToString() != "undefined")
        {
            // A non-empty value other than "undefined" replaces the stored claim number, so a
            // request without the parameter reuses the claim kept in session.
            Session["UniqueClaimNo"] = Request.QueryString["UniqueClaimNo"].ToString();
        }

        // Convert.ToString gives an empty string when session has no claim number.
        UniqueClaimNo = Convert.ToString(Session["UniqueClaimNo"]);

        if (Request.QueryString["ShowAction"] != null)
        {
            showAction = Request.QueryString["ShowAction"].ToString();
        }

        #region SelectingSampleTypeNo

        // The report month is compared with the sample's SwitchDate, or with the code list's
        // Option1 when SwitchDate is empty or null. A later month gives 'New', otherwise 'Old'.
        string cmdstr1 = "Select AO.SampleTypeNo, (CASE WHEN AO.ReportMonth > " +
            "(CASE WHEN MS.SwitchDate = '' OR MS.SwitchDate IS NULL THEN SCL.Option1 ELSE MS.SwitchDate END) " +
            "THEN 'New' ELSE 'Old' END) OldorNew " +
            " From smart.sam_Audit_Open (nolock) AO, smart.sam_Master_Sample MS, smart.sam_system_CodeList SCL " +
            "Where LookUpCategory = 'ConversionDate' AND AO.SampleNo = MS.SampleNo AND AO.UniqueClaimNo = @UniqueClaimNo";

        String SampleTypeNo;
        String OldorNew;

        string connection = PhoenixUtils.MyConnectionString;
        SqlConnection con1 = new SqlConnection(connection);

        SqlCommand cmd1 = new SqlCommand(cmdstr1, con1);
        cmd1.Parameters.AddWithValue("@UniqueClaimNo", UniqueClaimNo);
        cmd1.Connection.Open();
        // CloseConnection makes reader.Close below also close con1.
        SqlDataReader reader = cmd1.ExecuteReader(System.Data.CommandBehavior.CloseConnection);

        // Only the first row is used. With no row, both values are empty, match neither branch
        // below, and no view is chosen or refreshed.
        if (reader.Read())
        {
            SampleTypeNo = reader["SampleTypeNo"].ToString();
            OldorNew = reader["OldorNew"].ToString();
        }
        else
        {
            SampleTypeNo = "";
            OldorNew = "";
        }
        reader.Close();
        // This is written even when empty, so it replaces any label left from an earlier claim.
        Session["OldorNew"] = OldorNew;

        #endregion

        #region SettingHeaders

        if (OldorNew == "Old")
        {
            // For Old claims, sample type "3" uses view 0 and every other type uses view 1.
            if (SampleTypeNo == "3")
            {
                mv_ClaimDetail.ActiveViewIndex = 0;
                uc_Header.refresh(UniqueClaimNo, "-1");
                uc_Comments.refresh(UniqueClaimNo);
                uc_Error.refresh(UniqueClaimNo, "-1");
                uc_Attached.refresh(UniqueClaimNo, "-1");
            }
            else
            {
                mv_ClaimDetail.ActiveViewIndex = 1;
                uc_UNHeader.refresh(UniqueClaimNo, "9", SampleTypeNo);

                // The action panel shows only when ShowAction is exactly "1"; the default "0"
                // hides it.
                if (showAction == "1")
                {
                    uc_UNAction.Visible = true;
                    uc_UNAction.refresh(UniqueClaimNo, SampleTypeNo, "9", "1");
                }
                else
                {
                    uc_UNAction.Visible = false;
                }
                uc_UNError.refresh(UniqueClaimNo, "-1", SampleTypeNo, "0", "0");
                uc_UNComments.refresh(UniqueClaimNo);
                uc_UNAttached.refresh(UniqueClaimNo, "-1");
            }
        }

        else if (OldorNew == "New")
        {
            mv_ClaimDetail.ActiveViewIndex = 2;

            // Sample type 10 swaps the standard header for the VELLENOR claim header and details. The
            // action, error, comment and attachment panels below are shared by all new types.
            if (SampleTypeNo == "10")
            {
                uc_VELLENORClaimHeader.Visible = true;
                uc_VELLENORClaimDetails.Visible = true;
                uc_VELLENORClaimHeader.Refresh(UniqueClaimNo);
                // Session must hold SAMUserNo here, or calling ToString on the missing value
                // throws.
                uc_VELLENORClaimDetails.Refresh("View", Session["SAMUserNo"].ToString(), "A2", UniqueClaimNo, "", "", "1");
                uc_NewHeader.Visible = false;
            }

            else
            {
                uc_VELLENORClaimHeader.Visible = false;
                uc_VELLENORClaimDetails.Visible = false;

                uc_NewHeader.Visible = true;
                uc_NewHeader.refresh(UniqueClaimNo, "9", SampleTypeNo);
            }

            if (showAction == "1")
            {
                uc_NewAction.Visible = true;
                uc_NewAction.refresh(UniqueClaimNo, SampleTypeNo, "9", "1");
            }
            else
            {
                uc_NewAction.Visible = false;
            }
            uc_NewError.refresh(UniqueClaimNo, "-1", SampleTypeNo, "0", "0");
            uc_NewComments.refresh(UniqueClaimNo);
            uc_NewAttached.refresh(UniqueClaimNo, "-1");
        }
        #endregion
    }

    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        // Only CloseSMEQA does anything, and it acts on the Old view's action control; all other
        // command names are ignored.
        switch (e.CommandName)
        {
            case "CloseSMEQA":
                uc_UNAction.hideSMEQA();
                break;
            default:
                break;
        }
    }
}
