/*
 * A user control that lists the files attached to a claim, stores new uploads through a data
 * source, and sends a chosen file back to the browser as a download. The refresh method puts the
 * claim number in a hidden field and rebinds the file grid. An upload is checked for name length,
 * size and presence before Insert runs, and sqlFileUpload_OnInserting fills the insert command
 * from the posted file. After each bind, a row's delete button is shown only to the user who
 * uploaded that file.
 */
using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Profile;

public class SAM3_Control_UN1000e_AttachedBOV : System.Web.UI.UserControl
{
    protected HiddenField hf_UniqueClaimNo;
    protected Label lbl_attachedfilelist;
    protected telririx.PhoenixSqlDataSource sql_FileUpload;
    protected telririx.PhoenixSqlDataSource sql_gvFilelist;
    protected GridView gv_Filelist;
    protected Label lbl_AttachFile;
    protected FileUpload fu_FileUpload;
    protected Button bt_FileUpload;
    protected Label lbl_Message;
    protected Panel pn_FileUpload;
    protected Panel pn_AttachFile;
    protected Label lbl_ErrorMessage;
    protected Panel pn_ErrorMessage;

    protected DefaultProfile Profile
    {
        get
        {
            return (DefaultProfile)Context.Profile;
        }
    }

    protected HttpApplication ApplicationInstance
    {
        get
        {
            return Context.ApplicationInstance;
        }
    }

    public void refresh(string UniqueClaimNo)
    {
        hf_UniqueClaimNo.Value = UniqueClaimNo;
        gv_Filelist.DataBind();
    }

    protected void Page_Load(object sender, EventArgs e)
    {
    }

    protected void btFileUpload_OnClick(object sender, EventArgs e)
    {
        try
        {
            // The name must be at most 48 characters and the file under 2,000,000 bytes. For
            // example, a 48-character name of 1,500,000 bytes passes, while a 49-character name
            // gets the message instead.
            if (fu_FileUpload.FileName.Length < 49 && fu_FileUpload.PostedFile.ContentLength < 2000000 && fu_FileUpload.HasFile)
            {
                sql_FileUpload.Insert();
                gv_Filelist.DataBind();
                lbl_Message.Text = "";
            }
            else
            {
                lbl_Message.Text = "File name should be under 50. \n File size should be under 2MB";
            }
        }
        catch (Exception ex)
        {
            // Exceptions go to the error label, so lbl_Message keeps whatever it held before.
            lbl_ErrorMessage.Text = ex.Message;
        }
    }

    protected void sqlFileUpload_OnInserting(object sender, SqlDataSourceCommandEventArgs e)
    {
        // The values come from the file posted with the same request as the upload click.
        e.Command.Parameters["@FileName"].Value = fu_FileUpload.FileName;
        e.Command.Parameters["@FileSize"].Value = fu_FileUpload.PostedFile.ContentLength;
        e.Command.Parameters["@FileContent"].Value = fu_FileUpload.FileBytes;
    }

    protected void gvFilelist_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // Only the first row of the result is used.
        var dataView = (DataView)sql_FileUpload.Select(DataSourceSelectArguments.Empty);
        var yourImageBytes = (Byte[])dataView[0]["FileContent"];

        Response.Clear();
        Response.AddHeader("Content-Disposition", BuildAttachmentDisposition(dataView[0]["FileName"].ToString()));
        Response.ContentType = "application/vnd.openxmlformats-officedocument.wordprocessingml.document";
        Context.Response.BinaryWrite(yourImageBytes);
        // Response.End stops the page here, so no page markup is written after the file bytes.
        Response.End();
    }

    /// <summary>
    /// Builds a header with a plain name and a UTF-8 form. Control and non-ASCII characters, quotes
    /// and backslashes become '_' in the plain name. For example, Ä"b.docx becomes __b.docx, with
    /// filename* set to %C3%84%22b.docx.
    /// </summary>
    private static string BuildAttachmentDisposition(string fileName)
    {
        var plainName = new StringBuilder(fileName.Length);
        foreach (char c in fileName)
        {
            plainName.Append(c < 0x20 || c > 0x7e || c == '"' || c == '\\' ? '_' : c);
        }
        return "attachment; filename=\"" + plainName.ToString() + "\"; filename*=UTF-8''" + Uri.EscapeDataString(fileName);
    }

    protected void gvFilelist_OnDataBound(object sender, EventArgs e)
    {
        for (int i = 0; i < gv_Filelist.Rows.Count; i++)
        {
            System.Web.UI.WebControls.Label lbl_UploadedByNo = (System.Web.UI.WebControls.Label)gv_Filelist.Rows[i].FindControl("lbl_UploadedByNo");
            System.Web.UI.WebControls.CheckBox cb_Enabled = (System.Web.UI.WebControls.CheckBox)gv_Filelist.Rows[i].FindControl("cb_Enabled");
            // This needs a SAMUserNo value in the session, because ToString is called on it.
            if ((lbl_UploadedByNo.Text == Session["SAMUserNo"].ToString()) && (cb_Enabled.Checked))
            {
                // This only ever sets the button visible. Rows that fail the test keep the
                // visibility the button already had.
                gv_Filelist.Rows[i].FindControl("bt_Delete").Visible = true;
            }
        }
    }
}
