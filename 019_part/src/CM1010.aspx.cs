/*
 * Drives a page for browsing teams and their users, and for adding, editing and assigning those
 * users, with Page_Mode setting which sections show. Button commands and grid or detail events
 * switch panels, multiview indexes and DetailsView modes. Session["SelectedUserNo"] carries the
 * current user number: selection events set it, HideAll and the add-new commands reset it to "0",
 * and a successful insert replaces it with the new number. Data-source events copy list box
 * selections into SQL parameters before inserts and updates, and read output parameters afterward
 * to show counts or messages. Login IDs are edited in a check box list in the processor detail
 * view and written through sql_rptLoginID, as a diff against the original list on update or in
 * full after an insert.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


public partial class CM1010 : System.Web.UI.Page
{
    /// <summary>
    /// Runs on first load only and shows the MenuTitle query value HTML-encoded. If the key is
    /// absent, ToString on the null value throws, and the error label gets "MenuTitle" instead.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            try
            {
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
            }
            catch (Exception)
            {
                lbl_ErrorMessage.Text = "MenuTitle";
            }
        }
    }

    /// <summary>
    /// Handles the page's buttons by CommandName, and an unknown name does nothing. Most cases
    /// either reset visibility through Page_Mode and then open one panel, or put one DetailsView
    /// into Edit while hiding the sibling sections, so only one form is editable at a time.
    /// </summary>
    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {
            // back to the team list
            case "BackToTeam":
                mv_SearchList.ActiveViewIndex = 0;
                // Rebinding and clearing the selection returns view 0 to the team list with no row
                // highlighted before the details are hidden.
                this.gv_TeamList.DataBind();
                this.gv_TeamList.SelectedIndex = -1;
                
                Page_Mode("HideAll");
                break;

            // to cancel inserting of new user
            case "CancelInsert":
                Page_Mode("HideAll");

                break;

            // to insert new user
            case "InsertUser":
                CustomValidator cv_tbEmployeeID = (CustomValidator)dv_UserInfo.FindControl("cv_tbEmployeeID");
                CustomValidator cv_cblLoginID = (CustomValidator)dv_CPdetail.FindControl("cv_cblLoginID");
                // The insert runs only if the employee ID validator passed and, for job type "2",
                // the login ID validator also passed. Job type "4" needs no login IDs, and any
                // other job type text blocks the insert.
                if (cv_tbEmployeeID.IsValid && ((tb_JobTypeNo.Text == "2" && cv_cblLoginID.IsValid) || (tb_JobTypeNo.Text == "4")))
                {
                    dv_UserInfo.InsertItem(true);
                }
                break;

            //to insert user from existing user 
            case "InsertFromExisting":
                // Completion is handled in sqlFromExisting_OnInserted, which shows the returned
                // message.
                sql_FromExisting.Insert();
                break;

            // to change user information
            case "ChangeUserInfo":
                dv_UserInfo.ChangeMode(DetailsViewMode.Edit);
                this.pn_UserStatus.Visible = false;
                this.mv_CPCMDetail.Visible = false;
               
                break;

            // to change user status
            case "ChangeStatus":
                dv_UserStatus.ChangeMode(DetailsViewMode.Edit);
                this.pn_UserInfo.Visible = false;
                this.mv_CPCMDetail.Visible = false;

                break;

            //to change cm info
            case "ChangeCMInfo":
                dv_CMdetail.ChangeMode(DetailsViewMode.Edit);
                this.pn_UserInfo.Visible = false;
                this.pn_UserStatus.Visible = false;
                break;

            //to change cp info
            case "ChangeCPInfo":
                dv_CPdetail.ChangeMode(DetailsViewMode.Edit);
                this.pn_UserInfo.Visible = false;
                this.pn_UserStatus.Visible = false;
                break;

            //assign manager
            case "AssignManager":
                Page_Mode("HideAll");
                // HideAll hides both assign panels, so the panel must be made visible after the
                // call; in the other order it would end up hidden.
                this.pn_AssignManager.Visible = true;
                break;

            //assign processor
            case "AssignProcessor":
                Page_Mode("HideAll");
                this.pn_AssignProcessor.Visible = true;
                break;

            //add user from existing user (case for cp, cm )
            case "AddCMFromExistingUser":
                // tb_JobTypeNo is read later by the InsertUser check and by
                // sqldvUserInfo_OnInserting; "4" goes with the manager label, and "2" goes with
                // the processor label.
                this.tb_JobTypeNo.Text = "4";
                this.lbl_AddCMCP.Text = "Assign Claim Manager From existing users";
                Page_Mode("InsertModeFromExisting");
                break;

            //add user from existing user (case for cp, cm )
            case "AddCPFromExistingUser":
                this.tb_JobTypeNo.Text = "2";
                this.lbl_AddCMCP.Text = "Assign Claim Processor From existing users";
                Page_Mode("InsertModeFromExisting");
                break;

            //add new manager
            case "AddNewManager":
                mv_CPCMDetail.ActiveViewIndex = 0;
                // Clears any previously selected user number before the manager detail in view 0
                // opens in insert mode.
                Session["SelectedUserNo"] = "0";
                dv_CMdetail.ChangeMode(DetailsViewMode.Insert);

                // CM Claim Manager
                tb_JobTypeNo.Text = "4";
                
                Page_Mode("InsertMode");
                break;

            //add new processor
            case "AddNewProcessor":
                // View 1 is the processor detail; job type "2" makes InsertUser require at least
                // one login ID.
                mv_CPCMDetail.ActiveViewIndex = 1;
                Session["SelectedUserNo"] = "0";
                dv_CPdetail.ChangeMode(DetailsViewMode.Insert);
                
                // CP Claim Processor
                tb_JobTypeNo.Text = "2";

                Page_Mode("InsertMode");
                break;

            //search existing user to assign as manager, processor
            case "SearchExistingUser":
                // Rebinding the list box runs its query again with the current search input.
                this.lb_UserList.DataBind();
                break;
        }
    }

    protected void sql_gvCPList_OnSelected(object sender, SqlDataSourceStatusEventArgs e)
    {
        try
        {
            if (e.Command.Parameters["@ReturnRowCount"].Value.ToString() == "100")
            {
                lbl_ReturnMessage.Text = "Refine the search criteria. Your search returned more than 100 results.";
            }
            else
            {
                lbl_ReturnMessage.Text = e.Command.Parameters["@ReturnRowCount"].Value.ToString() + " user(s) are found. ";
            }
        }
        catch (Exception)
        {
        }
    }

    protected void sqlFromExisting_OnSelected(object sender, SqlDataSourceStatusEventArgs e)
    {
        try
        {
            if (e.Command.Parameters["@ReturnMessage"].Value.ToString().Length > 0)
            {
                if (e.Command.Parameters["@ReturnMessage"].Value.ToString() == "25")
                {
                    lbl_ReturnMessage1.Text = "Refine the search criteria. Your search returned more than 25 results.";
                }
                else
                {
                    lbl_ReturnMessage1.Text = e.Command.Parameters["@ReturnMessage"].Value.ToString() + " user(s) are found. ";
                }
            }
        }
        catch (Exception)
        {
        }
    }

    //gv_processor list, sorting, the information of other users will be hide
    protected void gvProcessorList_OnSorted(object sender, EventArgs e)
    {
        // SelectedIndex is a row position, so after a sort it would point at a different user.
        // Clearing it and hiding the details keeps the panels from showing the wrong person.
        this.gv_ProcessorList.SelectedIndex = -1;
        Page_Mode("HideAll");
    }

    //gv_TeamList index changed, show search result area
    protected void gvTeamList_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // HideAll also clears the processor selection and the session user number before view 1 of
        // the search multiview is shown.
        Page_Mode("HideAll");
        this.mv_SearchList.ActiveViewIndex = 1;
    }

    //gv_processor list index changed, show processor detail
    protected void gvProcessorList_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // ShowAll first returns all detail views to read-only. The session number is stored
        // afterward, and ShowAll does not change it.
        Page_Mode("ShowAll");
        mv_CPCMDetail.ActiveViewIndex = 1;
        Session["SelectedUserNo"] = this.gv_ProcessorList.SelectedValue;
    }

    //dv_TeamInfo, item command=Details, show team members detail
    protected void dvTeamInfo_OnItemCommand(object sender, EventArgs e)
    {
        Page_Mode("ShowAll");
        mv_CPCMDetail.ActiveViewIndex = 0;
        // Mirrors the processor handler, but shows view 0 and takes the user number from the team
        // info view.
        Session["SelectedUserNo"] = this.dv_TeamInfo.SelectedValue;
    }

    /// <summary>
    /// Edits the processor's login ID list in memory only; rows are written to the database later
    /// by the update or insert handlers.
    /// </summary>
    protected void btLogin_OnCommand(object sender, CommandEventArgs e)
    {
        TextBox TB_LoginID = (TextBox)dv_CPdetail.FindControl("tb_LoginID");
        CheckBoxList CBL_LoginID = (CheckBoxList)dv_CPdetail.FindControl("cbl_LoginID");
        string ID = TB_LoginID.Text;

        // The item value is the current SelectedUserNo, which the update handler sends as
        // ProcessorNo. For a new user it is "0", and the insert handler uses the new number
        // instead.
        ListItem cbLoginID = new ListItem(ID, Session["SelectedUserNo"].ToString());

        switch (e.CommandName)
        {
            case "Add_LoginID":
                // Add skips an ID whose text already appears in the list, using an exact,
                // case-sensitive comparison.
                bool exist = false;
                foreach (ListItem li in CBL_LoginID.Items)
                {
                    if (li.Text == ID)
                    {
                        exist = true;
                        break;
                    }
                }
                if (!exist)
                {
                    CBL_LoginID.Items.Add(cbLoginID);
                }
                break;
            case "Remove_LoginID":
                // Iterates backward so that RemoveAt does not shift items that have not been
                // checked yet.
                for (int i = CBL_LoginID.Items.Count - 1; i >= 0; --i)
                {
                    if (CBL_LoginID.Items[i].Selected)
                        CBL_LoginID.Items.RemoveAt(i);
                }
                break;
        }
    }

    /// <summary>
    /// Shared DataBound handler for the detail views. It hides the last row in read-only mode and
    /// shows it in edit or insert mode. The Rows.Count check skips views that bound no data.
    /// </summary>
    protected void dv_OnDataBound(object sender, EventArgs e)
    {
        DetailsView dv = (DetailsView)sender;
        if (dv.CurrentMode == DetailsViewMode.ReadOnly && dv.Rows.Count > 0)
        {
            //in readonly mode hide the last row with lb
            dv.Rows[dv.Rows.Count - 1].Visible = false;
        }
        else if (dv.Rows.Count > 0)
        {
            dv.Rows[dv.Rows.Count - 1].Visible = true;
        }
    }

    /// <summary>
    /// Shared DataBound handler for list boxes in the detail views. It preselects the item whose
    /// value matches a hidden "origin" text box. Team lists read from the processor detail, and the
    /// job list reads from the manager detail when view 0 is active.
    /// </summary>
    protected void lb_OnDataBound(object sender, EventArgs e)
    {
        try
        {
            ListBox lb = (ListBox)sender;
            DetailsView dv = this.dv_CPdetail;
            string tb_origin_ID = "";
            switch (lb.ID)
            {
                case "lb_TeamDescription":
                    tb_origin_ID = "tb_OriginServiceTeamNo";
                    break;
                case "lb_TeamList":
                    tb_origin_ID = "tb_OriginTeamNo";
                    break;
                case "lb_JobDescription":
                    tb_origin_ID = "tb_OriginJobCodeNo";
                    if (this.mv_CPCMDetail.ActiveViewIndex == 0)
                    {
                        dv = this.dv_CMdetail;
                    }
                    break;
            }
            // The null test and the value both read from dv, which is the
            // manager view for the job list when view 0 is shown.
            if (((TextBox)dv.FindControl(tb_origin_ID)).Text != null)
            {
                lb.SelectedValue = ((TextBox)dv.FindControl(tb_origin_ID)).Text;
            }
        }
        catch (Exception f)
        {
            // Any exception, such as an origin value that is not in the list, is shown in the
            // error label and does not fail the page.
            this.lbl_ErrorMessage.Text = "lbJobDescription_OnDataBound:" + f.Message;
        }
    }

    /// <summary>
    /// Handles only Cancel. ShowAll returns every detail view to read-only and restores the panels
    /// and edit buttons that the Change commands hid.
    /// </summary>
    protected void dv_OnItemCommand(object sender, DetailsViewCommandEventArgs e)
    {
        DetailsView dv = (DetailsView)sender;
        switch (e.CommandName)
        {
            //To switch from edit to read only mode
            case "Cancel":
                Page_Mode("ShowAll");
                break;
        }
    }

    protected void sqldvCMdetail_OnUpdating(object sender, SqlDataSourceCommandEventArgs e)
    {
        // Copies the job list box selection into @JobCodeNo before the update command runs.
        e.Command.Parameters["@JobCodeNo"].Value = ((ListBox)this.dv_CMdetail.FindControl("lb_JobDescription")).SelectedValue;

        Page_Mode("ShowAll");
    }

    /// <summary>
    /// Before the processor update runs, copies three list box selections into parameters, then
    /// syncs login IDs by text. Current IDs that are not in the original list are inserted with the
    /// item value as ProcessorNo, and original IDs no longer present are deleted by their value as
    /// UniqueNo. For example, original {a, b} and current {b, c} inserts c and deletes a. These
    /// writes happen in the Updating event, before the update command itself.
    /// </summary>
    protected void sqldvCPdetail_OnUpdating(object sender, SqlDataSourceCommandEventArgs e)
    {
        e.Command.Parameters["@JobCodeNo"].Value = ((ListBox)this.dv_CPdetail.FindControl("lb_JobDescription")).SelectedValue;
        e.Command.Parameters["@ServiceTeamNo"].Value = ((ListBox)this.dv_CPdetail.FindControl("lb_TeamDescription")).SelectedValue;
        e.Command.Parameters["@OMDTeamNo"].Value = ((ListBox)this.dv_CPdetail.FindControl("lb_TeamList")).SelectedValue;

        //***Adding or Deleting LoginID
        CheckBoxList CBL_LoginID = (CheckBoxList)dv_CPdetail.FindControl("cbl_LoginID");
        CheckBoxList cbl_OriginLoginID = (CheckBoxList)this.dv_CPdetail.FindControl("cbl_OriginLoginID");
        bool LoginIDExist;

        foreach (ListItem li in CBL_LoginID.Items)
        {
            LoginIDExist = false;
            foreach (ListItem OriginalLI in cbl_OriginLoginID.Items)
            {
                if (li.Text == OriginalLI.Text)
                {
                    LoginIDExist = true;
                    break;
                }
            }
            if (!LoginIDExist)
            {
                //user added loginID
                this.sql_rptLoginID.InsertParameters["LoginID"].DefaultValue = li.Text.ToString();
                this.sql_rptLoginID.InsertParameters["ProcessorNo"].DefaultValue = li.Value.ToString();
                this.sql_rptLoginID.Insert();
            }
        }

        // An original ID is kept if any current item has the same text.
        foreach (ListItem li in cbl_OriginLoginID.Items)
        {
            LoginIDExist = false;
            foreach (ListItem NewLI in CBL_LoginID.Items)
            {
                if (li.Text == NewLI.Text)
                {
                    LoginIDExist = true;
                }
            }
            if (!LoginIDExist)
            {
                //user deleted loginID
                this.sql_rptLoginID.DeleteParameters["UniqueNo"].DefaultValue = li.Value.ToString();
                this.sql_rptLoginID.Delete();
            }
        }

        Page_Mode("ShowAll");
    }

    /// <summary>
    /// Rebinds the team and processor lists so changed user details show there, then returns to
    /// read-only display.
    /// </summary>
    protected void dvUser_OnItemUpdated(object sender, EventArgs e)
    {
        //refresh team, processor list for changing user info
        dv_TeamInfo.DataBind();
        gv_ProcessorList.DataBind();
        Page_Mode("ShowAll");
    }

    protected void sqldvUserInfo_OnInserting(object sender, SqlDataSourceCommandEventArgs e)
    {
        e.Command.Parameters["@LoginAllowed"].Value = ((RadioButtonList)this.dv_UserStatus.FindControl("rbl_Login")).SelectedValue;

        if (this.tb_JobTypeNo.Text == "2")
        {
            e.Command.Parameters["@JobCodeNo"].Value = ((ListBox)this.dv_CPdetail.FindControl("lb_JobDescription")).SelectedValue;
            e.Command.Parameters["@ServiceTeamNo"].Value = ((ListBox)this.dv_CPdetail.FindControl("lb_TeamDescription")).SelectedValue;
        }
        else if (this.tb_JobTypeNo.Text == "4")
        {
            e.Command.Parameters["@JobCodeNo"].Value = ((ListBox)this.dv_CMdetail.FindControl("lb_JobDescription")).SelectedValue;
        }
    }

    protected void sqldvUserInfo_OnInserted(object sender, SqlDataSourceStatusEventArgs e)
    {
        try
        {
            string returnMessage = e.Command.Parameters["@ReturnMessage"].Value.ToString();
            int userNumber = 0;
            if (  int.TryParse(returnMessage, out userNumber ) )
            {
                //If the return message is number, it is new user number for claim processor
                dv_TeamInfo.DataBind();
                gv_ProcessorList.DataBind();
                // For example, "1234" stores 1234 in the session, and each listed login ID is then
                // inserted with ProcessorNo "1234".
                Session["SelectedUserNo"] = userNumber;
                
                try
                {
                    CheckBoxList CBL_LoginID = (CheckBoxList)dv_CPdetail.FindControl("cbl_LoginID");

                    foreach (ListItem LI in CBL_LoginID.Items)
                    {
                        //user added Loginid 
                        this.sql_rptLoginID.InsertParameters["ProcessorNo"].DefaultValue = Session["SelectedUserNo"].ToString();
                        this.sql_rptLoginID.InsertParameters["LoginID"].DefaultValue = LI.Text.ToString();
                        this.sql_rptLoginID.Insert();
                    }

                    // Clearing the list keeps the same login IDs from being inserted again on a
                    // later insert.
                    CBL_LoginID.Items.Clear();
                }
                catch (Exception ex2)
                {
                    this.lbl_ErrorMessage.Text = "sqldvUser_OnInserted:" + ex2.Message;
                }
                Page_Mode("ShowAll");
            }
            else
            {
                lbl_Message.Text = returnMessage;
                // ReturnMessageAfterInsert hides everything except lbl_Message.
                Page_Mode("ReturnMessageAfterInsert");
            }
        }
        catch (Exception ex)
        {
            this.lbl_ErrorMessage.Text = "sqldvUser_OnInserted:" + ex.Message;
        }
    }

    protected void sqlFromExisting_OnInserted(object sender, SqlDataSourceStatusEventArgs e)
    {
        try
        {
            string returnMessage = e.Command.Parameters["@ReturnMessage"].Value.ToString();
            // The message is shown in every case, and the lists are rebound so that new
            // assignments appear.
            lbl_Message.Text = returnMessage;
            dv_TeamInfo.DataBind();
            gv_ProcessorList.DataBind();
            Page_Mode("ReturnMessageAfterInsert");            
        }
        catch (Exception ex)
        {
            this.lbl_ErrorMessage.Text = "sqldvUser_OnInserted:" + ex.Message;
        }
    }

    /// <summary>
    /// The entry is valid only when the check query's first row reports UserCount "0" for the
    /// entered EmployeeID and NTID. Any failure, including an empty result where row 0 does not
    /// exist, marks it invalid.
    /// </summary>
    protected void cvtbEmployeeID_OnServerValidate(object sender, ServerValidateEventArgs e)
    {
        try
        {

            //Getting employee id from new user insert form
            this.sql_CheckEmployeeID.SelectParameters["EmployeeID"].DefaultValue = ((TextBox)dv_UserInfo.FindControl("tb_EmployeeID")).Text;
            this.sql_CheckEmployeeID.SelectParameters["NTID"].DefaultValue = ((TextBox)dv_UserInfo.FindControl("tb_NTID")).Text;

            DataView CheckEmployeeIDTable = (DataView)this.sql_CheckEmployeeID.Select(
                DataSourceSelectArguments.Empty);
            if (CheckEmployeeIDTable[0]["UserCount"].ToString() == "0")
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
    /// A new processor needs at least one login ID in the list. If the control cannot be found, the
    /// entry is invalid.
    /// </summary>
    protected void cvcblLoginID_OnServerValidate(object sender, ServerValidateEventArgs e)
    {
        try
        {
            CheckBoxList CheckBoxLoginID = (CheckBoxList)dv_CPdetail.FindControl("cbl_LoginID");
            bool Valid = false;
            if (CheckBoxLoginID.Items.Count > 0)
            {
                Valid = true;
            }
            e.IsValid = Valid;
        }
        catch (Exception)
        {
            e.IsValid = false;
        }
    }

    /// <summary>
    /// Sets which sections show. Every call first hides lbl_Message and both assign panels, so a
    /// caller that wants one of them shown must set it after the call. An unrecognised mode leaves
    /// only those three hidden.
    /// </summary>
    private void Page_Mode(string mode)
    {
        this.lbl_Message.Visible = false;
        this.pn_AssignManager.Visible = false;
        this.pn_AssignProcessor.Visible = false;

        switch (mode)
        {
            case "ShowAll":
                this.pn_UserInfo.Visible = true;
                this.pn_UserStatus.Visible = true;
                this.mv_CPCMDetail.Visible = true;
                this.pn_Insert.Visible = false;

                this.dv_UserInfo.ChangeMode(DetailsViewMode.ReadOnly);
                this.dv_UserStatus.ChangeMode(DetailsViewMode.ReadOnly);
                this.dv_CMdetail.ChangeMode(DetailsViewMode.ReadOnly);
                this.dv_CPdetail.ChangeMode(DetailsViewMode.ReadOnly);

                this.bt_ChangeCM.Visible = true;
                this.bt_ChangeCPInfo.Visible = true;
                this.bt_UserInfo.Visible = true;
                this.bt_UserStatus.Visible = true;
                break;

            case "HideAll":
                // Besides hiding the detail sections, clears the processor selection and resets
                // the session user number to "0".
                this.gv_ProcessorList.SelectedIndex = -1;
                Session["SelectedUserNo"] = "0";
                this.dv_UserInfo.ChangeMode(DetailsViewMode.ReadOnly);
                this.dv_UserStatus.ChangeMode(DetailsViewMode.ReadOnly);
                this.dv_CMdetail.ChangeMode(DetailsViewMode.ReadOnly);
                this.dv_CPdetail.ChangeMode(DetailsViewMode.ReadOnly);

                this.pn_UserInfo.Visible = false;
                this.pn_UserStatus.Visible = false;
                this.mv_CPCMDetail.Visible = false;
                this.pn_Insert.Visible = false;
                break;

            case "InsertMode":
                this.lbl_Message.Text = "";
                this.pn_UserInfo.Visible = true;
                this.pn_UserStatus.Visible = true;
                this.mv_CPCMDetail.Visible = true;
                this.pn_Insert.Visible = true;
                // Only the user info and status views are switched here; the caller has already
                // put the manager or processor detail view into Insert.
                this.dv_UserInfo.ChangeMode(DetailsViewMode.Insert);
                this.dv_UserStatus.ChangeMode(DetailsViewMode.Insert);

                // Hides the Change buttons so no edit command can be issued during an insert.
                this.bt_ChangeCM.Visible = false;
                this.bt_ChangeCPInfo.Visible = false;
                this.bt_UserInfo.Visible = false;
                this.bt_UserStatus.Visible = false;
                break;

            case "InsertModeFromExisting":
                //user can select from existing users for assigning user
                this.mv_CPCMDetail.ActiveViewIndex = 2;

                this.tb_FirstName.Text = "";
                this.tb_LastName.Text = "";
                this.tb_EmployeeID.Text = "";

                this.pn_UserInfo.Visible = false;
                this.pn_UserStatus.Visible = false;
                this.mv_CPCMDetail.Visible = true;
                this.pn_Insert.Visible = false;
                break;

            case "ReturnMessageAfterInsert":
                // HideAll hides lbl_Message, so the message is made visible only after the nested
                // call returns.
                Page_Mode("HideAll");
                this.lbl_Message.Visible = true;
                break;

        }

    }
   
}
