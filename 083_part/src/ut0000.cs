/*
 * Lets a signed-in session take on another user's identity. An employee ID typed into the page is
 * looked up to show that user's name and NTID. Confirming runs a stored procedure on the NTID, and
 * on success the result is logged and copied into session state before forms authentication signs
 * in as the returned user name. A MultiView drives the steps: view 0 asks for the ID, view 1 shows
 * the match, and view 2 reports no match. The session must already hold SAMUserNo, because the
 * journal row records it as the old user.
 */
using System;
using System.Data;
using System.Web.Profile;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;

public class UT0000 : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    #region Fields
    // Auto-generated fields to represent controls for the designer.
    protected System.Web.UI.WebControls.Label lbl_Title;
    protected System.Web.UI.WebControls.Label lbl_EmployeeID;
    protected System.Web.UI.WebControls.TextBox tb_EmployeeID;
    protected System.Web.UI.WebControls.Button bt_CheckEmployeeID;
    protected System.Web.UI.WebControls.View mvv_Search;
    protected System.Web.UI.WebControls.FormView fv_SelectedUser;
    protected System.Web.UI.WebControls.Button bt_Go;
    protected System.Web.UI.WebControls.Button bt_SearchAgain1;
    protected System.Web.UI.WebControls.Label lbl_NTID;
    protected System.Web.UI.WebControls.Label lbl_WarningMessage;
    protected System.Web.UI.WebControls.Label Label1;
    protected System.Web.UI.WebControls.View mvv_Valid;
    protected System.Web.UI.WebControls.Label lbl_Invalid;
    protected System.Web.UI.WebControls.Button bt_SearchAgain2;
    protected System.Web.UI.WebControls.View mvv_invalid;
    protected System.Web.UI.WebControls.MultiView mv_Mode;
    protected System.Web.UI.WebControls.Label lbl_Message;
    protected System.Web.UI.WebControls.Panel pn_EmployeeID;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    #endregion

    #region Properties
    protected DefaultProfile Profile
    {
        get
        {
            return ((DefaultProfile)(this.Context.Profile));
        }
    }

    protected System.Web.HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }
    #endregion

    /// <summary>
    /// Only the first request resets to view 0, so on postbacks the view chosen by the last command
    /// stays in place.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e)
    {
        
        if (!IsPostBack)
        {
            mv_Mode.ActiveViewIndex = 0;
        }
    }

    /// <summary>
    /// All buttons share this handler and are told apart by CommandName; a name not listed here
    /// does nothing.
    /// </summary>
    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case ("Check_EmployeeID"):
                lbl_WarningMessage.Text = "";

                // The employee ID is passed as a parameter, not pasted into the SQL. Select
                // returns a DataView because a SqlDataSource defaults to DataSet mode.
                SqlDataSource EmployeeID_Source = new SqlDataSource();
                EmployeeID_Source.ConnectionString = PhoenixUtils.MyConnectionString;
                EmployeeID_Source.SelectCommand = "Select FirstName + ' ' + LastName as UserName, NTID From smart.sam_Master_UserList Where EmployeeID = @EmployeeID";
                EmployeeID_Source.SelectParameters.Add("EmployeeID", System.Data.DbType.String, tb_EmployeeID.Text);

                DataView EmployeeID_DataView = (DataView)EmployeeID_Source.Select(DataSourceSelectArguments.Empty);


                // Any non-empty result shows view 1 with every matching row bound to the FormView;
                // if several rows match, they all bind.
                if (EmployeeID_DataView.Count > 0)
                {
                    mv_Mode.ActiveViewIndex = 1;
                    fv_SelectedUser.DataSource = EmployeeID_DataView;
                    fv_SelectedUser.DataBind();
                }
                else
                {
                    mv_Mode.ActiveViewIndex = 2;
                }
                break;
            case ("Go"):
                // Passes the FormView's SelectedValue, taken as the NTID, to Check_NTID.
                Check_NTID(fv_SelectedUser.SelectedValue.ToString());
                break;
            case ("Search_Again"):
                mv_Mode.ActiveViewIndex = 0;
                break;
        }
    }

    /// <summary>
    /// Runs the verification procedure for one NTID, reading only the first row and its columns by
    /// name. It then either switches the session to the returned user or shows the returned
    /// message.
    /// </summary>
    private void Check_NTID(string NTID)
    {
        string ReturnUserNo;
        string ReturnMessage;
        string ReturnUserJobTypeNo;
        string ReturnUserName;
        string ReturnEmail;
        

        string SPName = "smart.sam3_PWDVerification";

        //Create an APP connection
        String strConnString = PhoenixUtils.MyConnectionString;
        System.Data.SqlClient.SqlConnection sqlConnection1 = new System.Data.SqlClient.SqlConnection(strConnString);

        System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(SPName, sqlConnection1);

        //Open connection
        cmd.Connection.Open();

        //Setup Command Parameters
        cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NTID", System.Data.SqlDbType.VarChar, 15));
        cmd.Parameters["@NTID"].Value = NTID;

        cmd.CommandType = CommandType.StoredProcedure;

        // With CloseConnection, closing the reader also closes the connection that was opened
        // above.
        System.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);

        reader.Read();

        //read return values
        ReturnUserNo = reader["ReturnUserNo"].ToString();
        ReturnMessage = reader["ReturnMessage"].ToString();
        ReturnUserJobTypeNo = reader["ReturnUserJobTypeNo"].ToString();
        ReturnUserName = reader["ReturnUserName"].ToString();
        ReturnEmail = reader["ReturnEmail"].ToString();
        reader.Close();


        // Only the exact, case-sensitive text "Success" switches users; any other text is shown as
        // the warning.
        if (ReturnMessage == "Success")
        {
            //insert log into journal_usercontrol
            SqlDataSource SourceJournalUserControl = new SqlDataSource();
            SourceJournalUserControl.ConnectionString = strConnString;



            SourceJournalUserControl.InsertCommand = "Insert into smart.sam_Journal_UserControl Values (@OldUserNo,@NewUserNo,GetDate()) ";
            // The old user number is read here, before the session keys are overwritten below.
            // Reversing the order would log the new user as both old and new.
            SourceJournalUserControl.InsertParameters.Add("OldUserNo", System.Data.DbType.String, Session["SAMUserNo"].ToString());
            SourceJournalUserControl.InsertParameters.Add("NewUserNo", System.Data.DbType.String, ReturnUserNo);
            SourceJournalUserControl.Insert();




            Session["SAMUserNo"] = ReturnUserNo;
            Session["SAMUserName"] = ReturnUserName;
            Session["SAMUserJobTypeNo"] = ReturnUserJobTypeNo;
            Session["SAMUserEmail"] = ReturnEmail;
            // Passing false makes the authentication cookie non-persistent, so it lasts only for
            // the browser session.
            FormsAuthentication.RedirectFromLoginPage(ReturnUserName, false);
            Response.Redirect("sam.aspx");
            lbl_WarningMessage.Text = "";
        }
        else
        {
            // Shows the Windows logon name from the LOGON_USER server variable next to the
            // procedure's message.
            lbl_NTID.Text = "Your ID: " + Request.ServerVariables["LOGON_USER"].ToString();
            lbl_WarningMessage.Text = ReturnMessage.ToString();
        }

    }
}
