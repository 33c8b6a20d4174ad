/*
 * Runs a popup where a user answers an audit question by agreeing, disagreeing or transferring it
 * to another business owner and team. On first load it copies query-string values and earlier
 * Session choices into controls, fills the dropdowns through stored procedures and sets which
 * panels show. Save and Transfer write the user's choices into Session and then emit script that
 * clicks a button on the parent page, so the parent reads those Session values after this page
 * responds. The driver and three root-cause dropdowns form a cascade: each is enabled only when
 * the one before it has a selection past index 0. Attachments are inserted through sql_FileUpload,
 * listed in dgv_FileList and downloaded by selecting a grid row.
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
using telririx;
using System.Web.Configuration;
using System.IO;

public partial class p10_Audit_Respond_PopUp : p10_BasePage, System.Web.SessionState.IRequiresSessionState
{
    string Record = " Records";
    /// <summary>
    /// Set only during the first load from the Rebuttal query value; as an instance field it does
    /// not carry over to postbacks.
    /// </summary>
    string Rebuttal = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        // Restores the user number saved in ViewState at first load, so the delete-button check
        // and the Save cleanup use the value captured from Session then.
        if (IsPostBack)
            hf_SamUserNo.Value = ViewState["SamUserNo"] as string;
        if (!IsPostBack)
        {
            if (Request.QueryString["Question"] != null)
            {
                // Label text renders as raw HTML, so query values are encoded before display.
                lbl_Question.Text = HttpUtility.HtmlEncode(Request.QueryString["Question"].ToString());
            }

            if (Request.QueryString["UniqueInstanceNo"] != null)
            {
                hf_UniqueInstanceNo.Value = Request.QueryString["UniqueInstanceNo"].ToString();
            }

            if (Request.QueryString["UniqueIssueNo"] != null)
            {
                hf_UniqueIssueNo.Value = Request.QueryString["UniqueIssueNo"].ToString();
            }

            if (Request.QueryString["QuestionNo"] != null)
            {
                hf_QuestionNo.Value = Request.QueryString["QuestionNo"].ToString();
                lbl_QuestionNo.Text = HttpUtility.HtmlEncode(Request.QueryString["QuestionNo"]) + ":";
            }

            if (Request.QueryString["StageNo"] != null)
            {
                hf_StageNo.Value = Request.QueryString["StageNo"].ToString();
            }

            // Only a non-empty Session value replaces the hidden field; otherwise it keeps the
            // value from the markup.
            if (Session["SAMUserNo"] != null && Session["SAMUserNo"] as string != "")
            {
                hf_SamUserNo.Value = Session["SAMUserNo"].ToString();
            }
            ViewState["SamUserNo"] = hf_SamUserNo.Value;

            // IsNew must be in the query string; IsNew=0 drops the first response option.
            if (Request.QueryString["IsNew"].ToString() == "0")
            {
                rbt_Respond.Items.RemoveAt(0);
            }

            // A stored Agree rebuilds the agree layout; a CPOwned of "1" or empty counts as owned,
            // so sub_Set_CPOwned chooses error level 1, and "0" chooses level 2.
            if (Session["Response"].ToString() == "Agree")
            {
                rbt_Respond.SelectedValue = "1";
                pln_Driver.Visible = true;
                pnl_Transfer.Visible = false;
                btn_Transfer.Visible = false;
                btn_Save.Visible = true;
                toggleComments(true);

                var CPOwned = Session["CPOwned"].ToString();
                bool isCPOwned = (CPOwned == "1" || CPOwned == "");
                sub_Set_CPOwned(isCPOwned);
            }

            // Disagree only selects option "0"; the panels keep their markup visibility.
            if (Session["Response"].ToString() == "Disagree")
            {
                rbt_Respond.SelectedValue = "0";
            }

            if (Session["Comments"] != null)
            {
                txt_Comments.Text = Session["Comments"].ToString();
            }

            // Parameter names and values are matched by position, so both arrays must stay the
            // same length and order.
            string[] _DriverParamName = { "Option", "LookupCategory" }, _DriverParamValue = { "LookupWithSelect", "ErrorLevel" };
            PhoenixUtils.sub_DropDownWithNumber(ddl_ErrorLevel, "p10_List_LookupCode", _DriverParamName, _DriverParamValue);

            // Runs after the CPOwned step, so a stored ErrorLevelNo decides the final selection;
            // an empty stored value falls back to "1".
            var ErrorLevelNo = Session["ErrorLevelNo"].ToString().Length;

            if (ErrorLevelNo == 0)
            {
                ddl_ErrorLevel.SelectedValue = "1";
            }               
            else
            {
                ddl_ErrorLevel.SelectedValue = Session["ErrorLevelNo"].ToString();
            }               


            string _BusinessOwnerNo = "";

            //Load Defaults of some of the Information on the Popup form

            string[] _ParamCurrentTeam = { "Option", "BusinessOwnerNo", "UniqueIssueNo" }, _ValueCurrentTeam = { "CurrentTeam", "1", hf_UniqueIssueNo.Value };
            // Only a single matching row fills the current owner and team labels; with zero or
            // several rows, _BusinessOwnerNo stays "" and is passed to the root-cause lists.
            System.Data.DataTable dt_CurrentTeam = PhoenixUtils.sub_StoredProcedure_DataTable("p10_Get_DriverList", _ParamCurrentTeam, _ValueCurrentTeam);

            if (dt_CurrentTeam.Rows.Count == 1)
            {
                lbl_BusinessOwner.Text = dt_CurrentTeam.Rows[0]["BusinessOwner"].ToString();
                lbl_Team.Text = HttpUtility.HtmlEncode(dt_CurrentTeam.Rows[0]["Team"].ToString());
                _BusinessOwnerNo = dt_CurrentTeam.Rows[0]["BusinessOwnerNo"].ToString();
            }


            //Setup Drop Down list

            string[] _ParamDriver = { "Option", "BusinessOwnerNo", "UniqueIssueNo" }, _ValueDriver = { "Driver", "1", "0" };
            // The driver list always uses owner "1", while the root-cause lists below use the
            // current owner found above.
            PhoenixUtils.sub_DropDownWithNumber(ddl_Driver, "p10_Get_DriverList", _ParamDriver, _ValueDriver);

            string[] _ParamRootCause1 = { "Option", "BusinessOwnerNo", "UniqueIssueNo" }, _ValueRootCause1 = { "RootCause1", _BusinessOwnerNo, "0" };
            PhoenixUtils.sub_DropDownWithNumber(ddl_RootCause1, "p10_Get_DriverList", _ParamRootCause1, _ValueRootCause1);

            string[] _ParamRootCause2 = { "Option", "BusinessOwnerNo", "UniqueIssueNo" }, _ValueRootCause2 = { "RootCause2", _BusinessOwnerNo, "0" };
            PhoenixUtils.sub_DropDownWithNumber(ddl_RootCause2, "p10_Get_DriverList", _ParamRootCause2, _ValueRootCause2);

            string[] _ParamRootCause3 = { "Option", "BusinessOwnerNo", "UniqueIssueNo" }, _ValueRootCause3 = { "RootCause3", _BusinessOwnerNo, "0" };
            PhoenixUtils.sub_DropDownWithNumber(ddl_RootCause3, "p10_Get_DriverList", _ParamRootCause3, _ValueRootCause3);


            string[] _LookupParamBOName = { "Option", "LookupCategory", "CurrentStatus" }, _LookupValueBOName = { "LookupWithSelect", "BusinessOwner", "1" };
            PhoenixUtils.sub_DropDownWithNumber(ddl_BusinessOwner, "p10_List_LookupCode", _LookupParamBOName, _LookupValueBOName);


            //
            // Update UploadByNo field for delete button in GridView
            //
            string[] _SamUserParam = { "Option", "UniqueInstanceNo", "UploadedByNo" };
            string[] _SamValueParam = { "Remove", hf_UniqueInstanceNo.Value, hf_SamUserNo.Value };
            // Same procedure as the Save cleanup in btn_Save_Click, but with the Remove option,
            // run once per first load.
            PhoenixUtils.sub_StoredProcedure_NonQuery("p10_Load_File", _SamUserParam, _SamValueParam);


            // Only a missing key is checked. Save stores every dropdown value, so after one Save
            // all three root-cause lists come back enabled even if they were left at index 0.
            if(Session["DriverNo"] != null)
            {
                ddl_Driver.SelectedValue = Session["DriverNo"].ToString();
            }

            if (Session["RootCause1No"] != null)
            {
                ddl_RootCause1.SelectedValue = Session["RootCause1No"].ToString();
                ddl_RootCause1.Enabled = true;
            }

            if (Session["RootCause2No"] != null)
            {
                ddl_RootCause2.SelectedValue = Session["RootCause2No"].ToString();
                ddl_RootCause2.Enabled = true;
            }

            if (Session["RootCause3No"] != null)
            {
                ddl_RootCause3.SelectedValue = Session["RootCause3No"].ToString();
                ddl_RootCause3.Enabled = true;
            }




            //
            // If this page is opened in "Rebutting" mode with Remove or Agree, Save and Transfer are disabled.
            //
            if (Request.QueryString["Rebuttal"] != null)
            {
                Rebuttal = Request.QueryString["Rebuttal"].ToString();
                // Remove and Agree rebuttals block both actions; any other Rebuttal value leaves
                // the buttons as set above.
                if (Rebuttal == "Remove" || Rebuttal == "Agree")
                {
                    btn_Save.Enabled = false;
                    btn_Transfer.Enabled = false;
                }
            }


            // View mode hides every input and shows the error-reason grid instead.
            if (Session["EditMode"].ToString() == "View")
            {
                //hide the pages these buttons
                tbl_Error.Visible = false;
                btn_Save.Enabled = false;
                btn_Load.Visible = false;
                ful_FileUpload.Visible = false;
                lbl_Comments.Visible = false;
                txt_Comments.Visible = false;

                dgv_Error_Reason.Visible = true;
                pnl_Error_Reason_Spacer.Visible = true;
            }
            else
            {
                txt_Comments.Focus();
            }

            dgv_FileList.FooterStyle.BackColor = System.Drawing.Color.White;
            dgv_FileList.FooterStyle.ForeColor = System.Drawing.Color.Black;
        }
    }


    /// <summary>
    /// The [id$=...] selector matches on the id ending, because ASP.NET prefixes the parent
    /// button's client id.
    /// </summary>
    protected void btn_Cancel_Click(object sender, EventArgs e)
    {
        //
        // Added to jump back to the Question Menu.
        //        
        Response.Write("<script> parent.document.querySelector('[id$=btn_CloseQuestion]').click(); </script>");

    }


    /// <summary>
    /// Session is written before validation runs, so these values are stored even when the page
    /// then turns out invalid.
    /// </summary>
    protected void btn_Save_Click(object sender, EventArgs e)
    {
        if (rbt_Respond.SelectedValue == "1") //Agree with Questions
        {
            Session["Response"] = "Agree";

            if (cbx_CPOwned.Checked)
            {
                Session["CPOwned"] = "1";
            }
            else 
            {
                Session["CPOwned"] = "0";
            }

            Session["ErrorLevelNo"] = ddl_ErrorLevel.SelectedValue;
        }

        // Disagree forces CPOwned to "0" and error level "1" whatever the controls show.
        if (rbt_Respond.SelectedValue == "0") //Disagree with Questions
        {
            Session["Response"] = "Disagree";
            Session["CPOwned"] = "0";
            Session["ErrorLevelNo"] = "1";
        }        

        Session["DriverNo"] = ddl_Driver.SelectedValue;
        Session["RootCause1No"] = ddl_RootCause1.SelectedValue;
        Session["RootCause2No"] = ddl_RootCause2.SelectedValue;
        Session["RootCause3No"] = ddl_RootCause3.SelectedValue;
        Session["Comments"] = txt_Comments.Text;

        // Only a valid page runs the cleanup and signals the parent; otherwise validator messages
        // show and the popup stays open.
        Validate();

        if(this.Page.IsValid == true)
        {
            //
            // Cleanup attachment the user put up; but removed.
            //
            string[] _SamUserParam = { "Option", "UniqueInstanceNo", "UploadedByNo" };
            string[] _SamValueParam = { "Save", hf_UniqueInstanceNo.Value, hf_SamUserNo.Value };
            PhoenixUtils.sub_StoredProcedure_NonQuery("p10_Load_File", _SamUserParam, _SamValueParam);
            
            // The parent's save handler runs after this response, reading the Session values set
            // above.
            Response.Write("<script> parent.document.querySelector('[id$=btn_SaveQuestion]').click(); </script>");
        }
    }


    /// <summary>
    /// Every dropdown returns to index 0 and CP ownership to true (error level 1) before the layout
    /// for the new choice is applied, so nothing from a previous choice carries over. Values are
    /// "1" agree, "2" transfer and "0" disagree.
    /// </summary>
    protected void rbt_Respond_SelectedIndexChanged(object sender, EventArgs e)
    {
        ddl_BusinessOwner.SelectedIndex = 0;
        ddl_Driver.SelectedIndex = 0;
        ddl_RootCause1.SelectedIndex = 0;
        ddl_RootCause2.SelectedIndex = 0;
        ddl_RootCause3.SelectedIndex = 0;
        lbl_TransferReason.Text = "";
        sub_Set_CPOwned(true);

        if (rbt_Respond.SelectedValue == "1") //agree
        {
            pln_Driver.Visible = true;
            pnl_Transfer.Visible = false;
            btn_Transfer.Visible = false;
            btn_Save.Visible = true;
            toggleComments(true);
            pnl_Filelist.Visible = true;
        }
        if (rbt_Respond.SelectedValue == "2") //transfer
        {
            pln_Driver.Visible = false;
            pnl_Transfer.Visible = true;
            btn_Transfer.Visible = true;
            btn_Save.Visible = false;
            toggleComments(false);            
            pnl_Filelist.Visible = false;
        }
        if (rbt_Respond.SelectedValue == "0") //disagree
        {
            pln_Driver.Visible = false;
            pnl_Transfer.Visible = false;
            btn_Transfer.Visible = false;
            btn_Save.Visible = true;
            toggleComments(true);
            pnl_Filelist.Visible = true;
        }
    }

    /// <summary>
    /// ReadOnly follows visibility, so hidden comments also cannot be edited.
    /// </summary>
    protected void toggleComments(bool show)
    {
            txt_Comments.Visible = show;
            lbl_Comments.Visible = show;
            txt_Comments.ReadOnly = !show;
            if (show)
                txt_Comments.Focus();
    }


    /// <summary>
    /// Index 0 is the placeholder item; clearing the driver resets and locks the whole root-cause
    /// chain beneath it.
    /// </summary>
    protected void ddl_Driver_SelectedIndexChanged(object sender, EventArgs e)
    {
        if(ddl_Driver.SelectedIndex > 0)
        {
            lbl_TransferReason.Text = "";
            ddl_RootCause1.Enabled = true;
        }
        else
        {
            ddl_RootCause1.SelectedIndex = 0;
            ddl_RootCause1.Enabled = false;
            ddl_RootCause2.SelectedIndex = 0;
            ddl_RootCause2.Enabled = false;
            ddl_RootCause3.SelectedIndex = 0;
            ddl_RootCause3.Enabled = false;
        }
    }


    /// <summary>
    /// Clearing the first root cause resets the second and locks both later lists.
    /// </summary>
    protected void ddl_RootCause1_SelectedIndexChanged(object sender, EventArgs e)
    {
        if(ddl_RootCause1.SelectedIndex > 0)
        {    
            ddl_RootCause2.Enabled = true;
        }
        else
        {
            ddl_RootCause2.Enabled = false;
            ddl_RootCause2.SelectedIndex = 0;
            ddl_RootCause3.Enabled = false;
        }
        txt_Comments.Focus();
    }


    /// <summary>
    /// Same cascade rule one level down: the third list opens only after the second has a real
    /// selection.
    /// </summary>
    protected void ddl_RootCause2_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (ddl_RootCause2.SelectedIndex > 0)
        {
            ddl_RootCause3.Enabled = true;
        }
        else
        {
            ddl_RootCause3.SelectedIndex = 0;
            ddl_RootCause3.Enabled = false;
        }
        txt_Comments.Focus();
    }


    protected void ddl_RootCause3_SelectedIndexChanged(object sender, EventArgs e)
    {        
       txt_Comments.Focus();
    }


    /// <summary>
    /// The team list is reloaded for the chosen owner each time; choosing the placeholder hides the
    /// transfer note and locks the team list.
    /// </summary>
    protected void ddl_BusinessOwner_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (ddl_BusinessOwner.SelectedIndex > 0)
        {
            ddl_Team.Enabled = true;
            lbl_TransferReason.Text = ""; 
            string[] _ParamTeam = { "Option", "BusinessOwnerNo" }, _ValueTeam = { "Team", ddl_BusinessOwner.SelectedValue };
            PhoenixUtils.sub_DropDownWithNumber(ddl_Team, "p10_List_LookupCode", _ParamTeam, _ValueTeam);
        }
        else
        {
            lbl_Transfer.Visible = false;
            ddl_Team.SelectedIndex = 0;
            ddl_Team.Enabled = false;
        }
    }


    /// <summary>
    /// lbl_Team holds encoded text, so the team item is encoded before comparing, while the owner
    /// label was stored unencoded and is compared raw. For example, a different owner and team
    /// gives reason 1, the same owner with a different team gives reason 2, and the same owner and
    /// team resets the team to index 0 and sets reason 0. A different owner with the same team
    /// matches no branch and keeps the earlier reason.
    /// </summary>
    protected void ddl_Team_SelectedIndexChanged(object sender, EventArgs e)
    {
        if( (ddl_BusinessOwner.SelectedItem.Text != lbl_BusinessOwner.Text) && (HttpUtility.HtmlEncode(ddl_Team.SelectedItem.Text) != lbl_Team.Text) )
        {
            lbl_TransferReason.Text = "Incorrect Business Owner & SubTeam";
            hf_TransferReasonNo.Value = "1";
            lbl_Transfer.Visible = true;
        }

        if ((ddl_BusinessOwner.SelectedItem.Text == lbl_BusinessOwner.Text) && (HttpUtility.HtmlEncode(ddl_Team.SelectedItem.Text) != lbl_Team.Text))
        {
            lbl_TransferReason.Text = "Incorrect SubTeam";
            hf_TransferReasonNo.Value = "2";
            lbl_Transfer.Visible = true;
        }

        if ((ddl_BusinessOwner.SelectedItem.Text == lbl_BusinessOwner.Text) && (HttpUtility.HtmlEncode(ddl_Team.SelectedItem.Text) == lbl_Team.Text))
        {
            ddl_Team.SelectedIndex = 0;
            hf_TransferReasonNo.Value = "0";
            lbl_Transfer.Visible = false;
        }

        txt_Comments.Focus();

        // Covers the same-owner-and-team reset above as well as a placeholder chosen directly,
        // clearing the reason text in both cases.
        if (ddl_Team.SelectedIndex == 0)
        {
            lbl_TransferReason.Text = "";
            lbl_Transfer.Visible = false;
        }


    }


    /// <summary>
    /// Session is filled before the script is written, so the parent's transfer handler finds
    /// owner, team and reason.
    /// </summary>
    protected void btn_Transfer_Click(object sender, EventArgs e)
    {
        Session["BusinessOwnerNo"] = ddl_BusinessOwner.SelectedValue;
        Session["TeamNo"] = ddl_Team.SelectedValue;
        Session["TransferReasonNo"] = hf_TransferReasonNo.Value;
        Response.Write("<script> parent.document.querySelector('[id$=btn_Transfer]').click(); </script>");
    }


    /// <summary>
    /// Runs inside sql_FileUpload.Insert() from btn_Load_OnClick, filling the insert parameters
    /// from the posted file.
    /// </summary>
    protected void sqlFileUpload_OnInserting(object sender, SqlDataSourceCommandEventArgs e)
    {
        e.Command.Parameters["@FileName"].Value = ful_FileUpload.FileName;
        e.Command.Parameters["@FileSize"].Value = ful_FileUpload.PostedFile.ContentLength;
        e.Command.Parameters["@FileContent"].Value = ful_FileUpload.FileBytes;
    }


    protected void ful_FileUpload_Load(object sender, EventArgs e)
    {
    }


    /// <summary>
    /// Cell 0 holds the uploader's number and cell 7 the stage. Delete stays enabled only for the
    /// uploader, outside View mode, on files from the current stage.
    /// </summary>
    protected void dgv_FileList_OnDataBound(object sender, EventArgs e)
    {
        GridView gv = dgv_FileList;

        foreach (GridViewRow dr in gv.Rows)
        {
            if (dr.Cells[0].Text != hf_SamUserNo.Value || Session["EditMode"].ToString() == "View" || hf_StageNo.Value != dr.Cells[7].Text)
            {
                (dr.FindControl("btn_Delete") as Button).Enabled = false;
            }
        }

        if (gv.Rows.Count > 0)
        {
            pnl_FileList_Spacer.Visible = true;
        }
        else
        {
            pnl_FileList_Spacer.Visible = false;
        }
    }


    protected void btn_Load_OnClick(object sender, EventArgs e)
    {
        try
        {
            // Size must be over 100 bytes and under 2,000,000 bytes; a file of exactly 2,000,000
            // bytes is rejected with the size message.
            if (ful_FileUpload.PostedFile.ContentLength > 100 && ful_FileUpload.PostedFile.ContentLength < 2000000 && ful_FileUpload.HasFile)
            {
                sql_FileUpload.Insert();  
                lbl_Message.Text = "Saved!";
                // Rebinding refreshes the list, which in turn runs dgv_FileList_OnDataBound to set
                // the delete buttons.
                dgv_FileList.DataBind();
            }
            else
            {
                lbl_Message.Text = "File name is missing or size is too large (s/b under 2MB)";
            }
        }

        catch (Exception ex)
        {
            // Insert or bind errors show their message rather than failing the page.
            lbl_ErrorMessage.Text = ex.Message;
        }

    }


    /// <summary>
    /// The selected row's key becomes the select parameter, and the first returned row supplies the
    /// name and bytes.
    /// </summary>
    protected void dgv_FileList_SelectedIndexChanged(object sender, EventArgs e)
    {
        string _UniqueFileNo = dgv_FileList.SelectedDataKey["UniqueFileNo"].ToString();
        sql_FileUpload.SelectParameters["UniqueFileNo"].DefaultValue = _UniqueFileNo;

        DataView filedata = (DataView)sql_FileUpload.Select(DataSourceSelectArguments.Empty);
        string _FileName = filedata[0]["FileName"].ToString();
        byte[] _FileContent = ((byte[])filedata[0]["FileContent"]);

        Response.Clear();
        Response.AddHeader("Content-Disposition", "attachment; filename=" + _FileName);
        // The Word content type is sent for every file, whatever its extension.
        Response.ContentType = "application/vnd.openxmlformats-officedocument.wordprocessingml.document";
        this.Context.Response.BinaryWrite(_FileContent);
        // Ends the response so no page markup follows the file bytes.
        Response.End();
    }


    protected void sql_Filelist_Selecting(object sender, SqlDataSourceSelectingEventArgs e)
    {
        string _UniqueInstanceNo = hf_UniqueInstanceNo.Value;
        string _UniqueIssueNo = hf_UniqueIssueNo.Value;
        string _SamUserNo = hf_SamUserNo.Value;
    }


    /// <summary>
    /// The spacer panel shows only when the error-reason grid has rows.
    /// </summary>
    protected void dgv_Error_Reason_DataBound(object sender, EventArgs e)
    {
        GridView gv = dgv_Error_Reason;

       if (gv.Rows.Count > 0)
        {
            pnl_Error_Reason_Spacer.Visible = true;
        }
        else
        {
            pnl_Error_Reason_Spacer.Visible = false;
        }
    }
    protected void cbx_CPOwned_CheckedChanged(object sender, EventArgs e)
    {
        sub_Set_CPOwned(cbx_CPOwned.Checked);
    }


    /// <summary>
    /// Ownership fixes the error level: owned selects "1", not owned selects "2".
    /// </summary>
    protected void sub_Set_CPOwned(bool isCPOwned)
    {
        if (isCPOwned == false)
        {
            cbx_CPOwned.Checked = false;        
            ddl_ErrorLevel.SelectedValue = "2";
        }
        else
        {
            cbx_CPOwned.Checked = true;
            ddl_ErrorLevel.SelectedValue = "1";
        }
    }


}
