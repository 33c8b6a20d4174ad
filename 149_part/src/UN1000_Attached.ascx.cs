/*
 * Attaches files to a claim at an audit stage and lists them for download. refresh stores the
 * claim and stage in hidden fields, then rebinds the grid and reruns the visibility check. Uploads
 * and downloads both go through sql_FileUpload. The session's job type and the stored stage decide
 * whether the upload panel shows. The session user number decides which rows get a delete button.
 */
using System;
using System.Web;
using System.Web.Configuration;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using System.Data;


using telririx;

public partial class SAM3_Control_UN1000_Attached : System.Web.UI.UserControl
{
	public void refresh(string uniqueclaimno, string auditstageno)
	{
		this.hf_UniqueClaimNo.Value = uniqueclaimno;
		this.hf_AuditStageNo.Value =  auditstageno;
		
		gv_Filelist.DataBind();
		
		Control_AvailableAction();
	}
	
	protected void Page_Load(object sender, EventArgs e)
	{
		Control_AvailableAction();
	}//End of Page_Load

	protected void btFileUpload_OnClick(Object sender, EventArgs e)
	{
		try{
			// Accepts only file names of at most 48 characters and bodies under 2,000,000 bytes.
			if (fu_FileUpload.FileName.Length < 49  && fu_FileUpload.PostedFile.ContentLength < 2000000 && fu_FileUpload.HasFile == true){
				((SqlDataSource)sql_FileUpload).Insert();
				gv_Filelist.DataBind();
				lbl_Message.Text = "";
			}else{
				lbl_Message.Text = "File name should be under 50. \n File size should be under 2MB";
			}
		}catch(Exception ex){
			lbl_ErrorMessage.Text = ex.Message;
		}
	}//btFileUpload_OnClick

	/// <summary>
	/// Fills the insert parameters from the posted file just before Insert runs.
	/// </summary>
	protected void sqlFileUpload_OnInserting(Object sender, SqlDataSourceCommandEventArgs e)
	{
		e.Command.Parameters["@FileName"].Value = fu_FileUpload.FileName;
		e.Command.Parameters["@FileSize"].Value = fu_FileUpload.PostedFile.ContentLength;
		e.Command.Parameters["@FileContent"].Value = fu_FileUpload.FileBytes;
	}//sqlFileUpload_OnInserting

	protected void gvFilelist_OnSelectedIndexChanged(Object sender, EventArgs e)
	{
		DataView DV = (DataView)((SqlDataSource)sql_FileUpload).Select(DataSourceSelectArguments.Empty);
		// Always takes the first row of the select result.
		byte[] FileContent = (byte[])DV[0]["FileContent"];
	
		Response.Clear();
		Response.AddHeader("Content-Disposition", BuildAttachmentDisposition(DV[0]["FileName"].ToString()));
		Response.ContentType = "application/vnd.openxmlformats-officedocument.wordprocessingml.document";
		Context.Response.BinaryWrite(FileContent);
		// Ends the request so no page markup follows the file bytes.
		Response.End();
	}//gvFilelist_OnSelectedIndexChanged

	/// <summary>
	/// Strips control characters and backslash-escapes quotes and backslashes for the quoted
	/// filename. Also adds a percent-encoded UTF-8 filename*, so a"b.docx yields
	/// filename="a\"b.docx";filename*=UTF-8''a%22b.docx.
	/// </summary>
	private static string BuildAttachmentDisposition(string fileName)
	{
		System.Text.StringBuilder plain = new System.Text.StringBuilder();
		foreach (char c in fileName)
		{
			if (char.IsControl(c)) continue;
			if (c == '"' || c == '\\') plain.Append('\\');
			plain.Append(c);
		}
		return "attachment;filename=\"" + plain.ToString() + "\";filename*=UTF-8''" + Uri.EscapeDataString(fileName);
	}

	protected void gvFilelist_OnDataBound(Object sender, EventArgs e)
	{
		foreach (GridViewRow row in gv_Filelist.Rows)
		{
			Label lbl = (Label)row.FindControl("lbl_UploadedByNo");
			CheckBox metFlag = (CheckBox)row.FindControl("cb_Enabled");
			// Shows delete only to the uploader, on rows with cb_Enabled checked, outside stage
			// "-1".
			if (lbl.Text == Session["SAMUserNo"].ToString() && metFlag.Checked && hf_AuditStageNo.Value != "-1")
			{
				row.FindControl("bt_Delete").Visible = true;
			}
		}
	}
	
	private void Control_AvailableAction()
	{
		string user_job_type_no = Session["SAMUserJobTypeNo"].ToString();
		short n;
		bool isNumeric = short.TryParse(user_job_type_no, out n);
		// A non-numeric job type becomes 0, which matches no rule below, so the panel stays
		// hidden.
		int intUserLevel = isNumeric ? n : 0;
		if ((intUserLevel == 1 && (hf_AuditStageNo.Value == "2" || hf_AuditStageNo.Value == "4")) ||
			(intUserLevel == 2 && (hf_AuditStageNo.Value == "3")) ||
			((intUserLevel == 12 || intUserLevel == 4) && (hf_AuditStageNo.Value == "3" || hf_AuditStageNo.Value == "5")) ||
			(intUserLevel == 3 && (hf_AuditStageNo.Value == "7")) ||
			(intUserLevel == 5 && (hf_AuditStageNo.Value == "8") || intUserLevel == 23))
		{
			pn_FileUpload.Visible = true;
		}else{
			pn_FileUpload.Visible = false;
		}
	}//End of Control_AvailableAction()
}
