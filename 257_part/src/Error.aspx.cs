/*
 * Serves as the error page: it takes the last unhandled server exception, works out which user to
 * record it against, logs it through the sys_LogError stored procedure and shows the returned
 * error ID. If the session or the logging call fails, it shows the full exception text instead.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.Profile;
using System.Web.SessionState;
using System.Web.UI.HtmlControls;

public class CustomError : Page, IRequiresSessionState
{
    protected HtmlGenericControl errorMessage;
    protected HtmlForm form1;

    protected DefaultProfile Profile
    {
        get { return (DefaultProfile)Context.Profile; }
    }

    protected HttpApplication ApplicationInstance
    {
        get { return Context.ApplicationInstance; }
    }

	protected void Page_Load(object sender, EventArgs e)
	{
		Exception ex = Server.GetLastError();
		// With no pending exception, the page renders its default markup and nothing is logged.
		if (ex == null)
		{
			return;
		}
		try
		{
			string userNo;
			string UserNo = "15838";
			UserNo = Request.QueryString["UserNo"] != null ? Request.QueryString["UserNo"] : UserNo;
            UserNo = "0";
            // To identify the user due to error in Session
			if (Session["SAMUserNo"] != null && Session["FakeUserNo"] == null)
			{
				userNo = Session["SAMUserNo"].ToString();
			}
			else
			{
				// When no real user is in session, or a fallback was already recorded in
				// FakeUserNo, both keys are set to the fallback, so later errors in this session
				// are logged under it too.
				Session["SAMUserNo"] = Session["FakeUserNo"] = userNo = UserNo;
			}

			SaveError(ex, userNo);
		}
		catch (Exception ex2)
			//  there can be another error when loading the page, for example if the Session is Disposed. Handle it here.
		{
			//  first check if it is something to do with session 
			if (ex2 is HttpException && ex2.Message.Contains("Session"))
			{
				// The session could not be read, so the error is logged under user "1".
				SaveError(ex, "1");   //Session is lost so we change the userno
			}
			else
			{
				errorMessage.InnerText = ex.ToString() + "\r\nSecondary Error \r\n" + ex2.ToString();
			}
		}
	}
    /// <summary>
    /// Sends the page URL, the exception message, its full text and the user number to
    /// sys_LogError, then shows the ID the procedure returns.
    /// </summary>
    private void SaveError(Exception ex, string userNo)
    {
        bool bStoreDB = false;
        bStoreDB = true;
        try
        {
            string[] strParamName;
            string[] strParameterValues;
            string strErrno;

            strParamName = new string[4] { "ErrorPage", "ErrorMessage", "ErrorFullMessage", "UserNo" };
            strParameterValues = new string[4] { Request.Url.ToString(), ex.Message, ex.ToString() , userNo};
            strErrno = PhoenixUtils.sub_StoredProcedure_Scalar("sys_LogError", strParamName, strParameterValues);
            errorMessage.InnerText = bStoreDB ? "Error ID: " + strErrno : ex.ToString();
        }
        catch (Exception eError)
        {
            // If logging itself fails, both exceptions are shown so that neither is lost.
            errorMessage.InnerText = ex.ToString() + "\r\nSecondary Error \r\n" + eError.ToString();
        }
    }
}
