/*
 * Backs a response form for one record: on first load it reads one row from sql_Response, copies
 * its stored response, reason choices, root-cause dropdowns, comment and team labels into the
 * controls, and points four dropdown data sources at the row's BOTeamNo. The session value
 * SAMUserJobTypeNo, together with the chosen response letter, decides which of three panels
 * (removal reason, CP agree reason, root-cause input) are shown. ControlPanel applies that rule
 * again whenever the response list is bound or changed. Saving goes through sql_Response.Update,
 * after which an emitted script clicks a button in the enclosing page.
 */
using telririx;
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class UN2000R : System.Web.UI.Page
{
    /// <summary>
    /// Every read of SAMUserJobTypeNo in this class calls ToString on the session value, so the key
    /// must be set; a missing key makes that call throw.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Stored data is loaded only on the first request, so postbacks keep the values the user
        // has edited.
        if (!IsPostBack)
        {
            CloneData();

            // Job types 2, 4, 12 and 3 see the root-cause panel on first load, set after CloneData
            // has run.
            if (Session["SAMUserJobTypeNo"].ToString() == "2" ||
                Session["SAMUserJobTypeNo"].ToString() == "4" ||
                Session["SAMUserJobTypeNo"].ToString() == "12" ||
                Session["SAMUserJobTypeNo"].ToString() == "3")
            {
                pn_VRRootCauseInput.Visible = true;
            }
        }
    }
    protected void rblResponse_OnDataBound(object sender, EventArgs e)
    {
        ControlPanel();
    }
    protected void rblResponse_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        ControlPanel();
    }
    /// <summary>
    /// Sets panel visibility from job type and selected response, then, if the root-cause panel
    /// ends up visible, reads the stored row again to restore its dropdowns and CPOwned choice.
    /// Example: job type 3 with D shows only the removal-reason panel; job type 3 with A shows only
    /// the root-cause panel; job type 2 with D falls through to the last branch and hides all
    /// three.
    /// </summary>
    protected void ControlPanel()
    {
        #region Panel Control

        if ((Session["SAMUserJobTypeNo"].ToString() == "1" && rbl_Response.SelectedValue == "A") ||
            (Session["SAMUserJobTypeNo"].ToString() == "3" && rbl_Response.SelectedValue == "D"))
        {
            pn_RemovalReason.Visible = true;
            pn_CPAgreeReason.Visible = false;
            pn_VRRootCauseInput.Visible = false;
        }
        else
        {
            if ((Session["SAMUserJobTypeNo"].ToString() == "2" || Session["SAMUserJobTypeNo"].ToString() == "4") &&
                rbl_Response.SelectedValue == "A")
            {
                pn_RemovalReason.Visible = false;
                pn_CPAgreeReason.Visible = true;
                pn_VRRootCauseInput.Visible = true;
            }
            else
            {
                if (Session["SAMuserJobTypeNo"].ToString() == "12" && rbl_Response.SelectedValue == "A")
                {
                    pn_RemovalReason.Visible = false;
                    pn_CPAgreeReason.Visible = false;
                    pn_VRRootCauseInput.Visible = true;
                }
                else
                    if (Session["SAMUserJobTypeNo"].ToString() == "3" && rbl_Response.SelectedValue == "A")
                    {
                        pn_VRRootCauseInput.Visible = true;
                        pn_RemovalReason.Visible = false;
                        pn_CPAgreeReason.Visible = false;
                    }
                    else
                    {
                        // When no panel applies, any chosen removal or agree reason is deselected
                        // so a hidden choice is not kept; SelectedIndex is -1 when nothing is
                        // chosen, and the guard keeps SelectedItem from being used then.
                        if (clrbl_RemovalReason.SelectedIndex >= 0)
                            clrbl_RemovalReason.SelectedItem.Selected = false;
                        if (clrbl_CPAgreeReason.SelectedIndex >= 0)
                            clrbl_CPAgreeReason.SelectedItem.Selected = false;
                        pn_VRRootCauseInput.Visible = false;
                        pn_RemovalReason.Visible = false;
                        pn_CPAgreeReason.Visible = false;
                    }                    
            }
        }
        #endregion

        #region Select data
        if (pn_VRRootCauseInput.Visible)
        {
            // Expects at least one row; an empty view makes DepObject[0] throw. A stored -1 means
            // no choice, so the matching dropdown keeps whatever it already shows.
            DataView DepObject = (DataView)sql_Response.Select(DataSourceSelectArguments.Empty);

            if (DepObject[0]["Driver"].ToString() != "-1")
            {
                dd_Driver.SelectedValue = DepObject[0]["Driver"].ToString();
            }

            if (DepObject[0]["RootCause1"].ToString() != "-1")
            {
                dd_RootCause1.SelectedValue = DepObject[0]["RootCause1"].ToString();
            }

            if (DepObject[0]["RootCause2"].ToString() != "-1")
            {
                dd_RootCause2.SelectedValue = DepObject[0]["RootCause2"].ToString();
            }

            if (DepObject[0]["RootCause3"].ToString() != "-1")
            {
                dd_RootCause3.SelectedValue = DepObject[0]["RootCause3"].ToString();
            }

            // CPOwned is compared with the empty string, which is what a database null gives from
            // ToString.
            if (DepObject[0]["CPOwned"].ToString() != "")
            {
                clrbl_CPOwned.SelectedValue = DepObject[0]["CPOwned"].ToString();
            }

        }

        #endregion
    }
    /// <summary>
    /// Only the "Response" command saves, using the data source's own update parameters; any other
    /// command name saves nothing but still reaches the script below.
    /// </summary>
    protected void bt_Click(object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {

            case "Response":
                sql_Response.Update();
                break;
        }

        // Runs after every command: the emitted script clicks the uc_Error_bt_RespondError element
        // in the parent document, so this page expects to sit in a frame of a page that has that
        // element.
        Response.Write("<script> parent.document.getElementById('uc_Error_bt_RespondError').click(); </script>");
    }
    /// <summary>
    /// Copies the first row of sql_Response into the form. A stored response is restored only when
    /// it is A or D, ErrorFlagNo is not 3 and Internal is not True; otherwise only the root-cause
    /// fields are filled, and only for job types 2, 4, 12 and 3.
    /// </summary>
    protected void CloneData()
    {
        DataView DepObject = (DataView)sql_Response.Select(DataSourceSelectArguments.Empty);

        if ((DepObject[0]["Response"].ToString() == "A" ||
             DepObject[0]["Response"].ToString() == "D") &&
             DepObject[0]["ErrorFlagNo"].ToString() != "3" &&
             DepObject[0]["Internal"].ToString() != "True")
        {
            rbl_Response.SelectedValue = DepObject[0]["Response"].ToString();

            // Same job-type and response test as the first branch of ControlPanel, but here panels
            // are only shown; nothing is hidden except in the final branch.
            if ((Session["SAMUserJobTypeNo"].ToString() == "1" && DepObject[0]["Response"].ToString() == "A") ||
                (Session["SAMUserJobTypeNo"].ToString() == "3" && DepObject[0]["Response"].ToString() == "D"))
            {
                pn_RemovalReason.Visible = true;
                if (DepObject[0]["RemovalReasonNo"].ToString() != "")
                {
                    clrbl_RemovalReason.SelectedValue = DepObject[0]["RemovalReasonNo"].ToString();
                }
            }
            else
            {
                if ((Session["SAMUserJobTypeNo"].ToString() == "2" || Session["SAMUserJobTypeNo"].ToString() == "4") &&
                    DepObject[0]["Response"].ToString() == "A")
                {
                    pn_CPAgreeReason.Visible = true;
                    if (DepObject[0]["CPAgreeReasonNo"].ToString() != "")
                    {
                        clrbl_CPAgreeReason.SelectedValue = DepObject[0]["CPAgreeReasonNo"].ToString();
                    }
                }
                else
                {
                    // Reached for job types 2 and 4 answering D, for job type 3 answering A, and
                    // for job type 12 with either answer; only the fields are filled here, while
                    // the panel is made visible by Page_Load.
                    if (Session["SAMUserJobTypeNo"].ToString() == "2" ||
                        Session["SAMUserJobTypeNo"].ToString() == "4" ||
                        Session["SAMUserJobTypeNo"].ToString() == "12" ||
                        Session["SAMUserJobTypeNo"].ToString() == "3")
                    {
                        if (DepObject[0]["Driver"].ToString() != "-1")
                        {
                            dd_Driver.SelectedValue = DepObject[0]["Driver"].ToString();
                        }

                        if (DepObject[0]["RootCause1"].ToString() != "-1")
                        {
                            dd_RootCause1.SelectedValue = DepObject[0]["RootCause1"].ToString();
                        }

                        if (DepObject[0]["RootCause2"].ToString() != "-1")
                        {
                            dd_RootCause2.SelectedValue = DepObject[0]["RootCause2"].ToString();
                        }

                        if (DepObject[0]["RootCause3"].ToString() != "-1")
                        {
                            dd_RootCause3.SelectedValue = DepObject[0]["RootCause3"].ToString();
                        }

                        if (DepObject[0]["CPOwned"].ToString() != "")
                        {
                            clrbl_CPOwned.SelectedValue = DepObject[0]["CPOwned"].ToString();
                        }
                    }
                    else
                    {
                        // Any other job type, for example 1 with a stored D, sees none of the
                        // three panels.
                        pn_RemovalReason.Visible = false;
                        pn_CPAgreeReason.Visible = false;
                        pn_VRRootCauseInput.Visible = false;
                    }
                }
            }
        }
        else
        {
            if (Session["SAMUserJobTypeNo"].ToString() == "2" ||
                Session["SAMUserJobTypeNo"].ToString() == "4" ||
                Session["SAMUserJobTypeNo"].ToString() == "12" ||
                Session["SAMUserJobTypeNo"].ToString() == "3")
            {
                if (DepObject[0]["Driver"].ToString() != "-1")
                {
                    dd_Driver.SelectedValue = DepObject[0]["Driver"].ToString();
                }

                if (DepObject[0]["RootCause1"].ToString() != "-1")
                {
                    dd_RootCause1.SelectedValue = DepObject[0]["RootCause1"].ToString();
                }

                if (DepObject[0]["RootCause2"].ToString() != "-1")
                {
                    dd_RootCause2.SelectedValue = DepObject[0]["RootCause2"].ToString();
                }

                if (DepObject[0]["RootCause3"].ToString() != "-1")
                {
                    dd_RootCause3.SelectedValue = DepObject[0]["RootCause3"].ToString();
                }

                if (DepObject[0]["CPOwned"].ToString() != "")
                {
                    clrbl_CPOwned.SelectedValue = DepObject[0]["CPOwned"].ToString();
                }
            }
        }

        // Comment and labels are filled for every row, whatever its response state.
        tb_Comment.Text = DepObject[0]["Comments"].ToString();
        lbl_ERTeam.Text = DepObject[0]["OMDTeamName"].ToString();
        lbl_BusinessOrg.Text = DepObject[0]["BOName"].ToString();
        // All four dropdown sources get the row's BOTeamNo as the default value of their BOTeamNo
        // select parameter.
        sql_ddDriver.SelectParameters["BOTeamNo"].DefaultValue = DepObject[0]["BOTeamNo"].ToString();
        sql_ddRootCause1.SelectParameters["BOTeamNo"].DefaultValue = DepObject[0]["BOTeamNo"].ToString();
        sql_ddRootCause2.SelectParameters["BOTeamNo"].DefaultValue = DepObject[0]["BOTeamNo"].ToString();
        sql_ddRootCause3.SelectParameters["BOTeamNo"].DefaultValue = DepObject[0]["BOTeamNo"].ToString();
    }
}
