/*
 * Searches audit instances and lets a manager reassign one instance's quality team and auditor. On
 * first load the page puts "QAManager" in the session, sets the title and a default date range,
 * and reads the user number from the session, then looks up the user's name. Each search button
 * clears the other search boxes and rebinds the grid in view 0. Picking a row copies its keys into
 * hidden fields, opens view 1 and fills the team list; changing the team fills the auditor list.
 * The escalate and confirm buttons send those hidden values to stored procedures, then return to
 * view 0 and disable the detail menu item again.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using telririx;
using System.Drawing;
using System.Data.SqlClient;

public partial class p10_Update_Instance : p10_BasePage
{

    protected void Page_Load(object sender, EventArgs e)
    {
        // On postback the user number is restored from the copy saved in view state at the end of
        // the first load, before any button handler reads it.
        if (IsPostBack)
            hf_SamUserNo.Value = ViewState["SamUserNo"] as string;
        if (!IsPostBack)
        {
            Session["ReviewMode"] = "QAManager";

            if (Request.QueryString["MenuTitle"] != null)
            {
                // The query-string title is HTML-encoded before it is shown in the label.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"]);
            }
            else
            {
                lbl_MenuTitle.Text = "QA Manager: Find Files";
            }

            // The default search window runs from 360 days before today up to today, in the
            // server's short date format.
            txt_StartDate.Text = DateTime.Today.AddDays(-360).ToShortDateString();
            txt_EndDate.Text = DateTime.Today.ToShortDateString();

            // A missing or empty session value becomes "0", so Login leaves pnl_Top hidden.
            if (!string.IsNullOrEmpty(Session["SAMUserNo"] as string))
            {
                hf_SamUserNo.Value = Session["SAMUserNo"].ToString();
            }
            else
            {
                hf_SamUserNo.Value = "0";
            }

            Login();
            // This is saved after Login so that later postbacks can restore it in Page_Load.
            ViewState["SamUserNo"] = hf_SamUserNo.Value;

        }

       

    }
    /// <summary>
    /// Only one search box stays filled, because the other two are cleared. Any exception while the
    /// grid rebinds shows a warning, and the detail menu item is disabled whether or not the search
    /// succeeds.
    /// </summary>
    protected void btn_AuditID_Click(object sender, EventArgs e)
    {

        try
        {

            lbl_Warning.Text = "";

            txt_ProcessorID.Text = "";
            txt_AccountNo.Text = "";

            dgv_Primary.Visible = true;

            sub_GoToView(0);

        }
        catch (Exception)
        {

            lbl_Warning.Text = "Invalid value entered!";

        }

        sub_DisableViews();


    }
    protected void btn_ProcessorID_Click(object sender, EventArgs e)
    {

        try
        {

            lbl_Warning.Text = "";

            txt_AuditID.Text = "";
            txt_AccountNo.Text = "";

            dgv_Primary.Visible = true;

            sub_GoToView(0);

        }
        catch (Exception)
        {

            lbl_Warning.Text = "Invalid value entered!";

        }

        sub_DisableViews();


    }
    protected void btn_AccountNo_Click(object sender, EventArgs e)
    {

        try
        {

            lbl_Warning.Text = "";

            txt_AuditID.Text = "";
            txt_ProcessorID.Text = "";

            dgv_Primary.Visible = true;

            sub_GoToView(0);

        }
        catch (Exception)
        {

            lbl_Warning.Text = "Invalid value entered!";

        }

        sub_DisableViews();

    }

    /// <summary>
    /// Typing an audit ID clears the other two criteria even before the button is pressed.
    /// </summary>
    protected void txt_AuditID_TextChanged(object sender, EventArgs e)
    {
        txt_AccountNo.Text = "";
        txt_ProcessorID.Text = "";
    }

    protected void dgv_Primary_DataBound(object sender, EventArgs e)
    {
        // Cells are read by position. With cell 8 = "5", cell 9 = "0" and cell 10 = "13", cell 9
        // first goes blank, then shows "Yes", and the row turns red.
        GridView gv = dgv_Primary;

        foreach (GridViewRow gvr in gv.Rows)
        {
            if (gvr.Cells[9].Text == "0")
            {
                gvr.Cells[9].Text = "";
            }

            if (gvr.Cells[8].Text != "0" && gvr.Cells[10].Text == "13")
            {
                gvr.Cells[9].Text = "Yes";
            }

            if (gvr.Cells[10].Text == "13")
            {
                gvr.ForeColor = Color.Red;
            }

            // Cell 8 is blanked last so that the "Yes" check above still sees its "0".
            if (gvr.Cells[8].Text == "0")
            {
                gvr.Cells[8].Text = "";
            }
        }

        if (gv.Rows.Count > 0)
        {
            gv.FooterStyle.BackColor = Color.White;
            gv.FooterStyle.ForeColor = Color.Black;
        }

    }

    protected void MenuMain_MenuItemClick(Object sender, MenuEventArgs e)
    {
        // The menu item's value is used as the view index, and Parse throws if it is not an
        // integer.
        int li_Index = Int32.Parse(e.Item.Value);

        MultiViewMain.ActiveViewIndex = li_Index;

        if (li_Index == 0)
        {
            sub_DisableViews();

           
        }

    }

    protected void dgv_Primary_SelectedIndexChanged(object sender, EventArgs e)
    {

        ddl_QualityTeam.SelectedIndex = -1;

        ddl_Auditor.SelectedIndex = -1;
        // The row's data keys are kept in hidden fields because sub_GoToView clears the grid
        // selection, and later postbacks still need the instance.
        hf_UniqueInstanceNo.Value = dgv_Primary.SelectedDataKey["UniqueInstanceNo"].ToString();
        hf_StageNo.Value = dgv_Primary.SelectedDataKey["StageNo"].ToString();
        hf_AuditTypeNo.Value = dgv_Primary.SelectedDataKey["AuditTypeNo"].ToString();
        hf_BuddyGroupNo.Value = dgv_Primary.SelectedDataKey["BuddyGroupNo"].ToString();

        sub_GoToView(1);
        uc_FindCase.Refresh(hf_UniqueInstanceNo.Value);

        PhoenixUtils.sub_DropDownWithNumber(ddl_QualityTeam, "p10_List_LookupCode",
                     new string[] { "Option" ,"UniqueInstanceNo", "AuditTypeNo", "BuddyGroupNo" },
                     new string[] { "QualityTeam", hf_UniqueInstanceNo.Value, hf_AuditTypeNo.Value, hf_BuddyGroupNo.Value });

        // Editing is offered only at stage "0" for a manager. Otherwise only the panel is hidden,
        // and the lists and button keep their previous Enabled state.
        if (hf_StageNo.Value == "0" && hf_QAManager.Value == "1")
        {
            pnl_Buttons.Visible = true;
            ddl_QualityTeam.Enabled = true;
            ddl_Auditor.Enabled = true;
            btn_EscalateAuditor.Enabled = true;
            
        }
        else
        {
            pnl_Buttons.Visible = false;
          
        }
    }

    protected void btn_EscalateAuditor_Click(object sender, EventArgs e)
    {
       
        // Unlike confirm, escalation passes no user number.
        PhoenixUtils.sub_StoredProcedure_NonQuery("p10_Update_AuditInstance",
            new string[] { "UniqueInstanceNo", "AuditorNo", "TeamNo" },
            new string[] { hf_UniqueInstanceNo.Value, ddl_Auditor.SelectedValue, ddl_QualityTeam.SelectedValue });

        sub_GoToView(0);
        sub_DisableViews();
    }

    protected void sub_GoToView(int i)
    {
        // The grid is rebound and its selection cleared, so clicking the same row again raises
        // SelectedIndexChanged.
        MenuMain.Items[i].Enabled = true;
        MultiViewMain.ActiveViewIndex = i;
        MenuMain.Items[i].Selected = true;
        dgv_Primary.DataBind();
        dgv_Primary.SelectedIndex = -1;
    }

    protected void btn_Return_Click(object sender, EventArgs e)
    {

        sub_GoToView(0);
        sub_DisableViews();
    }

    protected void btn_ConfirmAuditor_Click(object sender, EventArgs e)
    {
        PhoenixUtils.sub_StoredProcedure_NonQuery("p10_Update_Auditor",
             new string[] { "UniqueInstanceNo", "AuditorNo", "UserNo", "TeamNo" },
             new string[] { hf_UniqueInstanceNo.Value, ddl_Auditor.SelectedValue, hf_SamUserNo.Value, ddl_QualityTeam.SelectedValue });

        sub_GoToView(0);
        sub_DisableViews();
    }

    protected void Login()
    {
        try
        {

            string Admin = hf_SamUserNo.Value;



            // Any failure here, including a non-numeric user number, ends in the catch, which
            // shows "not found!".
            lbl_UserName.Text = PhoenixUtils.sub_StoredProcedure_Scalar("p10_Read_UserNo",
                         new string[] { "Option", "UserNo" },
                         new string[] { "UserNo", Admin });

            // A value outside the Int16 range throws, and the name already found is then
            // overwritten with "not found!".
            if (Convert.ToInt16(hf_SamUserNo.Value) > 0)
            {
                pnl_Top.Visible = true;
            }


        }
        catch (Exception)
        {
            lbl_UserName.Text = "not found!";

        }


    }



    protected void sub_DisableViews()
    {
        // Only the detail view's menu item is disabled, so the search view stays reachable.
        MenuMain.Items[1].Enabled = false;

       
    }

    protected void ddl_QualityTeam_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The auditor choices depend on both the selected instance and the chosen team.
        PhoenixUtils.sub_DropDownWithNumber(ddl_Auditor, "p10_List_LookupCode",
                         new string[] { "Option", "UniqueInstanceNo", "TeamNo" },
                         new string[] { "Auditor", hf_UniqueInstanceNo.Value, ddl_QualityTeam.SelectedValue });
    }
    
}
