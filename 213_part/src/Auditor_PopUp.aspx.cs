/*
 * Drives an audit popup shown inside a parent page: the first load seeds hidden fields and inputs
 * from the query string and Session, fills the lookup dropdowns, and clears pending file loads for
 * this instance and user. The user then picks a business owner and team, finds an SOP through the
 * search grid, and may upload files that sql_FileUpload stores in the database. Save writes the
 * choices back to Session, marks the files as saved, and clicks a hidden button on the parent
 * page. Cancel only clicks the parent's close button.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;

public partial class p10_Audit_Auditor_PopUp : p10_BasePage
{
    /// <summary>
    /// Footer suffix for the SOP grid's row count; dgv_Primary_DataBound switches it to the
    /// singular when exactly one row is shown.
    /// </summary>
    private string Record = " Records";

    protected void Page_Load(object sender, EventArgs e)
    {
        // On postback the hidden user number is replaced with the copy kept in ViewState, so later
        // stored procedure calls use the value captured on first load rather than whatever the
        // browser posted.
        if (IsPostBack)
            hf_SamUserNo.Value = ViewState["SamUserNo"] as string;
        if (!IsPostBack)
        {
            if (Session["SOPName"] != null)
            {
                string test = Session["SOPName"].ToString();
            }
            // Question # & Text
            if (Session["Question"] != null)
            {
                lbl_Question.Text = Session["Question"].ToString();
            }
            if (Request.QueryString["UniqueInstanceNo"] != null)
            {
                hf_UniqueInstanceNo.Value = Request.QueryString["UniqueInstanceNo"].ToString();
            }
            
            if (Session["SAMUserNo"] != null && Session["SAMUserNo"] as string != "")
            {
                hf_SamUserNo.Value = Session["SAMUserNo"].ToString();
            }
            // Stored here so the postback branch above can restore it.
            ViewState["SamUserNo"] = hf_SamUserNo.Value;
            
            if (Request.QueryString["QuestionNo"] != null)
            {
                hf_QuestionNo.Value = Request.QueryString["QuestionNo"].ToString();
                lbl_QuestionNo.Text = HttpUtility.HtmlEncode(Request.QueryString["QuestionNo"]) + ":";
            }
            
            if (Request.QueryString["StageNo"] != null)
            {
                hf_StageNo.Value = Request.QueryString["StageNo"].ToString();
            }
            
            /* Init Business Owner dropdown */
            string[] opt5 = {"Option", "LookupCategory"};
            string[] ddlVarOwner = { "LookupWithSelect", "BusinessOwner" };
            // opt5 is reused below for the error level list, so both lists are read through the
            // same option names.
            PhoenixUtils.sub_DropDownWithNumber(ddl_BusinessOwner, "p10_List_LookupCode", opt5, ddlVarOwner);
            
            /* Init file load */
            string[] opt6 = { "Option", "UniqueInstanceNo", "UploadedByNo" };
            string[] val6 = { "Remove", hf_UniqueInstanceNo.Value, hf_SamUserNo.Value };
            // Remove is the counterpart of the Save call in btn_Save_Click and runs on every first
            // load with this instance and user number.
            PhoenixUtils.sub_StoredProcedure_NonQuery("p10_Load_File", opt6, val6);
            
            /* Init Comments */
            if (Session["Comments"] != null)
            {
                // The comments are decoded on the way in because they may be held HTML-encoded in
                // Session.
                txt_Comments.Text = HttpUtility.HtmlDecode(Session["Comments"].ToString());
            }
            /* Init Audit ddls */
            ddl_BusinessOwner.SelectedValue = Session["BusinessOwnerNo"].ToString();
            
            // "0" means no owner is chosen, so the team list is filled, enabled and given the
            // stored team only when an owner is already set.
            if (ddl_BusinessOwner.SelectedValue != "0")
            {
                string[] temp2 = { "Option", "BusinessOwnerNo"};
                string[] temp5 = { "Team", ddl_BusinessOwner.SelectedValue };
                PhoenixUtils.sub_DropDownWithNumber(ddl_Team, "p10_List_LookupCode", temp2, temp5);
                ddl_Team.Enabled = true;
                ddl_Team.SelectedValue = Session["TeamNo"].ToString();
            }

            // An empty error level falls back to "1"; for example, a Session value of "" gives
            // length 0 and selects "1", while "3" selects "3".
            int length = Session["ErrorLevelNo"].ToString().Length;
            string[] temp6 = { "LookupWithSelect", "ErrorLevel" };
            PhoenixUtils.sub_DropDownWithNumber(ddl_ErrorLevel, "p10_List_LookupCode", opt5, temp6);
            if (length == 0)
            {
                ddl_ErrorLevel.SelectedValue = "1";
            }
            else
            {
                ddl_ErrorLevel.SelectedValue = Session["ErrorLevelNo"].ToString();
            }

            /* Init SOP Values */
            //Init HF
            hf_SOPUniqueNo.Value = Session["SOPNo"].ToString();
            txt_SOPStep.Text = Session["SOPStep"].ToString();
            // The SOP name is looked up only when an SOP number exists; otherwise the name box is
            // left as it is.
            if (Session["SOPNo"] != null && Session["SOPNo"].ToString().Length > 0)
            {
                string[] opt3 = { "SOPNo" };
                string[] val2 = { Session["SOPNo"].ToString() };
                txt_SOPName.Text = PhoenixUtils.sub_StoredProcedure_Scalar("p10_Get_SOPName", opt3, val2);
            }
            // The search box starts with the current SOP number, so pressing Search right away
            // finds that SOP.
            txt_Search.Text = Session["SOPNo"].ToString();
            // * Footer row colors in GridView
            dgv_Primary.FooterStyle.BackColor = Color.White;
            dgv_Primary.FooterStyle.ForeColor = Color.Black;
            
            dgv_FileList.FooterStyle.BackColor = Color.White;
            dgv_FileList.FooterStyle.ForeColor = Color.Black;
        }
    }
    
    protected void btn_Cancel_Click(object sender, EventArgs e)
    {
        // The suffix selector [id$=...] matches the parent's button even though ASP.NET prefixes
        // client ids with container names.
        Response.Write("<script> parent.document.querySelector('[id$=btn_CloseQuestion]').click(); </script>");
    }
    
    
    /* DropDownlist Events */
    //Events - Cause page to reload data and update related DropDowns.
    protected void ddl_BusinessOwner_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Choosing the first entry resets the team and locks both dependent lists until an owner
        // is picked again.
        if (ddl_BusinessOwner.SelectedIndex == 0)
        {
            ddl_Team.SelectedIndex = 0;
            ddl_Team.Enabled = false;
            ddl_ErrorLevel.Enabled = false;
            return;
        }
        
        ddl_Team.Enabled = true;
        ddl_ErrorLevel.Enabled = true;
        string[] opt = { "Option", "BusinessOwnerNo"};
        string[] value = { "Team", ddl_BusinessOwner.SelectedValue };
        
        PhoenixUtils.sub_DropDownWithNumber(ddl_Team, "p10_List_LookupCode", opt, value);
    }
    
    // Button Save Clicked
    protected void btn_Save_Click(object sender, EventArgs e)
    {
        // Only validators in the ErrorCharged group are run, so Page.IsValid reflects that group
        // alone.
        Validate("ErrorCharged");
        if (Page.IsValid)
        {
            //Add Session variables
            Session["BusinessOwnerNo"] = ddl_BusinessOwner.SelectedValue;
            Session["TeamNo"] = ddl_Team.SelectedValue;
            Session["ErrorLevelNo"] = ddl_ErrorLevel.SelectedValue;
            
            Session["SOPNo"] = hf_SOPUniqueNo.Value;
            Session["SOPStep"] = txt_SOPStep.Text;
            Session["SOPName"] = txt_SOPName.Text;
            Session["Comments"] = txt_Comments.Text;
            
            // The display texts are kept next to the numbers so the parent page can show them
            // without another lookup.
            Session["BusinessOwner"] = ddl_BusinessOwner.SelectedItem.Text;
            Session["SubTeam"] = ddl_Team.SelectedItem.Text;
            
            // * Save the file as completed (Canceling a file will use the remove option)
            string[] opt = { "Option", "UniqueInstanceNo", "UploadedByNo" };
            string[] val = { "Save", hf_UniqueInstanceNo.Value, hf_SamUserNo.Value };
            // The same procedure as the Remove call in Page_Load; Save keeps the files loaded
            // during this popup for the instance.
            PhoenixUtils.sub_StoredProcedure_NonQuery("p10_Load_File", opt, val);
            
            // Hidden button triggers updates on the parent page
            Response.Write("<script> parent.document.querySelector('[id$=btn_SaveQuestion]').click(); </script>");
        }
    }
    
    //Search Button
    protected void btn_Search_Click(object sender, EventArgs e)
    {
        // The search text becomes the data source's Search parameter; DataBind reruns the query,
        // and dgv_Primary_DataBound hides the panel again if nothing matches.
        sql_Primary.SelectParameters["Search"].DefaultValue = txt_Search.Text;
        dgv_Primary.DataBind();
        pnl_SOP.Visible = true;
    }
    
    protected void dgv_Primary_DataBound(object sender, EventArgs e)
    {
        GridView dgv_Avail = (GridView)sender;
        
        if (dgv_Avail.Rows.Count > 0)
        {
            // * Footer row colors in GridView
            dgv_Avail.FooterStyle.BackColor = Color.White;
            dgv_Avail.FooterStyle.ForeColor = Color.Black;

            if (dgv_Avail.Rows.Count == 1)
            {
                Record = " Record";
            }

            // Footer cell 1 shows the count, for example 3 rows give "3 Records" and 1 row gives
            // "1 Record".
            dgv_Avail.FooterRow.Cells[1].Text = dgv_Avail.Rows.Count.ToString() + Record;

            // If there is a single record, we can select it. The user may still choose another one.
            if (dgv_Avail.Rows.Count == 1)
            {
                // Cells 1 and 2 hold the SOP number and name, which also satisfy ValidateSOP.
                hf_SOPUniqueNo.Value = dgv_Avail.Rows[0].Cells[1].Text;
                txt_SOPName.Text = dgv_Avail.Rows[0].Cells[2].Text;
                txt_SOPStep.Focus();
            }
            else
            {
                txt_Search.Focus();
            }
        }
        else
        {
            pnl_SOP.Visible = false;
        }
    }
    
    
    //Load the selected grid register to Label.
    protected void dgv_Primary_SelectedIndexChanged(object sender, EventArgs e)
    {
        GridView dgv = (GridView)sender;
        
        // The data keys give the SOP number and name without reading cell text.
        hf_SOPUniqueNo.Value = dgv.SelectedDataKey["SOPNo"].ToString();

        txt_Search.Text = dgv.SelectedDataKey["SOPNo"].ToString();
        txt_SOPName.Text = dgv.SelectedDataKey["SOPName"].ToString();
        txt_SOPStep.Focus();
        pnl_SOP.Visible = false;
        // Clears the highlighted row so the grid shows no selection the next time the panel opens.
        dgv_Primary.SelectedIndex = -1;
    }
    
    //Team change will just set Focus to Search.
    protected void ddl_Team_SelectedIndexChanged(object sender, EventArgs e)
    {
        txt_Search.Focus();
    }
    
    //ErrorLevel change will cause focus on the SOP Search Box.
    protected void ddl_ErrorLevel_SelectedIndexChanged(object sender, EventArgs e)
    {
        txt_Search.Focus();
    }
    
    /* File Upload Code */
    protected void sqlFileUpload_OnInserting(object sender, SqlDataSourceCommandEventArgs e) {

        // Here we are adding parameters, but they could also exist on the HtmlForm.
        e.Command.Parameters["@FileName"].Value = ful_FileUpload.FileName;
        e.Command.Parameters["@FileSize"].Value = ful_FileUpload.PostedFile.ContentLength;
        e.Command.Parameters["@FileContent"].Value = ful_FileUpload.FileBytes;
        e.Command.Parameters["@UploadedByNo"].Value = hf_SamUserNo.Value;
        e.Command.Parameters["@QuestionNo"].Value = hf_QuestionNo.Value;
    }
    
    protected void ful_FileUpload_Load(object sender, EventArgs e) {
        // Load runs before the button's click handler, so an old message is cleared while a new
        // "Saved!" set later in the same request still shows.
        lbl_Message.Text = "";
    }

    protected void dgv_FileList_OnDataBound(object sender, EventArgs e)
    {
        GridView dgv_Avail = (GridView)sender;
        
        // The spacer is shown only when at least one file is listed.
        pnl_FileList_Spacer.Visible = dgv_Avail.Rows.Count > 0;
    }
    
    protected void btn_Load_OnClick(object sender, EventArgs e) {
        try
        {
            // Accepted sizes run from 101 to 1,999,999 bytes; a 150-byte file is saved, while a
            // 100-byte or a 2,000,000-byte file gets the message below.
            if (ful_FileUpload.PostedFile.ContentLength > 100 &&
                ful_FileUpload.PostedFile.ContentLength < 2000000 &&
                ful_FileUpload.HasFile) {
                //Call the Insert Command
                sql_FileUpload.Insert();

                lbl_Message.Text = "Saved!";
                // * Rebind the gridview to refresh the file list
                dgv_FileList.DataBind();
            }
            else
            {
                lbl_Message.Text = "File name is missing or size is too large (s/b under 2MB)";
            }
        }
        catch (Exception ex)
        {
            // Any failure during the insert or rebind is shown as its message and not raised
            // further.
            lbl_ErrorMessage.Text = ex.Message;
        }
    }

    protected void dgv_FileList_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The selected file key becomes the select parameter, and the cast expects the data source
        // to return a DataView; only the first row is used.
        string FileSelectionStr = dgv_FileList.SelectedDataKey["UniqueFileNo"].ToString();
        sql_FileUpload.SelectParameters["UniqueFileNo"].DefaultValue = FileSelectionStr;
        
        DataView dvFile = (DataView)sql_FileUpload.Select(DataSourceSelectArguments.Empty);
        string name = dvFile[0]["FileName"].ToString();

        // Clearing first keeps page markup already buffered out of the downloaded file.
        Response.Clear();
        Response.AddHeader("Content-Disposition", "attachment; filename=" + name);
        Response.ContentType = "application/vnd.openxmlformats-officedocument.wordprocessingml.document";

        byte[] content = (byte[])dvFile[0]["FileContent"];

        this.Context.Response.BinaryWrite(content);
        // Ending the response stops the page from appending its HTML after the file bytes.
        Response.End();
    }
    
    /* Validators */
    protected void ValidateSOP(object source, ServerValidateEventArgs args) {
        // Validation here, return false if wrong
        args.IsValid = (hf_SOPUniqueNo.Value.Length > 0 && txt_SOPName.Text.Length > 0);
    }
}
