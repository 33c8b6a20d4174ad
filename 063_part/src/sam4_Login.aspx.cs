/*
 * Signs a Windows-authenticated visitor into the forms-authenticated area without a password
 * prompt. On the first request only, Check_NTID sends the account name to a stored procedure and
 * reads one result row. If the row's message is "Success", the user's details go into session
 * state, an auth ticket is issued under the user name and the browser is sent to sam4.aspx. Any
 * other message is shown on the page next to the logon name.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class sam4_Login : System.Web.UI.Page {
    protected void Page_Load(object sender, System.EventArgs e) {
        if (!IsPostBack) {
            Check_NTID();
        }
    }

    private void Check_NTID() {

        string LoginID = "x00000";
        if (Request.ServerVariables["LOGON_USER"].ToString().Length > 0) {
            LoginID = Request.ServerVariables["LOGON_USER"].ToString().Split('\\')[1];
        }

        string ReturnUserNo, ReturnMessage, ReturnUserJobTypeNo, ReturnUserName, ReturnEmail;

        string mySPName = "smart.sam3_PWDVerification";
        string myConnectionString = PhoenixUtils.MyConnectionString;
        SqlConnection myConnection = new SqlConnection(myConnectionString);
        SqlCommand myCommand = new SqlCommand(mySPName, myConnection);
        myCommand.Connection.Open();
        try {
        myCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NTID", System.Data.SqlDbType.VarChar, 15));
        myCommand.Parameters["@NTID"].Value = LoginID;
        myCommand.CommandType = CommandType.StoredProcedure;
        // CloseConnection ties the connection to the reader, and the finally block closes it
        // either way, so an exception while reading still releases it.
        SqlDataReader _objSQLDataReader = myCommand.ExecuteReader(CommandBehavior.CloseConnection);
        _objSQLDataReader.Read();

        ReturnUserNo = _objSQLDataReader["ReturnUserNo"].ToString(); ;
        ReturnMessage = _objSQLDataReader["ReturnMessage"].ToString();
        ReturnUserJobTypeNo = _objSQLDataReader["ReturnUserJobTypeNo"].ToString();
        ReturnUserName = _objSQLDataReader["ReturnUserName"].ToString();
        ReturnEmail = _objSQLDataReader["ReturnEmail"].ToString();

        if (ReturnMessage == "Success") {

            // These session keys carry the user's number, name, job type and email to other pages
            // after the redirect.
            Session["SAMUserNo"] = ReturnUserNo;
            Session["SAMUserName"] = ReturnUserName;
            Session["SAMUserJobTypeNo"] = ReturnUserJobTypeNo;
            Session["SAMUserEmail"] = ReturnEmail;

            FormsAuthentication.RedirectFromLoginPage(ReturnUserName, false);
            Response.Redirect("sam4.aspx");
            lbl_WarningMessage.Text = "";
        }
        else {
            // The full logon value, domain included, is shown so users can see which account was
            // checked.
            lbl_NTID.Text = "Your ID: " + Request.ServerVariables["LOGON_USER"].ToString();
            lbl_WarningMessage.Text = ReturnMessage.ToString();
        }
        }
        finally {
            myCommand.Connection.Close();
        }
    }
}
