/*
 * Drives a page that shows one user record in two DetailsView controls, dv_UserDetail and
 * dv_UserStatus, and lets the user create or edit it. Session["SelectedUserNo"] picks the starting
 * state: "-1" opens both views in insert mode, and any other value shows them read-only until a
 * button puts one into edit. Page_Mode resets panels and buttons; bt_Click stores the view being
 * edited and a transaction code in two text boxes, and bt_dvCommand reads them back to run the
 * update, insert or cancel. Job type checkbox lists are re-checked from data after binding,
 * compared with backup copies on update, and inserted for the new user number after a successful
 * insert. Server validators block duplicate employee IDs and enforce the team rule before an
 * insert or update.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Configuration;
using System.Web.Profile;
using System.Net.Mail;
using System.Data.SqlClient;

using Sam3_Controls;
public partial class CM1005b : System.Web.UI.Page
{

    /// <summary>
    /// Typed view of the current request's profile; the cast fails if the configured profile object
    /// is not a DefaultProfile.
    /// </summary>
    protected DefaultProfile Profile
    { get { return (DefaultProfile)this.Context.Profile; } }

    // Using the ApplicationInstance Property to get a reference to the underlying
    // HttpApplication instance.
    protected HttpApplication ApplicationInstance
    { get { return (this.Context.ApplicationInstance); } }


    /// <summary>
    /// Runs on every request. Unless a view is already in edit, it resets the page to read-only
    /// each time, so the edit state set by bt_Click only lasts while a DetailsView itself reports
    /// Edit mode.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // "-1" marks a new user. If the session key is missing, ToString throws and the catch
            // below shows the message instead of changing the mode.
            if (Session["SelectedUserNo"].ToString() == "-1")
            {
                Page_Mode("Insert");
            }
            else
            {
                // Skipping the reset while either view is in edit keeps a pending edit from being
                // cancelled by the postback that submits it.
                if ((dv_UserDetail.CurrentMode != DetailsViewMode.Edit) && (dv_UserStatus.CurrentMode != DetailsViewMode.Edit))
                {
                    Page_Mode("ReadOnly");
                }
            }
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "Page_Load" + ex.Message;
        }
    }

    /// <summary>
    /// Shows the status change button only when a record is bound and the status view is read-only;
    /// in edit or insert, or with no record, it stays hidden.
    /// </summary>
    protected void dvUserStatus_OnDataBound(object sender, EventArgs e)
    {
        try
        {
            if (dv_UserStatus.SelectedValue != null)
            {
                if (dv_UserStatus.CurrentMode == DetailsViewMode.ReadOnly )
                {
                    bt_UserStatus.Visible = true;
                }
                else
                {
                    bt_UserStatus.Visible = false;
                }
            }
            else
            {
                bt_UserStatus.Visible = false;
            }
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "dvUserStatus_OnDataBound: " + ex.Message;
        }
    }

    /// <summary>
    /// Starts editing one of the two views. Each case sets tb_dvName to the view's ID and
    /// tb_Transaction to U1 (detail) or U2 (status), and hides the other part's button or panel so
    /// only one part is edited at a time.
    /// </summary>
    protected void bt_Click(object sender, CommandEventArgs e)
    {
        try
        {

            switch (e.CommandName)
            {
                case "ChangeUserInfo":
                    tb_dvName.Text = "dv_UserDetail";
                    tb_Transaction.Text = "U1";
                    bt_UserInfo.Visible = false;
                    pn_UserStatus.Visible = false;
                    break;
                case "ChangeStatus":
                    tb_dvName.Text = "dv_UserStatus";
                    tb_Transaction.Text = "U2";
                    bt_UserStatus.Visible = false;
                    pn_UserDetail.Visible = false;
                    break;
            }
            // The view is looked up by the ID just stored in tb_dvName, so the switch must run
            // first.
            lbl_Message.Text = "";
            ((DetailsView)FindControl(tb_dvName.Text)).ChangeMode(DetailsViewMode.Edit);
            // Hides the history panel and shows pn_Update; Page_Mode reverses both.
            pn_UserHistory.Visible = false;
            pn_Update.Visible = true;
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "bt_Click:" + ex.Message;
        }
    }


    /// <summary>
    /// Handles the update panel commands. tb_Transaction and tb_dvName keep the values bt_Click
    /// wrote on an earlier postback, so Update knows which view to save.
    /// </summary>
    protected void bt_dvCommand(object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "Update":
                // U2 saves the status view with no extra check; U1 also needs the employee ID
                // validator, which runs the duplicate check in cvtbEmployeeID_OnServerValidate.
                if ((tb_Transaction.Text == "U2") || ((tb_Transaction.Text == "U1") &&
                    ((CustomValidator)dv_UserDetail.FindControl("cv_tbEmployeeID")).IsValid))
                    {
                    // Both views share sql_dvUser for updates, so the transaction code is what
                    // tells its update command which part is being saved.
                    sql_dvUser.UpdateParameters["Transaction"].DefaultValue = tb_Transaction.Text;
                    ((DetailsView)FindControl(tb_dvName.Text)).UpdateItem(true);
                    Page_Mode("ReadOnly");
                }
                break;
            // Insert saves only through dv_UserDetail, so the status view's start date and login
            // choice are first copied into sql_dvUser's insert parameters.
            case "Insert":
                CustomValidator cv_EmpID = (CustomValidator)dv_UserDetail.FindControl("cv_tbEmployeeID");
                CustomValidator cv_Team = (CustomValidator)dv_UserDetail.FindControl("cv_dd_TeamList");
                // Both the duplicate employee ID check and the team rule must pass; otherwise
                // nothing is inserted and the page stays as it is so the validators can show their
                // messages.
                if (cv_EmpID.IsValid && cv_Team.IsValid)
                {
                    sql_dvUser.InsertParameters["DateStarted"].DefaultValue
                    = ((TextBox)dv_UserStatus.FindControl("tb_DateStarted")).Text;
                    sql_dvUser.InsertParameters["LoginAllowed"].DefaultValue
                    = ((RadioButtonList)dv_UserStatus.FindControl("rbl_Login")).SelectedValue.ToString();
                    dv_UserDetail.InsertItem(true);
                    // sqldvUser_OnInserted runs during InsertItem, so by this point the new user
                    // number is already in the session when the insert succeeded.
                    Page_Mode("ReadOnly");
                }
                break;
            // Cancel drops the edit by resetting both views to read-only.
            case "Cancel_Update":
                Page_Mode("ReadOnly");
                break;
        }

    }

    /// <summary>
    /// Hides the detail button and status panel when the detail view changes mode. Page_Mode sets
    /// these again after its own ChangeMode calls, so its settings are the ones left.
    /// </summary>
    protected void dvUserDetail_OnModeChanged(object sender, EventArgs e)
    {
        try
        {
            bt_UserInfo.Visible = false;
            pn_UserStatus.Visible = false;
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "dvUserDetail_OnModeChanged:" + ex.Message;
        }
    }

    /// <summary>
    /// After the application checkbox list binds, re-checks the items whose text matches an
    /// ApplicationName row flagged Checked. Matching is by display text, so every item with that
    /// text gets checked.
    /// </summary>
    protected void clcbl_Application_DataBound(object sender, EventArgs e)
    {
        CodeListCheckBoxList cb = (CodeListCheckBoxList)sender;
        
        try
		{
            // Selects again from sql_clcblApplication to get the Checked flags; the cast to
            // DataView requires the source to return its rows as a DataView.
            DataView dv = (DataView)sql_clcblApplication.Select(System.Web.UI.DataSourceSelectArguments.Empty);

            foreach (DataRow row in dv.Table.Rows)
            {
                if (row["Checked"].ToString() == "True")
                {
                    foreach (ListItem item in cb.Items)
                    {
                        if (item.Text == row["ApplicationName"].ToString())
                        {
                            item.Selected = true;
                        }
                    }
                }
            }
        }
        catch (Exception ex)
		{
            lbl_ErrorMessage.Text = "clcbl_Application_DataBound: " + ex.Message;
        }
    }

    /// <summary>
    /// Same re-checking as for applications, but for job types of the application chosen on
    /// mn_MenuTab: the menu's selected value becomes ApplicationNo before the select, so the
    /// Checked flags match the tab shown.
    /// </summary>
    protected void clcblJobType_OnDataBound(object sender, EventArgs e)
    {
        CheckBoxList cb = (CheckBoxList)sender;

        try
        {
            sql_clcblJobType.SelectParameters["ApplicationNo"].DefaultValue = ((Menu)dv_UserDetail.FindControl("mn_MenuTab")).SelectedValue.ToString();
            DataView dv = (DataView)sql_clcblJobType.Select(System.Web.UI.DataSourceSelectArguments.Empty);


            foreach (DataRow row in dv.Table.Rows)
            {
                if (row["Checked"].ToString() == "True")
                {
                    foreach (ListItem item in cb.Items)
                    {
                        if (item.Text == row["JobType"].ToString())
                        {
                            item.Selected = true;
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "clcblJobType_OnDataBound: " + ex.Message;
        }
    }

    /// <summary>
    /// Variant for the ACCLaim list that always loads job types with ApplicationNo 2 instead of the
    /// menu's value. It sets the shared parameter on sql_clcblJobType, so later selects from that
    /// source in the same request use 2 until it is set again.
    /// </summary>
    protected void clcblJobType_ACCLaim_OnDataBound(object sender, EventArgs e)
    {
        CheckBoxList cb = (CheckBoxList)sender;

        try
        {
            sql_clcblJobType.SelectParameters["ApplicationNo"].DefaultValue = "2";
            DataView dv = (DataView)sql_clcblJobType.Select(System.Web.UI.DataSourceSelectArguments.Empty);


            foreach (DataRow row in dv.Table.Rows)
            {
                if (row["Checked"].ToString() == "True")
                {
                    foreach (ListItem item in cb.Items)
                    {
                        if (item.Text == row["JobType"].ToString())
                        {
                            item.Selected = true;
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "clcblJobType_OnDataBound: " + ex.Message;
        }
    }

    /// <summary>
    /// Adjusts the detail view after it binds. When a record is bound, the last row is hidden in
    /// read-only and edit but shown again in insert, and read-only mode also fills lbl_JobType.
    /// </summary>
    protected void dvUserDetail_OnDataBound(object sender, EventArgs e)
    {
        try
        {
            // SelectedValue is the record's data key; null means no record is bound, and then the
            // detail button is hidden.
            if (dv_UserDetail.SelectedValue != null)
            {
                ((RadioButtonList)dv_UserDetail.FindControl("rbl_Location")).Items[0].Attributes.Add("hidden", "hiden");
                dv_UserDetail.Rows[dv_UserDetail.Rows.Count - 1].Visible = false;// to hide update info row

                if (dv_UserDetail.CurrentMode == DetailsViewMode.ReadOnly)
                {
                    bt_UserInfo.Visible = true;

                    //// SET JOB TYPE
                    DataView dv = (DataView)sql_clcblJobType.Select(System.Web.UI.DataSourceSelectArguments.Empty);
                    // Joins the job type names with ", " and then trims the last two characters:
                    // rows A and B give "A, B, " and then "A, B"; no rows leave an empty string.
                    string jobtype = "";
                    foreach (DataRow row in dv.Table.Rows)
                    {
                        jobtype += row["JobType"].ToString() + ", ";
                    }
                    ((Label)dv_UserDetail.FindControl("lbl_JobType")).Text = jobtype.Length >= 2 ? jobtype.Substring(0, jobtype.Length - 2) : jobtype;
                }
                else if (dv_UserDetail.CurrentMode == DetailsViewMode.Insert)
                {
                    dv_UserDetail.Rows[dv_UserDetail.Rows.Count - 1].Visible = true;// to show update info row

                }
            }
            else
            {
                bt_UserInfo.Visible = false;
            }
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "dvUserDetail_OnDataBound: " + ex.Message;
        }
    }

    /// <summary>
    /// Saves job type changes before the detail update. Each list is compared item by item with its
    /// backup copy: a newly checked item sends transaction I, a cleared one sends D, and unchanged
    /// items send nothing.
    /// </summary>
    protected void dvUserDetail_OnItemUpdating(object sender, EventArgs e)
    {
        try
        {
            // JOB TYPE ADJUSTMENT
            CheckBoxList cbl_jobtype = (CheckBoxList)dv_UserDetail.FindControl("clcbl_JobType");
            CheckBoxList cbl_jobtypebackup = (CheckBoxList)dv_UserDetail.FindControl("clcbl_JobTypeBackUp");
            // The loop indexes both lists by the backup's count, so the edited list must hold the
            // same items in the same order, or an item is paired with the wrong one or the index
            // runs past the end.
            for (int i = 0; i < cbl_jobtypebackup.Items.Count; i++)
            {
                if (cbl_jobtype.Items[i].Selected != cbl_jobtypebackup.Items[i].Selected)
                {
                    if (cbl_jobtype.Items[i].Selected)
                    {
                        sql_clcblJobType.UpdateParameters["Transaction"].DefaultValue = "I";
                    }
                    else
                    {
                        sql_clcblJobType.UpdateParameters["Transaction"].DefaultValue = "D";
                    }
                    // The user number is the data key of the record being updated.
                    sql_clcblJobType.UpdateParameters["UserNo"].DefaultValue = dv_UserDetail.SelectedValue.ToString();
                    sql_clcblJobType.UpdateParameters["JobTypeNo"].DefaultValue = cbl_jobtype.Items[i].Value;
                    sql_clcblJobType.Update();
                }
            }

            // Same comparison for the ACCLaim lists, sent through the same data source and
            // parameters.
            CheckBoxList cbl_jobtypeacclaim = (CheckBoxList)dv_UserDetail.FindControl("clcbl_JobType_ACCLaim");
            CheckBoxList cbl_jobtypebackup_acclaim = (CheckBoxList)dv_UserDetail.FindControl("clcbl_JobType_ACCLaim_BackUp");
            for (int i = 0; i < cbl_jobtypebackup_acclaim.Items.Count; i++)
            {
                if (cbl_jobtypeacclaim.Items[i].Selected != cbl_jobtypebackup_acclaim.Items[i].Selected)
                {
                    if (cbl_jobtypeacclaim.Items[i].Selected)
                    {
                        sql_clcblJobType.UpdateParameters["Transaction"].DefaultValue = "I";
                    }
                    else
                    {
                        sql_clcblJobType.UpdateParameters["Transaction"].DefaultValue = "D";
                    }
                    sql_clcblJobType.UpdateParameters["UserNo"].DefaultValue = dv_UserDetail.SelectedValue.ToString();
                    sql_clcblJobType.UpdateParameters["JobTypeNo"].DefaultValue = cbl_jobtypeacclaim.Items[i].Value;
                    sql_clcblJobType.Update();
                }
            }
                
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "dvUserDetail_OnItemUpdating: " + ex.Message;
        }
    }

    protected void sqldvUser_OnInserted(object sender, SqlDataSourceStatusEventArgs e)
    {
        try
        {
            string ReturnMessage = e.Command.Parameters["@ReturnMessage"].Value.ToString();
            Int32 number;

            if (Int32.TryParse(ReturnMessage, out number))
            {
                // Storing the number makes later Page_Load calls treat the page as showing this
                // user rather than a new one.
                Session["SelectedUserNo"] = number;

                string UserNoText = number.ToString();
                string NTIDText = ((TextBox)dv_UserDetail.FindControl("tb_NTID")).Text.ToString();

                // Each checked job type in both lists is inserted with its own call, with
                // JobTypeNo set per item; unchecked items are skipped.
                CheckBoxList cbl_jobtype = (CheckBoxList)dv_UserDetail.FindControl("clcbl_JobType");
                for (int i = 0; i < cbl_jobtype.Items.Count; i++)
                {
                    if (cbl_jobtype.Items[i].Selected)
                    {
                        sql_clcblJobType.InsertParameters["JobTypeNo"].DefaultValue = cbl_jobtype.Items[i].Value;
                        sql_clcblJobType.Insert();
                    }
                }

                CheckBoxList cbl_jobtypeacclaim = (CheckBoxList)dv_UserDetail.FindControl("clcbl_JobType_ACCLaim");
                for (int i = 0; i < cbl_jobtypeacclaim.Items.Count; i++)
                {
                    if (cbl_jobtypeacclaim.Items[i].Selected)
                    {
                        sql_clcblJobType.InsertParameters["JobTypeNo"].DefaultValue = cbl_jobtypeacclaim.Items[i].Value;
                        sql_clcblJobType.Insert();
                    }
                }

                Page_Mode("ReadOnly");
            }
            else
            {
                // A non-numeric reply is shown to the user and the page stays in insert mode.
                lbl_Message.Text = ReturnMessage;
            }


            

        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "sqldvUser_OnInserted:" + ex.Message;
        }
    }

    /// <summary>
    /// Builds an HTML notice that embeds NewNTID and passes it, with the subject and ToUserNo, to
    /// UtilForMail.SendMail; SYSpara is passed as an empty string.
    /// </summary>
    private void Send_Email(string ToUserNo, string NewNTID)
    {
        string Subject = "";
        string Body = "";

        string SYSpara = "";

        Subject  = "Your SAM account has been successfully created";

        Body = "<html><body> <table style=\"font-size: small; font-family:Arial;\">" 
                + "<tr><td>You are now registered in SAM3.</td></tr>"                
                + "<tr><td><b><br/>Your LAN ID: " + NewNTID + "</td></tr>"
                + "<tr><td><br/>If your LAN ID is not correct, please contact SAM3 administrator.</td></tr>"
               + "</table></body></html>";
        
        UtilForMail.SendMail(SYSpara, ToUserNo, Subject, Body, true);
    }

    protected void sqlrblJobType_OnUpdated(object sender, SqlDataSourceStatusEventArgs e)
    {
        lbl_Message.Text = e.Command.Parameters["@ReturnMessage"].Value.ToString();
    }

    /// <summary>
    /// Valid only when sql_CheckEmployeeID reports a UserCount of 0 for the entered employee ID and
    /// NTID. Any exception, including an empty result with no first row, makes the check fail
    /// rather than pass.
    /// </summary>
    protected void cvtbEmployeeID_OnServerValidate(object sender, ServerValidateEventArgs e)
    {
        // check duplication of employee id
        try
        {
            sql_CheckEmployeeID.SelectParameters["EmployeeID"].DefaultValue = ((TextBox)dv_UserDetail.FindControl("tb_EmployeeID")).Text;
            sql_CheckEmployeeID.SelectParameters["NTID"].DefaultValue = ((TextBox)dv_UserDetail.FindControl("tb_NTID")).Text;
            DataView dv = (DataView)sql_CheckEmployeeID.Select(System.Web.UI.DataSourceSelectArguments.Empty);

            if (dv[0]["UserCount"].ToString() == "0")
            {
                e.IsValid = true;
            }
            else
            {
                e.IsValid = false;
            }
        }
        catch (Exception)
        {
            e.IsValid = false;
        }
    }

    /// <summary>
    /// Team rule: if any job type in clcbl_JobType is checked, a team with a value above 0 is
    /// required; if none is checked, the team must be 0 or below. When the check fails, the
    /// validator's tooltip gives the reason.
    /// </summary>
    protected void cv_dd_TeamList_ServerValidate(object source, ServerValidateEventArgs e)
    {

        // only users with a SAM3 job type can be in a team
        CheckBoxList cbl_Job = (CheckBoxList)dv_UserDetail.FindControl("clcbl_JobType");

        bool isSAM3job = false;
        for (int i = 0; i < cbl_Job.Items.Count; i++)
        {
            if (cbl_Job.Items[i].Selected)
            {
                isSAM3job = true;
                break;
            }
        }
        if (isSAM3job)
        {
            // The team value is read as a 16-bit number: "0" counts as no team and "4" as a chosen
            // one. A value that is not a number throws here, because this method has no catch.
            if (Convert.ToInt16(((DropDownList)dv_UserDetail.FindControl("dd_TeamList")).SelectedValue.ToString()) > 0)
            {
                e.IsValid = true;
            }
            else
            {
                ((CustomValidator)dv_UserDetail.FindControl("cv_dd_TeamList")).ToolTip = "Team is required!";
                e.IsValid = false;
            }
        }
        else
        {
            if (Convert.ToInt16(((DropDownList)dv_UserDetail.FindControl("dd_TeamList")).SelectedValue.ToString()) > 0)
            {
                ((CustomValidator)dv_UserDetail.FindControl("cv_dd_TeamList")).ToolTip = "Team cannot be selected if the user is not SAM3 user!";
                e.IsValid = false;
            }
            else
            {
                e.IsValid = true;
            }
        }
    }

    /// <summary>
    /// Resets the whole page. "ReadOnly" puts both views in read-only and shows the buttons and
    /// history; "Insert" puts both into insert and shows pn_Insert. In every case both view panels
    /// are shown and pn_Update is hidden; any other string changes no mode and hides the buttons
    /// and history.
    /// </summary>
    private void Page_Mode(string Mode)
    {
        try
        {
            bool ReadMode = false;
            switch (Mode)
            {
                case "ReadOnly":
                    dv_UserDetail.ChangeMode(DetailsViewMode.ReadOnly);
                    dv_UserStatus.ChangeMode(DetailsViewMode.ReadOnly);
                    ReadMode = true;
                    pn_Insert.Visible = false;
                    break;
                case "Insert":
                    dv_UserDetail.ChangeMode(DetailsViewMode.Insert);
                    dv_UserStatus.ChangeMode(DetailsViewMode.Insert);
                    ReadMode = false;
                    pn_Insert.Visible = true;
                    break;
            }
            bt_UserInfo.Visible = ReadMode;
            bt_UserStatus.Visible = ReadMode;
            pn_UserHistory.Visible = ReadMode;
            pn_UserDetail.Visible = true;
            pn_UserStatus.Visible = true;
            pn_Update.Visible = false;
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "Page_Mode:" + ex.Message;
        }
    }
    /// <summary>
    /// On a menu tab click, rebinds the job type list so clcblJobType_OnDataBound reloads it for
    /// the newly selected application. In edit mode the backup list is rebound too, because
    /// dvUserDetail_OnItemUpdating pairs the two lists by position.
    /// </summary>
    protected void mn_MenuTab_OnMenuItemClick(Object sender, MenuEventArgs e)
    {
        try
        {
            ((CheckBoxList)dv_UserDetail.FindControl("clcbl_JobType")).DataBind();
            if (dv_UserDetail.CurrentMode == DetailsViewMode.Edit)
            {
                ((CheckBoxList)dv_UserDetail.FindControl("clcbl_JobTypeBackUp")).DataBind();
            }
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = ex.Message + "-" + e.Item.Value;
        }
    }
    /// <summary>
    /// Shows the job type view for the selected tab: menu value 1 selects view index 0, value 2
    /// selects index 1, and so on.
    /// </summary>
    protected void mn_MenuTab_OnMenuItemClick_Multiview(Object sender, MenuEventArgs e)
    {
        try
        {
            ((MultiView)dv_UserDetail.FindControl("mv_JobType")).ActiveViewIndex = Convert.ToInt16(((Menu)dv_UserDetail.FindControl("mn_MenuTab")).SelectedValue) - 1;
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = ex.Message + "-" + e.Item.Value;
        }
    }
}
