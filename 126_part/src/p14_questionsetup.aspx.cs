/*
 * Drives a question-maintenance page built from a menu-switched MultiView, a question list grid, a
 * details view and SQL data sources. On first load it fills the header and user fields and binds
 * the list, and the later postback handlers mostly toggle visibility between the list, the detail
 * panel and the history view. Selecting a row shows that question read-only; the add link switches
 * the same details view to Insert mode, where two server validators check the responses and the
 * question name before the data source inserts and the list rebinds.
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

public partial class p14_QuestionSetup : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs only on the first request, so postbacks keep the labels and hidden field from view
        // state instead of resetting them.
        if (!IsPostBack)
        {
            if (Request.QueryString["MenuTitle"] != null)
            {
                // The query-string title is HTML-encoded before display; without the parameter a
                // fixed title is used.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"]);
            }
            else
            {
                lbl_MenuTitle.Text = "Question Setup";
            }
            //Display User Name and User No (hidden)
            if (Session["SAMUserName"] != null)
            {
                lbl_UserName.Text = Session["SAMUserName"].ToString();
            }
            // A missing or empty session user number falls back to "2" in the hidden field.
            if (Session["SAMUserNo"] == null || Session["SAMUserNo"].ToString() == "")
            {
                hf_UserNo.Value = "2";
            }
            else
            {
                hf_UserNo.Value = Session["SAMUserNo"].ToString();
            }

            //Call sub-routine to bind data to GridView
            sub_Reload();

        }
    }
    //Event Handler when clicking menu item
    protected void MenuMain_MenuItemClick(object sender, MenuEventArgs e)
    {
        // The menu item's Value is used as a view index, so each item value must be a numeric
        // string; int.Parse throws otherwise.
        int i = int.Parse(e.Item.Value);
        MultiViewMain.ActiveViewIndex = i;
    }


    /* <Server Side Validation> (Inserting)*/
    protected void ServerValidation(object sender, ServerValidateEventArgs e)
    {
        //Find Controls
        TextBox question = (TextBox)dv_QuestionDetail.FindControl("tb_QuestionName");
        // The fifth response is read from the control with ID tb_TextBox6.
        TextBox response1 = (TextBox)dv_QuestionDetail.FindControl("tb_TextBox1");
        TextBox response2 = (TextBox)dv_QuestionDetail.FindControl("tb_TextBox2");
        TextBox response3 = (TextBox)dv_QuestionDetail.FindControl("tb_TextBox3");
        TextBox response4 = (TextBox)dv_QuestionDetail.FindControl("tb_TextBox4");
        TextBox response5 = (TextBox)dv_QuestionDetail.FindControl("tb_TextBox6");
        RadioButton rb1 = (RadioButton)dv_QuestionDetail.FindControl("rb_Answer1");
        RadioButton rb2 = (RadioButton)dv_QuestionDetail.FindControl("rb_Answer2");
        RadioButton rb3 = (RadioButton)dv_QuestionDetail.FindControl("rb_Answer3");
        RadioButton rb4 = (RadioButton)dv_QuestionDetail.FindControl("rb_Answer4");
        RadioButton rb5 = (RadioButton)dv_QuestionDetail.FindControl("rb_Answer5");


        // A checked radio button whose response box is blank fails first; only if that passes is
        // the case of no radio checked reported.
        if ((rb1.Checked && string.IsNullOrWhiteSpace(response1.Text)) || (rb2.Checked && string.IsNullOrWhiteSpace(response2.Text)) || (rb3.Checked && string.IsNullOrWhiteSpace(response3.Text)) || (rb4.Checked && string.IsNullOrWhiteSpace(response4.Text)) || (rb5.Checked && string.IsNullOrWhiteSpace(response5.Text)))
        {
            // IsValid is never set to true here, so the result stays at its incoming value unless
            // a check fails; each later failing check overwrites the validator text, so the last
            // failure found is the one shown.
            e.IsValid = false;
            ((CustomValidator)dv_QuestionDetail.FindControl("customValidator1")).Text = "* TextBox for selected Response cannot be empty";
        }
        else if ((!rb1.Checked && !rb2.Checked && !rb3.Checked && !rb4.Checked && !rb5.Checked))
        {
            e.IsValid = false;
            ((CustomValidator)dv_QuestionDetail.FindControl("customValidator1")).Text = "* Select a Response ";
        }



        // Responses must be filled from the first box onward with no gaps. Example: "A", blank,
        // "C" passes this check but fails the next with the second-box message.
        if (string.IsNullOrWhiteSpace(response1.Text) && (!string.IsNullOrWhiteSpace(response2.Text) || !string.IsNullOrWhiteSpace(response3.Text) || !string.IsNullOrWhiteSpace(response4.Text) || !string.IsNullOrWhiteSpace(response5.Text) || !string.IsNullOrWhiteSpace(response2.Text)))
        {
            e.IsValid = false;
            ((CustomValidator)dv_QuestionDetail.FindControl("customValidator1")).Text = "* First TextBox cannot be empty";
        }
        else if (string.IsNullOrWhiteSpace(response2.Text) && (!string.IsNullOrWhiteSpace(response3.Text) || !string.IsNullOrWhiteSpace(response4.Text) || !string.IsNullOrWhiteSpace(response5.Text) || !string.IsNullOrWhiteSpace(response1.Text)))
        {
            ((CustomValidator)dv_QuestionDetail.FindControl("customValidator1")).Text = "* Second TextBox cannot be empty";
            // Because response1 is in this condition, a lone first response also fails here, so
            // any filled response requires at least the first two.
            e.IsValid = false;
        }
        else if (string.IsNullOrWhiteSpace(response3.Text) && (!string.IsNullOrWhiteSpace(response4.Text) || !string.IsNullOrWhiteSpace(response5.Text)))
        {
            e.IsValid = false;
            ((CustomValidator)dv_QuestionDetail.FindControl("customValidator1")).Text = "* Third TextBox cannot be empty";
        }
        else if (string.IsNullOrWhiteSpace(response4.Text) && !string.IsNullOrWhiteSpace(response5.Text))
        {
            e.IsValid = false;
            ((CustomValidator)dv_QuestionDetail.FindControl("customValidator1")).Text = "* Fourth TextBox cannot be empty";
        }

        // Checked last, so an empty question name replaces every other message.
        if (string.IsNullOrWhiteSpace(question.Text))
        {
            e.IsValid = false;
            ((CustomValidator)dv_QuestionDetail.FindControl("customValidator1")).Text = "* QuestionName cannot be empty";
        }
    }
    /* </Server Side Validation> (Inserting)*/
    //Go Question History
    protected void btn_History_Click(object sender, EventArgs e)
    {
        //update visibility
        MultiViewMain.ActiveViewIndex = 1;
        // Also selects the matching menu item so the menu highlight follows the view switch.
        MenuMain.Items[1].Selected = true;
    }

    /* <Search Button> */
    protected void btn_Search_Click(object sender, EventArgs e)
    {

        //update visibility
        MenuMain.Items[1].Enabled = false;

        //reload data to GridView
        sub_Reload();
    }
    /* </Search Button> */
    //Reload Panel
    protected void sub_Reload()
    {
        //update visibility
        MenuMain.Items[1].Enabled = false;
        // Hides the detail area and rebinds the list; resetting SelectedIndex to -1 leaves no row
        // marked as the current question.
        pnl_Secondary.Visible = false;

        //reload gridview dgv_QuestionList
        dgv_QuestionList.DataBind();
        dgv_QuestionList.SelectedIndex = -1;
    }

    /* <Add New Question Button> */
    protected void lb_AddNewQuestion_Click(object sender, EventArgs e)
    {
        //update visibility
        lb_AddNewQuestion.Visible = false;
        // Hides the add link and history button while inserting, and the details view is bound
        // before being switched to Insert mode.
        pnl_Secondary.Visible = true;
        btn_History.Visible = false;
        dv_QuestionDetail.Visible = true;

        //Rebind data to dv_QuestionDetail
        dv_QuestionDetail.DataBind();

        //change mode to Insert new data
        dv_QuestionDetail.ChangeMode(DetailsViewMode.Insert);

    }
    /* </Add New Question Button> */
    /* <Cancel Button - Insert>  */
    protected void bt_CancelInsert_Click(object sender, EventArgs e)
    {
        // Hides the detail area and restores the add link; the update and edit cancel handlers
        // below do the same.
        dv_QuestionDetail.Visible = false;
        pnl_Secondary.Visible = false;
        lb_AddNewQuestion.Visible = true;
    }
    /* </Cancel Button - Insert>  */
    /* <Cancel Button - Update>  */
    protected void bt_CancelUpdate_Click(object sender, EventArgs e)
    {
        dv_QuestionDetail.Visible = false;
        pnl_Secondary.Visible = false;
        lb_AddNewQuestion.Visible = true;
    }
    /* </Cancel Button - Update>  */
    /* <Cancel Button - Edit>  */
    protected void bt_CancelEdit_Click(object sender, EventArgs e)
    {
        dv_QuestionDetail.Visible = false;
        pnl_Secondary.Visible = false;
        lb_AddNewQuestion.Visible = true;
    }
    /* </Cancel Button - Edit>  */
    /*<SQl DataSource sql_dvQuestion Inserted Event>*/
    protected void sql_dvQuestion_Inserted(object sender, SqlDataSourceStatusEventArgs e)
    {

        //Reload dgv_QuestionList
        dgv_QuestionList.DataBind();

        //update visibility
        dv_QuestionDetail.Visible = false;
        // Runs after the insert command, so the list rebinds to include the new row before the
        // form is hidden.
        lb_AddNewQuestion.Visible = true;
    }
    /*<SQl DataSource sql_dvQuestion Inserted Event>*/

    protected void dgv_History_DataBound(object sender, EventArgs e)
    {

    }

    protected void dgv_AssessmentFormList_DataBound(object sender, EventArgs e)
    {
        GridView gv = dgv_AssessmentFormList;
        // Rows.Count counts only the data rows rendered on the current page, so the label shows
        // whenever at least one row appears.
        if (gv.Rows.Count > 0)
        {
            lbl_Secondary.Visible = true;
        }
        else
        {
            lbl_Secondary.Visible = false;
        }
    }
    //Question Was Selected (Change View)
    protected void dgv_QuestionList_SelectedIndexChanged(object sender, EventArgs e)
    {
        //update visibility
        MenuMain.Items[1].Enabled = true;

        // Selecting a question enables the history menu item and shows its details with the
        // history button.
        pnl_Secondary.Visible = true;
        btn_History.Visible = true;
        dv_QuestionDetail.Visible = true;

        // Forces ReadOnly before binding so an Insert or Edit mode left from earlier does not
        // carry over to the newly selected question.
        if(dv_QuestionDetail.CurrentMode != DetailsViewMode.ReadOnly)
        { dv_QuestionDetail.ChangeMode(DetailsViewMode.ReadOnly); }

        //Reload dv_QuestionDetail
        dv_QuestionDetail.DataBind();
        lb_AddNewQuestion.Visible = true;
    }
    //Select Status Response
    protected void rbt_SelectStatus_SelectedIndexChanged(object sender, EventArgs e)
    {
        //update visibility
        MenuMain.Items[1].Enabled = false;

        // Changing the status filter hides the detail area and disables history, since the
        // selected question may no longer be in the list.
        dv_QuestionDetail.Visible = false;
        pnl_Secondary.Visible = false;
        lb_AddNewQuestion.Visible = true;
    }
    /* <DetailView Data Binding Defualt Value> (Inserting)*/
    protected void dv_QuestionDetail_DataBound(object sender, EventArgs e)
    {

         // New questions start with the status box checked; in other modes the bound value is
         // kept.
         if (dv_QuestionDetail.CurrentMode == DetailsViewMode.Insert)
        {
          CheckBox  cb_Status = (CheckBox)dv_QuestionDetail.FindControl("cb_Status");
            cb_Status.Checked = true;
            
        }
    }
    /* </DetailView Data Binding Defualt Value> (Inserting)*/
    /* <Server Side Validation - Check Completed Assessment Form Exesited Questions> (Insert,Update) */
    protected void cv_QuestionName_ServerValidate(object source, ServerValidateEventArgs e)
    {
        // Passes the entered name to the check query and reads QuestionCount from its first row,
        // comparing it as a string.
        try
        {

            //Bind Data
            sql_CheckQuestionName.SelectParameters["QuestionName"].DefaultValue = ((TextBox)dv_QuestionDetail.FindControl("tb_QuestionName")).Text;
            DataView dv = (DataView)sql_CheckQuestionName.Select(DataSourceSelectArguments.Empty);
            //Find Control CheckBox
            CheckBox cb_Status = (CheckBox)dv_QuestionDetail.Rows[3].FindControl("cb_Status");
            // Count "0" is valid; a nonzero count is valid only when the status box is unchecked.
            // Example: count "2" with status checked fails, unchecked passes.
            if (dv[0]["QuestionCount"].ToString() == "0")
            {
                e.IsValid = true;
            }
            else if (dv[0]["QuestionCount"].ToString() != "0")
            {
                if (cb_Status.Checked == false)
                {
                    e.IsValid = true;
                }
                else
                {
                    e.IsValid = false;
                }
            }

        }
        catch (Exception)
        {
            // Any exception, such as an empty result, a missing control in the fourth detail row
            // or a failed cast, makes the name invalid.
            e.IsValid = false;
        }
    }
    /* </Server Side Validation - Check Completed Assessment Form Exesited Questions> (Insert,Update) */
}
