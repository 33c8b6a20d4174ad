/*
 * An ASP.NET page for answering and reviewing question forms. A menu switches between an
 * in-progress view and a completed view. In each view the user picks a class and a form from
 * drop-downs, and a grid of questions is bound. Each row's radio list is filled with options from
 * the p14_TraineeAssessment stored procedure, and any saved answer is then selected. In the
 * in-progress view, Save or Submit writes each row's selected index back through
 * sql_GetUncompletedResponses. The hidden fields hf_UserNo and hf_UniqueAssessmentNo carry shared
 * state across postbacks, and grid binding must run before the saved answers are loaded.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class p14_TraineeAssessment : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// User number passed to the drop-down refresh calls; set once on first load from the session.
    /// </summary>
    protected HiddenField hf_UserNo;
    /// <summary>
    /// Overwritten for every row during binding and saving, so it ends up holding the last row's
    /// assessment number; LoadUncompletedResponses and LoadCompletedResponses read it for all rows.
    /// </summary>
    protected HiddenField hf_UniqueAssessmentNo;
    protected Label lbl_MenuTitle;
    protected Label lbl_UserName;
    protected Panel pn_MenuTitle;
    protected telririx.PhoenixSqlDataSource sql_mn_AuditScreen;
    protected Menu mn_TraineeAssessment;
    protected Panel pn_Menu;
    protected Panel pn_Screen;
    protected DropDownList ddl_UncompletedAssessmentClass;
    protected DropDownList ddl_UncompletedAssessmentForm;
    protected CompareValidator cv_ddl_UncompletedAssessmentForm;
    protected telririx.PhoenixSqlDataSource sql_ddl_UncompletedAssessmentForm;
    protected Button btn_UncompletedGo;
    protected Panel pn_SelectUncompletedAssessment;
    protected Label Label1;
    protected GridView gv_UncompletedAssessment;
    protected telririx.PhoenixButton btn_Save;
    protected telririx.PhoenixButton btn_Submit;
    protected Panel pn_Action;
    protected telririx.PhoenixSqlDataSource sql_GetUncompletedQuestions;
    protected telririx.PhoenixSqlDataSource sql_GetUncompletedResponses;
    protected View mvv_InProgress;
    protected DropDownList ddl_CompletedAssessmentClass;
    protected DropDownList ddl_CompletedAssessmentForm;
    protected CompareValidator cv_ddl_CompletedAssessmentForm;
    protected telririx.PhoenixSqlDataSource sql_ddl_CompletedAssessmentForm;
    protected Button btn_CompletedGo;
    protected Panel pn_SelectCompletedAssessment;
    protected GridView gv_CompletedAssessment;
    protected telririx.PhoenixSqlDataSource sql_GetCompletedQuestions;
    protected telririx.PhoenixSqlDataSource sql_GetCompletedResponses;
    protected View mvv_Completed;
    /// <summary>
    /// View 0 is the in-progress view and view 1 the completed view; menu item values are used
    /// directly as these indexes.
    /// </summary>
    protected MultiView mv_Assessment;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs only on the first request, so the title, user fields, menu and class list are not
        // rebuilt on postbacks.
        if (!IsPostBack)
        {
            if (Request.QueryString["MenuTitle"] != null)
            {
                // The query-string title is HTML-encoded before display, so markup in it is shown
                // as text.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"]);
            }
            else
            {
                lbl_MenuTitle.Text = "Trainee Assessment";
            }
            if (Session["SAMUserName"] != null)
            {
                lbl_UserName.Text = Session["SAMUserName"].ToString();
            }
            // A missing or empty session user number falls back to the literal "2".
            if (Session["SAMUserNo"] == null || Session["SAMUserNo"].ToString() == "")
            {
                hf_UserNo.Value = "2";
            }
            else
            {
                hf_UserNo.Value = Session["SAMUserNo"].ToString();
            }
            LoadMenu();
            RefreshIncompletedClassDropDownList();
        }
    }

    protected void btn_UncompletedGo_Click(object sender, EventArgs e)
    {
        gv_UncompletedAssessment.Visible = true;
        // DataBind raises gv_UncompletedAssessment_DataBound, which adds each row's radio options
        // and sets hf_UniqueAssessmentNo. Both must happen before LoadUncompletedResponses selects
        // saved answers by index.
        gv_UncompletedAssessment.DataBind();
        if (gv_UncompletedAssessment.Rows.Count > 0)
        {
            // The Save/Submit panel is shown only when the form produced at least one question
            // row.
            pn_Action.Visible = true;
            LoadUncompletedResponses();
        }
    }

    protected void btn_CompletedGo_Click(object sender, EventArgs e)
    {
        gv_CompletedAssessment.Visible = true;
        gv_CompletedAssessment.DataBind();
        if (gv_CompletedAssessment.Rows.Count > 0)
        {
            LoadCompletedResponses();
        }
    }

    /// <summary>
    /// Handles both action buttons by command name. Every grid row is written with its own question
    /// number and its selected index.
    /// </summary>
    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        string commandName = e.CommandName;
        GridView gv_Grid = gv_UncompletedAssessment;
        int rowIndex;
        RadioButtonList rb_Response;
        string uniqueQuestionNo;
        string answerNo;

        foreach (GridViewRow row in gv_Grid.Rows)
        {
            rowIndex = row.RowIndex;
            rb_Response = (RadioButtonList)row.FindControl("rb_Response");
            // The first radio item is hidden again on each pass, because list item attributes are
            // not kept across postbacks.
            rb_Response.Items[0].Attributes.CssStyle.Add("visibility", "hidden");

            hf_UniqueAssessmentNo.Value = gv_Grid.DataKeys[rowIndex]["UniqueAssessmentNo"].ToString();
            uniqueQuestionNo = gv_Grid.DataKeys[rowIndex]["UniqueQuestionNo"].ToString();
            // The answer is the selected index as text, counting the hidden first item, and it is
            // "-1" when nothing is chosen. For example, the first visible option is sent as "1".
            answerNo = rb_Response.SelectedIndex.ToString();

            //Update data to SQL Server
            sql_GetUncompletedResponses.UpdateParameters["UniqueAssessmentNo"].DefaultValue = hf_UniqueAssessmentNo.Value;
            sql_GetUncompletedResponses.UpdateParameters["QuestionNo"].DefaultValue = uniqueQuestionNo;
            sql_GetUncompletedResponses.UpdateParameters["AnswerNo"].DefaultValue = answerNo;
            // Submit writes every row under the SubmitResponses transaction. Save writes under
            // SaveResponses and is also gated on answerNo being non-empty.
            if (commandName == "Submit")
            {
                sql_GetUncompletedResponses.UpdateParameters["Transaction"].DefaultValue = "SubmitResponses";
                sql_GetUncompletedResponses.Update();
            }
            else if (commandName == "Save" && answerNo != "")
            {
                sql_GetUncompletedResponses.UpdateParameters["Transaction"].DefaultValue = "SaveResponses";
                sql_GetUncompletedResponses.Update();
            }
        }
        // After submitting, the grid and actions are hidden and the class list is reloaded.
        if (commandName == "Submit")
        {
            gv_Grid.Visible = false;
            pn_Action.Visible = false;
            RefreshIncompletedClassDropDownList();
        }
    }

    protected void mn_TraineeAssessment_MenuItemClick(object sender, MenuEventArgs e)
    {
        // The item value must be numeric text; it becomes the active view index directly.
        mv_Assessment.ActiveViewIndex = System.Convert.ToInt16(e.Item.Value);
        // Switching views hides both grids and the action panel, so the user has to press Go
        // again.
        gv_UncompletedAssessment.Visible = false;
        pn_Action.Visible = false;
        gv_CompletedAssessment.Visible = false;
        if (e.Item.Value == "0")
        {
            pn_SelectUncompletedAssessment.Visible = true;
            pn_SelectCompletedAssessment.Visible = false;
            RefreshIncompletedClassDropDownList();
        }
        else if (e.Item.Value == "1")
        {
            pn_SelectUncompletedAssessment.Visible = false;
            pn_SelectCompletedAssessment.Visible = true;
            RefreshCompletedClassDropDownList();
        }
    }

    /// <summary>
    /// Counts answered rows and enables Submit only when every row has a selection. This handler
    /// never disables Submit; LoadUncompletedResponses does that.
    /// </summary>
    protected void rb_Response_SelectedIndexChanged(object sender, EventArgs e)
    {
        GridView gv_Grid = gv_UncompletedAssessment;
        int l_NoOfItemSelected = 0;
        foreach (GridViewRow row in gv_Grid.Rows)
        {
            RadioButtonList rb_Response = (RadioButtonList)row.FindControl("rb_Response");
            rb_Response.Items[0].Attributes.CssStyle.Add("visibility", "hidden");

            if (rb_Response.SelectedItem != null)
            {
                l_NoOfItemSelected++;
            }
        }
        if (l_NoOfItemSelected == gv_Grid.Rows.Count)
        {
            btn_Submit.Enabled = true;
        }
    }

    protected void gv_UncompletedAssessment_DataBound(object sender, EventArgs e)
    {
        GridView gv_Grid = gv_UncompletedAssessment;
        // For each question row, the response options for the chosen form and question are fetched
        // and appended to that row's radio list.
        if (gv_Grid.Rows.Count > 0)
        {
            foreach (GridViewRow row in gv_Grid.Rows)
            {
                int rowIndex = row.RowIndex;
                hf_UniqueAssessmentNo.Value = gv_Grid.DataKeys[rowIndex]["UniqueAssessmentNo"].ToString();
                string uniqueQuestionNo = gv_Grid.DataKeys[rowIndex]["UniqueQuestionNo"].ToString();
                //Get Response
                string[] l_String = { "Transaction", "AssessmentFormNo", "QuestionNo" };
                string[] l_StringValue = { "GetResponseOptions",ddl_UncompletedAssessmentForm.SelectedValue,uniqueQuestionNo};
                DataTable theDataTable = PhoenixUtils.sub_StoredProcedure_DataTable("p14_TraineeAssessment", l_String, l_StringValue);
                RadioButtonList rb_Response = (RadioButtonList)row.FindControl("rb_Response");
                // Items[0] must already exist in the row template, or this line throws.
                rb_Response.Items[0].Attributes.CssStyle.Add("visibility", "hidden");

                // TextBox1 to TextBox5 are added in order, and null or empty ones are skipped, so
                // later options move up. Example: with TextBox1="A", TextBox2 empty and
                // TextBox3="C", "A" gets index 1 and "C" gets index 2, after the hidden item 0.
                foreach (DataRow dr in theDataTable.Rows)
                {
                    if (dr["TextBox1"] != System.DBNull.Value && dr["TextBox1"].ToString() != "")
                    {
                        rb_Response.Items.Add(dr["TextBox1"].ToString());
                    }

                    if (dr["TextBox2"] != System.DBNull.Value && dr["TextBox2"].ToString() != "")
                    {
                        rb_Response.Items.Add(dr["TextBox2"].ToString());
                    }

                    if (dr["TextBox3"] != System.DBNull.Value && dr["TextBox3"].ToString() != "")
                    {
                        rb_Response.Items.Add(dr["TextBox3"].ToString());
                    }

                    if (dr["TextBox4"] != System.DBNull.Value && dr["TextBox4"].ToString() != "")
                    {
                        rb_Response.Items.Add(dr["TextBox4"].ToString());
                    }

                    if (dr["TextBox5"] != System.DBNull.Value && dr["TextBox5"].ToString() != "")
                    {
                        rb_Response.Items.Add(dr["TextBox5"].ToString());
                    }
                }
            }
        }
    }


    /// <summary>
    /// Does the same work as gv_UncompletedAssessment_DataBound for the completed grid, using the
    /// completed form drop-down as the form number.
    /// </summary>
    protected void gv_CompletedAssessment_DataBound(object sender, EventArgs e)
    {
        GridView gv_Grid = gv_CompletedAssessment;
        if (gv_Grid.Rows.Count > 0)
        {
            foreach (GridViewRow row in gv_Grid.Rows)
            {
                int rowIndex = row.RowIndex;
                hf_UniqueAssessmentNo.Value = gv_Grid.DataKeys[rowIndex]["UniqueAssessmentNo"].ToString();
                string uniqueQuestionNo = gv_Grid.DataKeys[rowIndex]["UniqueQuestionNo"].ToString();
                //Get Response
                string[] l_String = { "Transaction", "AssessmentFormNo", "QuestionNo" };
                string[] l_StringValue = { "GetResponseOptions", ddl_CompletedAssessmentForm.SelectedValue, uniqueQuestionNo };
                DataTable theDataTable = PhoenixUtils.sub_StoredProcedure_DataTable("p14_TraineeAssessment", l_String, l_StringValue);
                RadioButtonList rb_Response = (RadioButtonList)row.FindControl("rb_Response");
                rb_Response.Items[0].Attributes.CssStyle.Add("visibility", "hidden");

                foreach (DataRow dr in theDataTable.Rows)
                {
                    if (dr["TextBox1"] != System.DBNull.Value && dr["TextBox1"].ToString() != "")
                    {
                        rb_Response.Items.Add(dr["TextBox1"].ToString());
                    }

                    if (dr["TextBox2"] != System.DBNull.Value && dr["TextBox2"].ToString() != "")
                    {
                        rb_Response.Items.Add(dr["TextBox2"].ToString());
                    }

                    if (dr["TextBox3"] != System.DBNull.Value && dr["TextBox3"].ToString() != "")
                    {
                        rb_Response.Items.Add(dr["TextBox3"].ToString());
                    }

                    if (dr["TextBox4"] != System.DBNull.Value && dr["TextBox4"].ToString() != "")
                    {
                        rb_Response.Items.Add(dr["TextBox4"].ToString());
                    }

                    if (dr["TextBox5"] != System.DBNull.Value && dr["TextBox5"].ToString() != "")
                    {
                        rb_Response.Items.Add(dr["TextBox5"].ToString());
                    }
                }
            }
        }
    }

    /// <summary>
    /// Runs for every row, header rows included, and bolds the cell under any column whose header
    /// text is "Response".
    /// </summary>
    protected void gv_CompletedAssessment_RowDataBound(Object sender, GridViewRowEventArgs e)
    {
        GridView gv_Grid = gv_CompletedAssessment;
        GridViewRow row = e.Row;
        for (int i = 0; i < gv_Grid.Columns.Count; i++)
        {
            if (gv_Grid.Columns[i].HeaderText == "Response")
            {
                row.Cells[i].Font.Bold = true;
            }
        }
    }

    private void LoadMenu()
    {
        // Menu items come from the TabName (text) and TabValue (value) columns. TabValue is later
        // used as the view index.
        DataView theDataView = (DataView)sql_mn_AuditScreen.Select(DataSourceSelectArguments.Empty);
        mn_TraineeAssessment.Items.Clear();
        MenuItem theMenuItem;

        foreach (DataRow theDataRow in theDataView.Table.Rows)
        {
            theMenuItem = new MenuItem(theDataRow["TabName"].ToString(), theDataRow["TabValue"].ToString());
            mn_TraineeAssessment.Items.Add(theMenuItem);
        }
        // The data source must return at least one row, since the first item is selected
        // unconditionally.
        mn_TraineeAssessment.Items[0].Selected = true;
        mv_Assessment.ActiveViewIndex = 0;
    }

    /// <summary>
    /// Restores saved answers for the in-progress grid and then decides whether Submit is allowed.
    /// It must run after the grid is bound, so that the options and hf_UniqueAssessmentNo are in
    /// place.
    /// </summary>
    protected void LoadUncompletedResponses()
    {
        GridView gv_Grid = gv_UncompletedAssessment;
        int l_NoOfItemSelected = 0;
        foreach (GridViewRow row in gv_Grid.Rows)
        {
            int rowIndex = row.RowIndex;
            string uniqueQuestionNo = gv_Grid.DataKeys[rowIndex]["UniqueQuestionNo"].ToString();
            string[] l_String = { "Transaction", "UniqueAssessmentNo", "QuestionNo" };
            string[] l_StringValue = { "GetSavedResponses", hf_UniqueAssessmentNo.Value, uniqueQuestionNo };
            // The stored procedure returns the saved index as a string. Convert.ToInt32 turns a
            // null result into 0, which selects the hidden first item.
            string l_Option = PhoenixUtils.sub_StoredProcedure_Scalar("p14_TraineeAssessment", l_String, l_StringValue); 
            RadioButtonList rb_Response = (RadioButtonList)row.FindControl("rb_Response");
            // The stored index counts the hidden first item, matching what bt_OnCommand writes, so
            // a saved "2" reselects the second visible option.
            rb_Response.SelectedIndex = System.Convert.ToInt32(l_Option);
            if (rb_Response.SelectedItem != null)
            {
                l_NoOfItemSelected++;//Check for No of Item on Load
            }
        }
        // Submit is enabled only when every row ended up with a selection, and it is explicitly
        // disabled otherwise. This differs from the change handler, which only enables.
        if (l_NoOfItemSelected == gv_Grid.Rows.Count)
        {
            btn_Submit.Enabled = true;
        }
        else
        {
            btn_Submit.Enabled = false;
        } 
    }

    /// <summary>
    /// Reselects stored answers in the completed grid the same way, without any button logic.
    /// </summary>
    protected void LoadCompletedResponses()
    {
        GridView gv_Grid = gv_CompletedAssessment;
        foreach (GridViewRow row in gv_Grid.Rows)
        {
            int rowIndex = row.RowIndex;
            string uniqueQuestionNo = gv_Grid.DataKeys[rowIndex]["UniqueQuestionNo"].ToString();
            string[] l_String = { "Transaction", "UniqueAssessmentNo", "QuestionNo" };
            string[] l_StringValue = { "GetSavedResponses", hf_UniqueAssessmentNo.Value, uniqueQuestionNo };
            string l_Option = PhoenixUtils.sub_StoredProcedure_Scalar("p14_TraineeAssessment", l_String, l_StringValue);
            RadioButtonList rb_Response = (RadioButtonList)row.FindControl("rb_Response");
            rb_Response.SelectedIndex = System.Convert.ToInt32(l_Option);
        }
    }

    /// <summary>
    /// Loads the in-progress class drop-down through the stored procedure's
    /// GetUncompletedAssessments transaction for the current user number. It then rebinds the form
    /// drop-down from its own data source.
    /// </summary>
    protected void RefreshIncompletedClassDropDownList()
    {
        string[] col = { "Transaction", "UserNo" };
        string[] value = { "GetUncompletedAssessments", hf_UserNo.Value };
        PhoenixUtils.sub_DropDownWithCode(ddl_UncompletedAssessmentClass, "p14_TraineeAssessment", col, value);
        ddl_UncompletedAssessmentForm.DataBind();
    }

    /// <summary>
    /// Does the same as RefreshIncompletedClassDropDownList for the completed view, using the
    /// GetCompletedAssessments transaction.
    /// </summary>
    protected void RefreshCompletedClassDropDownList()
    {
        string[] col = { "Transaction", "UserNo" };
        string[] value = { "GetCompletedAssessments", hf_UserNo.Value };
        PhoenixUtils.sub_DropDownWithCode(ddl_CompletedAssessmentClass, "p14_TraineeAssessment", col, value);
        ddl_CompletedAssessmentForm.DataBind();
    }

    public p14_TraineeAssessment()
    {
    }
}
