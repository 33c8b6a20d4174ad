/*
 * On the first request for the page, records a logout time for the session's user in a journal
 * table and then tells the browser to close the parent window.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class CM0002 : System.Web.UI.Page
{
     protected void Page_Load(object sender, EventArgs e)
     {
        // Postbacks skip the logging, so only the initial request writes a journal row.
        if (!IsPostBack)
        {
           UpdateLogoutTime("logout");
        }
    }
    protected void UpdateLogoutTime(string confirm)
    {
        // A user number of "0" skips both the insert and the closing script, so the page renders
        // normally.
        if (Session["SamUserNo"].ToString() != "0")
        {
            // DateLogout comes from the database server's clock through getdate().
            string str = "Insert Into smart.sam_Journal_ControlledActivity (UserNo, DateLogout) Values ( @UserNo, getdate() )";
            string strMyConnection = PhoenixUtils.MyConnectionString;
            SqlConnection SamLoginConnection = new SqlConnection(strMyConnection);
            SqlCommand command = new SqlCommand(str, SamLoginConnection);
            command.Parameters.Add(new SqlParameter("@UserNo", SqlDbType.Int, 32));
            command.Parameters["@UserNo"].Value = Session["SamUserNo"].ToString();
            command.Connection.Open();
            command.ExecuteNonQuery();
            command.Connection.Close();
            // Response.End stops page processing right after this script, so nothing else is
            // rendered.
            Response.Write("<script> window.parent.window.close(); </script>");
            Response.End();
        }
     }
}
