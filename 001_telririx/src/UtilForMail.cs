/*
 * Sends mail to a user identified by user number. The address is looked up in sam_Master_UserList
 * with a parameterized query, and the mail goes out through an SmtpClient configured from the
 * application's mail settings.
 */
using System;

using System.Web;
using System.Net.Mail;
using System.Data.SqlClient;
using System.Data;

public class UtilForMail
{
	public UtilForMail()
	{
	}

    public static void SendMail(string FromAddress, string ToUserNo, string Subject, string Body, bool IsBodyHtml)
    {        

        MailMessage mailMessage = new MailMessage();
        SmtpClient SmtpMail = new SmtpClient();

        string ToAddress = Get_ToAddress(ToUserNo);
        // The stored address may hold several recipients separated by semicolons, and each is
        // added separately.
        if (ToAddress.Trim().Length > 0)
        {
            foreach (string each_To in ToAddress.Split(';'))
            {
                mailMessage.To.Add(new MailAddress(each_To));
            }
        }
        else
        {            
            mailMessage.To.Add(mailMessage.From);
            Subject="[Receiver Email Address Not Found] "+Subject;
        }

        // The footer is appended as HTML whatever IsBodyHtml says.
        Body = Body + "<br/><html><body><table table style=\"font-size: 11px; font-family:Verdana; color:red; font-style:italic\" ><tr><td>Please do not respond to this e-mail message, this box is not monitored. If you have a question please forward it to the SAM 3 Questions e-mail box. </td></tr></table></body></html>";
        mailMessage.IsBodyHtml = IsBodyHtml;
        mailMessage.Subject = Subject;
        mailMessage.Body = Body;

        if (FromAddress.Trim().Length > 0)
        {
            // The sender is copied unless its text equals the whole looked-up address string.
            if (FromAddress != ToAddress)
            {
                mailMessage.CC.Add(FromAddress);
            }
        }
        SmtpMail.Send(mailMessage);
    }

    /// <summary>
    /// Returns the address from the first matching row. It returns an empty string on any
    /// exception, including when no row matches and reading the column fails.
    /// </summary>
    private static string Get_ToAddress(string ToUserNo)
    {
        try
        {
            string sql = "Select EmailAddress From smart.sam_Master_UserList Where UserNo = @UserNo";
            string ConnectionString = PhoenixUtils.MyConnectionString;
            using (SqlConnection cn = new SqlConnection(ConnectionString))
            {
            SqlCommand cmd = new SqlCommand(sql, cn);
            cmd.Connection.Open();
            cmd.Parameters.AddWithValue("@UserNo", ToUserNo);
            using (SqlDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection))
            {
                dr.Read();
                return dr["EmailAddress"].ToString();
            }
            }
        }
        catch (Exception)
        {
            return "";
        }
    }
}
