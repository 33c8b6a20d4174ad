/*
 * Code-behind for a page that lists checklists, shows one checklist's details and topics, and lets
 * the user add or edit checklists. The first request fills the title, user name and hidden filter
 * fields. Each search copies the drop-down choices into hidden fields and from there into the
 * checklist grid's select parameters, so the filter survives postbacks. Selecting a grid row opens
 * the details view read-only with the topic grids, while the add link switches the details view to
 * insert mode. Control_Panel sets the shared panel visibility for both paths, and a server
 * validator checks the title count before a save.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.SessionState;

public partial class sam4_ChecklistSetup : System.Web.UI.Page, IRequiresSessionState
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs only on the first request; on postbacks the labels and hidden fields keep their
        // values from view state.
        if (!IsPostBack)
        {
            //******************************************************************
            // FILL IN TITLE
            //******************************************************************
            if (Request.QueryString["MenuTitle"] != null)
            {
                // The query-string title is HTML-encoded before it is shown in the label.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"]); 
            }
            else
            {
                lbl_MenuTitle.Text = "Checklist Setup";
            }

            //******************************************************************
            // FILL IN USERNAME
            //******************************************************************
            if (Session["SAMUserName"] != null)
            {
                lbl_UserName.Text = Session["SAMUserName"].ToString();
            }

            //******************************************************************
            // GET USERNO
            //******************************************************************
            if (Session["SAMUserNo"] == null || Session["SAMUserNo"].ToString() == "")
            {	//JUST FOR TESTING MODE
                hf_UserNo.Value = "2";
            }
            else
            {
                // The user number is kept in a hidden field so it stays available to the page's
                // markup and data sources across postbacks.
                hf_UserNo.Value = Session["SAMUserNo"].ToString();
            }

            //******************************************************************
            // FILL IN DEFAULT VALUES
            //******************************************************************
            hf_AuditTypeNo.Value = "0";
            // Seeds the grid's audit-type parameter so the first bind filters on 0, the same value
            // a search sends for the "-1" drop-down choice.
            sql_dgv_Checklist.SelectParameters["AuditTypeNo"].DefaultValue = hf_AuditTypeNo.Value;
        }
    }
    //**************************************************************************
    // SEARCH CHECKLISTS
    //**************************************************************************
    protected void btn_Search_Click(object sender, EventArgs e)
    {
        //******************************************************************
        // GET DROP DOWN VALUES
        //******************************************************************
        if (ddl_AuditType.SelectedValue == "-1")
        {
            // "-1" from the drop-down is mapped to 0, matching the first-load default. For
            // example, choosing "-1" binds the grid with AuditTypeNo = 0.
            hf_AuditTypeNo.Value = "0";
        }
        else
        {
            hf_AuditTypeNo.Value = ddl_AuditType.SelectedValue;
        }
        // The checklist type is copied unchanged, with no special value mapped.
        hf_ChecklistTypeNo.Value = ddl_ChecklistType.SelectedValue;

        //******************************************************************
        // REFRESH DGV_CHECKLIST
        //******************************************************************
        sql_dgv_Checklist.SelectParameters["AuditTypeNo"].DefaultValue = hf_AuditTypeNo.Value;
        sql_dgv_Checklist.SelectParameters["ChecklistTypeNo"].DefaultValue = hf_ChecklistTypeNo.Value;
        // Rebinds with the new parameter defaults. The selection is then cleared so no row from
        // the previous result stays selected.
        dgv_Checklist.DataBind();
        dgv_Checklist.SelectedIndex = -1;

        //******************************************************************
        // MAKE CHECKLIST PANEL VISIBLE
        //******************************************************************
        dv_ChecklistDetail.Visible = true;
        // The topic header and panel are hidden until a checklist is picked from the new results.
        tbl_AssingedTopicsHeader.Visible = false;
        pn_Topics.Visible = false;
    }
    //**************************************************************************
    // BUTTON TO SEARCH TOPICS
    //**************************************************************************
    protected void btn_SearchTopic_Click(object sender, EventArgs e)
    {
        // Rebinds both topic grids so they run their select queries again with current parameter
        // values.
        gv_AssignedTopics.DataBind();
        gv_UnassignedTopics.DataBind();
    }

    //**************************************************************************
    // BUTTON TO ADD NEW CHECKLIST
    //**************************************************************************
    protected void lb_AddNewChecklist_Click(object sender, EventArgs e)
    {
        //******************************************************************
        // GET RIGHT PANEL VISIBLE
        //******************************************************************
        Control_Panel("Insert");

        //******************************************************************
        // MAKE INSERT MODE ACTIVE
        //******************************************************************
        dv_ChecklistDetail.DataBind();
        // Switching to insert mode after the bind makes the view render empty input fields. Its
        // DataBound handler then ticks the status box when the mode is Insert.
        dv_ChecklistDetail.ChangeMode(DetailsViewMode.Insert);
        tbl_AssingedTopicsHeader.Visible = false;
    }

    //**************************************************************************
    // CANCEL INSERT
    //**************************************************************************
    protected void bt_CancelInsert_Click(object sender, EventArgs e)
    {
        // Hides the right panel and shows the add link again, the same end state as after a
        // successful insert.
        pn_ChecklistRight.Visible = false;
        lb_AddNewChecklist.Visible = true;
    }

    //****************************************************************
    // DOWNLOAD AS EXCEL
    //****************************************************************
    protected void ibt_ExcelChecklistDetails_OnClick(object sender, EventArgs e)
    {
        try
        {
            // Any error from the export is shown in the error label instead of failing the
            // request.
            UtilsForPages.PageToExcel(dv_ChecklistDetail, "Checklist_Details_" + DateTime.Today.ToShortDateString());
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = ex.Message;
        }
    }

    //****************************************************************
    // DOWNLOAD AS EXCEL
    //****************************************************************
    protected void ibt_ExcelTopics_OnClick(object sender, EventArgs e)
    {
        try
        {
            // Exports the assigned-topics grid, with today's short date appended to the file name.
            PhoenixUtils.exportToExcel(gv_AssignedTopics, "Checklist_Topics_" + DateTime.Today.ToShortDateString());
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = ex.Message;
        }
    }

    //**************************************************************************
    // TO DOWNLOAD GRIDVIEW AS EXCEL
    //**************************************************************************
    public override void VerifyRenderingInServerForm(Control control)
    {
    }

    //**************************************************************************
    // GET DETAILS VIEW IN SHAPE
    //**************************************************************************
    protected void sql_dv_ChecklistDetail_Inserted(object sender, SqlDataSourceStatusEventArgs e)
    {
        //**************************************************************************
        //ACTIONS AFTER DETAILSVIEW INSERT
        //**************************************************************************
        dgv_Checklist.DataBind();
        // After an insert, the list is rebound so the new checklist appears, and the page returns
        // to its non-insert layout.
        pn_ChecklistRight.Visible = false;
        lb_AddNewChecklist.Visible = true;
    }

    //**************************************************************************
    //GET DETAILS VIEW IN SHAPE AFTER UPDATE
    //**************************************************************************
    protected void sql_dv_ChecklistDetail_Updated(object sender, SqlDataSourceStatusEventArgs e)
    {
        // After an update, the list is rebound because the change can move the checklist out of
        // the current filter.
        dgv_Checklist.DataBind();
        lb_AddNewChecklist.Visible = true;
        // If the rebound list is empty, the detail, topic and header areas are hidden so they no
        // longer show a checklist that is absent from the list.
        if (dgv_Checklist.Rows.Count == 0)
        {
            dv_ChecklistDetail.Visible = false;
            pn_Topics.Visible = false;
            tbl_ChecklistDetailsHeader.Visible = false;
        }
    }

    //**************************************************************************
    // REFRESH TOPICS AFTER UPDATE
    //**************************************************************************
    protected void sql_gv_UnassignedTopics_Updated(object sender, SqlDataSourceStatusEventArgs e)
    {
        gv_AssignedTopics.DataBind();
        gv_UnassignedTopics.DataBind();
    }

    //**************************************************************************
    // RADIO BUTTONS FOR ACTIVE CHECKLIST - OUTDATED CHECKLIST
    //**************************************************************************
    protected void rbt_SelectStatus_SelectedIndexChanged(object sender, EventArgs e)
    {
        //**************************************************************************
        //ACTIONS FOR RIGHT PANEL
        //**************************************************************************
        pn_ChecklistRight.Visible = false;
        // Changing the status option closes any open detail or insert panel, because the selected
        // checklist may no longer match.
        lb_AddNewChecklist.Visible = true;
    }

    //**************************************************************************
    // SELECT A CHECKLIST FROM LEFT PANEL
    //**************************************************************************
    protected void dgv_Checklist_SelectedIndexChanged(object sender, EventArgs e)
    {
        //**************************************************************************
        //ACTIONS FOR RIGHT PANEL
        //**************************************************************************
        Control_Panel("Detail");
        // ChangeMode is called only when the view is not already read-only, such as after an edit
        // or insert was left open.
        if (dv_ChecklistDetail.CurrentMode != DetailsViewMode.ReadOnly)
        {
            dv_ChecklistDetail.ChangeMode(DetailsViewMode.ReadOnly);
        }
        tbl_ChecklistDetailsHeader.Visible = true;
        pn_Topics.Visible = true;

        //**************************************************************************
        // ACTIONS FOR ENABLING + FOR TOPICS
        //**************************************************************************
        if (rbt_SelectStatus.SelectedIndex == 1)
        {
            // When the second status option is selected, the fourth column of the assigned grid
            // and the unassigned-topics panel are hidden, so topics cannot be changed from here.
            gv_AssignedTopics.Columns[3].Visible = false;
            pnl_UnassignedTopics.Visible = false;
        }
        else
        {
            gv_AssignedTopics.Columns[3].Visible = true;
            pnl_UnassignedTopics.Visible = true;
        }

        //******************************************************************
        // MAKE CHECKLIST PANEL VISIBLE
        //******************************************************************
        dv_ChecklistDetail.Visible = true;
        // The topic and detail headers are shown together with the details view for the selected
        // checklist.
        tbl_AssingedTopicsHeader.Visible = true;
        tbl_ChecklistDetailsHeader.Visible = true;
    }

    //**************************************************************************
    // TOPIC ADDITION OPERATIONS
    //**************************************************************************
    protected void gv_UnassignedTopics_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Selecting a row in the unassigned grid runs the data source's insert, using that
        // source's configured insert parameters.
        sql_gv_UnassignedTopics.Insert();
    }

    //**************************************************************************
    // CHECK STATUS BY DEFAULT IN INSERT MODE
    //**************************************************************************
    protected void dv_ChecklistDetail_DataBound(object sender, EventArgs e)
    {
        DetailsView dv = sender as DetailsView;
        // The mode is compared through its enum name, so only the Insert mode matches.
        string m = dv.CurrentMode.ToString();
        if (m == "Insert")
        {
            ((CheckBox)dv_ChecklistDetail.FindControl("cb_Status")).Checked = true;
        }
    }

    //**************************************************************************
    // RETURN DETAILS VIEW TO READ ONLY ON MODE CHANGE
    //**************************************************************************
    protected void dv_ChecklistDetail_ModeChanging(object sender, DetailsViewModeEventArgs e)
    {
        // Whatever mode is requested, the view is set to read-only and rebound so it shows the
        // saved values.
        dv_ChecklistDetail.ChangeMode(DetailsViewMode.ReadOnly);
        dv_ChecklistDetail.DataBind();
    }

    //**************************************************************************
    // CONTROLS THE PANEL VISIBILITIES
    //**************************************************************************
    protected void Control_Panel(string PageMode)
    {
        // "Detail" shows the panel, the topics and the add link. "Insert" shows the panel but
        // hides the topics and the add link. Any other value only shows the add link and leaves
        // the panels as they are.
        switch (PageMode)
        {
            case "Detail":
                pn_ChecklistRight.Visible = true;
                lb_AddNewChecklist.Visible = true;
                pn_Topics.Visible = true;
                break;
            case "Insert":
                pn_ChecklistRight.Visible = true;
                lb_AddNewChecklist.Visible = false;
                pn_Topics.Visible = false;
                break;
            default:
                lb_AddNewChecklist.Visible = true;
                break;
        }
    }

    //============================================================================
    // VALIDATE CHECKLIST TITLE UNIQUENESS
    //============================================================================
    protected void cv_ChecklistTitle_OnServerValidate(object source, ServerValidateEventArgs e)
    {
        try
        {
            // The title typed into the details view becomes the lookup query's parameter, and the
            // query runs at validation time.
            sql_CheckChecklistTitle.SelectParameters["ChecklistTitle"].DefaultValue = ((TextBox)dv_ChecklistDetail.FindControl("txt_CheckListTitle")).Text;
            // Select returns a DataView here, which requires the data source to run in DataSet
            // mode. The first row's ChecklistCount column is read below.
            System.Data.DataView dv = (System.Data.DataView)sql_CheckChecklistTitle.Select(DataSourceSelectArguments.Empty);
            // The status box is looked up in the fifth row of the details view, so this depends on
            // the field order in the markup.
            CheckBox cb_Status = (CheckBox)dv_ChecklistDetail.Rows[4].FindControl("cb_Status");

            // The title is valid when no matching title exists, or when one exists but the status
            // box is unticked. For example, a count of "2" with status ticked is invalid, while
            // "2" with status unticked is valid.
            if (dv[0]["ChecklistCount"].ToString() == "0" || (dv[0]["ChecklistCount"].ToString() != "0" && !cb_Status.Checked))
            {
                e.IsValid = true;
            }
            else
            {
                e.IsValid = false;
            }
        }
        catch (Exception)
        {
            // Any failure, such as an empty result, a missing control or a bad cast, marks the
            // title invalid.
            e.IsValid = false;
        }
    }

}
