/*
 * Shows one case as a set of grids and child controls: score, issues, activity, error reasons,
 * attached files and all questions. Refresh takes the instance number, stores it in a hidden field
 * and binds the grids. Binding the issue grid selects its first row and pushes that row's
 * UniqueIssueNo into the activity, error reason and file list data sources. Choosing another issue
 * repeats this and rebinds them. Choosing a file streams its stored bytes to the browser as a
 * download.
 */
using System;
using System.Linq;

public partial class p10_uc_FindCase : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// The argument becomes the instance number for the details view, and reaches the questions
    /// view through the hidden field; each row-count check guards the FooterRow access that follows
    /// it.
    /// </summary>
    public void Refresh(string vUniqueIssueNo)
    {
        hf_UniqueInstanceNo.Value = vUniqueIssueNo;
        uc_p10_DetailsView.InstanceNo = vUniqueIssueNo;
        // Binding the issue grid fires dgv_Issue_DataBound, which sets the issue key used by the
        // activity and file queries, so it is bound before them.
        dgv_Issue.DataBind();
        uc_Activity.DataBind();
        dgv_FileList.DataBind();
        dgv_Score.DataBind();
        uc_p10_ViewAllQuestions.InstanceNo = hf_UniqueInstanceNo.Value;

        if (this.dgv_Error_Reason.Rows.Count > 0)
        {
            this.dgv_Error_Reason.FooterRow.Visible = false;
        }
        if (this.dgv_Issue.Rows.Count > 0)
        {
            this.dgv_Issue.FooterRow.Visible = false;
        }
        if (this.dgv_Score.Rows.Count > 0)
        {
            this.dgv_Score.FooterRow.Visible = false;
        }
        if (this.dgv_FileList.Rows.Count > 0)
        {
            this.dgv_FileList.FooterRow.Visible = false;
        }
    }

    /// <summary>
    /// Hides the score footer on every bind, not only when Refresh calls it.
    /// </summary>
    protected void dgv_Score_DataBound(object sender, EventArgs e)
    {
        //*** To Hide Footer
        System.Web.UI.WebControls.GridView grdView = dgv_Score;
        if (grdView.Rows.Count > 0)
        {
            grdView.FooterRow.Visible = false;
        }
    }

    /// <summary>
    /// Runs when the user picks an issue row: the selected row's key replaces the filter on each
    /// dependent source, and each view is rebound so it lists only that issue.
    /// </summary>
    protected void dgv_Issue_SelectedIndexChanged(object sender, EventArgs e)
    {
        sql_Activity.SelectParameters["UniqueIssueNo"].DefaultValue = dgv_Issue.SelectedDataKey["UniqueIssueNo"].ToString();
        uc_Activity.DataBind();

        sql_Error_Reason.SelectParameters["UniqueIssueNo"].DefaultValue = dgv_Issue.SelectedDataKey["UniqueIssueNo"].ToString();
        dgv_Error_Reason.DataBind();

        sql_Filelist.SelectParameters["UniqueIssueNo"].DefaultValue = dgv_Issue.SelectedDataKey["UniqueIssueNo"].ToString();
        dgv_FileList.DataBind();
    }

    protected void dgv_FileList_SelectedIndexChanged(object sender, EventArgs e)
    {
        sql_FileUpload.SelectParameters["UniqueFileNo"].DefaultValue = this.dgv_FileList.SelectedDataKey["UniqueFileNo"].ToString();

        // Selecting directly runs the file query with the key set above; the name and content are
        // read from the first returned row.
        System.Data.DataView dv = (System.Data.DataView)sql_FileUpload.Select(System.Web.UI.DataSourceSelectArguments.Empty);
        string fileName = dv[0]["FileName"].ToString();
        byte[] bin = (byte[])dv[0]["FileContent"];
        // Clearing first keeps page markup out of the download; End stops the rest of the page
        // from rendering after the bytes are written.
        Response.Clear();
        Response.AddHeader("Content-Disposition", "attachment; filename=" + fileName);
        Response.ContentType = "application/vnd.openxmlformats-officedocument.wordprocessingml.document";
        this.Response.BinaryWrite(bin);
        Response.End();
    }

    /// <summary>
    /// Selecting row 0 gives the dependent sources a key without a user click; with no issues, each
    /// key is set to an empty string, replacing any value from an earlier bind.
    /// </summary>
    protected void dgv_Issue_DataBound(object sender, EventArgs e)
    {
        System.Web.UI.WebControls.GridView grdView = dgv_Issue;
        if (grdView.Rows.Count > 0)
        {
            //select row 0
            grdView.SelectedIndex = 0;
            lbl_Error.Visible = true;

            #region issue
            sql_Activity.SelectParameters["UniqueIssueNo"].DefaultValue = dgv_Issue.SelectedDataKey["UniqueIssueNo"].ToString();
            #endregion
            #region Error Reason
            sql_Error_Reason.SelectParameters["UniqueIssueNo"].DefaultValue = dgv_Issue.SelectedDataKey["UniqueIssueNo"].ToString();
            #endregion
            #region File Name
            sql_Filelist.SelectParameters["UniqueIssueNo"].DefaultValue = dgv_Issue.SelectedDataKey["UniqueIssueNo"].ToString();
            #endregion
        }
        else
        {
            lbl_Error.Visible = false;

            #region issue
            sql_Activity.SelectParameters["UniqueIssueNo"].DefaultValue = "";
            #endregion
            #region Error Reason
            sql_Error_Reason.SelectParameters["UniqueIssueNo"].DefaultValue = "";
            #endregion
            #region File Name
            sql_Filelist.SelectParameters["UniqueIssueNo"].DefaultValue = "";
            #endregion
        }
    }

    protected void dgv_FileList_DataBound(object sender, EventArgs e)
    {
        System.Web.UI.WebControls.GridView grdView = dgv_FileList;
        // The attached-file label appears only when the issue has files.
        lbl_AttachedFile.Visible = (grdView.Rows.Count > 0);
    }

    protected void dgv_Error_Reason_DataBound(object sender, EventArgs e)
    {
        System.Web.UI.WebControls.GridView grdView = dgv_Error_Reason;
        // The error reason label appears only when reasons exist.
        lbl_Error_Reason.Visible = (grdView.Rows.Count > 0);
    }

}
