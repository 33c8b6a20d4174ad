/*
 * Shows and records a response to one error record inside a page hosted in a frame. On first load,
 * CloneData reads the first row from sql_Response and fills the response radio list, the reason
 * panels, the root-cause inputs and the labels. Which panel shows depends on the session value
 * SAMUserJobTypeNo and on the response value. When the user picks a different response,
 * rblResponse_OnSelectedIndexChanged applies the same job-type rules to show a panel or clear the
 * inputs. bt_Click saves through sql_Response.Update and then clicks a button in the parent
 * document.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Profile;

public partial class UN1000R : System.Web.UI.Page
{
    //============================
    //PageLoad
    //============================
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            try
            {
                // CloneData catches its own exceptions and writes them to lbl_ErrorMessage.
                CloneData();
            }
            catch (Exception)
            {
            }
            // For job type "12", AutoPostBack stays off, so changing the response does not post
            // back and the panel logic below does not run.
            if (Session["SAMUserJobTypeNo"].ToString() != "12")
            {
                this.rbl_Response.AutoPostBack = true;
            }
        }
    }

    //============================
    //Response OnSelectedIndexChanged
    //============================
    protected void rblResponse_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {

            // Job type 1 answering A, or job type 3 answering D, shows the removal-reason panel,
            // the same rule CloneData uses.
            if ((Session["SAMUserJobTypeNo"].ToString() == "1" && rbl_Response.SelectedValue == "A") || (Session["SAMUserJobTypeNo"].ToString() == "3" && rbl_Response.SelectedValue == "D"))
            {
                this.pn_RemovalReason.Visible = true;
                this.pn_CPAgreeReason.Visible = false;
            }
            else
            {
                // Job types 2 and 4 answering A show the CP agree-reason panel instead.
                if ((Session["SAMUserJobTypeNo"].ToString() == "2" || Session["SAMUserJobTypeNo"].ToString() == "4") && rbl_Response.SelectedValue == "A")
                {
                    this.pn_RemovalReason.Visible = false;
                    this.pn_CPAgreeReason.Visible = true;
                }
                else
                {
                    // Job type 5 answering A shows the root-cause inputs unless query string ST is
                    // "4". For example, type 5 with ST=2 shows them. This branch leaves the other
                    // two panels as they were.
                    if (Session["SAMUserJobTypeNo"].ToString() == "5" && rbl_Response.SelectedValue == "A" && Request.QueryString["ST"].ToString() != "4")
                    {
                        pn_VRRootCauseInput.Visible = true;
                    }
                    else
                    {
                        // Every other combination clears the four list selections and the
                        // root-cause text and hides the panels, so earlier choices do not stay on
                        // the page. SelectedItem is null when nothing is selected, so each clear
                        // is guarded by SelectedIndex >= 0.
                        if (this.clrbl_SpecialCommon.SelectedIndex >= 0)
                            this.clrbl_SpecialCommon.SelectedItem.Selected = false;
                        if (this.clrbl_ErrorTopic.SelectedIndex >= 0)
                            this.clrbl_ErrorTopic.SelectedItem.Selected = false;
                        if (this.clrbl_RemovalReason.SelectedIndex >= 0)
                            this.clrbl_RemovalReason.SelectedItem.Selected = false;
                        if (this.clrbl_CPAgreeReason.SelectedIndex >= 0)
                            this.clrbl_CPAgreeReason.SelectedItem.Selected = false;
                        pn_VRRootCauseInput.Visible = false;
                        this.tb_RootCauseBrief.Text = "";
                        this.tb_RootCauseDetail.Text = "";
                        this.pn_RemovalReason.Visible = false;
                        this.pn_CPAgreeReason.Visible = false;
                    }
                }
            }


        }
        catch (Exception ex)
        {
            // The message is the method name joined directly to the exception text, with no
            // separator.
            this.lbl_ErrorMessage.Text = "rblResponse_OnSelectedIndexChanged" + ex.Message;
        }
    }

    //============================
    //Button Data
    //============================
    protected void bt_Click(object sender, CommandEventArgs e)
    {
        string arg = e.CommandName;


        // Only the "Response" command saves; any other command name goes straight to the script
        // below.
        switch (arg)
        {
            case "Response":
                this.sql_Response.Update();
                break;
        }
        // The written script runs in the browser and clicks uc_Error_bt_RespondError in the parent
        // window's document.
        Response.Write("<script> parent.document.getElementById('uc_Error_bt_RespondError').click(); </script>");
    }
    protected void CloneData()
    {
        try
        {
            // Only the first row is read. An empty result makes dvResponse[0] throw, and the catch
            // below leaves every field unfilled.
            DataView dvResponse = (DataView)sql_Response.Select(DataSourceSelectArguments.Empty);
            if (dvResponse[0]["Response"].ToString() == "A" || dvResponse[0]["Response"].ToString() == "D")
            {
                // The stored answer is restored only when ErrorFlagNo is not "3" and Internal is
                // not "True"; otherwise the radio list and the panels keep their markup defaults.
                if (dvResponse[0]["ErrorFlagNo"].ToString() != "3" && dvResponse[0]["Internal"].ToString() != "True")
                {
                    this.rbl_Response.SelectedValue = dvResponse[0]["Response"].ToString();
                    if ((Session["SAMUserJobTypeNo"].ToString() == "1" && dvResponse[0]["Response"].ToString() == "A") || (Session["SAMUserJobTypeNo"].ToString() == "3" && dvResponse[0]["Response"].ToString() == "D"))
                    {
                        pn_RemovalReason.Visible = true;
                        // An empty reason number leaves the list unselected. A number not in the
                        // list throws when set, which skips the comment and label filling below.
                        if (dvResponse[0]["RemovalReasonNo"].ToString() != "")
                        {
                            clrbl_RemovalReason.SelectedValue = dvResponse[0]["RemovalReasonNo"].ToString();
                        }
                    }
                    else
                    {
                        if ((Session["SAMUserJobTypeNo"].ToString() == "2" || Session["SAMUserJobTypeNo"].ToString() == "4") && dvResponse[0]["Response"].ToString() == "A")
                        {
                            pn_CPAgreeReason.Visible = true;
                            if (dvResponse[0]["CPAgreeReasonNo"].ToString() != "")
                            {
                                clrbl_CPAgreeReason.SelectedValue = dvResponse[0]["CPAgreeReasonNo"].ToString();
                            }
                        }
                        else
                        {
                            if (Session["SAMUserJobTypeNo"].ToString() == "5" && dvResponse[0]["Response"].ToString() == "A" && Request.QueryString["ST"].ToString() != "4")
                            {
                                pn_VRRootCauseInput.Visible = true;
                                tb_RootCauseBrief.Text = dvResponse[0]["RootCauseBrief"].ToString();
                                tb_RootCauseDetail.Text = dvResponse[0]["RootCauseDetail"].ToString();
                                if (dvResponse[0]["RootCauseNo"].ToString() != "")
                                {
                                    clrbl_SpecialCommon.SelectedValue = dvResponse[0]["RootCauseNo"].ToString();
                                }
                                if (dvResponse[0]["ErrorTopicNo"].ToString() != "")
                                {
                                    clrbl_ErrorTopic.SelectedValue = dvResponse[0]["ErrorTopicNo"].ToString();
                                }
                            }
                            else
                            {
                                // Responses that match no job-type rule hide all three panels.
                                pn_RemovalReason.Visible = false;
                                pn_CPAgreeReason.Visible = false;
                                pn_VRRootCauseInput.Visible = false;
                            }
                        }
                    }

                }
            }
            // The comment and the three labels are filled for every response value, from the same
            // first row.
            this.tb_Comment.Text = dvResponse[0]["Comments"].ToString();
            this.lbl_ERTeam.Text = dvResponse[0]["OMDTeamName"].ToString();
            this.lbl_ErrorReceiver.Text = dvResponse[0]["ErrorReceiver"].ToString();
            this.lbl_ErrorValidator.Text = dvResponse[0]["ValidationReviewer"].ToString();


        }
        catch (Exception ex)
        {
            this.lbl_ErrorMessage.Text = "CloneData" + ex.Message;
        }
    }
}
