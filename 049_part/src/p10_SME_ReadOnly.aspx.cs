/*
 * Shows a read-only file list for one instance and downloads a chosen file. The first load reads
 * the title and keys from the query string and the user number from session, then calls
 * p10_Load_File with option "Remove" for that instance and user. The user number is kept in
 * ViewState for later postbacks.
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

public partial class p10_SME_ReadOnly : p10_BasePage
{
    string Record = " Documents.";

    #region METHODS

    protected void Page_Load(object sender, EventArgs e)
    {
        // On postbacks the hidden field is refilled from ViewState, not from the posted value.
        if (IsPostBack)
            hf_SamUserNo.Value = ViewState["SamUserNo"] as string;
        if (!IsPostBack)
        {
            if (Request.QueryString["MenuTitle"] != null)
            {
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode((String)Request.QueryString["MenuTitle"]);
            }
            else
            {
                lbl_MenuTitle.Text = "SME Answer";
            }
            // A missing or empty session user number becomes "0".
            hf_SamUserNo.Value = Session["SAMUserNo"] != null && Session["SAMUserNo"] as string != "" ? Session["SAMUserNo"].ToString() : "0";
            ViewState["SamUserNo"] = hf_SamUserNo.Value;
            hf_UniqueQANo.Value = (String)Request.QueryString["UniqueQANo"];
            // UniqueInstanceNo and StageNo must be in the query string, since ToString throws when
            // either is absent; UniqueQANo may be null.
            hf_UniqueInstanceNo.Value = Request.QueryString["UniqueInstanceNo"].ToString();
            hf_StageNo.Value = Request.QueryString["StageNo"].ToString();

            String[] Query_Cols = { "Option", "UniqueInstanceNo", "UploadedByNo" };
            // Values pair with Query_Cols by position.
            String[] Query_Vals = { "Remove", hf_UniqueInstanceNo.Value, hf_SamUserNo.Value };
            PhoenixUtils.sub_StoredProcedure_NonQuery("p10_Load_File", Query_Cols, Query_Vals);

            dgv_FileList.FooterStyle.BackColor = System.Drawing.Color.White;
            dgv_FileList.FooterStyle.ForeColor = System.Drawing.Color.Black;
        }
    }

    protected void btn_Cancel_Click(object sender, EventArgs e)
    {
        // Clicks the parent document's element whose id ends in btn_CloseQuestion, so the page
        // expects to sit in a frame.
        Response.Write("<script> parent.document.querySelector('[id$=btn_CloseQuestion]').click(); </script>");
    }

    protected void dgv_FileList_SelectedIndexChanged(object sender, EventArgs e)
    {
        string UniqueFileNo = dgv_FileList.SelectedDataKey["UniqueFileNo"].ToString();
        sql_FileUpload.SelectParameters["UniqueFileNo"].DefaultValue = UniqueFileNo;
        DataView dv = (DataView)sql_FileUpload.Select(DataSourceSelectArguments.Empty);
        // Only the first returned row is sent; an empty result throws.
        string FileName = dv[0]["FileName"].ToString();
        byte[] Content = (byte[])dv[0]["FileContent"];
         
        Response.Clear();
        Response.AddHeader("Content-Disposition", "attachment; filename=" + FileName);
        Response.ContentType = "application/vnd.openxmlformats-officedocument.wordprocessingml.document";
        Context.Response.BinaryWrite(Content);
        Response.End();
    }
    #endregion  
}
