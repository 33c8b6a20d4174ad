/*
 * Code-behind for a page that shows one validation record in a DetailsView, takes the user's
 * response to it and manages attached files. Response value "1" shows rows 9 to 12 of the view.
 * The DataBound handler and the selection-changed handler both apply this rule, and the selection
 * handler also copies the choice into a hidden field. Uploads go through a SqlDataSource whose
 * Inserting handler reads the upload control. Selecting a file row streams the stored bytes back,
 * and command buttons run a stored procedure, save the record or close the parent frame's dialog.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

using telririx;
using Sam3_Controls;

public partial class UN1100V : System.Web.UI.Page
{
    #region Events

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!IsPostBack)
            { 

            }
        }

        protected void dv_BOValidation_DataBound(object sender, EventArgs e)
        {
            CodeListRadioButtonList clrbl_ValidationBOResponse = (CodeListRadioButtonList)dv_BOValidation.FindControl("clrbl_ValidationBOResponse");

            // Rows 9 to 12 are fixed positions in the DetailsView, so reordering its fields
            // changes which rows this toggles. On bind, any value other than "1", including an
            // empty selection, hides them.
            if (clrbl_ValidationBOResponse.SelectedValue == "1") 
            {
                dv_BOValidation.Rows[9].Visible = true;
                dv_BOValidation.Rows[10].Visible = true;
                dv_BOValidation.Rows[11].Visible = true;
                dv_BOValidation.Rows[12].Visible = true;
            }
            else
            {
                dv_BOValidation.Rows[9].Visible = false;
                dv_BOValidation.Rows[10].Visible = false;
                dv_BOValidation.Rows[11].Visible = false;
                dv_BOValidation.Rows[12].Visible = false;
            }

            LinkButton lbt_ClaimID = dv_BOValidation.FindControl("lbt_ClaimID") as LinkButton;

            // The link calls client-side ShowCAAuditInfo with the record's UniqueClaimNo key, and
            // returning false stops the postback.
            lbt_ClaimID.OnClientClick = "ShowCAAuditInfo('" + dv_BOValidation.DataKey["UniqueClaimNo"].ToString() + "'); return false;";
        }

        protected void clrbl_ValidationBOResponse_SelectedIndexChanged(object sender, EventArgs e)
        {
            CodeListRadioButtonList clrbl_ValidationBOResponse = (CodeListRadioButtonList)dv_BOValidation.FindControl("clrbl_ValidationBOResponse");

            hf_BOVresponse.Value = clrbl_ValidationBOResponse.SelectedValue;

            if (clrbl_ValidationBOResponse.SelectedValue == "1")
            {
                dv_BOValidation.Rows[9].Visible = true;
                dv_BOValidation.Rows[10].Visible = true;
                dv_BOValidation.Rows[11].Visible = true;
                dv_BOValidation.Rows[12].Visible = true;
            }
            else if (clrbl_ValidationBOResponse.SelectedValue == "2")
            {
                dv_BOValidation.Rows[9].Visible = false;
                dv_BOValidation.Rows[10].Visible = false;
                dv_BOValidation.Rows[11].Visible = false;
                dv_BOValidation.Rows[12].Visible = false;
            }
        }
        
    #endregion

    #region Attach File
        
        protected void btFileUpload_OnClick(object sender, System.EventArgs e)
        {
            try
            {
                // A name must be at most 48 characters and the content under 2,000,000 bytes. For
                // example, a 20-character name with 1,500,000 bytes passes, but exactly 2,000,000
                // bytes fails.
                if (fu_FileUpload.FileName.Length < 49 && fu_FileUpload.PostedFile.ContentLength < 2000000 && fu_FileUpload.HasFile)
                {
                    // Insert raises the Inserting event, where sqlFileUpload_OnInserting fills the
                    // parameters. The grid then rebinds so the new file is listed.
                    sql_FileUpload.Insert();
                    gv_Filelist.DataBind();
                    lbl_Message.Text = "";
                }
                else
                {
                    lbl_Message.Text = "File name should be under 50. \n File size should be under 2MB";
                }
            }
            catch (Exception)
            {   
                // Any exception in the block, including from Insert, ends here with a generic
                // message.
                lbl_Message.Text = "The file could not be uploaded.";
            }
        }

        protected void sqlFileUpload_OnInserting(object sender, SqlDataSourceCommandEventArgs e)
        {
            e.Command.Parameters["@FileName"].Value = fu_FileUpload.FileName;
            e.Command.Parameters["@FileSize"].Value = fu_FileUpload.PostedFile.ContentLength;
            e.Command.Parameters["@FileContent"].Value = fu_FileUpload.FileBytes;
        }

        protected void gvFilelist_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // Only row 0 of whatever the data source selects is sent back.
            DataView dvFileContent = (DataView)sql_FileUpload.Select(DataSourceSelectArguments.Empty);
            Byte[] fileContent = (Byte[])dvFileContent[0]["FileContent"];

            Response.Clear();
            // The filename* form percent-escapes the name as UTF-8, so non-ASCII names survive the
            // header.
            Response.AddHeader("Content-Disposition", "attachment;filename*=UTF-8''" + Uri.EscapeDataString(dvFileContent[0]["FileName"].ToString()));
            Response.ContentType = "application/vnd.openxmlformats-officedocument.wordprocessingml.document";
            Context.Response.BinaryWrite(fileContent);
            // End stops the rest of the page from rendering, so the response holds only the file
            // bytes.
            Response.End();
        }

        protected void bt_OnCommand(object sender, CommandEventArgs e)
        {
            switch (e.CommandName)
            {
                case "ReviewInProgress":
                    // Records the VRIP transaction for the record from the UBOVNo query string and
                    // the session user. The view then rebinds to show the new state.
                    String[] paramValue2 = {
                            Request.QueryString["UBOVNo"].ToString(),
                            "VRIP",
                            Session["SAMUserNo"].ToString()
                        };
                    String[] paramName2 = { "UniqueBOVNo", "Transaction", "UserNo" };

                    PhoenixUtils.sub_StoredProcedure_NonQuery("sam3_Audit_Open_UNe_BO_Transaction", paramName2, paramValue2);

                    dv_BOValidation.DataBind();

                    break;

                case "Submit_BOValidation":
                    // UpdateItem(true) validates before saving. The script then clicks
                    // bt_CloseResponse in the parent document, which closes the frame hosting this
                    // page.
                    dv_BOValidation.UpdateItem(true);
                    Response.Write("<script> parent.document.getElementById('bt_CloseResponse').click(); </script>");

                    break;

                case "Cancel_BOValidation":
                    Response.Write("<script> parent.document.getElementById('bt_CloseResponse').click(); </script>");

                    break;

                default:
                    break;
            }
        }

        protected void gvFilelist_OnDataBound(object sender, EventArgs e)
        {
            foreach (GridViewRow _Row in gv_Filelist.Rows)
            {
                // The delete button is shown only when the uploader equals the session user and
                // the row is enabled. Otherwise its markup default stays.
                if (((Label)_Row.FindControl("lbl_UploadedByNo")).Text == Session["SAMUserNo"].ToString() && ((CheckBox)_Row.FindControl("cb_Enabled")).Checked == true)
                {
                    _Row.FindControl("bt_Delete").Visible = true;
                }
            }
        }

    #endregion
}
