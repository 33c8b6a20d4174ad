/*
 * Shows a closed case read-only for the instance number given to Refresh. Refresh saves that
 * number in a hidden field, passes it to the details and questions controls, resets the issue key
 * of the issue-dependent data sources to "0", and rebinds the grids. When the issue grid binds,
 * its first row is selected, and that row's UniqueIssueNo drives the activity, error-reason and
 * file-list sources. Picking another issue does the same. Picking a file sends its stored bytes
 * back as a download.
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
public partial class p10_uc_ClosedCase : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }

    public void Refresh(string vUniqueInstanceNo)
    {
        hf_UniqueInstanceNo.Value = vUniqueInstanceNo;
        uc_p10_DetailsView.InstanceNo = vUniqueInstanceNo;
        uc_p10_ViewAllQuestions.InstanceNo = vUniqueInstanceNo;
        // These defaults are set before dgv_Issue binds. If the case has issues,
        // dgv_Issue_DataBound replaces them with the first issue's key. If it has none, the
        // dependent lists stay bound to "0".
        sql_Activity.SelectParameters["UniqueIssueNo"].DefaultValue = "0";
        sql_Error_Reason.SelectParameters["UniqueIssueNo"].DefaultValue = "0";
        sql_Filelist.SelectParameters["UniqueIssueNo"].DefaultValue = "0";
        uc_Activity.DataBind();
        dgv_FileList.DataBind();
        // This bind fires dgv_Issue_DataBound, which also rebinds dgv_Error_Reason and
        // dgv_FileList.
        dgv_Issue.DataBind();
        dgv_Score.DataBind();
        // Footers are hidden after binding so the read-only view shows only data rows.
        if (dgv_Issue.Rows.Count > 0)
        {
            dgv_Issue.FooterRow.Visible = false;
        }
        if (dgv_Score.Rows.Count > 0)
        {
            dgv_Score.FooterRow.Visible = false;
        }
        if (dgv_FileList.Rows.Count > 0)
        {
            dgv_FileList.FooterRow.Visible = false;
        }
    }

    protected void dgv_Score_DataBound(object sender, EventArgs e)
    {
        GridView gv = dgv_Score;
        if (gv.Rows.Count > 0)
        {
            gv.FooterRow.Visible = false;
        }
    }

    protected void dgv_Issue_SelectedIndexChanged(object sender, EventArgs e)
    {
        // All three dependent sources get the same selected key, so activity, error reasons and
        // files always describe one issue.
        sql_Activity.SelectParameters["UniqueIssueNo"].DefaultValue = dgv_Issue.SelectedDataKey["UniqueIssueNo"].ToString();
        uc_Activity.DataBind();
        sql_Error_Reason.SelectParameters["UniqueIssueNo"].DefaultValue = dgv_Issue.SelectedDataKey["UniqueIssueNo"].ToString();
        dgv_Error_Reason.DataBind();
        sql_Filelist.SelectParameters["UniqueIssueNo"].DefaultValue = dgv_Issue.SelectedDataKey["UniqueIssueNo"].ToString();
        dgv_FileList.DataBind();
    }

    protected void dgv_FileList_SelectedIndexChanged(object sender, EventArgs e)
    {
        sql_FileUpload.SelectParameters["UniqueFileNo"].DefaultValue = dgv_FileList.SelectedDataKey["UniqueFileNo"].ToString();
        DataView dataView = (DataView)sql_FileUpload.Select(DataSourceSelectArguments.Empty);

        string vFileName = dataView[0]["FileName"].ToString();
        byte[] fs = (byte[])dataView[0]["FileContent"];

        Response.Clear();
        // Double quotes are stripped from the name so they cannot close the quoted filename and
        // break the header.
        Response.AddHeader("Content-Disposition", "attachment; filename=\"" + vFileName.Replace("\"", "") + "\"");
        // The content type is always a Word document, whatever the stored file name says.
        Response.ContentType = "application/vnd.openxmlformats-officedocument.wordprocessingml.document";
        Context.Response.BinaryWrite(fs);
        // Ending the response stops the rest of the page from rendering after the file bytes.
        Response.End();
    }

    protected void dgv_Issue_DataBound(object sender, EventArgs e)
    {
        GridView gv = dgv_Issue;
        if (gv.Rows.Count > 0)
        {
            // Selecting row 0 gives SelectedDataKey a value for the lines that follow.
            gv.SelectedIndex = 0;
            sql_Activity.SelectParameters["UniqueIssueNo"].DefaultValue = dgv_Issue.SelectedDataKey["UniqueIssueNo"].ToString();
            uc_Activity.DataBind();
            sql_Error_Reason.SelectParameters["UniqueIssueNo"].DefaultValue = dgv_Issue.SelectedDataKey["UniqueIssueNo"].ToString();
            dgv_Error_Reason.DataBind();
            sql_Filelist.SelectParameters["UniqueIssueNo"].DefaultValue = dgv_Issue.SelectedDataKey["UniqueIssueNo"].ToString();
            dgv_FileList.DataBind();
        }
        else
        {
            lbl_Error.Visible = false;
        }
    }

    protected void dgv_FileList_DataBound(object sender, EventArgs e)
    {
        lbl_AttachedFile.Visible = (dgv_FileList.Rows.Count > 0);
        String[] vKey = { "UniqueInstanceNo", "Option" };
        String[] vValue = { hf_UniqueInstanceNo.Value, "NoError" };
        // Case notes are reloaded on every file-list bind, using the hidden field that Refresh
        // sets.
        txt_CaseNotes.Text = PhoenixUtils.sub_StoredProcedure_Scalar("p10_Get_CaseNotes", vKey, vValue);
    }

    protected void dgv_Error_Reason_DataBound(object sender, EventArgs e)
    {
        lbl_Error_Reason.Visible = (dgv_Error_Reason.Rows.Count > 0);
    }
}
