/*
 * Backs a page for finding case instances, selecting one from a grid, and then viewing, deleting,
 * rolling back or editing it. On first load it sets a review-mode session flag, a default date
 * range and the user number. It carries the user number across postbacks through view state into a
 * hidden field. The three search buttons clear each other's boxes, rebind the grid through
 * sub_GoToView(0) and disable the detail menu items. Selecting a row stores its instance and stage
 * numbers in hidden fields, which the detail view, the delete and rollback procedures and the edit
 * iframe all read later.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml.Linq;
using AjaxControlToolkit;

public partial class p10_Find_Instance : p10_BasePage
{
    //----------------------------------------------------------------------------------------------
    protected void Page_Load(object sender, EventArgs e)
    {
        // Event subscriptions are not kept between requests, so this runs on every load, postbacks
        // included; without it sub_HasSMEQuestion would never re-enable menu item 2.
        uc_SME_QnA.uc_HasSMEQuestions += new EventHandler(sub_HasSMEQuestion);

        // On postback the user number is restored from view state, so it always holds the value
        // set during the first load.
        if (IsPostBack)
            hf_SamUserNo.Value = ViewState["SamUserNo"] as string;
        if (!IsPostBack)
        {
            Session["ReviewMode"] = "QAManager";

            if (Request.QueryString["MenuTitle"] != null)
            { lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"]); }
            else
            { lbl_MenuTitle.Text = "QA Manager: Find Files"; }
            // The default search window runs from 360 days ago to today, formatted as the server
            // culture's short date.
            txt_StartDate.Text = DateTime.Today.AddDays(-360).ToShortDateString();
            txt_EndDate.Text = DateTime.Today.ToShortDateString();
            // A missing or empty session user falls back to "0", which Login treats as no user, so
            // pnl_Top stays hidden.
            if (Session["SAMUserNo"] != null && (Session["SAMUserNo"] as string) != "")
            { hf_SamUserNo.Value = Session["SAMUserNo"].ToString(); }
            else
            { hf_SamUserNo.Value = "0"; }
            // Login reads hf_SamUserNo, so it must run after the field is set, and view state is
            // saved after both.
            Login();
            ViewState["SamUserNo"] = hf_SamUserNo.Value;
         }

    }
    //----------------------------------------------------------------------------------------------
    protected void btn_AduitID_Click(object sender, EventArgs e)
    {
        // Only the audit ID box keeps its value before the grid rebinds. An exception from the
        // rebind shows a warning instead.
        try
        {
            lbl_Warning.Text = "";
            txt_AuditorID.Text = "";
            txt_ProcessorID.Text = "";
            dgv_Primary.Visible = true;
            sub_GoToView(0);
        }
        catch (Exception) { lbl_Warning.Text = "Invalid value entered!"; }

        // This runs whether or not the rebind succeeded, leaving only the grid view reachable.
        sub_DisableViews();
    }
    //----------------------------------------------------------------------------------------------
    protected void btn_ProcessorID_Click(object sender, EventArgs e)
    {
        // Same pattern as the audit ID search, keeping only the processor ID box.
        try
        {

            lbl_Warning.Text = "";
            txt_AuditID.Text = "";
            txt_AuditorID.Text = "";
            dgv_Primary.Visible = true;
            sub_GoToView(0);
        }
        catch (Exception) { lbl_Warning.Text = "Invalid value entered!"; }

        sub_DisableViews();
    }
    //----------------------------------------------------------------------------------------------
    protected void btn_AuditorID_Click(object sender, EventArgs e)
    {
        // Same pattern, keeping only the auditor ID box.
        try
        {
            lbl_Warning.Text = "";
            txt_AuditID.Text = "";
            txt_ProcessorID.Text = "";
            dgv_Primary.Visible = true;
            sub_GoToView(0);
        }
        catch (Exception) { lbl_Warning.Text = "Invalid value entered!"; }

        sub_DisableViews();
    }
    //----------------------------------------------------------------------------------------------
    protected void txt_AuditID_TextChanged(object sender, EventArgs e)
    {
        // Typing an audit ID clears the other two criteria.
        txt_AuditorID.Text = "";
        txt_ProcessorID.Text = "";
    }
    //----------------------------------------------------------------------------------------------
    protected void dgv_Primary_DataBound(object sender, EventArgs e)
    {
        // Cells are read by position. For example, with column 8 "3", column 9 "0" and column 10
        // "12", column 9 becomes "Yes" and the row turns red. With column 8 "0", column 9 is
        // blanked and stays blank.
        GridView gv = dgv_Primary;

        foreach (GridViewRow row in gv.Rows)
        {
            if (row.Cells[9].Text == "0") row.Cells[9].Text = "";
            // Column 8 must be tested here before it is blanked below; once blank it would no
            // longer equal "0" and would wrongly produce "Yes".
            if (row.Cells[8].Text != "0" && row.Cells[10].Text == "12") row.Cells[9].Text = "Yes";


            if (row.Cells[10].Text == "12") row.ForeColor = System.Drawing.Color.Red;
            if (row.Cells[8].Text == "0") row.Cells[8].Text = "";

        }

        if (gv.Rows.Count > 0)
        {
            gv.FooterStyle.BackColor = System.Drawing.Color.White;
            gv.FooterStyle.ForeColor = System.Drawing.Color.Black;
        }
    }

    //----------------------------------------------------------------------------------------------
    protected void MenuMain_MenuItemClick(object sender, MenuEventArgs e)
    {
        // Menu item values are view indexes, and int.Parse throws if a value is not numeric.
        // Choosing 0 returns to the grid and locks the detail items.
        int i = int.Parse(e.Item.Value);
        MultiViewMain.ActiveViewIndex = i;

        if (i == 0)
            sub_DisableViews();
    }
    //----------------------------------------------------------------------------------------------
    protected void dgv_Primary_SelectedIndexChanged(object sender, EventArgs e)
    {
        // These keys must be among the grid's DataKeyNames, or the lookup fails.
        hf_UniqueInstanceNo.Value = dgv_Primary.SelectedDataKey["UniqueInstanceNo"].ToString();
        hf_StageNo.Value = dgv_Primary.SelectedDataKey["StageNo"].ToString();

        sub_GoToView(1);
        // Item 2 stays disabled until sub_HasSMEQuestion enables it.
        MenuMain.Items[2].Enabled = false;

        uc_FindCase.Refresh(hf_UniqueInstanceNo.Value);
        uc_SME_QnA.Refresh(hf_UniqueInstanceNo.Value, hf_FileSME.Value);
        ((Control)uc_SME_QnA).Visible = true;

        // Fills the rollback stage dropdown for the selected instance.
        PhoenixUtils.sub_DropDownWithNumber(ddl_StageNo, "p10_RollBackStage", new[] { "UniqueInstanceNo" }, new[] { hf_UniqueInstanceNo.Value });

        pnl_DeletedCase.Visible = false;
        pnl_RollbackCase.Visible = false;

        // sub_GoToView has just made the buttons visible, so this overrides it: actions appear
        // only for stage "12" when hf_QAManager is "1".
        if (hf_StageNo.Value == "12" && hf_QAManager.Value == "1")
        {
            pnl_Buttons.Visible = true;
        }
        else
        {
            pnl_Buttons.Visible = false;
        }
    }

    //----------------------------------------------------------------------------------------------
    protected void btn_Delete_Click(object sender, EventArgs e)
    {
        // Delete and rollback share the page, so each button shows its own panel and confirm
        // button and hides the other's.
        pnl_DeletedCase.Visible = true;
        pnl_RollbackCase.Visible = false;
        btn_ConfirmDeleteCase.Visible = true;
        btn_ConfirmRollBackCase.Visible = false;
        txt_CommentsDeleteCase.Focus();
        ddl_StageNo.Visible = false;
    }

    //----------------------------------------------------------------------------------------------
    protected void btn_Edit_Click(object sender, EventArgs e)
    {
        pnl_iframeView.Attributes.Add("class", "visible");
        pnl_iframeView.Visible = true;
        // The edit page opens in an iframe inside the modal popup, with the instance and user
        // numbers on the query string.
        ifm_Child.Attributes.Add("src", "p10_UpdateErrorLevel.aspx?UniqueInstanceNo=" + hf_UniqueInstanceNo.Value
        +"&SamUserNo=" + hf_SamUserNo.Value);
        mpe_iFramePage.Show();
    }

    //----------------------------------------------------------------------------------------------
    protected void btn_RollBack_Click(object sender, EventArgs e)
    {
        ddl_StageNo.Visible = true;
        btn_ConfirmRollBackCase.Visible = true;
        btn_ConfirmDeleteCase.Visible = false;
        pnl_DeletedCase.Visible = false;
        pnl_RollbackCase.Visible = true;
        txt_CommentsRollback.Focus();
    }

    //----------------------------------------------------------------------------------------------
    protected void ddl_StageNo_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Only moves focus, so the user can type rollback comments right after choosing a stage.
        txt_CommentsRollback.Focus();

    }
    //----------------------------------------------------------------------------------------------
    protected void sub_GoToView(int i)
    {
        // Enables and selects menu item i, rebinds the grid and clears its selection. It then
        // resets the delete and rollback controls and comment text, so no half-finished action
        // survives a view change.
        MenuMain.Items[i].Enabled = true;
        MultiViewMain.ActiveViewIndex = i;
        MenuMain.Items[i].Selected = true;
        dgv_Primary.DataBind();
        dgv_Primary.SelectedIndex = -1;
        pnl_Buttons.Visible = true;
        pnl_DeletedCase.Visible = false;
        pnl_RollbackCase.Visible = false;
        btn_ConfirmDeleteCase.Visible= false;
        txt_CommentsDeleteCase.Text = "";
        txt_CommentsRollback.Text = "";
        ddl_StageNo.Visible = false;
        btn_ConfirmRollBackCase.Visible = false;
    }
    //----------------------------------------------------------------------------------------------
    protected void btn_Return_Click(object sender, EventArgs e)
    {
        btn_ConfirmDeleteCase.Visible = false;
        sub_GoToView(0);
        sub_DisableViews();
    }

    //----------------------------------------------------------------------------------------------
    protected void btn_ConfirmDeleteCase_Click(object sender, EventArgs e)
    {
        // Deletes the instance stored at selection time, recording the user and comments, then
        // returns to the refreshed grid.
        PhoenixUtils.sub_StoredProcedure_NonQuery("p10_Delete_Instance",

                                          new[] { "UniqueInstanceNo", "UserNo", "Comments" },
                                          new[] { hf_UniqueInstanceNo.Value, hf_SamUserNo.Value, txt_CommentsDeleteCase.Text });
        sub_GoToView(0);
        sub_DisableViews();
    }
    //----------------------------------------------------------------------------------------------
    protected void btn_ConfirmRollBackCase_Click(object sender, EventArgs e)
    {
        // The rollback target comes from the dropdown filled when the row was selected.
        PhoenixUtils.sub_StoredProcedure_NonQuery("p10_RollBack",
                                          new[] { "UniqueInstanceNo", "RollbackStageNo", "UserNo", "Comments" },
                                          new[] { hf_UniqueInstanceNo.Value, ddl_StageNo.SelectedValue, hf_SamUserNo.Value, txt_CommentsRollback.Text });
        sub_GoToView(0);
        sub_DisableViews();
    }

    //----------------------------------------------------------------------------------------------
    protected void Login()
    {
        try
        {
            String sSAM = hf_SamUserNo.Value;
            // Looks up the user's display name with the "UserNo" option.
            lbl_UserName.Text = PhoenixUtils.sub_StoredProcedure_Scalar("p10_Read_UserNo", new[] { "Option", "UserNo" }, new[] { "UserNo", sSAM });

            // Convert.ToInt16 throws on non-numeric or out-of-range input. The catch then replaces
            // the name with "not found!" and leaves pnl_Top hidden.
            if (Convert.ToInt16(hf_SamUserNo.Value)>0)
            {
                pnl_Top.Visible = true;
            }
        }
        catch (Exception) { lbl_UserName.Text = "not found!"; }
    }

    //----------------------------------------------------------------------------------------------
    protected void btn_SaveQuestion_Click(object sender, EventArgs e)
    {
        // Removing the class and source closes the iframe view; saving also refreshes the case
        // display, closing does not.
        pnl_iframeView.Attributes.Remove("class");
        ifm_Child.Attributes.Remove("src");
        uc_FindCase.Refresh(hf_UniqueInstanceNo.Value);
    }
    //----------------------------------------------------------------------------------------------
    protected void btn_CloseQuestion_Click(object sender, EventArgs e)
    {
        pnl_iframeView.Attributes.Remove("class");
        ifm_Child.Attributes.Remove("src");
    }

    //----------------------------------------------------------------------------------------------
    void sub_HasSMEQuestion(object sender, EventArgs e)
    {
        // Raised by uc_SME_QnA, this enables the SME question view.
        MenuMain.Items[2].Enabled = true;
    }
    //----------------------------------------------------------------------------------------------


    protected void sub_DisableViews()
    {
        // Items 1 and 2 show details of a selected row, so they are locked whenever the selection
        // is cleared.
        MenuMain.Items[1].Enabled = false;
        MenuMain.Items[2].Enabled = false;
    }

}
