/*
 * Builds an inventory report page where the user picks sample types, a platform, a date basis and
 * a date range, then sees a grid of counts per audit stage. The selected sample codes are joined
 * into hf_SampleList by sub_ListBox_InspectionTypes, and both the search and the drill-down read
 * that field, so the selection must be collected before any binding. Clicking a grid cell or a
 * footer total raises gv_ReportInventory_RowCommand with a stage number as the command name. That
 * loads the claim list view either for one row's date or for the whole range. In the claim list an
 * auditor can be assigned per claim, and either view can be exported to Excel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public class VELLENOR_QM_Inventory : System.Web.UI.Page
{
    protected Label lbl_MenuTitle;
    protected Panel pn_MenuTitle;
    protected ScriptManager SM_Report;
    protected HiddenField hf_AuditStageNo;
    protected HiddenField hf_ExcelName;
    protected HiddenField hf_SampleList;
    protected CheckBox cb_Active;
    protected Label lbl_SampleType;
    protected ListBox lb_SampleType;
    protected Label lbl_SampleTypeList;
    protected Sam3_Controls.CodeListDropDown cldd_Platform;
    protected RadioButtonList rbt_DateOption;
    protected Label lbl_StartDate;
    protected ImageButton ibt_StartDate;
    protected AjaxControlToolkit.CalendarExtender cal_StartDate;
    protected TextBox txt_StartDate;
    protected Label lbl_EndDate;
    protected ImageButton ibt_EndDate;
    protected AjaxControlToolkit.CalendarExtender cal_EndDate;
    protected TextBox txt_EndDate;
    protected Button btn_Search;
    protected ImageButton ibt_Excel;
    protected Label lbl_ViewExcel;
    protected UpdateProgress Ups_Wait;
    protected Panel pn_subSearch;
    protected GridView gv_ReportInventory;
    protected View mvv_Report_Inventory_Main;
    protected LinkButton lbt_BackToSearch;
    protected Label lbl_ClaimListTitle;
    protected GridView gv_ClaimList;
    protected View mvv_ClaimList;
    protected MultiView mvv_Report_Inventory;
    protected Button btn_RefreshSamples;
    protected Label lbl_ErrorMessage;
    protected Panel pn_ErrorMessage;
    protected telririx.PhoenixSqlDataSource sql_gv_ReportInventory;
    protected telririx.PhoenixSqlDataSource sql_gv_ClaimList;
    protected telririx.PhoenixSqlDataSource sql_GetAuditorNames;

    /// <summary>
    /// On the first request only, the menu title is taken from the query string and the sample type
    /// list is filled for the current Active setting. The footer links are rebuilt on every
    /// request, because dynamically added controls must exist again on postback for their clicks to
    /// be raised.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e)
    {
        if ((IsPostBack == false))
        {

            try
            {
                // If MenuTitle is absent, ToString on the null value throws, and the catch shows
                // "MenuTitle" in the error label instead.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
            }
            catch (Exception ex)
            {
                lbl_ErrorMessage.Text = "MenuTitle";
            }

            string[] indexes = { "Option", "Status" };
            string[] parameters = { "GetSamples", cb_Active.Checked.ToString() };
            PhoenixUtils.sub_ListBoxWithCode(lb_SampleType, "VELLENOR_Utils", indexes, parameters);
        }

        sub_InitializeFooter();
    }
    protected void btn_Search_Click(object sender, EventArgs e)
    {
        // Passes false so the selection is only recorded here; the grid is bound once at the end
        // of this method, after all parameters are set.
        sub_ListBox_InspectionTypes(false);

        if (rbt_DateOption.SelectedIndex == 0)
        { 
            // The first column's header follows the date basis the query will use, so the grid and
            // any export are labelled to match.
            gv_ReportInventory.Columns[0].HeaderText = "Solrario Received Date"; 
        }
        else if (rbt_DateOption.SelectedIndex == 1)
        { 
            gv_ReportInventory.Columns[0].HeaderText = "Date Submitted";
        }

        sql_gv_ReportInventory.SelectParameters["Platform"].DefaultValue = cldd_Platform.SelectedValue;
        sql_gv_ReportInventory.SelectParameters["Option"].DefaultValue = "DisplayInventory";
        sql_gv_ReportInventory.SelectParameters["FromDate"].DefaultValue = txt_StartDate.Text;
        sql_gv_ReportInventory.SelectParameters["ToDate"].DefaultValue = txt_EndDate.Text;
        sql_gv_ReportInventory.SelectParameters["SampleList"].DefaultValue = hf_SampleList.Value;
        sql_gv_ReportInventory.SelectParameters["DateOption"].DefaultValue = rbt_DateOption.SelectedValue;
        sql_gv_ReportInventory.DataBind();
    }
    protected void btn_RefreshSamples_Click(object sender, EventArgs e)
    {
        sub_ListBox_InspectionTypes(true);
    }
    /// <summary>
    /// Exports whichever MultiView view is showing; view 0 is the inventory and any other index is
    /// the claim list.
    /// </summary>
    protected void ibtExcel_OnClick(object sender, EventArgs e)
    {
        try
        {
            if (mvv_Report_Inventory.ActiveViewIndex == 0)
            {
                UtilsForGridview.ExportToExcel(gv_ReportInventory, "250K_" + txt_StartDate.Text + "_" + txt_EndDate.Text);
            }
            else
            {
                // Column 12 holds the per-row save button, which is hidden so the export has no
                // button column; hf_ExcelName was set during the drill-down.
                gv_ClaimList.Columns[12].Visible = false; UtilsForGridview.ExportToExcel(gv_ClaimList, "250K_" + hf_ExcelName.Value);
            }
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = ex.Message;
        }
    }
    /// <summary>
    /// Rebinding the inventory raises its DataBound handler, which rebuilds the clickable footer
    /// totals.
    /// </summary>
    protected void lbt_BackToInventory_Click(object sender, EventArgs e)
    {
        gv_ReportInventory.SelectedIndex = -1;
        mvv_Report_Inventory.ActiveViewIndex = 0;
        gv_ReportInventory.DataBind();
    }
    protected void gv_ReportInventory_DataBound(object sender, System.EventArgs e)
    {
        GridView gv = (GridView)sender;
        if (gv.Rows.Count > 0)
        { UtilsForGridview.CountTotal(gv, 1, 5);

            if (gv.FooterRow.Cells[1].Text == "0")
                gv.FooterRow.Cells[1].Text = "";
            if (gv.FooterRow.Cells[2].Text == "0")
                gv.FooterRow.Cells[2].Text = "";
            if (gv.FooterRow.Cells[3].Text == "0")
                gv.FooterRow.Cells[3].Text = "";
            if (gv.FooterRow.Cells[4].Text == "0")
                gv.FooterRow.Cells[4].Text = "";
            if (gv.FooterRow.Cells[5].Text == "0")
                gv.FooterRow.Cells[5].Text = "";
            if (gv.FooterRow.Cells[6].Text == "0")
                gv.FooterRow.Cells[6].Text = "";

            sub_InitializeFooter();
        }
    }
    /// <summary>
    /// Runs for every claim row after binding. Any exception while wiring the rows is caught and
    /// ignored, and the remaining rows are left as they are.
    /// </summary>
    protected void gv_ClaimList_OnDataBound(object sender, System.EventArgs e)
    {
        try
        {
            foreach (GridViewRow row in gv_ClaimList.Rows)
            {

                ((LinkButton)row.FindControl("lbl_ClaimID")).OnClientClick = "ShowClaimAuditInfo('" 
                    + gv_ClaimList.DataKeys[row.RowIndex].Value.ToString() + "'); return false;";

                // A row whose auditor text contains any letter already has an auditor, so it shows
                // the label and disables save. Otherwise it shows the dropdown and enables save;
                // for example, "" or "0" shows the dropdown.
                Label lbl_AuditorName = ((Label)row.FindControl("lbl_AuditorName"));
                Regex regex = new Regex(@"[A-Za-z]");
                Button lbtn_SaveAuditor = (Button)row.Cells[12].Controls[0];
                if (regex.IsMatch(lbl_AuditorName.Text))
                {
                    ((Label)row.FindControl("lbl_AuditorName")).Visible = true;
                    ((DropDownList)row.FindControl("ddl_AuditorName")).Visible = false;
                    lbtn_SaveAuditor.Enabled = false;
                }
                else
                {
                    ((Label)row.FindControl("lbl_AuditorName")).Visible = false;
                    ((DropDownList)row.FindControl("ddl_AuditorName")).Visible = true;
                    lbtn_SaveAuditor.Enabled = true;
                }

                // The shared auditor data source is re-pointed at this row's SampleNo before
                // binding this row's dropdown, so each dropdown lists names for its own sample.
                sql_GetAuditorNames.SelectParameters["SampleNo"].DefaultValue = gv_ClaimList.DataKeys[row.RowIndex].Values["SampleNo"].ToString();
                ((DropDownList)row.FindControl("ddl_AuditorName")).DataBind();

            }
        }
        catch { }
    }
    /// <summary>
    /// Reloads the sample types for the new Active status, then records the resulting selection and
    /// rebinds the inventory.
    /// </summary>
    protected void cb_Active_CheckedChanged(object sender, EventArgs e)
    {
        string[] indexes = { "Option", "Status" };
        string[] parameters = { "GetSamples", cb_Active.Checked.ToString() };
        PhoenixUtils.sub_ListBoxWithCode(lb_SampleType, "VELLENOR_Utils", indexes, parameters);

        sub_ListBox_InspectionTypes(true);
    }
    /// <summary>
    /// Sort commands pass through untouched. Any other command name is treated as a stage number
    /// and the argument as a row index. Footer links use Rows.Count + 1 as their index, which
    /// routes them to the all-dates branch.
    /// </summary>
    protected void gv_ReportInventory_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        GridView gv = (GridView)(gv_ReportInventory);

        if (e.CommandName != "Sort")
        {
            int RowIndex = Convert.ToInt32(e.CommandArgument.ToString());
            gv.SelectedIndex = RowIndex;
            string auditStageName = "";

            // Stage numbers 1, 2, 3, 4 and 9 get a display name. Other names, such as "10" from
            // the Total footer, leave the name empty but still query with that number.
            switch (e.CommandName)
            {
                case "1": 
                    auditStageName = "New"; 
                    break;
                case "2": 
                    auditStageName = "New Holding"; 
                    break;
                case "3": 
                    auditStageName = "Processor Review"; 
                    break;
                case "4": 
                    auditStageName = "Panel Review"; 
                    break;
                case "9": 
                    auditStageName = "Complete"; 
                    break;
                default:
                    break;
            };

            hf_AuditStageNo.Value = e.CommandName;
            sql_gv_ClaimList.SelectParameters["StageNo"].DefaultValue = e.CommandName;
            sql_gv_ClaimList.SelectParameters["SampleList"].DefaultValue = hf_SampleList.Value;
            sql_gv_ClaimList.SelectParameters["FromDate"].DefaultValue = txt_StartDate.Text;
            sql_gv_ClaimList.SelectParameters["ToDate"].DefaultValue = txt_EndDate.Text;

            // With 7 data rows, a footer click carries "8", and 8 <= 7 is false, so the else
            // branch queries the whole date range.
            if (RowIndex <= gv.Rows.Count)
            {
                hf_ExcelName.Value = gv_ReportInventory.SelectedValue.ToString() + "_" + auditStageName;
                lbl_ClaimListTitle.Text = gv_ReportInventory.SelectedValue.ToString().Split(new Char[] { ' ' })[0] + ": " + auditStageName;

                //Check to see if a specific date has been selected & display accordingly
                sql_gv_ClaimList.SelectParameters["ToDate"].DefaultValue = gv_ReportInventory.DataKeys[RowIndex]["Date"].ToString();
                // Index 1 of the date option is the submitted-date basis; any other index uses the
                // received-date detail options.
                if (rbt_DateOption.SelectedIndex == 1)
                {
                    sql_gv_ClaimList.SelectParameters["Option"].DefaultValue = "PaidDateDetails";
                }
                else
                {
                    sql_gv_ClaimList.SelectParameters["Option"].DefaultValue = "SolrarioReceivedDateDetails";
                }
            }

            else
            {
                    hf_ExcelName.Value = "AllAuditsInStage" + auditStageName;
                    lbl_ClaimListTitle.Text = HttpUtility.HtmlEncode(txt_StartDate.Text) + " - " + HttpUtility.HtmlEncode(txt_EndDate.Text) + ": " + auditStageName;

                    //Check to see if a specific date has been selected & display accordingly
                    if (rbt_DateOption.SelectedIndex == 1)
                    {
                        sql_gv_ClaimList.SelectParameters["Option"].DefaultValue = "AllPaidDateDetails";
                    }

                    else
                    {
                        sql_gv_ClaimList.SelectParameters["Option"].DefaultValue = "AllSolrarioReceivedDateDetails";
                    }

            }
            gv_ClaimList.DataBind();
            // Binding happens before switching views, so the claim list is filled when view 1 is
            // first shown.
            mvv_Report_Inventory.ActiveViewIndex = 1;
            gv_ClaimList.SelectedIndex = -1;
        }
    }
    /// <summary>
    /// Saves the auditor chosen in that row's dropdown against the row's UniqueClaimNo through the
    /// stored procedure's SaveAuditor option.
    /// </summary>
    protected void gv_ClaimList_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName != "Sort")
        {
            int RowIndex = Convert.ToInt32(e.CommandArgument.ToString()); 
            string auditorNo = ((DropDownList)gv_ClaimList.Rows[RowIndex].FindControl("ddl_AuditorName")).SelectedValue; 
            string uniqueClaimNo = gv_ClaimList.DataKeys[RowIndex]["UniqueClaimNo"].ToString();

            string[] indexes_update = { "Option", "UniqueClaimNo", "AuditorNo" };
            string[] parameters_update = { "SaveAuditor", uniqueClaimNo, auditorNo};
            PhoenixUtils.sub_StoredProcedure_NonQuery("VELLENOR_QM_Inventory", indexes_update, parameters_update);
        }
    }
    /// <summary>
    /// Turns each non-empty inventory footer cell into a LinkButton. Its CommandName is the stage
    /// number mapped from the column header, and its CommandArgument is one past the last row
    /// index. The cell's controls are cleared before each add, so repeated passes over the rows
    /// leave a single link per cell.
    /// </summary>
    protected void sub_InitializeFooter()
    {
        GridView gv = gv_ReportInventory;

        if (gv.Rows.Count > 0)
        {
            foreach (GridViewRow gvRow in gv.Rows)
            {
                for (int i = 0; i < gv.Columns.Count; i++)
                {
                    string savedColumnName = gv.Columns[i].HeaderText;

                    switch (savedColumnName)
                    {
                        case "New": savedColumnName = "1"; break;
                        case "New Holding": savedColumnName = "2"; break;
                        case "Processor Review": savedColumnName = "3"; break;
                        case "Panel Review": savedColumnName = "4"; break;
                        case "Complete": savedColumnName = "9"; break;
                        // The Total column maps to "10", which has no stage name in
                        // gv_ReportInventory_RowCommand.
                        case "Total": savedColumnName = "10"; break;
                        default: break;
                    }

                    if (gv.FooterRow.Cells[i].Text != "&nbsp;" && gv.FooterRow.Cells[i].Text != "")
                    {
                        gv.FooterRow.Cells[i].Controls.Clear();
                        LinkButton lbt_NewFooter = new LinkButton();
                        lbt_NewFooter.ForeColor = Color.FromArgb(93, 123, 157);
                        lbt_NewFooter.CommandName = savedColumnName;
                        lbt_NewFooter.CommandArgument = Convert.ToString(gv.Rows.Count + 1);
                        lbt_NewFooter.Text = gv.FooterRow.Cells[i].Text;
                        gv.FooterRow.Cells[i].Controls.Add(lbt_NewFooter);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Collects the selected sample types in list order: values go into hf_SampleList joined by
    /// commas, and texts go to the label joined by ", ". With none selected, both become empty.
    /// Only a refresh rebinds the inventory.
    /// </summary>
    protected void sub_ListBox_InspectionTypes(bool refresh)
    {
        List<string> sampleTypeNumber = new List<string>();
        List<string> sampleTypeName = new List<string>();

        foreach (ListItem li in lb_SampleType.Items)
        {
            if (li.Selected)
            {
                sampleTypeNumber.Add(li.Value);
                sampleTypeName.Add(li.Text);
            }
        }

        hf_SampleList.Value = String.Join(",", sampleTypeNumber);
        sql_gv_ReportInventory.SelectParameters["SampleList"].DefaultValue = hf_SampleList.Value;
        lbl_SampleTypeList.Text = String.Join(", ", sampleTypeName);

        if (refresh)
            gv_ReportInventory.DataBind();
    }
    /// <summary>
    /// Left empty to suppress the page's check that server controls render inside a form tag, which
    /// lets a GridView be rendered on its own for export.
    /// </summary>
    public override void VerifyRenderingInServerForm(Control control)
    {

    }
}
