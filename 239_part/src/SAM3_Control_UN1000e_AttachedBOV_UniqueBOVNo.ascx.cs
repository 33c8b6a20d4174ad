/*
 * Manages the files attached to one BOV record, keeping the BOV number in a hidden field set by
 * the host page through refresh. An upload checks the posted file and calls sql_FileUpload's
 * insert, whose Inserting handler copies the file's name, size and bytes into the command. The
 * grid is then rebound. Selecting a grid row queries sql_FileUpload again and sends a stored file
 * back as a download, ending the response.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class SAM3_Control_UN1000e_AttachedBOV_UniqueBOVNo : System.Web.UI.UserControl
{

    /// <summary>
    /// REFERESH CONTROL
    /// </summary>
    public void refresh(string UniqueBOVNo)
    {
        // The host page must call this before the grid is bound, because the stored value persists
        // across postbacks in the hidden field.
        hf_UniqueBOVNo.Value = UniqueBOVNo;

        //refresh the file list before/after upload


        gv_Filelist.DataBind();
    }

    /// <summary>
    /// REFRESH CONTROL
    /// </summary>
    public void refresh(string UniqueBOVNo, string AuditStageNo)
    {
        // Same as the one-argument refresh, but it also sets whether uploading is allowed for the
        // given audit stage.
        hf_UniqueBOVNo.Value = UniqueBOVNo;

        //refresh the file list before/after upload
        
        gv_Filelist.DataBind();

        //do not allow file uploading if the BOV has been concurred by Audit Manager
        if (AuditStageNo == "9")
        {
            // Only the exact string "9" hides the panel. Null or any other value shows it.
            pn_FileUpload.Visible = false;
        }
        else
        {
            pn_FileUpload.Visible = true;
        }
    }

    /// <summary>
    /// Nothing is bound on load, so the grid is filled only through refresh or after an upload.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        
    }


    /// <summary>
    /// When the Upload File Button is pressed, it does the follow...
    /// </summary>
    protected void btFileUpload_OnClick(object sender, EventArgs e)
    {

        // Any exception from the checks or the insert is shown in lbl_ErrorMessage instead of
        // failing the page.
        try
        {
            // The name must be at most 48 characters and the size under 2,000,000 bytes. For
            // example, a 1,999,999-byte file passes but a 2,000,000-byte file is rejected.
            if(fu_FileUpload.FileName.Length < 49 &&
                fu_FileUpload.PostedFile.ContentLength < 2000000 &&
                fu_FileUpload.HasFile ==true)
            {
                //Call Insert
                sql_FileUpload.Insert();

                //refresh the file list before/after upload
                gv_Filelist.DataBind();

                //making lbl_MessageText blank
                lbl_Message.Text = "";

            }
            else
                lbl_Message.Text = "File name should be under 50. \n File size should be under 2MB";

        }
        catch (Exception ex)
        {
            // lbl_Message is not cleared here, so it may still show text from an earlier attempt.
            lbl_ErrorMessage.Text = ex.Message;
        }
    }


    /// <summary>
    /// When the Upload File Button is pressed, it does the follow...
    /// </summary>
    protected void sqlFileUpload_OnInserting(object sender, SqlDataSourceCommandEventArgs e)
    {
        //Transfer file name to @FileName
        e.Command.Parameters["@FileName"].Value = fu_FileUpload.FileName;

        //Transfer length of the file to @FileSize;
        e.Command.Parameters["@FileSize"].Value = fu_FileUpload.PostedFile.ContentLength;

        //Transfer byte content to @FileContent
        e.Command.Parameters["@FileContent"].Value = fu_FileUpload.FileBytes;
    }

    /// <summary>
    /// When the gvFilelist Selected Index is changed, it does the follow...
    /// </summary>
    protected void gvFilelist_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        //Forming a temporary data view to store the query of the sql_FileUpload, since FileContent is not stored in gvFilelist.DataSource
        DataView dv = (DataView)sql_FileUpload.Select(DataSourceSelectArguments.Empty);

        //form a temporary RecDocContent type byte (just to hold the content of the file)
        Byte[] temp = (Byte[])dv[0]["FileContent"];

        //Take away the header of the response, so as to make sure the users will download the file and not the content of the file
        Response.Clear();
        // The suggested download name comes from the FileName column of the first row returned by
        // the query. The content type is always set to a Word document, whatever the file.
        Response.AddHeader("Content-Disposition", "attachment;filename=" + dv[0]["FileName"].ToString());

        //Specifying the type of the file so that win-7 can recongnize the type and open the file in the correct program
        Response.ContentType = "application/vnd.openxmlformats-officedocument.wordprocessingml.document";
        
        //Forming the temp into the response (contents of response will be the .docx file when the users download the file)
        Context.Response.BinaryWrite(temp);

        //Call end to stop after sending user stuff
        Response.End();

    }
    /*ENDS---gvFilelist_OnSelectedIndexChanged---*/

    protected void gvFilelist_OnDataBound(object sender, EventArgs e)
    {
    }
    /*ENDS---gvFilelist_OnDataBound---*/
}
