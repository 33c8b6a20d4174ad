/*
 * Collects a reviewer's answer to one audit question in a pop-up: uphold or remove, error level,
 * CP ownership, driver and up to three root causes, comments and attached files. On first load it
 * reads the query string and session keys left by the calling page. On save it writes the answers
 * back into session and runs script that clicks a button on the parent page, so the parent can
 * read them. The driver and root-cause lists cascade, each enabled only once the list before it
 * has something past its first item. Files are inserted through the upload data source and then
 * finalized by calling p10_Load_File with "Save"; each first load calls it with "Remove" for this
 * instance and user.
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

using System.Data.SqlClient;

using System.IO;

using System.Web.Profile;
using System.Data.Sql;
using System.Web.Configuration;

public partial class p10_Audit_Review_PopUp : p10_BasePage, System.Web.SessionState.IRequiresSessionState
{
    private string Record = " Records";

    protected void Page_Load(object sender, EventArgs e)
    {
        // On postbacks the user number comes from ViewState, so later handlers use the value
        // captured on the first load.
        if (IsPostBack)
            hf_SamUserNo.Value = ViewState["SamUserNo"] as string;
        if (!IsPostBack)
        {
            if (Request.QueryString["Question"] != null)
            {
                // Question and QuestionNo are HTML-encoded because they go into Labels; the hidden
                // fields keep the raw query values.
                lbl_Question.Text = Server.HtmlEncode(Request.QueryString["Question"].ToString());
            }
            if (Request.QueryString["UniqueInstanceNo"] != null)
            {
                hf_UniqueInstanceNo.Value = Request.QueryString["UniqueInstanceNo"].ToString();
            }
            if (Request.QueryString["UniqueIssueNo"] != null)
            {
                hf_UniqueIssueNo.Value = Request.QueryString["UniqueIssueNo"].ToString();
            }
            // A non-string session value passes the "as string" test (null is not ""), and an
            // empty one leaves the hidden field as it was.
            if (Session["SAMUserNo"] != null && Session["SAMUserNo"] as string != "")
            {
                hf_SamUserNo.Value = Session["SAMUserNo"].ToString();
            }
            // Saved here so the postback branch at the top of this method can restore it.
            ViewState["SamUserNo"] = hf_SamUserNo.Value;
            if (Request.QueryString["QuestionNo"] != null)
            {
                hf_QuestionNo.Value = Request.QueryString["QuestionNo"].ToString();
                lbl_QuestionNo.Text = Server.HtmlEncode(Request.QueryString["QuestionNo"]) + ":";
            }
            if (Request.QueryString["StageNo"] != null)
            {
                hf_StageNo.Value = Request.QueryString["StageNo"].ToString();
            }
            if (Request.QueryString["QAManager"] != null)
            {
                hf_QAManager.Value = Request.QueryString["QAManager"].ToString();
            }

            // this value is passed back to the caller to update the current screen
            if (Session["Response"].ToString() == "Uphold")
            {
                rbt_Respond.SelectedValue = "1";
                btn_Save.Visible = true;               // we now can save this sucka
                // CPOwned "1" or empty checks the box; any other value clears it. The error level
                // set with it is replaced further down, once the list is filled and the session
                // level is applied, so only the checkbox state lasts.
                if (hf_QAManager.Value == "1")
                {
                    if (Session["CPOwned"].ToString() == "1" || Session["CPOwned"].ToString() == "")
                    {
                        sub_Set_CPOwned(true);
                    }
                    else
                    {
                        sub_Set_CPOwned(false);
                    }
                }
            }

            // Session["Response"] must already be set by the caller; if it is null, ToString
            // throws here or above.
            if (Session["Response"].ToString() == "Remove")
                rbt_Respond.SelectedValue = "0";

            if (Session["Comments"] != null)
                txt_Comments.Text = Session["Comments"].ToString();

            // driver box is only for uphold issues for qa managers only
            if (rbt_Respond.SelectedValue == "1" && hf_QAManager.Value == "1")
                pln_Driver.Visible = true;
            else
            {
                // Removes, and upholds by non-QA-managers, use the remove-level list instead of
                // the driver panel.
                pln_Driver.Visible = false;
                ddl_ErrorLevel_Remove.Enabled = true;
                ddl_ErrorLevel_Remove.Visible = true;
            }

            string CPOwnedNo = "";
            string[] DriverParam = { "Option", "BusinessOwnerNo", "UniqueIssueNo" };
            // Each data array pairs by position with DriverParam, so "CurrentTeam" is the Option
            // and the issue number is the UniqueIssueNo.
            string[] DriverData = { "CurrentTeam", "1", hf_UniqueIssueNo.Value };

            DataTable dtDriverUserNo = PhoenixUtils.sub_StoredProcedure_DataTable("p10_Get_DriverList", DriverParam, DriverData);
            // The owner is taken only when exactly one row comes back; with zero or several rows
            // CPOwnedNo stays "" and the root-cause lists are loaded with that.
            if (dtDriverUserNo.Rows.Count == 1)
                CPOwnedNo = dtDriverUserNo.Rows[0]["BusinessOwnerNo"].ToString();

            // The driver list always uses owner "1"; the root-cause lists use the current team's
            // owner.
            string[] Driver = { "Driver", "1", "0" };
            string[] RootCause1 = { "RootCause1", CPOwnedNo, "0" };
            string[] RootCause2 = { "RootCause2", CPOwnedNo, "0" };
            string[] RootCause3 = { "RootCause3", CPOwnedNo, "0" };

            PhoenixUtils.sub_DropDownWithNumber(ddl_Driver, "p10_Get_DriverList", DriverParam, Driver);
            PhoenixUtils.sub_DropDownWithNumber(ddl_RootCause1, "p10_Get_DriverList", DriverParam, RootCause1);
            PhoenixUtils.sub_DropDownWithNumber(ddl_RootCause2, "p10_Get_DriverList", DriverParam, RootCause2);
            PhoenixUtils.sub_DropDownWithNumber(ddl_RootCause3, "p10_Get_DriverList", DriverParam, RootCause3);

            string[] ErrorLevelParam1 = { "Option", "LookupCategory" };
            // Pairs by position: Option is LookupWithOutSelect and LookupCategory is ErrorLevel.
            string[] ErrorLevelParam2 = { "LookupWithOutSelect", "ErrorLevel" };
            PhoenixUtils.sub_DropDownWithNumber(ddl_ErrorLevel, "p10_List_LookupCode", ErrorLevelParam1, ErrorLevelParam2);
            PhoenixUtils.sub_DropDownWithNumber(ddl_ErrorLevel_Remove, "p10_List_LookupCode", ErrorLevelParam1, ErrorLevelParam2);
            ddl_ErrorLevel.SelectedValue = "1";
            ddl_ErrorLevel_Remove.SelectedValue = "1";

            // Save stores a ListItem, and its ToString gives the item text, which is why the text
            // is matched with FindByText. A text not in the list makes FindByText return null and
            // the Selected assignment throw.
            string Err_Level = Session["ErrorLevel"].ToString();
            if (Err_Level == null || Err_Level == "")  // initialize
            {
                ddl_ErrorLevel.SelectedValue = "1";
                ddl_ErrorLevel_Remove.SelectedValue = "1";
            }
            else
            {
                //update defect value, which may be null to start with for qa manager
                ddl_ErrorLevel.ClearSelection();
                ddl_ErrorLevel.Items.FindByText(Err_Level).Selected = true;

                ddl_ErrorLevel_Remove.ClearSelection();
                ddl_ErrorLevel_Remove.Items.FindByText(Err_Level).Selected = true;
            }
            // Save writes all four keys, even when a list is on its first item, so after any save
            // all three root-cause lists come back enabled.
            if (Session["DriverNo"] != null)
                ddl_Driver.SelectedValue = Session["DriverNo"].ToString();
            if (Session["RootCause1No"] != null)
            {
                ddl_RootCause1.SelectedValue = Session["RootCause1No"].ToString();
                ddl_RootCause1.Enabled = true;
            }
            if (Session["RootCause2No"] != null)
            {
                ddl_RootCause2.SelectedValue = Session["RootCause2No"].ToString();
                ddl_RootCause2.Enabled = true;
            }
            if (Session["RootCause3No"] != null)
            {
                ddl_RootCause3.SelectedValue = Session["RootCause3No"].ToString();
                ddl_RootCause3.Enabled = true;
            }

            // View mode hides the answer and upload controls, disables Save and shows the activity
            // control and error reasons instead.
            if (Session["EditMode"].ToString() == "View")
            {
                tbl_Error.Visible = false;
                pln_all.Visible = false;
                btn_Save.Enabled = false;
                ful_FileUpload.Visible = false;
                btn_Load.Visible = false;

                ((Control)(uc_Activity)).Visible = true;
                dgv_Error_Reason.Visible = true;
                pnl_Error_Reason_Spacer.Visible = true;
                pnl_Question_Spacer.Visible = false;
            }

            // If answered yes and then cancelled, uploaded record should be removed
            string[] RemoveFileParam = { "Option", "UniqueInstanceNo", "UploadedByNo" };
            string[] RemoveFileData = { "Remove", hf_UniqueInstanceNo.Value, hf_SamUserNo.Value };
            // Runs on every first load, view mode included, before the user does anything.
            PhoenixUtils.sub_StoredProcedure_NonQuery("p10_Load_File", RemoveFileParam, RemoveFileData);

            txt_Comments.Focus();
        }
    }

    protected void btn_Cancel_Click(object sender, EventArgs e)
    {
        // The suffix selector [id$=...] finds the parent's button whatever naming-container prefix
        // ASP.NET put on its client id.
        Response.Write("<script> parent.document.querySelector('[id$=btn_CloseQuestion]').click(); </script>");
    }

    protected void btn_Save_Click(object sender, EventArgs e) //Modal save
    {
        // If neither radio value is selected, Response and ErrorLevel keep what they held before.
        if (rbt_Respond.SelectedValue == "1")
        {
            Session["Response"] = "Uphold";
            if (hf_QAManager.Value == "1")
            {
                if (cbx_CPOwned.Checked)
                    Session["CPOwned"] = "1";
                else
                    Session["CPOwned"] = "0";
                // The ListItem itself goes into session; the next load reads its text back through
                // ToString.
                Session["ErrorLevel"] = ddl_ErrorLevel.SelectedItem;
            }
            else
                Session["ErrorLevel"] = ddl_ErrorLevel_Remove.SelectedItem;
        }

        if (rbt_Respond.SelectedValue == "0")
        {
            Session["Response"] = "Remove";
            Session["ErrorLevel"] = ddl_ErrorLevel_Remove.SelectedItem;
        }

        // These session writes happen before validation, so they stick even when the page turns
        // out invalid and nothing is signalled to the parent.
        Session["DriverNo"] = ddl_Driver.SelectedValue;
        Session["RootCause1No"] = ddl_RootCause1.SelectedValue;
        Session["RootCause2No"] = ddl_RootCause2.SelectedValue;
        Session["RootCause3No"] = ddl_RootCause3.SelectedValue;
        Session["Comments"] = txt_Comments.Text;

        Page.Validate();
        // Only a valid page finalizes the uploads and tells the parent to save.
        if (Page.IsValid)
        {
            string[] UploadFileParam = { "Option", "UniqueInstanceNo", "UploadedByNo" };
            string[] UploadFileData = { "Save", hf_UniqueInstanceNo.Value, hf_SamUserNo.Value };
            PhoenixUtils.sub_StoredProcedure_NonQuery("p10_Load_File", UploadFileParam, UploadFileData);

            Response.Write("<script> parent.document.querySelector('[id$=btn_SaveQuestion]').click(); </script>");
        }
    }

    protected void sqlFileUpload_OnInserting(object sender, SqlDataSourceCommandEventArgs e)
    {
        string SourceID = "A";

        // Stages "8" and "9" give source "M" and every other stage gives "A"; for example StageNo
        // "3" stores "A".
        if (hf_StageNo.Value == "8" || hf_StageNo.Value == "9")
            SourceID = "M";

        // The values come from the upload control at insert time, so Insert has to run in the
        // request that carried the file, as btn_Load_OnClick does.
        e.Command.Parameters["@FileName"].Value = ful_FileUpload.FileName;
        e.Command.Parameters["@FileSize"].Value = ful_FileUpload.PostedFile.ContentLength;
        e.Command.Parameters["@FileContent"].Value = ful_FileUpload.FileBytes;
        e.Command.Parameters["@SourceID"].Value = SourceID;

    }

    protected void ful_FileUpload_Load(object sender, EventArgs e)
    {
        // Control Load runs before the click handler, so a message set by btn_Load_OnClick still
        // shows in that response and is gone on the next one.
        lbl_Message.Text = "";
    }

    protected void dgv_FileList_OnDataBound(object sender, EventArgs e)
    {
        GridView _gridView = dgv_FileList as GridView;

        foreach (GridViewRow row in _gridView.Rows)
        {
            // Delete stays enabled only when cell 0 matches the current user number, the page is
            // not in View mode and cell 3 matches the current stage. Those cell indexes depend on
            // the grid's column order. A file this user uploaded at stage 8 cannot be deleted
            // while the page is at stage 9.
            if (row.Cells[0].Text != hf_SamUserNo.Value || Session["EditMode"].ToString() == "View" || hf_StageNo.Value != row.Cells[3].Text)
            {
                (row.FindControl("btn_Delete") as Button).Enabled = false;
            }
        }

        pnl_FileList_Spacer.Visible = _gridView.Rows.Count > 0;
    }

    protected void btn_Load_OnClick(object sender, EventArgs e)
    {
        SqlDataSource obj_SqldataSource = sql_FileUpload;
        try
        {
            // Accepts 101 to 1,999,999 bytes: a 150-byte file is inserted, while a 50-byte or
            // 2,000,000-byte file gets the message.
            if (ful_FileUpload.PostedFile.ContentLength > 100 && ful_FileUpload.PostedFile.ContentLength < 2000000 && ful_FileUpload.HasFile)
            {
                obj_SqldataSource.Insert();
                lbl_Message.Text = "Saved!";
                dgv_FileList.DataBind();
            }
            else
            {
                lbl_Message.Text = "File name is missing or size is too large (s/b under 2MB)";
            }

        }
        catch (Exception exception) // other SQL data integrity issues, missing fields esp have been checked already
        {
            // Insert and rebind failures end up here and are shown as the exception text.
            lbl_ErrorMessage.Text = exception.Message;
        }
    }

    protected void dgv_FileList_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The selected row's data key picks the file, and dv[0] throws if the select returns no
        // rows.
        string Newvalue = dgv_FileList.SelectedDataKey["UniqueFileNo"].ToString();
        sql_FileUpload.SelectParameters["UniqueFileNo"].DefaultValue = Newvalue;
        DataView dv = (DataView)sql_FileUpload.Select(DataSourceSelectArguments.Empty);

        string name = dv[0]["FileName"].ToString();
        byte[] content = (byte[])dv[0]["FileContent"];

        Response.Clear();
        Response.AddHeader("Content-Disposition", "attachment; filename=" + name);
        // The content type is always the Word document type, whatever the file name says.
        Response.ContentType = "application/vnd.openxmlformats-officedocument.wordprocessingml.document";
        this.Context.Response.BinaryWrite(content);
        // Response.End stops the rest of the page so that only the file bytes are sent.
        Response.End();
    }


    protected void ddl_Driver_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Choosing a driver only enables the first root cause; going back to the first item resets
        // and disables all three.
        if (ddl_Driver.SelectedIndex > 0)
        {
            ddl_RootCause1.Enabled = true;
            return;
        }
        ddl_RootCause1.SelectedIndex = 0;
        ddl_RootCause1.Enabled = false;

        ddl_RootCause2.SelectedIndex = 0;
        ddl_RootCause2.Enabled = false;

        ddl_RootCause3.SelectedIndex = 0;
        ddl_RootCause3.Enabled = false;
    }

    protected void ddl_RootCause1_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (ddl_RootCause1.SelectedIndex > 0)
        {
            ddl_RootCause2.Enabled = true;
        }
        else
        {

            // Clearing root cause 1 disables both later lists and resets root cause 2.
            ddl_RootCause2.Enabled = false;
            ddl_RootCause2.SelectedIndex = 0;
            ddl_RootCause3.Enabled = false;
        }

        txt_Comments.Focus();
    }

    protected void ddl_RootCause2_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (ddl_RootCause2.SelectedIndex > 0)
        {
            ddl_RootCause3.Enabled = true;
        }
        else
        {
            ddl_RootCause3.SelectedIndex = 0;
            ddl_RootCause3.Enabled = false;
        }
        txt_Comments.Focus();
    }

    protected void ddl_RootCause3_SelectedIndexChanged(object sender, EventArgs e)
    {
        txt_Comments.Focus();
    }


    //*************** Control actions

    protected void rbt_Respond_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Focus goes back to the comments box after each auto-postback from these lists.
        txt_Comments.Focus();

        // always reset this when changed (uphold to remove)
        ddl_Driver.SelectedIndex = 0;
        ddl_RootCause1.SelectedIndex = 0;
        ddl_RootCause2.SelectedIndex = 0;
        ddl_RootCause3.SelectedIndex = 0;

        // Every switch checks CP-owned, which sets the main error level to "1".
        sub_Set_CPOwned(true);

        if (rbt_Respond.SelectedValue == "1") // uphold
        {
            // QA managers who uphold get the driver panel and the main level list; everyone else
            // uses the remove-level list.
            if (hf_QAManager.Value == "1")
            {
                pln_Driver.Visible = true;

                btn_Save.Visible = true;

                ddl_ErrorLevel_Remove.Visible = false;
                ddl_ErrorLevel_Remove.Enabled = false;
            }
            else
            {
                btn_Save.Visible = true;

                ddl_ErrorLevel_Remove.Visible = true;
                ddl_ErrorLevel_Remove.Enabled = true;
            }
        }

        if (rbt_Respond.SelectedValue == "0") // remove
        {
            pln_Driver.Visible = false;
            btn_Save.Visible = true;

            ddl_ErrorLevel_Remove.Visible = true;
            ddl_ErrorLevel_Remove.Enabled = true;
        }
    }

    protected void dgv_Error_Reason_DataBound(object sender, EventArgs e)
    {
        GridView _gridView = dgv_Error_Reason as GridView;
        // The spacer shows only while the grid has rows.
        pnl_Error_Reason_Spacer.Visible = _gridView.Rows.Count > 0;
    }

    protected void cbx_CPOwned_CheckedChanged(object sender, EventArgs e)
    {
        sub_Set_CPOwned(cbx_CPOwned.Checked);
    }

    protected void sub_Set_CPOwned(bool isCPOwned)
    {
        // Checked maps to error level "1" and unchecked to "2". Both values must exist in
        // ddl_ErrorLevel, because setting SelectedValue to a value not in a filled list throws.
        if (isCPOwned)
        {
            cbx_CPOwned.Checked = true;
            ddl_ErrorLevel.SelectedValue = "1";
        }
        else
        {
            cbx_CPOwned.Checked = false;
            ddl_ErrorLevel.SelectedValue = "2";
        }
    }
}
