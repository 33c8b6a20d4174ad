/*
 * A Web Forms page that lists question/answer records, opens a detail popup for the selected row,
 * and records answers, holds, cancellations and attached files. On first load it sets the question
 * type from the session job type, the title from the query string and the month from a cookie.
 * Selecting a list row chooses a panel mode through PanelControl. bt_OnCommand then runs the
 * detail update with an UpdateTypeNo, rebinds the list and hides the panels. Uploads pass through
 * sql_FileUpload, whose Inserting handler fills the file parameters, and selecting a file row
 * streams its stored bytes back as a download.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.Security;
using System.Web.Profile;
using System.Web.Configuration;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Data;
using System.Web.Services;
using System.Web.Script.Serialization;
using System.Web.Script.Services;
using Sam3_Controls;
using telririx;


public partial class AQ1003 : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)this.Context.Profile;}
    }

    protected HttpApplication ApplicationInstance
    {
        get { return this.Context.ApplicationInstance; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {

            try {
                // A missing session value makes ToString throw. The catch then writes the key name
                // to the error label and leaves the radio list at its markup default. Job type "1"
                // selects type "1", and any other value selects "2".
                if (Session["SAMUserJobTypeNo"].ToString() == "1")
                {
                    clrbl_QAType.SelectedValue = "1";
                }
                else
                {
                    clrbl_QAType.SelectedValue = "2";

                }
            } catch (Exception) {
                lbl_ErrorMessage.Text = "SAMUserJobTypeNo";
            }

            try
            {
                // Encoding makes query-string text render as text, not markup. A missing MenuTitle
                // throws and is reported by its key name.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
            }
            catch (Exception)
            {
                lbl_ErrorMessage.Text = "MenuTitle";
            }

            try {                
                // With no cookie the indexer returns null and .Value throws. A non-numeric value
                // or an index outside the dropdown's items also throws. The empty catch keeps the
                // default month in every such case.
                if (Request.Cookies["SME_QnA_Journal_ReportMonth"].Value != null) {
                    dd_Month.SelectedIndex = Convert.ToInt32(Request.Cookies["SME_QnA_Journal_ReportMonth"].Value);
                }
            }
            catch {

            }
        }
    }

    protected void Cookies(object sender, EventArgs e)
    {
        // The index is stored, not the item value, so restoring it is correct only while the
        // dropdown lists its months in the same order. The cookie lasts three days from now.
        HttpCookie userInfo = new HttpCookie("SME_QnA_Journal_ReportMonth");
        userInfo.Value = dd_Month.SelectedIndex.ToString();
        userInfo.Expires = DateTime.Now.AddDays(3);
        Response.Cookies.Add(userInfo);
    }

    protected void gvList_OnDataBound(object sender, EventArgs e)
    {
        // The Open icon is set visible only on rows that are neither closed nor on hold. Other
        // rows keep whatever visibility the markup gives img_Open.
        foreach (GridViewRow gr in gv_QAList.Rows) {
            if (!((CheckBox)gr.FindControl("cb_Closed")).Checked && !((CheckBox)gr.FindControl("cb_OnHold")).Checked) {
                gr.FindControl("img_Open").Visible = true;
            }                  
        }

        // Column 4 names the other party: type "1" shows "Receiver" and type "2" shows "Sender".
        // The header is only changed when the list has rows.
        if (gv_QAList.Rows.Count > 0) {
            if (clrbl_QAType.SelectedValue == "1") {
                gv_QAList.Columns[4].HeaderText = "Receiver";
            }
            else if (clrbl_QAType.SelectedValue == "2") {
                gv_QAList.Columns[4].HeaderText = "Sender";
            }
        }
    }

    protected void gvQAList_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // Closed is compared as the string "False". An open row under type "2" can be answered, an
        // open row under type "1" can be closed with a reason, and anything else opens read-only.
        if (clrbl_QAType.SelectedValue == "2" && gv_QAList.DataKeys[gv_QAList.SelectedIndex].Values["Closed"].ToString() == "False")
        {
            PanelControl("ShowPanelToAnswer");
        }
        else if (clrbl_QAType.SelectedValue == "1" && gv_QAList.DataKeys[gv_QAList.SelectedIndex].Values["Closed"].ToString() == "False")
        {
            PanelControl("ShowPanelCanBeClose");
        }
        else
        {
            PanelControl("ShowPanelReadOnly");
        }

    }

    protected void dvDetail_OnDataBound(object sender, EventArgs e)
    {
        LinkButton lbt_ClaimID = (LinkButton)dv_Detail.FindControl("lbt_ClaimID");
        // The claim number is placed inside single quotes in the client call. The trailing "return
        // false" stops the link from posting back.
        lbt_ClaimID.OnClientClick = "ShowClaimDetail('" + dv_Detail.DataKey["UniqueClaimNo"] + "'); return false;";
    }

    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        // Each update command sets UpdateTypeNo before calling Update: 1 for Answer, 2 for
        // HoldClaim, 3 for CancelTheQuestion. The list is then rebound so its Closed and on-hold
        // flags refresh.
        switch (e.CommandName)
        {
            case "Answer":
                sql_dvDetail.UpdateParameters["UpdateTypeNo"].DefaultValue = "1";
                sql_dvDetail.Update();
                gv_QAList.DataBind();
                PanelControl("ClosePanel");
                break;

            case "HoldClaim":

                sql_dvDetail.UpdateParameters["UpdateTypeNo"].DefaultValue = "2";
                sql_dvDetail.Update();
                // Hold first clears the comment box and hides the on-hold reason panel, then
                // closes the whole detail popup.
                PanelControl("CloseOnHoldPanel");
                PanelControl("ClosePanel");
                gv_QAList.DataBind();
                break;

            case "CancelTheQuestion":
                sql_dvDetail.UpdateParameters["UpdateTypeNo"].DefaultValue = "3";
                sql_dvDetail.Update();
                PanelControl("ClosePanel");
                gv_QAList.DataBind();
                break;

            case "ClosePanel":
                PanelControl("ClosePanel");
                break;

            case "CloseOnHoldPanel":
                PanelControl("CloseOnHoldPanel");
                break;

            case "OpenOnHoldReason":
                pn_OnHoldReason.Visible = true;
                // pn_filter is shown along with the reason panel, as every popup mode in
                // PanelControl also does.
                pn_filter.Visible = true;
                break;
        }
    }

    protected void PanelControl(string Mode)
    {
        switch (Mode)
        {
            case "ShowPanelToAnswer":
                pn_filter.Visible = true;
                pn_DetailPop.Visible = true;
                pn_Answer.Visible = true;
                lbl_Answer.Text = "Answer";
                bt_Save.Visible = true;
                bt_Hold.Visible = true;
                bt_Cancel.Visible = false;
                pn_FileUpload.Visible = true;
                gv_Comments.DataBind();
                // The answer box is prefilled from the second comment row (index 1), so this needs
                // at least two rows. With zero or one row the box keeps its text.
                if (gv_Comments.Rows.Count > 1)
                {
                    tb_Comments.Text = ((Label)gv_Comments.Rows[1].FindControl("lbl_Comments")).Text;
                }
                break;

            case "ShowPanelCanBeClose":
                pn_filter.Visible = true;
                pn_DetailPop.Visible = true;
                pn_Answer.Visible = true;
                lbl_Answer.Text = "Close Reason";
                bt_Cancel.Visible = true;
                bt_Save.Visible = false;
                bt_Hold.Visible = false;
                pn_FileUpload.Visible = false;
                break;

            case "ShowPanelReadOnly":
                pn_filter.Visible = true;
                pn_DetailPop.Visible = true;
                pn_Answer.Visible = false;
                bt_Save.Visible = false;
                bt_Hold.Visible = false;
                bt_Cancel.Visible = false;
                pn_FileUpload.Visible = false;
                break;

            case "ClosePanel":
                tb_Comments.Text = "";
                pn_filter.Visible = false;
                pn_DetailPop.Visible = false;
                // Setting -1 clears the list selection along with hiding the popup and the on-hold
                // reason panel.
                gv_QAList.SelectedIndex = -1;
                pn_OnHoldReason.Visible = false;
                break;

            case "CloseOnHoldPanel":
                tb_Comments.Text = "";
                pn_OnHoldReason.Visible = false;
                break;
        }
    }

    protected void sqlFileUpload_OnInserting(object sender, SqlDataSourceCommandEventArgs e)
    {
        // Called during sql_FileUpload.Insert from btFileUpload_OnClick. It copies the name, the
        // byte length and the content of the currently posted file into the insert command.
        e.Command.Parameters["@FileName"].Value = fu_FileUpload.FileName;
        e.Command.Parameters["@FileSize"].Value = fu_FileUpload.PostedFile.ContentLength;
        e.Command.Parameters["@FileContent"].Value = fu_FileUpload.FileBytes;
    }
     
    protected void gvFilelist_OnDataBound(Object sender, EventArgs e)
    {
        foreach (GridViewRow gr in gv_Filelist.Rows)
        {
            // The Delete button shows only when the uploader number equals the session's SAMUserNo
            // and the file is enabled and not closed. A missing SAMUserNo makes ToString throw
            // here.
            if (((Label)gr.FindControl("lbl_UploadedByNo")).Text == Session["SAMUserNo"].ToString() && ((CheckBox)gr.FindControl("cb_Enabled")).Checked && !((CheckBox)gr.FindControl("cb_Closed")).Checked)
            {
                gr.FindControl("bt_Delete").Visible = true;
            }
            else
            {
                // A row that doesn't qualify hides only its own Delete button, so Delete shows
                // only on rows that are the user's own, enabled and not closed.
                gr.FindControl("bt_Delete").Visible = false;
            }
        }
    }

    protected void gvFilelist_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        DataView dv;

        dv = (DataView)sql_FileUpload.Select(DataSourceSelectArguments.Empty);

   

        // Only the first row of the selected view is read. An empty result makes dv[0] throw.
        byte[] buffer = (byte[])(dv[0]["FileContent"]);


        Response.Clear();
        Response.AddHeader("Content-Disposition", "attachment;filename=" + dv[0]["FileName"].ToString());
        // The content type is always the Word document type, whatever the stored file name.
        // Response.End stops the rest of the page from rendering into the download.
        Response.ContentType = "application/vnd.openxmlformats-officedocument.wordprocessingml.document";
        Context.Response.BinaryWrite(buffer);
        Response.End();




    }

    protected void btFileUpload_OnClick(object sender, EventArgs e) {

        try
        {
            // A file is accepted only if its name is at most 48 characters, its size is under
            // 2,000,000 bytes and a file was posted. For example, a 48-character name with
            // 1,999,999 bytes passes, while a 49-character name is rejected.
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
        } catch (Exception ex) {
            // Any failure during the insert or rebind shows its exception message in the error
            // label instead of the upload message.
            lbl_ErrorMessage.Text = ex.Message;
        }
    }

}
