/*
 * Lets a user pick a team and then an expert from that team, type a question, and submit it
 * together with the files uploaded for the same instance; afterwards it signals the parent frame
 * through injected script. On first load it reads the instance, stage and record type from the
 * query string, keeps the user number in ViewState, fills the team list and clears this user's
 * uploads for the instance. Submitting inserts the question and then runs the file procedure with
 * "Save" and then "Submit". Both grids enable or hide row controls by row type, confirmation state
 * and uploader.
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

public class p10_SME_Question : p10_BasePage
{  
    protected HiddenField hf_UniqueInstanceNo;
    protected HiddenField hf_SamUserNo;
    protected HiddenField hf_StageNo;
    protected HiddenField hf_RecordType;
    protected Label lbl_MenuTitle;
    protected Panel pn_MenuTitle;
    protected DropDownList ddl_Team;
    protected RequiredFieldValidator rfv_Team;
    protected DropDownList ddl_SME;
    protected RequiredFieldValidator rfv_SME;
    protected Panel pnl_Button;
    protected Label lbl_comments;
    protected RequiredFieldValidator rfv_Question;
    protected TextBox txt_Question;
    protected Panel pnl_Question_Spacer;
    protected GridView dgv_QAList;
    protected Panel pnl_Question;
    protected GridView dgv_FileList;
    protected Panel pnl_FileList_Spacer;
    protected Label lbl_Message;
    protected Label lbl_ErrorMessage;
    protected Button btn_Submit;
    protected Button btn_Close;
    protected telririx.PhoenixSqlDataSource sql_Filelist;
    protected telririx.PhoenixSqlDataSource sql_QAList;
    protected telririx.PhoenixSqlDataSource sql_FileUpload;

    /// <summary>
    /// Plural suffix for a document count; dgv_QAList_DataBound switches it to singular when the
    /// file grid has exactly one row.
    /// </summary>
    string Record = " Documents.";
    protected void Page_Load(object sender, EventArgs e)
    {
        // On postback the hidden field is refilled from ViewState, so the handlers use the value
        // stored on first load rather than the posted field.
        if (IsPostBack)
            hf_SamUserNo.Value = ViewState["SamUserNo"] as string;
        if (!IsPostBack)
        {
            if (Request.QueryString["MenuTitle"] != null) { lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"]); }
            else { lbl_MenuTitle.Text = "SME Question"; }

            // Hidden Field
            hf_SamUserNo.Value = Session["SAMUserNo"] != null && Session["SAMUserNo"] as string != "" ? Session["SAMUserNo"].ToString() : "0";
            // A missing or empty Session value becomes "0" before it is stored, so the postback
            // branch above always restores a value.
            ViewState["SamUserNo"] = hf_SamUserNo.Value;
            // First load needs UniqueInstanceNo, StageNo and RecordType in the query string.
            hf_UniqueInstanceNo.Value = Request.QueryString["UniqueInstanceNo"].ToString(); 
            hf_StageNo.Value = Request.QueryString["StageNo"].ToString();
            hf_RecordType.Value = Request.QueryString["RecordType"].ToString();
            pnl_Button.Visible = true;


            // Drop Down List
            string[] ParaName1 = { "Option" };
            string[] ParaValue1 = { "SMETeam" };
            // Only teams are loaded here; the expert list is filled once a team is chosen.
            PhoenixUtils.sub_DropDownWithNumber(ddl_Team, "p10_List_LookupCode", ParaName1, ParaValue1);

            // Remove any uploaded file for this question when the page loads
            string[] ParaName2 = { "Option", "UniqueInstanceNo", "UploadedByNo" };
            string[] ParaValue2 = { "Remove", hf_UniqueInstanceNo.Value, hf_SamUserNo.Value };
            // The call is keyed by instance and uploader, so it targets files this user uploaded
            // for this instance.
            PhoenixUtils.sub_StoredProcedure_NonQuery("p10_Load_File", ParaName2, ParaValue2);


            // Grid Set
            dgv_FileList.FooterStyle.BackColor = System.Drawing.Color.White;
            dgv_FileList.FooterStyle.ForeColor = System.Drawing.Color.Black;
            dgv_QAList.FooterStyle.BackColor = System.Drawing.Color.White;
            dgv_QAList.FooterStyle.ForeColor = System.Drawing.Color.Black;

            // Grid Edit Disable
            if (Request.QueryString["ReadOnly"] == "true")
            {
                pnl_Button.Visible = false;
                lbl_comments.Visible = false;
                txt_Question.Visible = false;
                rfv_Question.Visible = false;
                pnl_Question_Spacer.Visible = false;
                btn_Submit.Enabled = false;
                // The indexes depend on the column order in the markup; file column 4 is the same
                // per-row action cell that dgv_FileList_DataBound disables.
                dgv_QAList.Columns[dgv_QAList.Columns.Count - 1].Visible = false;
                dgv_FileList.Columns[4].Visible = false;
            }            
        }
    }
    protected void ddl_Team_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Index 0 counts as no team, so the expert list is reset and disabled and no lookup runs.
        if (ddl_Team.SelectedIndex == 0)
        {
            ddl_SME.SelectedIndex = 0;
            ddl_SME.Enabled = false;
            return;
        }
        else
        {
            ddl_SME.Enabled = true;
            string[] ParaName1 = { "Option", "TeamNo" };
            string[] ParaValue1 = { "SME", ddl_Team.SelectedValue };
            // Refills the expert list with only the experts of the selected team number.
            PhoenixUtils.sub_DropDownWithNumber(ddl_SME, "p10_List_LookupCode", ParaName1, ParaValue1);
        }
    }  
    protected void ddl_SME_SelectedIndexChanged(object sender, EventArgs e)
    {
        txt_Question.Focus();
    }


    // Question
    protected void btn_Cancel_Click(object sender, EventArgs e)
    {
        // Closes by clicking a parent-page button whose id ends in btn_CloseQuestion, so the page
        // runs inside a frame.
        Response.Write("<script> parent.document.querySelector('[id$=btn_CloseQuestion]').click(); </script>");
    }

    protected void btn_Submit_Click(object sender, EventArgs e)
    {
        // Runs the required validators for team, expert and question before IsValid is read.
        Validate();
        if (Page.IsValid)
        {
            string[] ParaName = { "Option", "SAMUserNo", "SMENo", "UniqueInstanceNo", "StageNo", "Question", "TeamNo" };
            string[] ParaValue = { "Insert", hf_SamUserNo.Value, ddl_SME.SelectedValue, hf_UniqueInstanceNo.Value, hf_StageNo.Value, txt_Question.Text, ddl_Team.SelectedValue };
            PhoenixUtils.sub_StoredProcedure_NonQuery("p10_List_SMEQuestion", ParaName, ParaValue);

            // Update Record: File
            string[] ParaName1 = { "Option", "UniqueInstanceNo", "UploadedByNo" };
            string[] ParaValue1 = { "Save", hf_UniqueInstanceNo.Value, hf_SamUserNo.Value };
            string[] ParaValue2 = { "Submit", hf_UniqueInstanceNo.Value, hf_SamUserNo.Value };
            // The question is inserted first, then the files get "Save" and then "Submit" with the
            // same instance and uploader values.
            PhoenixUtils.sub_StoredProcedure_NonQuery("p10_Load_File", ParaName1, ParaValue1);
            PhoenixUtils.sub_StoredProcedure_NonQuery("p10_Load_File", ParaName1, ParaValue2);

            // For stages "0" and "2" the parent's save button is clicked; any other stage only
            // closes the dialog.
            if (hf_StageNo.Value == "0" || hf_StageNo.Value == "2") { Response.Write("<script> parent.document.querySelector('[id$=btn_SaveSMEQustion]').click(); </script>"); }
            else { Response.Write("<script> parent.document.querySelector('[id$=btn_CloseQuestion]').click(); </script>"); }                       
        }
    }

    protected void dgv_QAList_DataBound(object sender, EventArgs e)
    {
        GridView gv = dgv_QAList;
        gv.FooterStyle.BackColor = System.Drawing.Color.White;
        gv.FooterStyle.ForeColor = System.Drawing.Color.Black;
        if (dgv_FileList.Rows.Count == 1) { Record = " Document."; }

        // Count
        foreach (GridViewRow row in gv.Rows)
        {
            // Answer - Disable Checkbox
            if (row.Cells[0].Text == "A")
            {
                // Answer rows are those whose first cell is "A"; once confirmed, their button is
                // disabled and the label replaces the checkbox.
                if ((row.FindControl("cbx_Confirmed") as CheckBox).Checked)
                {
                    // The first control in cell 7 is taken to be the row's button.
                    Button btn_Delete = (Button) row.Cells[7].Controls[0];
                    btn_Delete.Enabled = false;
                    (row.FindControl("cbx_Confirmed") as CheckBox).Visible = false;
                    (row.FindControl("lbl_Confirmed") as Label).Visible = true;
                }
            }

            // Question rows ("Q") turn white, and their cell 7 button and checkbox are switched
            // off.
            if (row.Cells[0].Text == "Q")
            {
                row.BackColor = System.Drawing.Color.White;
                Button btn_Confirm = (Button) row.Cells[7].Controls[0];
                btn_Confirm.Enabled = false;
                (row.FindControl("cbx_Confirmed") as CheckBox).Visible = false;
            }
        }       
    }


    // File 
    protected void dgv_FileList_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Change Where Clause
        string UniqueFileNo = dgv_FileList.SelectedDataKey["UniqueFileNo"].ToString();
        // Setting the parameter default and then calling Select fetches the chosen file; dv[0]
        // expects at least one row.
        sql_FileUpload.SelectParameters["UniqueFileNo"].DefaultValue = UniqueFileNo;
        DataView dv = (DataView)sql_FileUpload.Select(DataSourceSelectArguments.Empty);

        // Source
        string File = dv[0]["FileName"].ToString();
        Byte[] FileContent = (Byte[])dv[0]["FileContent"];

        // Out
        Response.Clear();
        Response.AddHeader("Content-Disposition", "attachment; filename=" + File);
        // The content type is always the Word document type, whatever the stored file name is.
        Response.ContentType = "application/vnd.openxmlformats-officedocument.wordprocessingml.document";
        this.Context.Response.BinaryWrite(FileContent);
        // Response.End stops page processing, so no page markup follows the file bytes.
        Response.End();
    }

    protected void dgv_FileList_DataBound(object sender, EventArgs e)
    {
        // Grid
        GridView gv = dgv_FileList;
        // The spacer shows only when the file grid has rows.
        pnl_FileList_Spacer.Visible = ((gv.Rows.Count > 0) ? true : false);

        // Count
        foreach (GridViewRow row in gv.Rows)
        {
            // Cell 4 is disabled when cell 5 is "R" or when the uploader in cell 6 differs from
            // the current user; for example, uploader "15" and user "12" disable it.
            if (row.Cells[5].Text == "R" || row.Cells[6].Text != hf_SamUserNo.Value)
            {
                row.Cells[4].Enabled = false;
            }
        }
    }
}
