/*
 * Drives an auditor review page built as a MultiView whose three views are chosen through
 * MenuMain: a list of auditors with counts, the claims of one chosen auditor, and a review form
 * for one claim. The chosen auditor and review are held in the hidden fields hf_AuditorNo and
 * hf_UniqueReviewNo, so they carry across postbacks. Every grid and the form are filled through
 * PhoenixUtils stored procedure calls that take parallel parameter-name and value arrays. Picking
 * an auditor row opens view 1, picking a claim opens view 2 through sub_Menu and
 * sub_Load_ReviewData, and Save, Submit or Close go back to view 1 and refresh both grids.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public class rt_MainPage_LogInAuditor : System.Web.UI.Page
{
    protected ScriptManager sm_ServiceWorkOrder_Detail;
    protected HiddenField hf_UniqueReviewNo;
    protected HiddenField hf_AuditorNo;
    protected Label lbl_AuditorName;
    protected Button btn_Search;
    protected TextBox txt_Name;
    protected Button btn_Name;
    protected Panel pln_top;
    protected Menu MenuMain;
    protected Panel pnl_Menu;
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
    protected TextBox txt_AuditorComments;
    protected RequiredFieldValidator rfv_AuditorComments;
    protected Button btn_Save;
    protected Button btn_Submit;
    protected Button btn_Close;
    protected View view2_Auditor;
    protected MultiView MultiViewMain;
    protected System.Web.UI.HtmlControls.HtmlForm ReviewToolMainPage;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Default auditor number, used only when the session has no SAMUserNo; the session
            // value replaces it.
            hf_AuditorNo.Value = "66029";

            if (Session["SAMUserNo"] != null)
            {
                hf_AuditorNo.Value = Session["SAMUserNo"].ToString();
            }
            // Must run after hf_AuditorNo is set, because sub_load_Claim passes that field to the
            // procedure.
            sub_load_Claim();

            MultiViewMain.ActiveViewIndex = 0;
            // At start only the first menu item is enabled; item 1 is enabled when an auditor row
            // is chosen, and item 2 by sub_Menu when a claim is opened.
            MenuMain.Items[0].Enabled = true;
            MenuMain.Items[0].Selected = true;
            MenuMain.Items[1].Enabled = false;

            string[] procParameters, procValues;
            procParameters = new string[] { "Option" };
            procValues = new string[] { "RTAuditor" };
            // Filled only on the first request; sub_Load_ReviewData and the Save and Submit checks
            // treat the value "0" as no root cause chosen.
            PhoenixUtils.sub_DropDownWithCode(ddl_AuditorRootCause, "ojt_DropDownList", procParameters, procValues);

            txt_Name.Focus();
        }
    }



    /// <summary>
    /// Searches with AuditorNo "0" and Option "1", unlike sub_load_Claim, which passes only the
    /// current auditor number.
    /// </summary>
    protected void btn_Search_Click(object sender, EventArgs e)
    {
        string[] procParameters, procValues;
        procParameters = new string[] { "AuditorNo", "Option" };
        procValues = new string[] { "0", "1" };
        PhoenixUtils.sub_GridView(dgv_Primary, "rt_ClaimList", procParameters, procValues);
    }

    /// <summary>
    /// Runs after each bind of dgv_Primary, so it also reruns whenever sub_load_Claim rebinds the
    /// grid.
    /// </summary>
    protected void dgv_Primary_DataBound(object sender, EventArgs e)
    {
        GridView gv = (GridView)dgv_Primary;
        if (gv.Rows.Count > 0)
        {
            // Called with 2 and 7 before any footer cell is read, so the footer values checked
            // below come from this call.
            UtilsForGridview.CountTotal(gv, 2, 7);
            gv.FooterRow.HorizontalAlign = HorizontalAlign.Center;
            // Null to Empty
            if (gv.FooterRow.Cells[2].Text == "0") gv.FooterRow.Cells[2].Text = "";
            // Footer totals of "0" are blanked so that only non-zero totals show.
            if (gv.FooterRow.Cells[3].Text == "0") gv.FooterRow.Cells[3].Text = "";
            if (gv.FooterRow.Cells[4].Text == "0") gv.FooterRow.Cells[4].Text = "";
            if (gv.FooterRow.Cells[5].Text == "0") gv.FooterRow.Cells[5].Text = "";
            if (gv.FooterRow.Cells[6].Text == "0") gv.FooterRow.Cells[6].Text = "";
            // Footer cell 1 shows the row count, for example 12 rows give "12 auditors".
            gv.FooterRow.Cells[1].Text = gv.Rows.Count.ToString() + " auditors";

            foreach (GridViewRow gvr in gv.Rows)
            {
                // No Record
                if (gvr.Cells[2].Text == "0" && gvr.Cells[3].Text == "0")
                {
                    // A row whose cells 2 and 3 both read "0" gets its last column disabled, so
                    // its command can't be started. This test must come before the blanking below,
                    // because afterwards those cells read "" and not "0".
                    gvr.Cells[ gv.Columns.Count -1].Enabled = false;
                }
                // null to Empty
                if (gvr.Cells[2].Text == "0") gvr.Cells[2].Text = "";
                if (gvr.Cells[3].Text == "0") gvr.Cells[3].Text = "";
                if (gvr.Cells[4].Text == "0") gvr.Cells[4].Text = "";
                if (gvr.Cells[5].Text == "0") gvr.Cells[5].Text = "";
                if (gvr.Cells[6].Text == "0") gvr.Cells[6].Text = "";
            }
        }
        else
        {
            // An empty result replaces the header text with a not-found message and hides the menu
            // panel.
            lbl_AuditorName.Text = "User not found!  - Sam3 Review Tool - Auditor Menu";
            pnl_Menu.Visible = false;
        }
    }


    protected void dgv_Primary_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // The command argument is read as the row index; setting SelectedIndex makes
        // SelectedDataKey return that row's AuditorNo and Auditor keys.
        int index = System.Convert.ToInt16(e.CommandArgument.ToString());
        dgv_Primary.SelectedIndex = index;
        hf_AuditorNo.Value = dgv_Primary.SelectedDataKey["AuditorNo"].ToString();
        lbl_AuditorName.Text = dgv_Primary.SelectedDataKey["Auditor"].ToString();

        // PO list
        string[] procParameters, procValues;
        procParameters = new string[] { "AuditorNo", "Option" };
        procValues = new string[] { hf_AuditorNo.Value, "Auditor" };
        // Binds the chosen auditor's claims with Option "Auditor", the same call sub_Menu repeats
        // on later refreshes.
        PhoenixUtils.sub_GridView(dgv_ClaimByAuditor, "rt_ClaimByAuditor", procParameters, procValues);

        int i = 1;
        MultiViewMain.ActiveViewIndex = i;
        MenuMain.Items[i].Enabled = true;
        MenuMain.Items[i].Selected = true;
    }


    protected void MenuMain_MenuItemClick(object sender, MenuEventArgs e)
    {
        // Each menu item's Value must be a view index as text, for example "1" shows View1.
        int i = int.Parse(e.Item.Value);
        MultiViewMain.ActiveViewIndex = i;
        MenuMain.Items[i].Selected = true;

    }

    // Name Search
    protected void btn_Name_Click(object sender, EventArgs e)
    {
        string[] procParameters, procValues;
        procParameters = new string[] { "AuditorNo", "Option", "NameSearch" };
        procValues = new string[] { "0", "1", txt_Name.Text };
        PhoenixUtils.sub_GridView(dgv_Primary, "rt_ClaimList", procParameters, procValues);
    }

    protected void dgv_ClaimByAuditor_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        int index = System.Convert.ToInt16(e.CommandArgument.ToString());
        dgv_ClaimByAuditor.SelectedIndex = index;

        // Other command names only move the selection and load nothing.
        if (e.CommandName == "Select")
        {
            lbl_ClaimID.Text = dgv_ClaimByAuditor.SelectedDataKey["ClaimID"].ToString();
            hf_UniqueReviewNo.Value = dgv_ClaimByAuditor.SelectedDataKey["UniqueReviewNo"].ToString();

            // sub_Menu shows view 2 and refreshes both lists. The review is then loaded for the
            // key just stored in hf_UniqueReviewNo.
            sub_Menu(int.Parse("2"));
            // Load detail of claim
            sub_Load_ReviewData();
            txt_AuditorComments.Focus();
        }
    }

    /// <summary>
    /// Switches to view i and enables its menu item, then rebinds the current auditor's claims. If
    /// that list is empty, it falls back to view 0. It ends by rebinding the auditor grid, which
    /// reruns dgv_Primary_DataBound.
    /// </summary>
    protected void sub_Menu(int i)
    {
        MultiViewMain.ActiveViewIndex = i;
        MenuMain.Items[i].Enabled = true;
        MenuMain.Items[i].Selected = true;

        // claimList of auditor changed, then refresh
        string[] procParameters, procValues;
        procParameters = new string[] { "AuditorNo", "Option" };
        procValues = new string[] { hf_AuditorNo.Value, "Auditor" };
        PhoenixUtils.sub_GridView(dgv_ClaimByAuditor, "rt_ClaimByAuditor", procParameters, procValues);

        if (dgv_ClaimByAuditor.Rows.Count == 0)
        {
            MultiViewMain.ActiveViewIndex = 0;
            MenuMain.Items[0].Enabled = true;
            MenuMain.Items[0].Selected = true;
        }
        // if number of claimList change --> Reload
        sub_load_Claim();

    }


    // Save satement 
    protected void btn_Save_Click(object sender, EventArgs e)
    {
        // A root cause of "0" counts as none chosen: nothing is written, the warning shows and the
        // view stays as it is.
        if (ddl_AuditorRootCause.SelectedValue != "0")
        {
            lbl_Warning.Visible = false;
            string[] procParameters, procValues;
            // Names and values pair by position. The Transaction value "Save" is the only
            // difference from btn_Submit_Click.
            procParameters = new string[] { "UniqueReviewNo", "AuditorNo", "AuditorAgree", "AuditorRootCauseNo", "AuditorComments", "Option", "Transaction" };
            procValues = new string[] { hf_UniqueReviewNo.Value, hf_AuditorNo.Value, rbt_AuditorAgree.SelectedValue, ddl_AuditorRootCause.SelectedValue, txt_AuditorComments.Text, "Auditor", "Save" };
            PhoenixUtils.sub_StoredProcedure_NonQuery("rt_Rebuttal", procParameters, procValues);
            sub_Menu(int.Parse("1"));
        }
        else lbl_Warning.Visible = true;
        // Runs in both branches, so the review menu item is disabled even when nothing was saved.
        MenuMain.Items[2].Enabled = false;

    }


    // SUBMIT satement 
    protected void btn_Submit_Click(object sender, EventArgs e)
    {
        if (ddl_AuditorRootCause.SelectedValue != "0")
        {
            lbl_Warning.Visible = false;
            string[] procParameters, procValues;
            procParameters = new string[] { "UniqueReviewNo", "AuditorNo", "AuditorAgree", "AuditorRootCauseNo", "AuditorComments", "Option", "Transaction" };
            // Same call as in btn_Save_Click but with Transaction "Submit".
            procValues = new string[] { hf_UniqueReviewNo.Value, hf_AuditorNo.Value, rbt_AuditorAgree.SelectedValue, ddl_AuditorRootCause.SelectedValue, txt_AuditorComments.Text, "Auditor", "Submit" };
            PhoenixUtils.sub_StoredProcedure_NonQuery("rt_Rebuttal", procParameters, procValues);
            sub_Menu(int.Parse("1"));
        }
        else lbl_Warning.Visible = true;
        MenuMain.Items[2].Enabled = false;


    }

    // Close satement 
    protected void btn_Close_Click(object sender, EventArgs e)
    {
        // Writes nothing; it only returns to the claim list with both grids refreshed.
        sub_Menu(int.Parse("1"));
        MenuMain.Items[2].Enabled = false;
    }

    /// <summary>
    /// Passes only AuditorNo, so the grid shows the entry for the current auditor rather than the
    /// wider search list.
    /// </summary>
    protected void sub_load_Claim()
    {
        string[] procParameters, procValues;
        procParameters = new string[] { "AuditorNo" };
        procValues = new string[] { hf_AuditorNo.Value };
        PhoenixUtils.sub_GridView(dgv_Primary, "rt_ClaimList", procParameters, procValues);
    }

    protected void sub_Load_ReviewData()
    {
        string[] procParameters, procValues;
        System.Data.DataTable dtb;

        procParameters = new string[] { "Option", "Transaction", "UniqueReviewNo" };
        procValues = new string[] { "Auditor", "Select", hf_UniqueReviewNo.Value };
        dtb = PhoenixUtils.sub_StoredProcedure_DataTable("rt_Rebuttal", procParameters, procValues);
        // The form is filled only when exactly one row comes back; zero or several rows clear it
        // instead.
        if (dtb.Rows.Count == 1)
        {
            // Selection is cleared first, so a stored AuditorAgree of "0" leaves no radio button
            // chosen.
            rbt_AuditorAgree.SelectedIndex = -1;
            if (dtb.Rows[0]["AuditorAgree"].ToString() != "0") // Mac dinh la '0'
                rbt_AuditorAgree.SelectedValue = dtb.Rows[0]["AuditorAgree"].ToString();
            // The root cause is set only when the list holds more than one item, that is more than
            // the single first entry.
            if (ddl_AuditorRootCause.Items.Count > 1)
                ddl_AuditorRootCause.SelectedValue = dtb.Rows[0]["AuditorRootCauseNo"].ToString();
            txt_AuditorComments.Text = dtb.Rows[0]["AuditorComments"].ToString();

            lbl_ReasonCode.Text = "Reason Code: " + dtb.Rows[0]["ReasonCode"].ToString();
            lbl_ReasonCategory.Text = dtb.Rows[0]["ReasonCategory"].ToString();
            txt_ReasonDescription.Text = dtb.Rows[0]["ReasonDescription"].ToString();
            // "{0:C}" formats both amounts as currency in the current culture.
            lbl_AdjustedPaidAmount.Text = String.Format("{0:C}", dtb.Rows[0]["AdjustedPaidAmount"]);
            lbl_PaidAmount.Text = String.Format("{0:C}", dtb.Rows[0]["PaidAmount"]);
        }
        else
        {
            rbt_AuditorAgree.SelectedIndex = -1; ddl_AuditorRootCause.SelectedIndex = 0; txt_AuditorComments.Text = ""; lbl_ClaimID.Text = "";
        }

    }

    protected void ddl_AuditorRootCause_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Shows the warning while the "0" entry is chosen and hides it for any real root cause,
        // matching the check in Save and Submit.
        if (ddl_AuditorRootCause.SelectedValue == "0")
            lbl_Warning.Visible = true;
        else
            lbl_Warning.Visible = false;
    }

    protected void ddl_AuditorList_SelectedIndexChanged(object sender, EventArgs e)
    {
       
    }

    protected void dgv_ClaimByAuditor_DataBound(object sender, EventArgs e)
    {
        foreach (GridViewRow gridViewRow in dgv_ClaimByAuditor.Rows)
        {
            try
            {
                LinkButton lnk_ClaimID = (LinkButton)gridViewRow.FindControl("lbt_ClaimID");
                // The link's client click calls ShowEtoEDetail2 with the row's first data key, and
                // "return false" keeps the click from posting back. A row where this fails keeps
                // its link unchanged, and the loop goes on to the next row.
                lnk_ClaimID.OnClientClick = "ShowEtoEDetail2('" + dgv_ClaimByAuditor.DataKeys[gridViewRow.RowIndex].Value.ToString() + "'); return false;";
            }
            catch { }
        }
    }
}
