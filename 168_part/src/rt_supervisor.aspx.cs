/*
 * Shows claims grouped by auditor and lets a user record an auditor's response to each claim. The
 * first view lists auditors from rt_ClaimList. Clicking a stage button on an auditor row loads
 * that auditor's claims at that stage into the second view. Selecting a claim opens the third
 * view, which loads the review and, for later stages, the trainer data, and saves or submits the
 * auditor's answer through rt_Rebuttal. The hidden fields hf_AuditorNo, hf_StageNo and
 * hf_UniqueReviewNo carry the current selection across postbacks, and menu items are enabled or
 * disabled to match the view the user may reach.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using System.Web.Profile;

/// <summary>
/// Implements IRequiresSessionState so the page can read Session["SAMUserNo"] on its first load.
/// </summary>
public class rt_Supervisor : System.Web.UI.Page, IRequiresSessionState
{
    protected Label lbl_MenuTitle;
    protected Panel pn_MenuTitle;
    protected ScriptManager sm_ServiceWorkOrder_Detail;
    protected HiddenField hf_UniqueReviewNo;
    protected HiddenField hf_AuditorNo;
    protected HiddenField hf_StageNo;
    protected Label lbl_AuditorName;
    protected Menu MenuMain;
    protected Panel One;
    protected GridView dgv_Primary;
    protected View View0_OJTList;
    protected GridView dgv_ClaimByAuditor;
    protected View View1;
    protected RadioButtonList rbt_AuditorAgree;
    protected RequiredFieldValidator rfv_AuditorAgree;
    protected DropDownList ddl_AuditorRootCause;
    protected Label lbl_Warning;
    protected Label lbl_ClaimID;
    protected Label lbl_ReasonCode;
    protected Label lbl_ReasonCategory;
    protected TextBox txt_ReasonDescription;
    protected Label Label2;
    protected Label lbl_PaidAmount;
    protected Label Label1;
    protected Label lbl_AdjustedPaidAmount;
    protected Label Label3;
    protected TextBox txt_AuditorComments;
    protected RequiredFieldValidator rfv_AuditorComments;
    protected GridView dgv_ReasonComment;
    protected Button btn_Save;
    protected Button btn_Submit;
    protected Button btn_Close;
    protected Label lbl_Trainer;
    protected RadioButtonList rbt_TrainerAgree;
    protected DropDownList ddl_TrainerRootCause;
    protected Label Label4;
    protected TextBox txt_TrainerComments;
    protected Panel pnl_Trainer;
    protected Table tbl_Review;
    protected View view2_Auditor;
    protected MultiView MultiViewMain;
    protected HtmlForm ReviewToolMainPage;

    protected DefaultProfile Profile
    {
        // Casts Context.Profile to DefaultProfile for typed access to the profile.
        get { return (DefaultProfile)Context.Profile; }
    }
    protected HttpApplication ApplicationInstance
    {
        get { return Context.ApplicationInstance; }
    }



    protected void Page_Load(object sender, EventArgs e)
    {
        // Setup runs only on the first request; on postbacks the labels, grids and dropdowns keep
        // their values from view state.
        if (!IsPostBack)
        {

            // Label.Text is rendered without encoding, so the query-string title is HTML-encoded
            // before display.
            this.lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"]);
            // Defaults to "0" when there is no session user; dgv_Primary_RowCommand later replaces
            // it with the auditor chosen in the grid.
            this.hf_AuditorNo.Value ="0" ;
            if (Session["SAMUserNo"] != null)
            {
                this.hf_AuditorNo.Value = Session["SAMUserNo"].ToString();
            }



             sub_load_Claim();


            // Both root-cause dropdowns are filled from the same list with the same "RTAuditor"
            // option, so auditor and trainer codes share one value set.
            PhoenixUtils.sub_DropDownWithCode(ddl_AuditorRootCause, "ojt_DropDownList", new string[] { "Option" }, new string[] { "RTAuditor" });
            PhoenixUtils.sub_DropDownWithCode(ddl_TrainerRootCause, "ojt_DropDownList", new string[] { "Option" }, new string[] { "RTAuditor" });
        }
    }

    protected void btn_Search_Click(object sender, EventArgs e)
    {

        PhoenixUtils.sub_GridView(dgv_Primary, "rt_ClaimList", new string[] { "AuditorNo", "Option" }, new string[] { "0", "1" });
    }
    protected void dgv_Primary_DataBound(object sender, EventArgs e)
    {
        GridView dgv = dgv_Primary;
        // The footer is edited only when the grid has rows.
        if (dgv.Rows.Count > 0)
        {
            UtilsForGridview.CountTotal(dgv, 2, 7);
            dgv.FooterRow.HorizontalAlign = HorizontalAlign.Center;
            // Footer cells 2 to 6 that hold "0" are blanked, so columns with nothing to count show
            // as empty rather than zero.
            if (dgv.FooterRow.Cells[2].Text == "0") dgv.FooterRow.Cells[2].Text = "";
            if (dgv.FooterRow.Cells[3].Text == "0") dgv.FooterRow.Cells[3].Text = "";
            if (dgv.FooterRow.Cells[4].Text == "0") dgv.FooterRow.Cells[4].Text = "";
            if (dgv.FooterRow.Cells[5].Text == "0") dgv.FooterRow.Cells[5].Text = "";
            if (dgv.FooterRow.Cells[6].Text == "0") dgv.FooterRow.Cells[6].Text = "";

            // Cell 1 shows the row count, for example 12 rows gives "12 auditors".
            dgv.FooterRow.Cells[1].Text = dgv.Rows.Count.ToString() + " auditors";
        }
    }
    protected void dgv_Primary_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // CommandArgument holds the clicked row index; it is set as SelectedIndex so
        // SelectedDataKey reads that row's keys.
        int index = System.Convert.ToInt16(e.CommandArgument.ToString());
        dgv_Primary.SelectedIndex = index;
        hf_AuditorNo.Value = dgv_Primary.SelectedDataKey["AuditorNo"].ToString();
        // Data key 1 is used as the auditor's display name, so the grid's DataKeyNames must list
        // it second after AuditorNo.
        lbl_AuditorName.Text = dgv_Primary.SelectedDataKey[1].ToString();
        // The command name carries the stage number rather than a command word, so each stage
        // button filters the claim list by its own stage; sub_Menu reuses the stored value.
        hf_StageNo.Value = e.CommandName;

        string[] alColumns = { "AuditorNo", "Option", "StageNo" };
        string[] alValues = { hf_AuditorNo.Value, "Auditor", hf_StageNo.Value };
        PhoenixUtils.sub_GridView(dgv_ClaimByAuditor, "rt_ClaimByAuditor", alColumns, alValues);

        
        int i = 1;
        this.MultiViewMain.ActiveViewIndex = i;
        this.MenuMain.Items[i].Enabled = true;
        this.MenuMain.Items[i].Selected = true;


    }
    protected void MenuMain_MenuItemClick(object sender, MenuEventArgs e)
    {

        // The menu item's Value is used as the view index, so menu values must follow the order of
        // views in MultiViewMain.
        int i = int.Parse(e.Item.Value);
        this.MultiViewMain.ActiveViewIndex = i;
        this.MenuMain.Items[i].Selected = true;
        // Returning to the list reloads it and disables the detail item, so the detail view can be
        // reopened only by selecting a claim.
        if (i == 0)
        {
            PhoenixUtils.sub_GridView(dgv_Primary, "rt_ClaimList", new string[] { "AuditorNo", "Option" }, new string[] { "0", "Auditor" });
            this.MenuMain.Items[2].Enabled = false;
        }
    }
    protected void dgv_ClaimByAuditor_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        int index = System.Convert.ToInt16(e.CommandArgument.ToString());
        dgv_ClaimByAuditor.SelectedIndex = index;
       
        // Only the "Select" command acts; other commands just move the selected row.
        if (e.CommandName == "Select")
        {
           
            this.hf_UniqueReviewNo.Value = this.dgv_ClaimByAuditor.SelectedDataKey["UniqueReviewNo"].ToString();
            string StageNo = dgv_ClaimByAuditor.SelectedDataKey["StageNo"].ToString();
            lbl_ClaimID.Text = dgv_ClaimByAuditor.SelectedDataKey["ClaimID"].ToString() + " // Status: " + dgv_ClaimByAuditor.SelectedDataKey["Stage"].ToString();
            
            // sub_Menu(2) rebinds the claim grid and the auditor list; if the grid comes back
            // empty it switches to view 0, but the explicit switch to view 2 below replaces that
            // choice.
            sub_Menu(2);


            PhoenixUtils.sub_GridView(dgv_ReasonComment, "rt_ReturnToAuditor", new string[] { "UniqueReviewNo", "Option" },new string[] { this.hf_UniqueReviewNo.Value, "Read" });
            sub_Load_ReviewData();
            txt_AuditorComments.Focus();

            // Stage decides the layout: stage 12 shows the trainer panel with auditor inputs
            // locked; stage 5 hides the trainer panel and locks the inputs; stage 1 or 0 leaves
            // the inputs editable with no trainer panel.
            if (Convert.ToInt16(StageNo) > 9)
            {
                sub_Load_TrainerData();
                pnl_Trainer.Visible = true;
            }
            else
            {
                pnl_Trainer.Visible = false;
            }

            if (Convert.ToInt16(StageNo) > 1)
            {
                txt_AuditorComments.ReadOnly = true;
                ddl_AuditorRootCause.Enabled = false;
                rbt_AuditorAgree.Enabled = false;
                btn_Save.Enabled = false;
                btn_Submit.Enabled = false;
               
                
            }
            else
            {
                txt_AuditorComments.ReadOnly = false;
                ddl_AuditorRootCause.Enabled = true;
                rbt_AuditorAgree.Enabled = true;
                btn_Save.Enabled = true;
                btn_Submit.Enabled = true;
            }
            if (Convert.ToInt16(StageNo) == 0)
            {
                // At stage 0 any agreement loaded by sub_Load_ReviewData is cleared, so the user
                // must pick an answer again.
                rbt_AuditorAgree.SelectedIndex  = -1 ;
            }

            this.MultiViewMain.ActiveViewIndex = 2;
            this.MenuMain.Items[2].Enabled = true;
            this.MenuMain.Items[2].Selected = true;
        }

    }


    /// <summary>
    /// Shows view i, rebinds the claim grid for the stored auditor and stage, and falls back to
    /// view 0 when nothing is left, then refreshes the auditor list.
    /// </summary>
    protected void sub_Menu(int i)
    {
        this.MultiViewMain.ActiveViewIndex = i;
        this.MenuMain.Items[i].Enabled = true;
        this.MenuMain.Items[i].Selected = true;


        string[] alColumns = { "AuditorNo", "Option", "StageNo" };
        string[] alValues = { hf_AuditorNo.Value, "Auditor", hf_StageNo.Value };
        PhoenixUtils.sub_GridView(dgv_ClaimByAuditor, "rt_ClaimByAuditor", alColumns, alValues);
        // For example, once submitting moves the last claim out of its stage, the grid is empty
        // and the user is sent back to the auditor list.
        if (dgv_ClaimByAuditor.Rows.Count ==0)
        {
            this.MultiViewMain.ActiveViewIndex = 0;
            this.MenuMain.Items[0].Enabled = true;
            this.MenuMain.Items[0].Selected = true;
        }

        sub_load_Claim();
    }
    protected void btn_Save_Click(object sender, EventArgs e)
    {

        // "0" is the placeholder root cause; saving is blocked and the warning is shown until a
        // real cause is chosen.
        if (ddl_AuditorRootCause.SelectedValue != "0")
        {
            this.lbl_Warning.Visible = false;
            
                // Column names and values are matched by position, so both arrays must keep the
                // same order and length.
                string[] alColumns = { "UniqueReviewNo", "AuditorNo", "AuditorAgree", "AuditorRootCauseNo", "AuditorComments", "Option", "Transaction" };
                string[] alValues = { this.hf_UniqueReviewNo.Value, hf_AuditorNo.Value, this.rbt_AuditorAgree.SelectedValue, this.ddl_AuditorRootCause.SelectedValue, this.txt_AuditorComments.Text, "Auditor", "Save" };
                // Save and Submit send the same fields and differ only in the Transaction value.
                PhoenixUtils.sub_StoredProcedure_NonQuery("rt_Rebuttal", alColumns, alValues);

                sub_Menu(1);
                
        }
        else
        {

            this.lbl_Warning.Visible = true;
            
        }

        // This runs in both branches, so the detail menu item is disabled even when the warning is
        // shown.
        this.MenuMain.Items[2].Enabled = false;
    }
    protected void btn_Submit_Click(object sender, EventArgs e)
    {

        if (ddl_AuditorRootCause.SelectedValue != "0")
        {
            this.lbl_Warning.Visible = false;


            string[] alColumns = { "UniqueReviewNo", "AuditorNo", "AuditorAgree", "AuditorRootCauseNo", "AuditorComments", "Option", "Transaction" };
            string[] alValues = { this.hf_UniqueReviewNo.Value, hf_AuditorNo.Value, this.rbt_AuditorAgree.SelectedValue, this.ddl_AuditorRootCause.SelectedValue, this.txt_AuditorComments.Text, "Auditor", "Submit" };
            PhoenixUtils.sub_StoredProcedure_NonQuery("rt_Rebuttal", alColumns, alValues);


            sub_Menu(1);
      
        }
        else
        {

            this.lbl_Warning.Visible = true;
        }

        this.MenuMain.Items[2].Enabled = false;
    }
    protected void btn_Close_Click(object sender, EventArgs e)
    {
        // sub_Menu(1) rebinds the claim grid and may switch to view 0 when it is empty; the lines
        // below then force view 1 regardless.
        sub_Menu(1);
        this.MenuMain.Items[2].Enabled = false;
        int i = 1;
        this.MultiViewMain.ActiveViewIndex = i;
        this.MenuMain.Items[i].Enabled = true;
    }
    protected void sub_load_Claim()
    {

        string[] alColumns = { "AuditorNo", "Option" };
        
        string[] alValues = { "0", "Auditor"};
        // AuditorNo is always "0" here, independent of hf_AuditorNo.
        PhoenixUtils.sub_GridView(dgv_Primary, "rt_ClaimList", alColumns, alValues);
    }
    protected void sub_Load_ReviewData()
    {

        string[] alColumns = { "Option", "Transaction", "UniqueReviewNo" };

        string[] alValues = { "Auditor", "Select", this.hf_UniqueReviewNo.Value };

        DataTable dt = PhoenixUtils.sub_StoredProcedure_DataTable("rt_Rebuttal", alColumns, alValues);
        // Fields are filled only when exactly one row comes back; zero or several rows clear the
        // inputs and the claim label instead.
        if (dt.Rows.Count == 1)
        {
            // An AuditorAgree of "0" means no answer yet, so the current radio selection is kept.
            if (dt.Rows[0]["AuditorAgree"].ToString() != "0") this.rbt_AuditorAgree.SelectedValue = dt.Rows[0]["AuditorAgree"].ToString(); 
            // The root cause is set only once the dropdown holds more than one item.
            if (ddl_AuditorRootCause.Items.Count > 1) this.ddl_AuditorRootCause.SelectedValue = dt.Rows[0]["AuditorRootCauseNo"].ToString();
            this.txt_AuditorComments.Text = dt.Rows[0]["AuditorComments"].ToString();
            this.lbl_ReasonCode.Text = "Reason Code: " + dt.Rows[0]["ReasonCode"].ToString();
            this.lbl_ReasonCategory.Text = dt.Rows[0]["ReasonCategory"].ToString();
            this.txt_ReasonDescription.Text = dt.Rows[0]["ReasonDescription"].ToString();
            // The {0:C} format renders the amounts as currency under the current culture.
            this.lbl_AdjustedPaidAmount.Text = String.Format("{0:C}", dt.Rows[0]["AdjustedPaidAmount"]);
            this.lbl_PaidAmount.Text = String.Format("{0:C}", dt.Rows[0]["PaidAmount"]);

        }
        else
        {
            this.rbt_AuditorAgree.SelectedIndex  = -1;
            this.ddl_AuditorRootCause.SelectedIndex = 0;
            this.txt_AuditorComments.Text = "";
            this.lbl_ClaimID.Text = "";
        }
    }
    protected void ddl_AuditorRootCause_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Mirrors the save check so the warning updates as soon as the dropdown changes.
        if (ddl_AuditorRootCause.SelectedValue == "0")
        {
            this.lbl_Warning.Visible = true;
        }
        else
        {

            this.lbl_Warning.Visible = false;
        }

    }


    protected void dgv_ClaimByAuditor_DataBound(object sender, EventArgs e)
    {
        // Each row's lbt_ClaimID link calls ShowEtoEDetail2 with that row's first data key;
        // "return false" stops the postback so only the client-side detail opens.
        foreach (GridViewRow gr in dgv_ClaimByAuditor.Rows)
        {
            try
            {
                LinkButton lbt = (LinkButton)gr.FindControl("lbt_ClaimID");
                lbt.OnClientClick = "ShowEtoEDetail2('" + dgv_ClaimByAuditor.DataKeys[gr.RowIndex].Value.ToString() + "'); return false;";
            }
            catch { }


        }
    }
    /// <summary>
    /// Mirrors sub_Load_ReviewData with Option "Trainer"; the trainer dropdown is set without
    /// checking its item count.
    /// </summary>
    protected void sub_Load_TrainerData()
    {

        string[] alColumns = { "Option", "Transaction", "UniqueReviewNo" };

        string[] alValues = { "Trainer", "Select", this.hf_UniqueReviewNo.Value };

        DataTable dt = PhoenixUtils.sub_StoredProcedure_DataTable("rt_Rebuttal", alColumns, alValues);
        if (dt.Rows.Count == 1)
        {
            if (dt.Rows[0]["TrainerAgree"].ToString() != "0") this.rbt_TrainerAgree.SelectedValue = dt.Rows[0]["TrainerAgree"].ToString();
            
            this.ddl_TrainerRootCause.SelectedValue = dt.Rows[0]["TrainerRootCauseNo"].ToString();
            this.txt_TrainerComments.Text = dt.Rows[0]["TrainerComments"].ToString();

            
        }
        else
        {
            // Zero or several rows clear the trainer inputs to their blank state.
            this.rbt_TrainerAgree.SelectedIndex = -1;
            this.ddl_TrainerRootCause.SelectedIndex = 0;
            this.txt_TrainerComments.Text = "";
        }
    }

}
