/*
 * Checks an employee ID against a stored procedure on each postback. When the procedure reports
 * success, it saves the user's number, job type, name and email in session state and sends the
 * browser on to sam.aspx; otherwise a warning label shows the reason. Two static helpers test
 * whether a string converts to a number.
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

public partial class CM1001_dev : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Every postback runs the login check, whichever control caused it.
        if (Page.IsPostBack)
        {
            bt_Login_Click(sender, e);
        }




    }

    protected void bt_Login_Click(object sender, EventArgs e)
    {
        if (tb_UserName.Text != "")
        {
            string UserNo;
            string PWDVerification;
            string UserJobTypeNo;
            string UserName;
            string UserEmail;

            string storedProcedureName = "smart.dev_sam3_PWDVerification";
            string connectionString = PhoenixUtils.MyConnectionString;

            SqlConnection connection = new SqlConnection(connectionString);
            SqlCommand cmd = new SqlCommand(storedProcedureName, connection);
            cmd.Connection.Open();

            // The user name parameter is declared as VarChar with a length of 15.
            cmd.Parameters.Add(new SqlParameter("@UserName", SqlDbType.VarChar, 15));

            cmd.Parameters["@UserName"].Value = tb_UserName.Text;

            cmd.CommandType = CommandType.StoredProcedure;
            // CloseConnection ties the connection's lifetime to the reader, so closing the reader
            // also closes the connection.
            SqlDataReader userInfo = cmd.ExecuteReader(CommandBehavior.CloseConnection);

            userInfo.Read();

            UserNo = userInfo["ReturnUserNo"].ToString();
            PWDVerification = userInfo["ReturnMessage"].ToString();
            UserJobTypeNo = userInfo["ReturnUserJobTypeNo"].ToString();
            UserName = userInfo["ReturnUserName"].ToString();
            UserEmail = userInfo["ReturnEmail"].ToString();

            userInfo.Close();

            // Only these three messages are handled; any other message leaves both labels as they
            // were.
            if (PWDVerification.ToString() == "Success")
            {
                Session["SAMUserNo"] = UserNo;
                Session["SAMUserJobTypeNo"] = UserJobTypeNo;
                Session["SAMUserName"] = UserName;
                Session["SAMUserEmail"] = UserEmail;

                // Issues an authentication ticket for the name returned by the procedure, using a
                // non-persistent cookie.
                FormsAuthentication.RedirectFromLoginPage(UserName, false);
                Response.Redirect("sam.aspx");
                lbl_WarningMessage.Text = "";
                lbl_Message.Text = "";
            }
            else if (PWDVerification.ToString() == "Account Not Found!")
            {
                lbl_WarningMessage.Text = "Employee ID Not Found!";
                tb_UserName.Focus();
                lbl_Message.Text = "";
            }
            else if (PWDVerification.ToString() == "Account Disabled!")
            {
                lbl_WarningMessage.Text = "This Account is Inactive!";
                tb_UserName.Focus();
                lbl_Message.Text = "";
            }
        }
        else if (tb_UserName.Text == "")
        {
            lbl_WarningMessage.Text = "Enter Employee ID!";
            lbl_Message.Text = "";
        }
    }

    public static bool IsDecimal(string theValue)
    {
        try
        {
            Convert.ToDouble(theValue);
            return true;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Runs the same check with Convert.ToInt32: "12.5" and the overflowing "3000000000" both give
    /// false.
    /// </summary>
    public static bool IsInteger(string theValue)
    {
        try
        {
            Convert.ToInt32(theValue);
            return true;
        }
        catch
        {
            return false;
        }
    }
}
