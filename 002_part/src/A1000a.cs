/*
 * Builds a claim detail page: on every request, postbacks included, it takes the claim number from
 * the query string and keeps it in session. It looks up the claim's sample group number in the
 * open-audit table. It then refreshes the header, action, error, attached and comments user
 * controls with these values. The close buttons' commands call the action control's methods that
 * hide BO validation or SME QA.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.Profile;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class A1000a : System.Web.UI.Page, IRequiresSessionState
{
    protected System.Web.UI.ScriptManager sm_ClaimDetail;
    protected SAM3_Control_UN1000_Header uc_Header;
    protected SAM3_Control_UN1000_Action uc_Action;
    protected SAM3_Control_UN1000e_Error uc_Error;
    protected SAM3_Control_UN1100_Comments uc_Comments;
    protected SAM3_Control_UN1000e_Attached uc_Attached;
    protected System.Web.UI.WebControls.Button bt_CloseBOValidation;
    protected System.Web.UI.WebControls.Button bt_CloseSMEQA;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    /// <summary>
    /// Casts the request's profile to the default profile type, so pages use it without casting.
    /// </summary>
    protected System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }

    protected System.Web.HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }

    protected void Page_Load(object sender, System.EventArgs e)
    {
        // Stays empty unless the query string holds a usable claim number.
        string uniqueClaimNo = "";
        // The literal text "undefined" is rejected along with a missing or zero-length value.
        if ((Request.QueryString["UniqueClaimNo"] != null) && (Request.QueryString["UniqueClaimNo"].ToString().Length > 0) && (Request.QueryString["UniqueClaimNo"].ToString() != "undefined"))
        {
            uniqueClaimNo = Request.QueryString["UniqueClaimNo"].ToString();
            Session["UniqueClaimNo"] = Request.QueryString["UniqueClaimNo"].ToString();
        }
        // Query to get the Group No from the Open table
        string Query = "Select SampleGroupNo FROM smart.sam_Audit_Open WHERE UniqueClaimNo = @UniqueClaimNo";
        string SampleGroupNo;
        //connect to the database
        string connectionQ = PhoenixUtils.MyConnectionString;
        SqlConnection myConnectionQ = new SqlConnection(connectionQ);
        SqlCommand myCommandQ = new SqlCommand(Query, myConnectionQ);
        myCommandQ.Parameters.AddWithValue("@UniqueClaimNo", uniqueClaimNo);
        myCommandQ.Connection.Open();
        // CloseConnection makes closing the reader also close the connection.
        SqlDataReader myReaderQ = myCommandQ.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
        // Stays empty when no open-audit row matches the claim.
        SampleGroupNo = "";
        if (myReaderQ.Read())
        {
            // Only the first matching row's group number is used.
            SampleGroupNo = myReaderQ["SampleGroupno"].ToString();
        }
        myReaderQ.Close();
        uc_Header.refresh(uniqueClaimNo, "9", "8");
        // Needs SAMUserJobTypeNo already in session, or ToString throws a NullReferenceException.
        uc_Action.refresh(uniqueClaimNo, "8", "9", Session["SAMUserJobTypeNo"].ToString());
        // The error control is the only control given the sample group number.
        uc_Error.refresh(uniqueClaimNo, "11", "8", "0", "0", SampleGroupNo);
        uc_Attached.refresh(uniqueClaimNo, "9");
        uc_Comments.refresh(uniqueClaimNo);
    }

    /// <summary>
    /// Command names other than the two cases below are ignored.
    /// </summary>
    protected void bt_OnCommand(object sender, System.Web.UI.WebControls.CommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "CloseBOValidation":
                {
                    uc_Action.hideBOValidation();
                    break;
                }

            case "CloseSMEQA":
                {
                    uc_Action.hideSMEQA();
                    break;
                }
        }
    }
}
