/*
 * Shows a user's questions and answers in two grids, filtered by a date range and by whether only
 * the user's own items or all items are listed. On first load it puts a default seven-day range
 * and the user number into hidden fields, then looks up the user's name. A row command either
 * switches the MultiView to the details view, passing it the row's instance number, or opens a
 * child page in a modal iframe. Closing that popup rebinds both grids. The radio list swaps both
 * grids' data sources together, and the Go button copies the checked dates into the hidden fields.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Profile;

public partial class p10_SME_QA_Journal : p10_BasePage, System.Web.SessionState.IRequiresSessionState
{
    protected DefaultProfile Profile
    {
        get
        {
            return (DefaultProfile)this.Context.Profile;
        }
    }

    protected HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // The default range runs from seven days before today through today, so it covers
            // eight calendar days.
            txt_StartDate.Text = DateTime.Today.AddDays(-7).ToShortDateString();
            txt_EndDate.Text = DateTime.Today.ToShortDateString();

            // The hidden fields keep the last accepted range apart from the editable text boxes.
            hf_StartDate.Value = txt_StartDate.Text;
            hf_EndDate.Value = txt_EndDate.Text;

            if (Request.QueryString["MenuTitle"] != null)
            {
                // The title from the query string is HTML-encoded before it is shown. Without that
                // parameter, a fixed title is used.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"]);
            }
            else
            {
                lbl_MenuTitle.Text = "SME QA Journal";
            }

            // A missing or empty session value falls back to user number 4.
            if (Session["SAMUserNo"] != null && Session["SAMUserNo"] as string != "")
                hf_SamUserNo.Value = Session["SAMUserNo"].ToString();
            else
                hf_SamUserNo.Value = "4"; //Open Access to Navigation Page

            // Must run after the hidden field is set, because Login reads the user number from it.
            Login();
        }
    }

    protected void Login()
    {
        try
        {
            string uid = hf_SamUserNo.Value;

            // Parameter names and values go in two arrays matched by index: Option pairs with
            // "UserNo", and UserNo pairs with the user number.
            string[] array1 = new string[2];
            array1[0] = "Option";
            array1[1] = "UserNo";

            string[] array2 = new string[2];
            array2[0] = "UserNo";
            array2[1] = uid;

            lbl_UserName.Text = PhoenixUtils.sub_StoredProcedure_Scalar("p10_Read_UserNo", array1, array2);

            // Convert.ToInt16 throws for non-numeric text or values above 32767. The catch then
            // shows "not found!" and the top panel is not made visible. For "4", the check is 4 >
            // 0, so the panel is shown.
            if (Convert.ToInt16(uid) > 0)
              {
                 pnl_Top.Visible = true;
              }
        }
        catch (Exception)
        {
            lbl_UserName.Text = "not found!";
        }
    }

    //..Menu

    protected void MenuMain_MenuItemClick(object sender, MenuEventArgs e)
    {
        // Each menu item's value is the index of the view to show. Item 1 is disabled on view 0
        // and enabled on view 1.
        int iMenu = int.Parse(e.Item.Value);
        MultiViewMain.ActiveViewIndex = iMenu;

        if (iMenu == 0)
        {
            MenuMain.Items[1].Enabled = false;
        }

        if (iMenu == 1)
        {
            MenuMain.Items[1].Enabled = true;
        }
    }

    protected void sub_GoToView(int i)
    {
        MenuMain.Items[i].Enabled = true;
        MultiViewMain.ActiveViewIndex = i;
        MenuMain.Items[i].Selected =  true;
    }

    protected void btn_Return_Click(object sender, EventArgs e)
    {
        sub_GoToView(0);
        // Keeps the rule from the menu handler that item 1 stays disabled while view 0 is shown.
        MenuMain.Items[1].Enabled = false;
    }

    //..Question

    protected void dgv_Question_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            Button ed = e.Row.FindControl("btn_Edit") as Button;
            // The button depends on which source the grid is bound to. Only the all-questions
            // source gives an enabled Answer button; the own-questions source gives a disabled
            // View button.
            if (dgv_Question.DataSourceID == sql_Question.ID)
            {
                ed.Text = "Answer";
                ed.CommandName = "Answer";
                ed.Enabled = true;
            }
            else
            {
                ed.Text = "View";
                ed.CommandName = "View";
                ed.Enabled = false;
            }
        }
    }

    protected void common_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        GridView dg = sender as GridView;
        // SelectedDataKey follows SelectedIndex, so the index must be set first. The grid's data
        // keys must include UniqueInstanceNo, UniqueQANo and StageNo.
        dg.SelectedIndex = (int)Convert.ToInt16(e.CommandArgument.ToString());
        string instanceNo = dg.SelectedDataKey["UniqueInstanceNo"].ToString();

        if (e.CommandName == "Select")
        {
            sub_GoToView(1);
            uc_p10_DetailsView.InstanceNo = instanceNo;
        }
        else
        {
            // Any command other than Select or Answer opens the read-only page.
            string URL = (e.CommandName == "Answer") ? "p10_SME_Answer.aspx" : "p10_SME_ReadOnly.aspx";

            pnl_iframeView.Attributes.Add("class", "visible");
            pnl_iframeView.Visible = true;

            ifm_Child.Attributes.Add("src", URL + "?UniqueInstanceNo=" + instanceNo
                                           + "&UserNo="            + hf_SamUserNo.Value
                                           + "&UniqueQANo="       + dg.SelectedDataKey["UniqueQANo"].ToString()
                                           + "&StageNo="         + dg.SelectedDataKey["StageNo"]
                                           );

            mpe_iFramePage.Show();
        }
    }

    protected void btn_CloseQuestion_Click(object sender, EventArgs e)
    {
        // Clearing the class and src and hiding the panel resets the popup. Rebinding both grids
        // then picks up what the child page changed.
        pnl_iframeView.Attributes.Remove("class");
        ifm_Child.Attributes.Remove("src");
        pnl_iframeView.Visible = false;
        
        dgv_Question.DataBind();
        dgv_Answer.DataBind();
    }

    protected void ibt_Excel_Click(object sender, ImageClickEventArgs e)
    {
        // Export runs only when the grid has rows; an empty grid does nothing.
        if (dgv_Question.Rows.Count > 0)
        {
            PhoenixUtils.exportToExcel(dgv_Question, lbl_Question.Text);
        }
    }

    //..Answer
    protected void ibt_Excel_Click2(object sender, ImageClickEventArgs e)
    {
        if (dgv_Answer.Rows.Count > 0)
        {
            PhoenixUtils.exportToExcel(dgv_Answer, lbl_Answer.Text);
        }
    }

    //..Filter

    protected void rbt_QuestionStatus_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The value "1" picks the own-item sources, and any other value picks the all-item
        // sources. Both grids always switch as a pair.
        if (rbt_QuestionStatus.SelectedValue == "1") //Reading my question:: from question master
        {
            dgv_Question.DataSourceID = sql_MyQuestion.ID;
            dgv_Answer.DataSourceID = sql_MyAnswer.ID;
        }
        else  //Reading all questions:: from question master
        {
            dgv_Question.DataSourceID = sql_Question.ID;
            dgv_Answer.DataSourceID = sql_Answer.ID;
        }

        dgv_Question.DataBind();
        dgv_Answer.DataBind();
    }

    protected void btn_Go_Click(object sender, EventArgs e)
    {
        if (this.Page.IsValid)
        {
            //If a user enter a bad/wrong date format string, it will use the last seven days by default.
            DateTime StartDate, EndDate;
            // Both dates must match MM/dd/yyyy exactly in en-US, so an entry with a two-digit year
            // fails. If either date fails, both text boxes are reset to the default seven-day
            // range before being copied.
            bool StartDateValid = DateTime.TryParseExact(txt_StartDate.Text, "MM/dd/yyyy", 
                                                        new System.Globalization.CultureInfo("en-US"), 
                                                        System.Globalization.DateTimeStyles.None, out StartDate);
            bool EndDateValid = DateTime.TryParseExact(txt_EndDate.Text, "MM/dd/yyyy", 
                                                        new System.Globalization.CultureInfo("en-US"), 
                                                        System.Globalization.DateTimeStyles.None, out EndDate);

            if (StartDateValid == false || EndDateValid == false)
            {
                txt_StartDate.Text = DateTime.Today.AddDays(-7).ToShortDateString();
                txt_EndDate.Text = DateTime.Today.ToShortDateString();
            }

            hf_StartDate.Value = txt_StartDate.Text;
            hf_EndDate.Value = txt_EndDate.Text;
        }
    }
}
