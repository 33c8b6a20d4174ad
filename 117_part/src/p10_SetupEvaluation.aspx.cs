/*
 * Lets a user maintain evaluation forms and the questions attached to each form, using a MultiView
 * whose views are switched by MenuMain: view 0 lists forms, view 1 lists the selected form's
 * questions, and view 2 shows history. Picking a form row stores its key in hf_EvaluationFormNo,
 * and the question, sort and history actions read that key afterwards. Question changes (add,
 * remove, reinstate, reorder) each call the p10_List_EvaluationQuestion stored procedure with a
 * different Option value and then rebind the question grid. Each grid's DataBound handler sets
 * footer counts, row colours and which buttons and panels are enabled, based on the status radio
 * list and the deleted checkbox.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Drawing;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.Profile;


/// <summary>
/// IRequiresSessionState keeps Session available to the handlers, and Page_Load reads SAMUserNo
/// from it.
/// </summary>
public class p10_SetupEvaluation : p10_BasePage, System.Web.SessionState.IRequiresSessionState // Page
{
    /// <summary>
    /// Suffix for the row-count footer, changed to the singular form when a grid binds exactly one
    /// row.
    /// </summary>
    string Record = " Records";
    string QuestionCount = "";

    protected ScriptManager sm_ServiceWorkOrder_Detail;
    /// <summary>
    /// The hidden field keeps the user number across postbacks; it falls back to "1" when the
    /// session has none.
    /// </summary>
    protected HiddenField hf_SamUserNo;
    /// <summary>
    /// Key of the selected form, set by dgv_Primary_RowCommand and passed to the question stored
    /// procedures and the history control.
    /// </summary>
    protected HiddenField hf_EvaluationFormNo;
    protected Label lbl_MenuTitle;
    protected Panel pn_MenuTitle;
    protected Menu MenuMain;
    protected Panel One;
    protected Button btn_Add;
    protected RadioButtonList rbt_CurrentStatus;
    protected CheckBox cbx_Deleted;
    protected Label lbl_DeletedCount;
    protected Table tbl_Selection;
    protected GridView dgv_Primary;
    protected Label lbl_EvaluationName;
    protected DetailsView ddv_Primary;
    protected Button btn_History;
    protected Panel pnl_Sample;
    protected Table tbl_top;
    protected View View0;
    protected Label lbl_Evaluation_Title;
    protected Button btn_Add_Question;
    protected Label lbl_Questions;
    protected GridView dgv_Secondary;
    protected Panel pnl_Secondary;
    protected TextBox txt_Search;
    protected Button btn_Search;
    protected Button btn_Cancel_Add_Question;
    protected GridView dgv_Tertiary;
    protected Panel pnl_Search;
    protected Label Label1;
    protected Panel pnl_StageChanges_Spacer;
    protected Label lbl_StagedChanges;
    protected GridView dgv_StagedChanges;
    protected Panel pnl_StagedChanges;
    protected Label txt_QuestionTitle;
    protected Button btn_Remove;
    protected DropDownList ddl_SortOrder;
    protected Button btn_SortOrder;
    protected Panel pnl_SortOrder;
    protected Table tbl_Update;
    protected Panel pnl_Remove;
    protected Table tbl_Question;
    protected View View1;
    protected Label lbl_Evaluation;
    protected p10_uc_History uc_p10_History;
    protected View View2;
    protected MultiView MultiViewMain;
    protected telririx.PhoenixSqlDataSource sql_Primary;
    protected telririx.PhoenixSqlDataSource sql_PrimaryDV;
    protected telririx.PhoenixSqlDataSource sql_Secondary;
    protected telririx.PhoenixSqlDataSource sql_Tertiary;
    protected telririx.PhoenixSqlDataSource sql_StagedChanges;

    /// <summary>
    /// Casts the request's profile to DefaultProfile for typed access.
    /// </summary>
    protected DefaultProfile Profile
    {
        get { return (DefaultProfile)Context.Profile; }
    }

    protected HttpApplication ApplicationInstance
    {
        get { return Context.ApplicationInstance; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs only on the first request; on postbacks the controls restore these values from view
        // state.
        if (!IsPostBack)
        {
            if (Request.QueryString["MenuTitle"] != null)
            {
                // The query-string title is HTML-encoded because a Label writes its text into the
                // page unchanged.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"]);
            }
            else
            {
                lbl_MenuTitle.Text = "Evaluation Setup";
            }

            // The "as string" test only leaves out an empty string. A missing session value is
            // left out by the null test. The fallback to "1" is used when the value is missing
            // or an empty string.
            if (Session["SAMUserNo"] != null && Session["SAMUserNo"] as string != string.Empty)
            {
                hf_SamUserNo.Value = Session["SAMUserNo"].ToString();
            }
            else
            {
                hf_SamUserNo.Value = "1";
            }

            // Shows the deleted-form count beside the deleted checkbox on first display.
            sub_DeletedCount();
        }
    }

    protected void MenuMain_MenuItemClick(object sender, MenuEventArgs e)
    {
        // The item's Value is parsed and used directly as the view index, so menu values must be 0
        // to 2 in the same order as the views; a non-numeric value makes int.Parse throw.
        int MenuItem = int.Parse(e.Item.Value);
        MultiViewMain.ActiveViewIndex = MenuItem;

        if (MenuItem == 0)
        {
            // Going back to the form list rebinds it and hides the question action panels.
            dgv_Primary.DataBind();
            pnl_Remove.Visible = false;
            pnl_SortOrder.Visible = false;
        }

        if (MenuItem == 1)
        {
            MenuMain.Items[1].Enabled = true;
            MultiViewMain.ActiveViewIndex = 1;
            // The rebind runs dgv_Secondary_DataBound, which returns the questions view to list
            // mode.
            dgv_Secondary.DataBind();
        }
    }

    /// <summary>
    /// Asks the p10_Update_EvaluationForm procedure for the deleted-form count as a string. A
    /// result of "0" unchecks the deleted filter and leaves the label empty; any other result, such
    /// as "3", shows "(3)" and leaves the checkbox as it is.
    /// </summary>
    protected void sub_DeletedCount()
    {
        string[] key = { "Option" };
        string[] value = { "DeletedCount" };
        string MyVar = PhoenixUtils.sub_StoredProcedure_Scalar("p10_Update_EvaluationForm", key, value);
        lbl_DeletedCount.Text = "";

        if (MyVar == "0")
        {
            cbx_Deleted.Checked = false;
        }
        else
        {
            lbl_DeletedCount.Text = "(" + MyVar + ")";
        }
    }

    /// <summary>
    /// Runs after every bind of the form grid: it clears the selection, hides the details panel and
    /// disables the question and history menu items until a row is picked again.
    /// </summary>
    protected void sub_RefreshPage()
    {
        MenuMain.Items[1].Enabled = false;
        MenuMain.Items[2].Enabled = false;
        pnl_Sample.Visible = false;
        btn_History.Visible = false;
        dgv_Primary.SelectedIndex = -1;

        if (cbx_Deleted.Checked == true)
        {
            rbt_CurrentStatus.Enabled = false;
            btn_Add.Enabled = false;
        }
        else
        {
            rbt_CurrentStatus.Enabled = true;
            btn_Add.Enabled = true;
        }

        // This test runs last, so the final state of btn_Add depends only on the status value;
        // status "0" also locks the deleted checkbox.
        if (rbt_CurrentStatus.SelectedValue == "0")
        {
            btn_Add.Enabled = false;
            cbx_Deleted.Enabled = false;
        }
        else
        {
            btn_Add.Enabled = true;
            cbx_Deleted.Enabled = true;
        }
    }

    protected void btn_Add_Click(object sender, EventArgs e)
    {
        // Shows the details view in insert mode and hides the grid; the grid returns after the
        // insert or on Cancel.
        pnl_Sample.Visible = true;
        btn_History.Visible = false;
        dgv_Primary.Visible = false;
        ddv_Primary.ChangeMode(DetailsViewMode.Insert);
    }

    /// <summary>
    /// A status change clears the selection and the deleted filter so the list shows only the
    /// chosen status.
    /// </summary>
    protected void rbt_CurrentStatus_SelectedIndexChanged(object sender, EventArgs e)
    {
        MenuMain.Items[1].Enabled = false;
        MenuMain.Items[2].Enabled = false;
        pnl_Sample.Visible = false;
        btn_History.Visible = false;
        cbx_Deleted.Checked = false;
        dgv_Primary.SelectedIndex = -1;
    }

    protected void dgv_Primary_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        MenuMain.Items[1].Enabled = true;
        MenuMain.Items[2].Enabled = true;
        // CommandArgument carries the row index; Convert.ToInt16 limits it to 32767. Setting
        // SelectedIndex first lets SelectedDataKey read this row.
        int index = Convert.ToInt16(e.CommandArgument.ToString());
        GridView dgv = (GridView)sender;
        dgv.SelectedIndex = index;
        hf_EvaluationFormNo.Value = dgv.SelectedDataKey["EvaluationFormNo"].ToString();
        // For example, form 12 named "Intake" gives "Evaluation No 12: Intake"; the grid's
        // DataKeyNames must include EvaluationFormNo and EvaluationName.
        string EvalTitle = "Evaluation No " + hf_EvaluationFormNo.Value + ": " + dgv.SelectedDataKey["EvaluationName"].ToString();
        lbl_Evaluation.Text = EvalTitle;
        lbl_Evaluation_Title.Text = EvalTitle;
        uc_p10_History.PrimaryKeyNo = hf_EvaluationFormNo.Value;

        // Select shows the form read-only with its history button and clears any earlier question
        // search.
        if (e.CommandName == "Select")
        {
            QuestionCount = dgv.SelectedDataKey["QuestionCount"].ToString();
            pnl_Sample.Visible = true;
            btn_History.Visible = true;
            ddv_Primary.ChangeMode(DetailsViewMode.ReadOnly);
            txt_Search.Text = "";
        }

        // The QuestionCount command jumps straight to the questions view for this form.
        if (e.CommandName == "QuestionCount")
        {
            MultiViewMain.ActiveViewIndex = 1;
            MenuMain.Items[1].Selected = true;
            dgv_Secondary.DataBind();
            txt_Search.Focus();
        }

        // Question search is disabled while deleted forms are listed.
        if (cbx_Deleted.Checked == true)
        {
            btn_Search.Enabled = false;
            txt_Search.Enabled = false;
        }
        else
        {
            btn_Search.Enabled = true;
            txt_Search.Enabled = true;
        }
    }

    protected void dgv_Primary_DataBound(object sender, EventArgs e)
    {
        GridView dgv = (GridView)sender;

        if (dgv.Rows.Count > 0)
        {
            if (dgv.Rows.Count == 1)
            {
                Record = " Record";
            }
            // Footer cell 1 shows the count, for example 5 rows gives "5 Records".
            dgv.FooterRow.Cells[1].Text = dgv.Rows.Count.ToString() + Record;

            foreach (GridViewRow MyRow in dgv.Rows)
            {
                for (int i = 0; i < dgv.Columns.Count; i++)
                {
                    // The deleted test comes after the inactive test, so khaki wins when both
                    // hold. Header cell 1 is relabelled to match the list shown.
                    if (rbt_CurrentStatus.SelectedValue == "0")
                    {
                        MyRow.BackColor = Color.LightSalmon;
                        dgv.HeaderRow.Cells[1].Text = "Inactive Evaluation Form";
                    }

                    if (cbx_Deleted.Checked == true)
                    {
                        MyRow.BackColor = Color.Khaki;
                        dgv.HeaderRow.Cells[1].Text = "Deleted Evaluation Form";
                    }

                    if (rbt_CurrentStatus.SelectedValue == "1")
                    {
                        dgv.RowStyle.BackColor = Color.FromArgb(255, 247, 246, 243);
                    }
                }
            }
        }

        // Runs for empty results as well, so the page state is reset on every bind.
        sub_RefreshPage();
    }

    protected void ddv_Primary_ItemCommand(object sender, DetailsViewCommandEventArgs e)
    {
        // Select from the details view closes it and clears the grid selection, disabling the
        // question and history menu items.
        if (e.CommandName == "Select")
        {
            pnl_Sample.Visible = false;
            btn_History.Visible = false;
            dgv_Primary.SelectedIndex = -1;
            MenuMain.Items[1].Enabled = false;
            MenuMain.Items[2].Enabled = false;
        }

        if (e.CommandName == "New")
        {
            dgv_Primary.Visible = false;
            btn_History.Visible = false;
        }

        if (e.CommandName == "Edit")
        {
            pnl_Sample.Visible = true;
            btn_History.Visible = true;
        }

        // Brings back the grid that btn_Add_Click or the New command hid.
        if (e.CommandName == "Cancel")
        {
            dgv_Primary.Visible = true;
        }
    }

    protected void sql_PrimaryDV_Inserted(object sender, SqlDataSourceStatusEventArgs e)
    {
        // After an insert the grid is rebound and shown, and the deleted count is refreshed
        // because the new row can change it.
        dgv_Primary.DataBind();
        dgv_Primary.Visible = true;
        uc_p10_History.PrimaryKeyNo = hf_EvaluationFormNo.Value;
        sub_DeletedCount();
        pnl_Sample.Visible = false;
        dgv_Primary.SelectedIndex = -1;
        MenuMain.Items[1].Enabled = false;
        MenuMain.Items[2].Enabled = false;

        // If the inactive list is still empty after the insert, the status list switches to active
        // ("1").
        if ((dgv_Primary.Rows.Count == 0) && (rbt_CurrentStatus.SelectedValue == "0"))
        {
            rbt_CurrentStatus.SelectedValue = "1";
        }
    }

    protected void dgv_Secondary_DataBound(object sender, EventArgs e)
    {
        // Each question-grid bind puts the view back in list mode and rebinds the staged-changes
        // grid with it.
        pnl_Secondary.Visible = true;
        pnl_StagedChanges.Visible = true;
        pnl_Search.Visible = false;
        btn_Add_Question.Enabled = true;
        dgv_StagedChanges.DataBind();

        GridView dgv = (GridView)sender;
        lbl_Questions.Visible = (dgv.Rows.Count > 0) ? true : false;

        if (dgv.Rows.Count > 0)
        {
            if (dgv.Rows.Count == 1)
                Record = " Record";

            dgv.FooterRow.Cells[1].Text = dgv.Rows.Count.ToString() + Record;

            foreach (GridViewRow MyRow in dgv.Rows)
            {
                for (int i = 0; i < dgv.Columns.Count; i++)
                {
                    // Cell 3 holds the status text and cell 4 the removed flag; both are compared
                    // as exact strings, and a removed row turns khaki even when it is inactive.
                    if (MyRow.Cells[3].Text == "Inactive")
                    {
                        MyRow.BackColor = Color.LightSalmon;
                    }

                    if (MyRow.Cells[4].Text == "Yes")
                    {
                        MyRow.BackColor = Color.Khaki;
                    }

                    if (MyRow.Cells[3].Text == "Active")
                    {
                        dgv.RowStyle.BackColor = Color.FromArgb(255, 247, 246, 243);
                    }
                }
            }
        }
    }

    protected void dgv_Secondary_SelectedIndexChanged(object sender, EventArgs e)
    {
        GridView dgv = (GridView)sender;
        pnl_Remove.Visible = true;
        pnl_SortOrder.Visible = true;
        // The sort-order list offers positions 1 to the row count, for example "1" to "4" for four
        // questions.
        txt_QuestionTitle.Text = "Question " + dgv.SelectedDataKey["QuestionNo"].ToString() + ": " + dgv.SelectedDataKey["Question"].ToString();
        ddl_SortOrder.Items.Clear();
        for (int i = 1; i <= dgv.Rows.Count; i++)
        {
            ddl_SortOrder.Items.Add(i.ToString());
        }

        // A removed question gets a reinstate button and cannot be reordered.
        if (dgv.SelectedDataKey["Removed"].ToString() == "Yes")
        {
            btn_Remove.Text = "Reinstate Question";
            btn_Remove.ForeColor = Color.Blue;
            pnl_SortOrder.Visible = false;
        }
        else
        {
            btn_Remove.Text = "Remove Question";
            btn_Remove.ForeColor = Color.Red;
            pnl_SortOrder.Visible = true;
        }

        txt_Search.Focus();
    }

    protected void btn_SortOrder_Click(object sender, EventArgs e)
    {
        // Sends the selected question and its new position with Option ChangeSortOrder.
        string[] key2 = { "Option", "EvaluationFormNo", "QuestionNo", "SortOrder" };
        string[] value2 = { "ChangeSortOrder", hf_EvaluationFormNo.Value, dgv_Secondary.SelectedDataKey["QuestionNo"].ToString(), ddl_SortOrder.SelectedValue };
        PhoenixUtils.sub_StoredProcedure_NonQuery("p10_List_EvaluationQuestion", key2, value2);
        dgv_Secondary.DataBind();
        // The rebind fires sql_Secondary_Selected, which hides these panels, so they are shown
        // again afterwards.
        pnl_SortOrder.Visible = true;
        pnl_Remove.Visible = true;
    }

    protected void btn_Search_Click(object sender, EventArgs e)
    {
        // Hides the form details and fills the search results grid from the search box.
        ddv_Primary.Visible = false;
        dgv_Tertiary.DataBind();
        txt_Search.Focus();
        // Selects the whole search text when the box gets focus, so the next search replaces it.
        txt_Search.Attributes.Add("onfocus", "this.select();");
    }

    protected void dgv_Tertiary_DataBound(object sender, EventArgs e)
    {
        if (dgv_Tertiary.Rows.Count > 0)
        {
            dgv_Tertiary.FooterRow.Cells[1].Text = dgv_Tertiary.Rows.Count.ToString() + " Records";
        }
    }

    protected void dgv_Tertiary_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // Selects the clicked search row so that its QuestionNo key can be read, then attaches
        // that question to the current form with Option AddQuestion.
        int index = Convert.ToInt16(e.CommandArgument.ToString());
        GridView dgv = (GridView)sender;
        dgv.SelectedIndex = index;

        string[] key2 = { "Option", "EvaluationFormNo", "QuestionNo" };
        string[] value2 = { "AddQuestion", hf_EvaluationFormNo.Value, dgv_Tertiary.SelectedDataKey["QuestionNo"].ToString() };
        PhoenixUtils.sub_StoredProcedure_NonQuery("p10_List_EvaluationQuestion", key2, value2);

        // Rebinding shows the added question and the staged changes, then the view returns to list
        // mode.
        dgv_Secondary.DataBind();
        dgv_StagedChanges.DataBind();
        pnl_Remove.Visible = false;
        pnl_SortOrder.Visible = false;
        pnl_Secondary.Visible = true;
        pnl_StagedChanges.Visible = true;
        pnl_Search.Visible = false;
        btn_Add_Question.Enabled = true;
    }

    protected void btn_History_Click(object sender, EventArgs e)
    {
        // Opens the history view and highlights its menu item.
        MultiViewMain.ActiveViewIndex = 2;
        MenuMain.Items[2].Selected = true;
    }

    protected void btn_Remove_Question(object sender, EventArgs e)
    {
        string Remove = "";
        string Act = "";
        string QuestionNo = "";
        // QuestionNo is read before the rebind and before the selection is cleared, because
        // SelectedDataKey depends on SelectedIndex.
        QuestionNo = dgv_Secondary.SelectedDataKey["QuestionNo"].ToString();

        // The action follows the button text set in dgv_Secondary_SelectedIndexChanged: "Remove
        // Question" sends RemoveQuestion and flips the button to the reinstate form, and the other
        // text sends ReinstateQuestion.
        if (btn_Remove.Text == "Remove Question")
        {
            Remove = "Reinstate Question";
            btn_Remove.ForeColor = Color.Blue;
            Act = "RemoveQuestion";
        }
        else
        {
            Remove = "Remove Question";
            btn_Remove.ForeColor = Color.Red;
            Act = "ReinstateQuestion";
        }

        btn_Remove.Text = Remove;
        string[] key2 = { "Option", "EvaluationFormNo", "QuestionNo" };
        string[] value2 = { Act, hf_EvaluationFormNo.Value, QuestionNo };
        PhoenixUtils.sub_StoredProcedure_NonQuery("p10_List_EvaluationQuestion", key2, value2);
        dgv_Secondary.DataBind();
        dgv_Secondary.SelectedIndex = -1;
        pnl_Remove.Visible = false;
    }

    protected void cbx_Removed_CheckedChanged(object sender, EventArgs e)
    {
        // Clearing the question selection drops any action aimed at the previously selected row.
        dgv_Secondary.SelectedIndex = -1;
    }

    protected void sql_Secondary_Selected(object sender, SqlDataSourceStatusEventArgs e)
    {
        // Fires on every query of the question data source, so the remove and sort panels stay
        // hidden until a row is selected again.
        pnl_Remove.Visible = false;
        pnl_SortOrder.Visible = false;
    }

    protected void ddv_Primary_DataBound(object sender, EventArgs e)
    {
        // In read-only mode the third control in the first cell of the last row is taken as the
        // New button and disabled; the empty catch ignores a layout where that index or cast
        // fails.
        if (ddv_Primary.CurrentMode == DetailsViewMode.ReadOnly)
        {
            try
            {
                // Turn off ability to add another Primary
                Button btn_AddPrimary = (Button)ddv_Primary.Rows[ddv_Primary.Rows.Count - 1].Cells[0].Controls[2];
                btn_AddPrimary.Enabled = false;
            }
            catch { }
        }

        if (ddv_Primary.CurrentMode == DetailsViewMode.Edit)
        {
            // With the deleted filter on, the form's fields and date pickers are locked. Each
            // FindControl result is used without a null check, so the edit template must contain
            // every one of these IDs.
            if (cbx_Deleted.Checked == true)
            {
                TextBox txt_EvaluationName = (TextBox)ddv_Primary.FindControl("txt_EvaluationName");
                txt_EvaluationName.Enabled = false;
                TextBox txt_Comments = (TextBox)ddv_Primary.FindControl("txt_Comments");
                txt_Comments.Enabled = false;
                TextBox txt_DateEffective = (TextBox)ddv_Primary.FindControl("txt_DateEffective");
                txt_DateEffective.Enabled = false;
                ImageButton ibt_DateEffective = (ImageButton)ddv_Primary.FindControl("ibt_DateEffective");
                ibt_DateEffective.Enabled = false;
                TextBox txt_DateExpired = (TextBox)ddv_Primary.FindControl("txt_DateExpired");
                txt_DateExpired.Enabled = false;
                ImageButton ibt_DateExpired = (ImageButton)ddv_Primary.FindControl("ibt_DateExpired");
                ibt_DateExpired.Enabled = false;
            }

            // IsUsed "0" allows the deleted checkbox and "1" shows the used label; any other value
            // disables the checkbox and hides the label.
            string IsUsed = ddv_Primary.DataKey["IsUsed"].ToString();
            CheckBox cbx_DeletedDV = (CheckBox)ddv_Primary.FindControl("cbx_Deleted");
            cbx_DeletedDV.Enabled = (IsUsed == "0") ? true : false;
            Label lbl_Used = (Label)ddv_Primary.FindControl("lbl_Used");
            lbl_Used.Visible = (IsUsed == "1") ? true : false;
        }

        // Keeps the history control in step with every details bind.
        uc_p10_History.DataBind();
    }

    protected void btn_Add_Question_Click(object sender, EventArgs e)
    {
        // Switches to search mode: the question list, staged changes and remove panel are hidden,
        // and the Add button stays disabled until search mode is left.
        pnl_Secondary.Visible = false;
        dgv_Secondary.SelectedIndex = -1;
        pnl_StagedChanges.Visible = false;
        pnl_Remove.Visible = false;
        pnl_Search.Visible = true;
        btn_Add_Question.Enabled = false;
        txt_Search.Text = "";
        dgv_Tertiary.DataBind();
        txt_Search.Focus();
    }

    protected void btn_Cancel_Add_Question_Click(object sender, EventArgs e)
    {
        // Returns to list mode without changing the form's questions.
        pnl_Secondary.Visible = true;
        pnl_StagedChanges.Visible = true;
        pnl_Search.Visible = false;
        btn_Add_Question.Enabled = true;
        txt_Search.Focus();
    }

    protected void sql_PrimaryDV_Updated(object sender, SqlDataSourceStatusEventArgs e)
    {
        // After an update the grid is rebound, the selection and details are cleared, and the
        // deleted count is refreshed.
        dgv_Primary.DataBind();
        dgv_Primary.SelectedIndex = -1;
        pnl_Sample.Visible = false;
        sub_DeletedCount();
    }

    protected void dgv_StagedChanges_DataBound(object sender, EventArgs e)
    {
        GridView dgv = (GridView)sender;
        // The staged-changes heading is shown only when there are rows, and the footer is turned
        // off.
        lbl_StagedChanges.Visible = (dgv.Rows.Count > 0) ? true : false;
        dgv.ShowFooter = false;
    }
}
