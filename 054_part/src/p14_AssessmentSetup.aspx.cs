/*
 * Code-behind for an ASP.NET Web Forms page that manages assessment forms. It lists them in a grid
 * filtered by status and selected platforms, and shows the chosen form in a details view for
 * reading, inserting or editing. Once the main insert or update has run, the platform check boxes
 * are synced row by row through the second data source, sql_dvAssessmentForm1. Control_Panel sets
 * which panels show for each mode. Questions are assigned from the not-assigned grid, and after
 * the data source's update both question grids rebind.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class p14_AssessmentSetup : System.Web.UI.Page
{
    protected HiddenField hf_UserNo;
    protected ScriptManager ScriptManager1;
    protected Label lbl_MenuTitle;
    protected Label lbl_UserName;
    protected Panel pn_MenuTitle;
    protected telririx.PhoenixSqlDataSource sql_dvAssessmentForm1;
    protected RadioButtonList rbt_SelectStatus;
    protected ListBox lb_Platform;
    protected Label lbl_PlatformList;
    protected LinkButton lb_AddNewAssessmentForm;
    protected telririx.PhoenixSqlDataSource sql_dgv_AssessmentFormList;
    protected GridView dgv_AssessmentFormList;
    protected telririx.PhoenixSqlDataSource sql_dvAssessmentForm;
    protected Label lbl_AssessmentFormDetail;
    protected DetailsView dv_AssessmentFormDetail;
    protected Label lbl_Questions;
    protected telririx.PhoenixSqlDataSource sql_dgv_QuestionAssignment;
    protected telririx.PhoenixSqlDataSource sql_gv_NotassignedQuestions;
    protected GridView gv_Questions;
    protected GridView gv_NotassignedQuestions;
    protected Panel pn_Questions;
    protected Panel pn_AssessmentFormRight;
    protected Table tbl_Category;
    protected Button btn_RefreshSamples;
    protected HiddenField hf_PlatformList;
    protected telririx.PhoenixSqlDataSource sql_CheckAssessmentFormName;
    protected telririx.PhoenixSqlDataSource sql_clcbl_Platform;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.QueryString["MenuTitle"] != null)
            {
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"]);
            }
            else
            {
                lbl_MenuTitle.Text = "Assessment Setup";
            }

            if (Session["SAMUserName"] != null)
            {
                lbl_UserName.Text = Session["SAMUserName"].ToString();
            }

            // Convert.ToString turns a null session value into "", so a missing value and an empty
            // one both fall back to the fixed user number.
            if (Convert.ToString(Session["SAMUserNo"]) == "")
            {
                hf_UserNo.Value = "2";
            }
            else
            {
                hf_UserNo.Value = Session["SAMUserNo"].ToString();
            }
            // The grid is bound first, then the platform list box is filled using the status radio
            // list's current selection.
            sub_Reload();
            sub_checkBoxActive();
        }
    }

    private void sub_checkBoxActive()
    {
        // Parameter names and values pair up by index, so Transaction gets "A" and CurrentStatus
        // gets the selected status.
        string[] transaction = new string[] { "Transaction", "CurrentStatus" };
        string[] value = new string[] { "A", rbt_SelectStatus.SelectedValue };
        PhoenixUtils.sub_ListBoxWithCode(lb_Platform, "p14_Assessment_Form_Transaction", transaction, value);
    }

    protected void btn_Search_Click(object sender, EventArgs e)
    {
        sub_Reload();
    }

    protected void sub_Reload()
    {
        dgv_AssessmentFormList.DataBind();
        // The selection is cleared after rebinding, so no row stays selected while the list's
        // contents may have changed.
        dgv_AssessmentFormList.SelectedIndex = -1;
    }

    protected void lb_AddNewAssessmentForm_Click(object sender, EventArgs e)
    {
        // Insert mode hides the question panel and the add link, since a new form has no questions
        // yet.
        Control_Panel("Insert");
        dv_AssessmentFormDetail.DataBind();
        dv_AssessmentFormDetail.ChangeMode(DetailsViewMode.Insert);
        lb_AddNewAssessmentForm.Visible = true;
    }

    protected void bt_Cancel1_Click(object sender, EventArgs e)
    {
        pn_AssessmentFormRight.Visible = false;
        lb_AddNewAssessmentForm.Visible = true;
    }

    protected void sql_dvAssessmentForm_Inserted(object sender, SqlDataSourceStatusEventArgs e)
    {
        // Runs after the main insert succeeds. Each checked platform gets its own insert on the
        // second data source, which reuses the PlatformNo default between calls. With no boxes
        // checked, no platform rows are added.
        CheckBoxList l = (CheckBoxList)dv_AssessmentFormDetail.FindControl("clcbl_Platform");

        for (int i = 0; i < l.Items.Count; i++)
        {
            if (l.Items[i].Selected)
            {
                sql_dvAssessmentForm1.InsertParameters["PlatformNo"].DefaultValue = l.Items[i].Value;
                sql_dvAssessmentForm1.Insert();
            }
        }

        dgv_AssessmentFormList.DataBind();
        pn_AssessmentFormRight.Visible = false;
        lb_AddNewAssessmentForm.Visible = true;
    }

    protected void clcblJobType_OnDataBound(object sender, EventArgs e)
    {
        CheckBoxList cblJobType = (CheckBoxList)sender;

        try
        {
            DataRow row;
            // Re-queries the current form's platform rows. Any row whose Checked column reads
            // "True" selects the list item whose display text equals its Platforms column, so the
            // match is by text, not value. Any exception is swallowed, which leaves the boxes as
            // they were bound.
            DataView dtv_Selected = (DataView)sql_dvAssessmentForm.Select(DataSourceSelectArguments.Empty);
            foreach (DataRow Row in dtv_Selected.Table.Rows)
            {
                row = Row;

                if (row["Checked"].ToString() == "True")
                {
                    foreach (ListItem item in cblJobType.Items)
                    {
                        if (item.Text == row["Platforms"].ToString())
                        { item.Selected = true; }
                    }
                }
            }
        }
        catch (Exception) { }
    }
    protected void btn_RefreshSamples_Click(object sender, EventArgs e)
    {
        sub_ListBox_InspectionTypes(false);
    }
    /// <summary>
    /// Joins the selected platform values with "," into the hidden field and their texts with ", "
    /// into the label; for example, selected values 3 and 7 give "3,7". Only when refresh is true
    /// does that string become the grid's PlatformNo filter and the grid rebind. The refresh button
    /// passes false, so it updates only the hidden field and label.
    /// </summary>
    protected void sub_ListBox_InspectionTypes(bool refresh)
    {
        var item_list = new List<string>();
        var selected_list = new List<string>();

        foreach (ListItem item in lb_Platform.Items)
        {
            if (item.Selected)
            {
                item_list.Add(item.Value);
                selected_list.Add(item.Text);
            }
        }
        hf_PlatformList.Value = string.Join(",", item_list);
        lbl_PlatformList.Text = string.Join(", ", selected_list);

        if (refresh)
        {
            sql_dgv_AssessmentFormList.SelectParameters["PlatformNo"].DefaultValue = hf_PlatformList.Value;
            dgv_AssessmentFormList.DataBind();
        }
    }
    protected void dgv_AssessmentFormList_SelectedIndexChanged(object sender, EventArgs e)
    {
        Control_Panel("Detail");
        // A previous action may have left the details view in insert or edit mode, so it is forced
        // back to read-only for the newly selected row.
        if (dv_AssessmentFormDetail.CurrentMode != DetailsViewMode.ReadOnly)
        {
            dv_AssessmentFormDetail.ChangeMode(DetailsViewMode.ReadOnly);
        }

        gv_Questions.Visible = true;
        gv_NotassignedQuestions.Visible = true;
        dv_AssessmentFormDetail.Visible = true;
        lbl_Questions.Visible = true;
        lbl_AssessmentFormDetail.Visible = true;
    }
    protected void rbt_SelectStatus_SelectedIndexChanged(object sender, EventArgs e)
    {
        // A status change repopulates the platform list with the new filter and closes the detail
        // panel.
        sub_checkBoxActive();
        pn_AssessmentFormRight.Visible = false;
        lb_AddNewAssessmentForm.Visible = true;
    }

    protected void dv_AssessmentForm_DataBound(object sender, EventArgs e)
    {
        // In insert mode the status box starts checked, so new forms default to that state.
        if (dv_AssessmentFormDetail.CurrentMode == DetailsViewMode.Insert)
        {
            CheckBox cb_Status = (CheckBox)dv_AssessmentFormDetail.FindControl("cb_Status");
            cb_Status.Checked = true;
        }

    }
    protected void sql_dvAssessmentForm_Updated(object sender, SqlDataSourceStatusEventArgs e)
    {
        CheckBoxList l = (CheckBoxList)dv_AssessmentFormDetail.FindControl("clcbl_Platform");
        CheckBoxList l_BackUp = (CheckBoxList)dv_AssessmentFormDetail.FindControl("clcbl_Platform_BackUp");

        // Compares the edited platform list with the backup list item by item at the same index,
        // so both must hold the same items in the same order. Only changed items cause a call:
        // newly checked sends "IE", newly unchecked sends "DE". For example, backup [on, off] and
        // current [off, on] gives DE for item 0 and then IE for item 1.
        for (int i = 0; i < l_BackUp.Items.Count; i++)
        {
            if (l.Items[i].Selected != l_BackUp.Items[i].Selected)
            {
                if (l.Items[i].Selected)
                    sql_dvAssessmentForm1.UpdateParameters["Transaction"].DefaultValue = "IE";
                else
                    sql_dvAssessmentForm1.UpdateParameters["Transaction"].DefaultValue = "DE";
                sql_dvAssessmentForm1.UpdateParameters["PlatformNo"].DefaultValue = l.Items[i].Value;
                sql_dvAssessmentForm1.Update();
            }
        }
        dgv_AssessmentFormList.DataBind();
        lb_AddNewAssessmentForm.Visible = true;
        // After the rebind, an updated form may no longer match the grid's filter; if no rows
        // remain, the detail and question views are hidden.
        if (dgv_AssessmentFormList.Rows.Count == 0)
        {
            gv_Questions.Visible = false;
            gv_NotassignedQuestions.Visible = false;
            dv_AssessmentFormDetail.Visible = false;
            lbl_Questions.Visible = false;
            lbl_AssessmentFormDetail.Visible = false;
        }
    }





    /// <summary>
    /// "Detail" shows the detail and question panels, and "Insert" shows the detail panel but hides
    /// the questions and the add link. Any other string only makes the add link visible.
    /// </summary>
    protected void Control_Panel(string PageMode)
    {
        switch (PageMode)
        {
            case "Detail":
                pn_AssessmentFormRight.Visible = true;
                lb_AddNewAssessmentForm.Visible = true;
                pn_Questions.Visible = true;
                break;
            case "Insert":
                pn_AssessmentFormRight.Visible = true;
                lb_AddNewAssessmentForm.Visible = false;
                pn_Questions.Visible = false;
                break;
            default: lb_AddNewAssessmentForm.Visible = true; break;
        }
    }

    protected void gv_NotassignedQuestions_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Selecting a not-assigned question triggers an insert with the data source's configured
        // parameters; the row selection itself is not read here.
        sql_gv_NotassignedQuestions.Insert();
    }

    protected void sql_gv_NotassignedQuestions_Updated(object sender, SqlDataSourceStatusEventArgs e)
    {
        // Both grids rebind so the question moves from the not-assigned list to the assigned one.
        gv_Questions.DataBind();
        gv_NotassignedQuestions.DataBind();
    }

    protected void cv_AssessmentFormName_ServerValidate(object source, ServerValidateEventArgs e)
    {
        try
        {
            // The check counts existing forms with the typed name. The result is valid when the
            // count is "0", or when the count is nonzero but the status box at details row 5 is
            // unchecked. For example, a count of "2" with status checked fails, while the same
            // count with status unchecked passes. Any exception, such as a missing control or row,
            // marks the name invalid.
            sql_CheckAssessmentFormName.SelectParameters["AssessmentFormName"].DefaultValue = ((TextBox)dv_AssessmentFormDetail.FindControl("tb_AssessmentFormName")).Text;
            DataView dv_CheckAssessmentFormName = (DataView)sql_CheckAssessmentFormName.Select(DataSourceSelectArguments.Empty);
            CheckBox cb_Status = (CheckBox)dv_AssessmentFormDetail.Rows[5].FindControl("cb_Status");
            if (dv_CheckAssessmentFormName[0]["AssessmentFormCount"].ToString() == "0" || dv_CheckAssessmentFormName[0]["AssessmentFormCount"].ToString() != "0" && !cb_Status.Checked)
            { e.IsValid = true; }
            else { e.IsValid = false; }
        }
        catch (Exception)
        { e.IsValid = false; }
    }

    protected void cv_clcbl_Platform_ServerValidate(object source, ServerValidateEventArgs args)
    {
        // The list is read from details row 2. It needs at least one checked platform when it has
        // items, but an empty list passes validation.
        CheckBoxList l = (CheckBoxList)dv_AssessmentFormDetail.Rows[2].FindControl("clcbl_Platform");
        if (l.Items.Count > 0)
        {
            foreach (ListItem item in l.Items)
            {
                if (item.Selected)
                { args.IsValid = true; return; }
            }
            args.IsValid = false;
        }
        else
        {
            args.IsValid = true;
        }
    }
}
