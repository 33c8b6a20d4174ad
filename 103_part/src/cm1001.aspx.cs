/*
 * Runs once on first page load: it takes the Windows logon name from the request and looks it up
 * through a stored procedure. If the procedure answers "Success", the returned user number, name,
 * job type and email go into session state, a forms-authentication ticket is issued and the
 * browser is sent to sam.aspx. Otherwise the page shows the logon name and the procedure's
 * message.
 */
using System;
using System.Data.SqlClient;
using System.Web;

public class CM1001 : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    protected System.Web.UI.WebControls.Label lbl_Header;
    protected System.Web.UI.WebControls.Label lbl_NTID;
    protected System.Web.UI.WebControls.Label lbl_WarningMessage;
    protected System.Web.UI.WebControls.Label CopyRight;
    protected System.Web.UI.WebControls.Label lbl_Message;
    protected System.Web.UI.WebControls.Panel pn_Login;
    protected System.Web.UI.HtmlControls.HtmlForm Form1;

    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)Context.Profile; }
    }

    protected HttpApplication ApplicationInstance
    {
        get { return Context.ApplicationInstance; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Postbacks skip the lookup, so the session values and labels are set only on the first
        // request.
        if (!IsPostBack)
        {
            Check_NTID();
        }
    }

    private void Check_NTID()
    {
        string curNTID;
        curNTID = "";
        string logonUser = Request.ServerVariables["LOGON_USER"];
        if (logonUser != null)
        {
            string[] logonParts = logonUser.Split('\\');
            if (logonParts.Length > 1)
            {
                curNTID = logonParts[1];
            }
        }

        // Pass parameters into  the sp.

        string myStoreProc;
        string myUserNo;
        string myMsg;
        string myUserEmail;
        string myUserJobTypeNo;
        string myUserName;
        string myConnection;
        myStoreProc = "smart.sam3_PWDVerification";
        myConnection = PhoenixUtils.MyConnectionString;
        SqlConnection myConnect = new SqlConnection(myConnection);
        SqlCommand sqlInsertData = new SqlCommand(myStoreProc, myConnect);
        SqlDataReader DataReader = null;
        try
        {
            sqlInsertData.Connection.Open();
            // The NTID parameter is declared as VarChar of length 15.
            sqlInsertData.Parameters.Add(new SqlParameter("@NTID", System.Data.SqlDbType.VarChar, 15));
            sqlInsertData.Parameters["@NTID"].Value = curNTID;

            sqlInsertData.CommandType = System.Data.CommandType.StoredProcedure;
            // CloseConnection ties the connection to the reader, and the finally block closes both
            // whether or not the read throws.
            DataReader = sqlInsertData.ExecuteReader(System.Data.CommandBehavior.CloseConnection);

            // Only the first row is read, and all five values are taken from its named columns as
            // strings.
            DataReader.Read();
            myUserNo = DataReader["ReturnUserNo"].ToString();
            myMsg = DataReader["ReturnMessage"].ToString();
            myUserJobTypeNo = DataReader["ReturnUserJobTypeNo"].ToString();
            myUserName = DataReader["ReturnUserName"].ToString();
            myUserEmail = DataReader["ReturnEmail"].ToString();
        }
        finally
        {
            if (DataReader != null)
            {
                DataReader.Close();
            }
            myConnect.Close();
        }

        // An exact, case-sensitive match on the returned message decides the outcome.
        if(myMsg=="Success")
        {
            Session["SAMUserNo"] = myUserNo;
            Session["SAMUserName"] = myUserName;
            Session["SAMUserJobTypeNo"] = myUserJobTypeNo;
            Session["SAMUserEmail"] = myUserEmail;

            // Passing false makes the authentication cookie non-persistent.
            System.Web.Security.FormsAuthentication.RedirectFromLoginPage(myUserName, false);
            Response.Redirect("sam.aspx");

            lbl_WarningMessage.Text = "";
        }
        else
        {
            // This label shows the full domain-qualified logon name, not the part sent to the
            // procedure.
            lbl_NTID.Text = "Your ID: " + Request.ServerVariables["LOGON_USER"].ToString();
            lbl_WarningMessage.Text = myMsg.ToString();
        }
    }
}
