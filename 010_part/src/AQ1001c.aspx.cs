/*
 * Code-behind for a page that lists questions in a grid, shows the selected question in a details
 * view and lets the user add a new one. On the first request it reads the audit stage and job type
 * from session to decide whether the add-question link appears, and it stores a job group number
 * back in session. Grid selection, button commands and a finished insert all end in PanelControl,
 * which shows or hides the detail panel, the comments panel and the close button by a mode string.
 * The button command names double as those modes. A helper builds an HTML email whose link comes
 * from a lookup table.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;

public partial class AQ1001c : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs only on the first request, so JobGroupNo is set once per visit rather than on every
        // postback.
        if (!IsPostBack)
        {

            // Both session keys must already be set, because ToString on a missing entry throws.
            string AuditStageNo = Session["AuditStageNo"].ToString();
            string SAMUserJobTypeNo = Session["SAMUserJobTypeNo"].ToString();

            // Each stage allows the link only for certain job types. For example, stage "3" with
            // type "4" shows it, while stage "3" with type "1" leaves it as the markup sets it.
            // Unlisted stages change nothing.
            switch (AuditStageNo)
            {
                //   2:SQ  4:SD:SQ   6:PD
                // SC:1 / APQC, Lead C : 2
                case "2": case "4": case "6":
                    if (SAMUserJobTypeNo == "1")
                    {
                        lbt_AddQuestion.Visible = true;
                    }                  
                    break;

                //  3; TRG
                case "3":
                    if (SAMUserJobTypeNo == "2" || SAMUserJobTypeNo == "4")
                    { 
                        lbt_AddQuestion.Visible = true;
                    }
                    break;
                //  5:SSD
                case "5":
                    if (SAMUserJobTypeNo == "4")
                    {
                        lbt_AddQuestion.Visible = true;
                    }                  
                    break;

                // 7:RD / APQC : 3
                case "7":
                    if (SAMUserJobTypeNo == "3")
                    {
                        lbt_AddQuestion.Visible = true;
                    }
                    break;

                //  8:BD(BV)  APQC, Lead C : 5
                case "8":
                    if (SAMUserJobTypeNo == "5")
                    {
                        lbt_AddQuestion.Visible = true;
                    }
                    break;

            }

            //1: Quality (SQ, TRG, SSD(PM), RD, PD), 2: Tool (SQ, TRG, SSD(PM), BD)
            if (SAMUserJobTypeNo == "2" || SAMUserJobTypeNo == "4" || SAMUserJobTypeNo == "5")
            {
                // Types 2, 4 and 5 form group 2, and any other value falls to group 1 below.
                Session["JobGroupNo"] = "2";                
            }
            else
            {
                Session["JobGroupNo"] = "1";                
            }


        }
    }
    
    protected void gvQAList_OnDataBound(object sender, EventArgs e)
    {
        // Each row makes one of the two images visible, chosen by the hidden closed checkbox. The
        // other image keeps its markup visibility.
        foreach (GridViewRow gr in gv_QAList.Rows)
        {
            CheckBox cb = (CheckBox)gr.FindControl("cb_Closed");
            if (cb.Checked == true)
            {
                gr.FindControl("img_Closed").Visible = true;
            }
            else
            {
                gr.FindControl("img_Open").Visible = true;
            }
            // Set only when the grid has at least one row; an empty grid leaves the box unchanged.
            tb_SMEList.Text = "1";
        }

    }

    protected void gvQAList_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        if (gv_QAList.SelectedIndex >= 0)
        {
            // Switching back to read-only means a leftover insert mode is not shown for the
            // selected row.
            dv_Detail.ChangeMode(DetailsViewMode.ReadOnly);
            PanelControl("Open_QADetail");
        }
    }
    protected void dvDetail_OnDataBound(object sender, EventArgs e)
    {
        if (dv_Detail.Rows.Count > 0)
        {
            if (dv_Detail.CurrentMode == DetailsViewMode.ReadOnly)
            {
                // The last detail row appears only in insert or edit mode.
                dv_Detail.Rows[dv_Detail.Rows.Count - 1].Visible = false;
            }
            else
            {
                dv_Detail.Rows[dv_Detail.Rows.Count - 1].Visible = true;
            }
        }

        //New Question(Quality) -> New questioned Team's SME email receiver bring
        if (dv_Detail.CurrentMode == DetailsViewMode.Insert)
        {
            ((DropDownList)dv_Detail.FindControl("dd_Team")).DataBind();
        }
    }
    protected void sqldvDetail_OnInserting(object sender, SqlDataSourceCommandEventArgs e)
    {
        // Both drop-downs live in the insert template, and @SMENo and @SMETeamNo must exist in the
        // insert command.
        string SMEUserNo = ((DropDownList)dv_Detail.FindControl("dd_TeamMember")).SelectedValue.ToString();
        string SMETeamNo = ((DropDownList)dv_Detail.FindControl("dd_Team")).SelectedValue.ToString();

        e.Command.Parameters["@SMENo"].Value = SMEUserNo;
        e.Command.Parameters["@SMETeamNo"].Value = SMETeamNo;
    }

    protected void dvDetail_OnItemInserted(object sender, EventArgs e)
    {
        gv_QAList.DataBind();
        // The grid is rebound first so the new row is counted, and then its last row is selected.
        gv_QAList.SelectedIndex = gv_QAList.Rows.Count - 1;
        PanelControl("Open_QADetail");
    }


    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        // This switch sets the grid or details-view state, and PanelControl then sets visibility
        // from the same name. Unknown names change neither.
        switch (e.CommandName)
        {
            case "Close_QADetail":
                gv_QAList.SelectedIndex = -1;
                break;
            case "NewQuestion":
                dv_Detail.ChangeMode(DetailsViewMode.Insert);
                break;
            case "Cancel_NewQuestion":
                dv_Detail.ChangeMode(DetailsViewMode.ReadOnly);
                break;
            default:                
                break;
        }

        PanelControl(e.CommandName);


    }

    /// <summary>
    /// "Cancel_NewQuestion" hides only the detail panel, leaving the comments panel and close
    /// button as they were. Unknown modes do nothing.
    /// </summary>
    private void PanelControl(string Mode)
    {
        switch (Mode)
        {
            case "Open_QADetail":
                bt_Close.Visible = true;
                pn_QADetail.Visible = true;
                pn_Comments.Visible = true;
                break;
            case "Close_QADetail":
                pn_QADetail.Visible = false;
                pn_Comments.Visible = false;
                break;
            case "NewQuestion":
                bt_Close.Visible = false;
                pn_QADetail.Visible = true;
                pn_Comments.Visible = false;
                break;
            case "Cancel_NewQuestion":
                pn_QADetail.Visible = false;
                break;

        }
        
    }

    /// <summary>
    /// The passed Body is discarded and rebuilt, and only Subject is kept, with "SME- " added in
    /// front. The mail is sent from the current user's session email to ToUserNo.
    /// </summary>
    private void Send_Email(string ToUserNo, string Subject, string Body) {
        string SAMUserEmail = Session["SAMUserEmail"].ToString();
        Subject = "SME- " + Subject;

        // Get_URL runs twice here, so the lookup query runs twice.
        Body = "<html><body> <table style=\"font-size: small; font-family:Ariel;\"><tr><td><b>You received a new question from "+ Session["SAMUserName"].ToString() +". </b></td></tr><tr><td>Select the link below to answer the question.</td></tr><tr><td><a href=\"" + Get_URL() + "\">" + Get_URL() + "</a></td></tr></table></body></html>";
        
        UtilForMail.SendMail(SAMUserEmail, ToUserNo, Subject, Body, true);        
    }
    
    private static String Get_URL()
    {
        // Expects a matching row, and only the first row is read.
        string strQuery = "Select LookUpTitle From smart.sam_System_CodeList Where LookUpCode = 1 and LookUpCategory = 'SAM3_URL'";
        string strConn = PhoenixUtils.MyConnectionString;

        SqlConnection conn = new SqlConnection(strConn);
        SqlCommand cmd = new SqlCommand(strQuery, conn);
        cmd.Connection.Open();
        // CloseConnection closes the connection when the reader is disposed, which also happens
        // when the method returns inside the using block.
        using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
        {
            reader.Read();

            return reader["LookUpTitle"].ToString();
        }
    }    


}
