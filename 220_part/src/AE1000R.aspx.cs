/*
 * Loads one stored response record into the page on first request, then lets the user change and
 * save it. CloneData reads the first row from sql_Response and fills the response choice,
 * comments, team and reviewer labels. The session value SAMUserJobTypeNo decides which extra panel
 * appears: removal reasons for job type 1 with A or type 3 with D, and root cause inputs for type
 * 5 with A. rblResponse_OnSelectedIndexChanged applies the same rules when the choice changes, and
 * bt_Click saves through sql_Response.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class AE1000R : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs only on the first request, so a postback never overwrites what the user has
        // entered.
        if (!IsPostBack)
        {
            
            // CloneData handles its own exceptions; this outer catch ignores anything else it
            // throws.
            try
            {
                CloneData();
            }
            catch (Exception)
            { 
            }

            // Only job types 1, 3 and 5 have panels tied to the response, so only they need a
            // postback when the selection changes. For other types the panels stay as CloneData
            // left them.
            if (Session["SAMUserJobTypeNo"].ToString() == "1" || Session["SAMUserJobTypeNo"].ToString() == "3" || Session["SAMUserJobTypeNo"].ToString() == "5")
            {
                rbl_Response.AutoPostBack = true;
            }
        }

    }

    protected void rblResponse_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        try {
            if ((Session["SAMUserJobTypeNo"].ToString() == "1" && rbl_Response.SelectedValue == "A") || (Session["SAMUserJobTypeNo"].ToString() == "3" && rbl_Response.SelectedValue == "D"))
            {
                pn_RemovalReason.Visible = true;
            }
            else
            {
                // Clears the selection before hiding the panel, so a hidden panel keeps no chosen
                // reason.
                clrbl_RemovalReason.SelectedIndex = -1;
                pn_RemovalReason.Visible = false;
            }
                
            if (Session["SAMUserJobTypeNo"].ToString() == "5" && rbl_Response.SelectedValue == "A")
            {
                pn_VRRootCauseInput.Visible = true;
            }
            else 
            {
                // SelectedItem is null when SelectedIndex is -1, so each list is checked before it
                // is deselected.
                if (clrbl_SpecialCommon.SelectedIndex >= 0)
                {
                    clrbl_SpecialCommon.SelectedItem.Selected = false;
                }
                if (clrbl_ErrorTopic.SelectedIndex >= 0)
                {
                    clrbl_ErrorTopic.SelectedItem.Selected = false;
                }
                pn_VRRootCauseInput.Visible = false;
                tb_RootCauseBrief.Text = "";
                tb_RootCauseDetail.Text = "";

            }

        }
        catch (Exception ex) 
        {
            lbl_ErrorMessage.Text = "rblResponse_OnSelectedIndexChanged" + ex.Message;
        }
    }

    protected void bt_Click(object sender, CommandEventArgs e)
    {

        // Only the "Response" command saves data, but the script below is written for every
        // command.
        switch (e.CommandName)
        {
            case "Response":
                sql_Response.Update();
                break;
        }
        // Clicks the element with id uc_Error_bt_RespondError in the parent document.
        Response.Write("<script> parent.document.getElementById('uc_Error_bt_RespondError').click(); </script>");
    }

    protected void CloneData()
    {

        try
        {
            // The cast to DataView works only if the data source returns a DataView. If no rows
            // come back, dv[0] throws and the catch below shows the message.
            DataView dv = (DataView)sql_Response.Select(DataSourceSelectArguments.Empty);
            // Any value other than A or D leaves the radio list and panels unset, but the comment
            // and labels below are still filled.
            if (dv[0]["Response"].ToString() == "A" || dv[0]["Response"].ToString() == "D"  )
            {
                rbl_Response.SelectedValue = dv[0]["Response"].ToString();

                if ((Session["SAMUserJobTypeNo"].ToString() == "1" && dv[0]["Response"].ToString() == "A") || (Session["SAMUserJobTypeNo"].ToString() == "3" && dv[0]["Response"].ToString() == "D"))
                {
                    pn_RemovalReason.Visible = true;
                    // A database null turns into "" through ToString, so the list is set only when
                    // a reason number exists.
                    if (dv[0]["RemovalReasonNo"].ToString() != "")
                    {
                        clrbl_RemovalReason.SelectedValue = dv[0]["RemovalReasonNo"].ToString();
                    }
                }
                else if (Session["SAMUserJobTypeNo"].ToString() == "5" && dv[0]["Response"].ToString() == "A")
                {
                    pn_VRRootCauseInput.Visible = true;
                    tb_RootCauseBrief.Text = dv[0]["RootCauseBrief"].ToString();
                    tb_RootCauseDetail.Text = dv[0]["RootCauseDetail"].ToString();
                    if (dv[0]["RootCauseNo"].ToString() != "") 
                    {
                        clrbl_SpecialCommon.SelectedValue = dv[0]["RootCauseNo"].ToString();
                    }

                    if (dv[0]["ErrorTopicNo"].ToString() != "") 
                    {
                        clrbl_ErrorTopic.SelectedValue = dv[0]["ErrorTopicNo"].ToString();
                    }
                }
                else 
                {
                    pn_RemovalReason.Visible = false;
                    pn_VRRootCauseInput.Visible = false;
                }

                
            }
            tb_Comment.Text = dv[0]["Comments"].ToString();
            lbl_ERTeam.Text = dv[0]["OMDTeamName"].ToString();
            lbl_ErrorReceiver.Text = dv[0]["ErrorReceiver"].ToString();
            lbl_ErrorValidator.Text = dv[0]["ValidationReviewer"].ToString();

            
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "CloneData"+ex.Message;
        }
    }
    
}
