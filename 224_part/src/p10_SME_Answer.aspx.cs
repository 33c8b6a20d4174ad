/*
 * Lets a signed-in user answer an SME question and attach files to it. On first load it reads the
 * user number from session and the QA, instance and stage numbers from the query string. It keeps
 * the user number in view state and calls p10_Load_File with "Remove" to clear staged uploads.
 * Uploads go through sql_FileUpload, whose Inserting handler supplies the file data, and selecting
 * a grid row streams a stored file back. Submit saves the answer, runs p10_Load_File "Save" then
 * "Submit", and closes the host dialog by script.
 */
using System;
using System.Data;
using System.Web;
using System.IO;
using System.Web.Profile;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.SessionState;
using System.Drawing;


public class p10_SME_Answer : p10_BasePage, IRequiresSessionState
{
    protected HiddenField hf_UniqueInstanceNo;
    protected HiddenField hf_SamUserNo;
    protected HiddenField hf_StageNo;
    protected HiddenField hf_UniqueQANo;
    protected Label lbl_MenuTitle;
    protected Panel pn_MenuTitle;
    protected GridView dgv_Question;
    protected Label lbl_comments;
    protected RequiredFieldValidator rfv_Question;
    protected TextBox txt_Question;
    protected Panel pnl_Question;
    protected GridView dgv_FileList;
    protected Panel pnl_FileList_Spacer;
    protected FileUpload ful_FileUpload;
    protected Button btn_Load;
    protected Label lbl_Message;
    protected Label lbl_ErrorMessage;
    protected Button btn_Submit;
    protected Button btn_Close;
    protected telririx.PhoenixSqlDataSource sql_FileUpload;
    protected telririx.PhoenixSqlDataSource sql_Filelist;
    protected telririx.PhoenixSqlDataSource sql_Question;

    #region Events

    private new string Record = " Documents.";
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
        // On postback the hidden field is refilled from view state, so the user number stays the
        // one captured at first load.
        if (IsPostBack)
            hf_SamUserNo.Value = ViewState["SamUserNo"] as string;
        if (!IsPostBack)
        {
            if (Request.QueryString["MenuTitle"] != null)
            {
                // The title comes from the URL, so it is HTML-encoded before it is shown.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"]);
            }
            else
            {
                lbl_MenuTitle.Text = "SME Answer";
            }


            // Falls back to "0" when the session key is missing or holds an empty string.
            hf_SamUserNo.Value = Session["SAMUserNo"] != null && Session["SAMUserNo"] as string != "" ? Session["SAMUserNo"].ToString() : "0";
            ViewState["SamUserNo"] = hf_SamUserNo.Value;
            hf_UniqueQANo.Value = Request.QueryString["UniqueQANo"];
            // Calling ToString on a missing key throws, so UniqueInstanceNo and StageNo must be
            // present on first load, while UniqueQANo may be null.
            hf_UniqueInstanceNo.Value = Request.QueryString["UniqueInstanceNo"].ToString();
            hf_StageNo.Value = Request.QueryString["StageNo"].ToString();


            //==This clears Local Path File
            PhoenixUtils.sub_StoredProcedure_NonQuery("p10_Load_File", new string[] { "Option", "UniqueInstanceNo", "UploadedByNo" }, new string[] { "Remove", hf_UniqueInstanceNo.Value, hf_SamUserNo.Value }); ;

            dgv_FileList.FooterStyle.BackColor = System.Drawing.Color.White;
            dgv_FileList.FooterStyle.ForeColor = System.Drawing.Color.Black;
        }
    }

    protected void ddl_SME_SelectedIndexChanged(object sender, EventArgs e)
    {
        txt_Question.Focus();
    }

    protected void btn_Load_OnClick(object sender, EventArgs e)
    {

        try
        {
            // Only sizes strictly between 100 and 2,000,000 bytes pass. For example, a
            // 2,000,000-byte file or an empty upload gets the message below.
            if (ful_FileUpload.PostedFile.ContentLength > 100 && ful_FileUpload.PostedFile.ContentLength < 2000000 && ful_FileUpload.HasFile)
            {
                // Insert raises sqlFileUpload_OnInserting, which fills the file parameters before
                // the command runs.
                sql_FileUpload.Insert();
                lbl_Message.Text = "Saved!";
                dgv_FileList.DataBind();  //== Rebind the Gridview so the record will showup
            }
            else
            {
                lbl_Message.Text = "File name is missing or size is too large (s/b under 2MB)";
            }

        }
        catch (Exception ex)
        {
            // Any failure from the insert or the rebind is shown as text rather than propagated.
            lbl_ErrorMessage.Text = ex.Message;
        }

    }

    protected void sqlFileUpload_OnInserting(object sender, SqlDataSourceCommandEventArgs e)
    {
        // Reads the same FileUpload control as btn_Load_OnClick, so the posted file must still be
        // in the current request.
        e.Command.Parameters["@FileName"].Value = ful_FileUpload.FileName;
        e.Command.Parameters["@FileSize"].Value = ful_FileUpload.PostedFile.ContentLength;
        e.Command.Parameters["@FileContent"].Value = ful_FileUpload.FileBytes;
    }
    protected void btn_Cancel_Click(object sender, EventArgs e)
    {
        // Asks the parent page to click its close button, which assumes this page is hosted inside
        // a frame of that page.
        Response.Write("<script> parent.document.querySelector('[id$=btn_CloseQuestion]').click(); </script>");
    }

    protected void btn_Submit_Click(object sender, EventArgs e)
    {
        // Runs the validators, including rfv_Question on the answer box, before IsValid is read.
        Validate();
        if (Page.IsValid)
        {
            //=== In the JS, there is a confirm dialog, which confirm use to cance, then reset screen
            //=== saves only when they click submit
            System.String[] InstanceNo_params = { "Option", "SAMUserNo", "Question", "UniqueQANo" };
            System.String[] InstanceNo_values = { "InsertMyAnswer", hf_SamUserNo.Value, txt_Question.Text, hf_UniqueQANo.Value };
            PhoenixUtils.sub_StoredProcedure_NonQuery("p10_List_SMEQuestion", InstanceNo_params, InstanceNo_values);


            //=== This part copies the datat from local to real path
            PhoenixUtils.sub_StoredProcedure_NonQuery("p10_Load_File", new string[] { "Option", "UniqueInstanceNo", "UploadedByNo" }, new string[] { "Save", hf_UniqueInstanceNo.Value, hf_SamUserNo.Value }); ;
            // Runs after the "Save" call above with the same instance and uploader numbers.
            PhoenixUtils.sub_StoredProcedure_NonQuery("p10_Load_File", new string[] { "Option", "UniqueInstanceNo", "UploadedByNo" }, new string[] { "Submit", hf_UniqueInstanceNo.Value, hf_SamUserNo.Value });

            //=== Close modal
            Response.Write("<script> parent.document.querySelector('[id$=btn_CloseQuestion]').click(); </script>");
        }
    }

    protected void ful_FileUpload_Load(object sender, EventArgs e)
    {
        // Control Load runs before click handlers, so "Saved!" still shows for its response and is
        // cleared on the next postback.
        lbl_Message.Text = "";
    }
    protected void dgv_FileList_SelectedIndexChanged(object sender, EventArgs e)
    {
        //== this auto download out the selected file. 
        string UniqueFileNo = dgv_FileList.SelectedDataKey["UniqueFileNo"].ToString();
        // Reuses the select of sql_FileUpload keyed by the chosen row, and only the first returned
        // row is used.
        sql_FileUpload.SelectParameters["UniqueFileNo"].DefaultValue = UniqueFileNo;
        DataView dv = (DataView)sql_FileUpload.Select(DataSourceSelectArguments.Empty);
        string FileName = dv[0]["FileName"].ToString();
        Byte[] bytes = (Byte[])dv[0]["FileContent"];


        // Clearing first and ending afterwards means the response carries only the file bytes. The
        // content type is always a Word document, whatever the stored file name.
        Response.Clear();
        Response.AddHeader("Content-Disposition", "attachment; filename=" + FileName);
        Response.ContentType = "application/vnd.openxmlformats-officedocument.wordprocessingml.document";
        Context.Response.BinaryWrite(bytes);
        Response.End();
    }

    protected void dgv_FileList_DataBound(object sender, EventArgs e)
    {
        GridView gridView = dgv_FileList;

        //=== when no record, hide spacer panel
        pnl_FileList_Spacer.Visible = (gridView.Rows.Count > 0);

        //=== to show highlight row, incomplete cannot be deleted
        foreach (GridViewRow gr1 in gridView.Rows)
        {
            // Cell 5 is disabled when cell 5 reads "R" or cell 6 reads "C", and also when cell 0
            // differs from the user number. For example, user 12 viewing a row owned by 15 gets it
            // disabled.
            if (gr1.Cells[5].Text == "R" || gr1.Cells[6].Text == "C")
            {
                gr1.Cells[5].Enabled = false;
            }

            if (hf_SamUserNo.Value != gr1.Cells[0].Text)
            {
                gr1.Cells[5].Enabled = false;
            }
        }
    }

    protected void dgv_Question_DataBound(object sender, EventArgs e)
    {
        txt_Question.Focus();
    }
    #endregion
    /// <summary>
    /// Only moves focus back to the answer box when the file list queries.
    /// </summary>
    protected void sql_Filelist_Selecting(object sender, SqlDataSourceSelectingEventArgs e)
    {
        txt_Question.Focus();
    }
}
