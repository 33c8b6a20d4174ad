/*
 * Lets a trainer review audited claims. On first load it resolves the trainer from the session,
 * checks them with the rt_Validation procedure, and lists their claims in dgv_Primary. Choosing an
 * auditor row fills dgv_ClaimByAuditor with that auditor's claims. Choosing a claim there checks
 * that no other trainer holds it, then loads the auditor's and the trainer's rebuttal data into
 * the review view. Save and Submit write the trainer's answers through rt_Rebuttal. The MultiView
 * has three views, switched by MenuMain and sub_Menu; the trainer and review numbers kept in
 * ViewState carry state across postbacks.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Data.SqlClient;

public class rt_MainPage_Trainer : System.Web.UI.Page
{
    protected ScriptManager sm_ServiceWorkOrder_Detail;
    /// <summary>
    /// The hidden fields keep the selected review, auditor, trainer and claim across postbacks;
    /// save, submit and the data loads read the ViewState copies of the trainer and review numbers
    /// instead.
    /// </summary>
    protected HiddenField hf_UniqueReviewNo;
    protected HiddenField hf_AuditorNo;
    protected HiddenField hf_TrainerNo;
    protected HiddenField hf_ClaimID;
    protected HiddenField hf_Trainer;
    protected Label lbl_AuditorName;
    protected TextBox txt_StartDate;
    protected ImageButton ibt_StartDate;
    protected AjaxControlToolkit.CalendarExtender cal_StartDate;
    protected TextBox txt_StopDate;
    protected ImageButton ibt_StopDate;
    protected AjaxControlToolkit.CalendarExtender cal_StopDate;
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
    protected Label lbl_Auditor;
    protected RadioButtonList rbt_AuditorAgree;
    protected DropDownList ddl_AuditorRootCause;
    protected Label lbl_Warning;
    protected Label lbl_ClaimID;
    protected Label lbl_ReasonCode;
    protected Label lbl_ReasonCategory;
    protected TextBox txt_ReasonDescription;
    protected Label Label2;
    protected Label lbl_PaidAmount;
    protected Label Label3;
    protected Label lbl_AdjustedPaidAmount;
    protected TextBox txt_AuditorComments;
    protected Button btn_Close1;
    protected Label lbl_Trainer;
    protected RadioButtonList rbt_TrainerAgree;
    protected DropDownList ddl_TrainerRootCause;
    protected TextBox txt_TrainerComments;
    protected Button btn_Save;
    protected Button btn_Submit;
    protected Button btn_Close;
    protected Table tbl_Review;
    protected View view2_Auditor;
    protected MultiView MultiViewMain;
    protected HtmlForm ReviewToolMainPage;

    /// <summary>
    /// Runs its setup only on the first request, because postbacks rely on the ViewState and
    /// control state it sets up.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // With no SAMUserNo in session, the trainer number stays "0" and is still passed to
            // rt_Validation.
            hf_TrainerNo.Value = "0";
            if (Session["SAMUserNo"] != null)
            {
                hf_TrainerNo.Value = Session["SAMUserNo"].ToString();
            }
            // Later handlers read the trainer number from ViewState rather than from the session,
            // so it stays fixed for the life of the page.
            ViewState["TrainerNo"] = hf_TrainerNo.Value;

            string[] strParam, strVal;
            strParam = new string[1] { "TrainerNo" };
            strVal = new string[1] { hf_TrainerNo.Value };
            // The scalar result is either the trainer's display name or the literal "NotFound",
            // which decides whether the page is usable at all.
            hf_Trainer.Value = PhoenixUtils.sub_StoredProcedure_Scalar("rt_Validation", strParam, strVal);
            if (hf_Trainer.Value != "NotFound")
            {
                sub_load_Claim();
                strParam = new string[1] { "Option" };
                string[] strOption = new string[1] { "RTAuditor" };

                // Both root-cause dropdowns are filled from the same "RTAuditor" option list, so
                // an auditor's and a trainer's root-cause numbers come from one code set.
                PhoenixUtils.sub_DropDownWithCode(ddl_AuditorRootCause, "ojt_DropDownList", strParam, strOption);
                PhoenixUtils.sub_DropDownWithCode(ddl_TrainerRootCause, "ojt_DropDownList", strParam, strOption);
                lbl_AuditorName.Text = "Trainer: " + hf_Trainer.Value;

            }
            else
            {
                lbl_AuditorName.Text = "User not found!  - Sam3 Review Tool - Trainer Menu";
                // Hiding the menu panel leaves an unknown user with only the message and no way to
                // switch views.
                pnl_Menu.Visible = false;
            }
        }
    }    

    protected void btn_Search_Click(object sender, EventArgs e)
    {
        string[] strParam, strVal;
        strParam = new string[2] { "AuditorNo", "Option" };
        strVal = new string[2] { "0", "1" };
        PhoenixUtils.sub_GridView(dgv_Primary, "rt_ClaimList", strParam, strVal);
    }
    
    /// <summary>
    /// Formats dgv_Primary after binding: fills the footer, blanks zero counts and enables the last
    /// column per row.
    /// </summary>
    protected void dgv_Primary_DataBound(object sender, EventArgs e)
    {
        GridView gv = dgv_Primary;
        if (gv.Rows.Count > 0)
        {
            // After the footer totals are computed, footer cells 2 to 6 that read "0" are shown
            // empty.
            UtilsForGridview.CountTotal(gv, 2, 7);
            gv.FooterRow.HorizontalAlign = HorizontalAlign.Center;
            if (gv.FooterRow.Cells[2].Text == "0")
            {
                gv.FooterRow.Cells[2].Text = "";
            }
            if (gv.FooterRow.Cells[3].Text == "0")
            {
                gv.FooterRow.Cells[3].Text = "";
            }
            if (gv.FooterRow.Cells[4].Text == "0")
            {
                gv.FooterRow.Cells[4].Text = "";
            }
            if (gv.FooterRow.Cells[5].Text == "0")
            {
                gv.FooterRow.Cells[5].Text = "";
            }
            if (gv.FooterRow.Cells[6].Text == "0")
            {
                gv.FooterRow.Cells[6].Text = "";
            }
            // The count is of rows on the grid as bound, for example 4 rows gives "4 auditors".
            gv.FooterRow.Cells[1].Text = gv.Rows.Count.ToString() + " auditors";
            foreach (GridViewRow gvr in gv.Rows)
            {
                // The last column is enabled only when cells 4, 5 and 6 all have text; this test
                // runs before zeros are blanked, so with cells 4 to 6 reading "3", "0", "1" the
                // column is enabled and cell 5 is then cleared.
                gvr.Cells[gv.Columns.Count - 1].Enabled = false;
                if ((gvr.Cells[4].Text != "")
                    && (gvr.Cells[5].Text != "")
                    && (gvr.Cells[6].Text != ""))
                {
                    gvr.Cells[gv.Columns.Count - 1].Enabled = true;
                }

                if (gvr.Cells[2].Text == "0")
                {
                    gvr.Cells[2].Text = "";
                }
                if (gvr.Cells[3].Text == "0")
                {
                    gvr.Cells[3].Text = "";
                }
                if (gvr.Cells[4].Text == "0")
                {
                    gvr.Cells[4].Text = "";
                }
                if (gvr.Cells[5].Text == "0")
                {
                    gvr.Cells[5].Text = "";
                }
                if (gvr.Cells[6].Text == "0")
                {
                    gvr.Cells[6].Text = "";
                }
            }
        }        
    }
    
    /// <summary>
    /// The command argument is parsed as a row index and made the selected row, so SelectedDataKey
    /// can supply the auditor number (key "AuditorNo") and the name shown in the label (key index
    /// 1).
    /// </summary>
    protected void dgv_Primary_RowCommand(object sender, GridViewCommandEventArgs e)
    {        
        GridView gvr = dgv_Primary;
        int ID = Convert.ToInt16(e.CommandArgument.ToString());
        gvr.SelectedIndex = ID;
        
        hf_AuditorNo.Value = gvr.SelectedDataKey["AuditorNo"].ToString();
        lbl_AuditorName.Text = "Auditor: " + gvr.SelectedDataKey[1].ToString();
        
        string[] strParam, strVal;
        strParam = new string[2] { "AuditorNo", "Option" };
        strVal = new string[2] { hf_AuditorNo.Value, "Trainer" };
        PhoenixUtils.sub_GridView(dgv_ClaimByAuditor, "rt_ClaimByAuditor", strParam, strVal);
        int i = 1;
        // Switches to view 1 and enables its menu item, so the auditor's claim list can also be
        // reached from the menu afterwards.
        MultiViewMain.ActiveViewIndex = i;
        MenuMain.Items[i].Enabled = true;
        MenuMain.Items[i].Selected = true;
    }
    
    /// <summary>
    /// The menu item's Value is the view index; 0 reloads the trainer's list, 1 rebinds the claims
    /// of the auditor last picked in hf_AuditorNo, and 2 only switches the view.
    /// </summary>
    protected void MenuMain_MenuItemClick(object sender, MenuEventArgs e)
    {
        int i = int.Parse(e.Item.Value);
        MultiViewMain.ActiveViewIndex = i;
        MenuMain.Items[i].Selected = true;
        if (i == 0)
        {
            sub_load_Claim();
        }
        if (i == 1)
        {
            string[] strParam, strVal;
            strParam = new string[2] { "AuditorNo", "Option" };
            strVal = new string[2] { hf_AuditorNo.Value, "Trainer" };
            PhoenixUtils.sub_GridView(dgv_ClaimByAuditor, "rt_ClaimByAuditor", strParam, strVal);
        }
    }
    /// <summary>
    /// Same listing as the search button, plus the typed text passed as NameSearch.
    /// </summary>
    protected void btn_Name_Click(object sender, EventArgs e)
    {
        string[] strParam, strVal;
        strParam = new string[3] { "AuditorNo", "Option", "NameSearch" };
        strVal = new string[3] { "0", "1", txt_Name.Text };
        PhoenixUtils.sub_GridView(dgv_Primary, "rt_ClaimList", strParam, strVal);
    }

    /// <summary>
    /// Selecting a claim stores its ClaimID and UniqueReviewNo before anything else, because
    /// rt_IsAvailable and both data loads read the review number from ViewState.
    /// </summary>
    protected void dgv_ClaimByAuditor_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        GridView gvr = dgv_ClaimByAuditor;
        int ID = Convert.ToInt16(e.CommandArgument.ToString());
        gvr.SelectedIndex = ID;        
       
        switch (e.CommandName)
        {
            case "Select":
                {
                    string strR = "";
                    hf_ClaimID.Value = gvr.SelectedDataKey["ClaimID"].ToString();
                    hf_UniqueReviewNo.Value = gvr.SelectedDataKey["UniqueReviewNo"].ToString();
                    ViewState["UniqueReviewNo"] = hf_UniqueReviewNo.Value;

                    string[] strParam, strVal;
                    strParam = new string[2] { "TrainerNo", "UniqueReviewNo" };
                    strVal = new string[2] { Convert.ToString(ViewState["TrainerNo"]), Convert.ToString(ViewState["UniqueReviewNo"]) };
                    // rt_IsAvailable returns "-" when the claim is free; any other value is shown
                    // as the name of the trainer holding it, and the handler stays on the claim
                    // list instead of opening the review.
                    strR = PhoenixUtils.sub_StoredProcedure_Scalar("rt_IsAvailable", strParam, strVal);
                    if (strR != "-")
                    {                        
                        lbl_AuditorName.Text = "Trainer " + strR + " is already working on this claim!";
                        strParam = new string[2] {"AuditorNo","Option"};
                        strVal = new string[2] {hf_AuditorNo.Value, "Trainer"};
                        PhoenixUtils.sub_GridView(dgv_ClaimByAuditor, "rt_ClaimByAuditor", strParam, strVal);
                        int i = 1;
                        MultiViewMain.ActiveViewIndex = i;
                        MenuMain.Items[i].Enabled = true;
                        MenuMain.Items[i].Selected = true;
                        return;
                    }
                    
                    // For StageNo "20" every trainer input and both Save and Submit are disabled,
                    // so the review opens read-only; any other stage re-enables them, which is
                    // needed because the controls keep their state between selections.
                    if (gvr.SelectedDataKey["StageNo"].ToString() == "20")
                    {
                        rbt_TrainerAgree.Enabled = false;
                        ddl_TrainerRootCause.Enabled = false;
                        txt_TrainerComments.ReadOnly = true;
                        btn_Save.Enabled = false;
                        btn_Submit.Enabled = false;
                    }
                    else
                    {
                        rbt_TrainerAgree.Enabled = true;
                        ddl_TrainerRootCause.Enabled = true;
                        txt_TrainerComments.ReadOnly = false;
                        btn_Save.Enabled = true;
                        btn_Submit.Enabled = true;
                    }

                    lbl_ClaimID.Text = gvr.SelectedDataKey["ClaimID"].ToString() + " // Status: " + gvr.SelectedDataKey["Stage"].ToString();
                    hf_UniqueReviewNo.Value = gvr.SelectedDataKey["UniqueReviewNo"].ToString();
                    // sub_Menu rebinds the claim grid, so all SelectedDataKey values are read
                    // before this call; if the rebound grid is empty it falls back to view 0.
                    sub_Menu(2);                    
                    sub_Load_AuditorData();                                
                    sub_Load_TrainerData();
                    break;
                }
        }
    }
    /// <summary>
    /// Makes each row's claim link open the detail script in the browser with the row's first data
    /// key, and "return false" stops the postback. A row that throws, for example one with no
    /// lbt_ClaimID control, keeps its default link behavior.
    /// </summary>
    protected void dgv_ClaimByAuditor_DataBound(object sender, EventArgs e)
    {
        foreach (GridViewRow gvr in dgv_ClaimByAuditor.Rows)
        {
            try
            {
                ((LinkButton)gvr.FindControl("lbt_ClaimID")).OnClientClick = "ShowEtoEDetail2('" + dgv_ClaimByAuditor.DataKeys[gvr.RowIndex].Value.ToString() + "'); return false;";
            }
            catch { }
        }
    }       
        
    /// <summary>
    /// Every call rebinds the claim grid for hf_AuditorNo, whichever view is requested, so the list
    /// reflects saves made just before.
    /// </summary>
    protected void sub_Menu(int i)
    {
        MultiViewMain.ActiveViewIndex = i;
        MenuMain.Items[i].Enabled = true;
        MenuMain.Items[i].Selected = true;
        string[] strParam, strVal;
        strParam = new string[2] { "AuditorNo", "Option" };
        strVal = new string[2] { hf_AuditorNo.Value, "Trainer" };
        PhoenixUtils.sub_GridView(dgv_ClaimByAuditor, "rt_ClaimByAuditor", strParam, strVal);
        if (dgv_ClaimByAuditor.Rows.Count == 0)
        {
            MultiViewMain.ActiveViewIndex = 0;
            MenuMain.Items[0].Enabled = true;
            MenuMain.Items[0].Selected = true;
        }
    }
    
    /// <summary>
    /// A root-cause value of "0" counts as no selection: the warning is shown, nothing is written
    /// and the review view stays open.
    /// </summary>
    protected void btn_Save_Click(object sender, EventArgs e)
    {
        if (ddl_TrainerRootCause.SelectedValue != "0")
        {
            lbl_Warning.Visible = false;
            string[] strParam, strVal;
            strParam = new string[7] {"UniqueReviewNo","TrainerNo", "TrainerAgree","TrainerRootCauseNo", "TrainerComments", "Option","Transaction"};
            strVal = new string[7] {Convert.ToString(ViewState["UniqueReviewNo"]),Convert.ToString(ViewState["TrainerNo"]),
                                    rbt_TrainerAgree.SelectedValue, ddl_TrainerRootCause.SelectedValue, txt_TrainerComments.Text,
                                    "Trainer","Save"};
            // Writes the trainer's agree value, root cause and comments with Transaction "Save",
            // keyed by the review and trainer numbers from ViewState.
            PhoenixUtils.sub_StoredProcedure_NonQuery("rt_Rebuttal", strParam, strVal);
            // This status text is set but the following sub_Menu(1) moves to the claim list, so it
            // is seen only when the review is reopened without a reload of the label.
            lbl_ClaimID.Text = hf_ClaimID.Value + " // Status: Review";
        }
        else
        {
            lbl_Warning.Visible = true;
            return;
        }
        sub_Menu(1);
    }

    /// <summary>
    /// Same checks and parameters as Save; only the Transaction value "Submit" differs.
    /// </summary>
    protected void btn_Submit_Click(object sender, EventArgs e)
    {
        if (ddl_TrainerRootCause.SelectedValue != "0")
        {
            lbl_Warning.Visible = false;
            string[] strParam, strVal;
            strParam = new string[7] { "UniqueReviewNo", "TrainerNo", "TrainerAgree","TrainerRootCauseNo", "TrainerComments", "Option", "Transaction" };
            strVal = new string[7] { Convert.ToString(ViewState["UniqueReviewNo"]),Convert.ToString(ViewState["TrainerNo"]),
                                    rbt_TrainerAgree.SelectedValue,ddl_TrainerRootCause.SelectedValue,txt_TrainerComments.Text,
                                    "Trainer","Submit"};
            PhoenixUtils.sub_StoredProcedure_NonQuery("rt_Rebuttal", strParam, strVal);
        }
        else
        {
            lbl_Warning.Visible = true;
            return;
        }
        sub_Menu(1);
    }
    
    /// <summary>
    /// Leaves the review without writing anything and returns to the refreshed claim list.
    /// </summary>
    protected void btn_Close_Click(object sender, EventArgs e)
    {
        sub_Menu(1);
    }
    
    /// <summary>
    /// Rebinds the first view for the current trainer and resets the header label, which selecting
    /// an auditor or a claim may have changed.
    /// </summary>
    protected void sub_load_Claim()
    {
        string[] strParam, strVal;
        strParam = new string[1] { "TrainerNo" };
        strVal = new string[1] { Convert.ToString(ViewState["TrainerNo"]) };
        PhoenixUtils.sub_GridView(dgv_Primary, "rt_ClaimListForTrainer", strParam, strVal);
        lbl_AuditorName.Text = "Trainer: " + hf_Trainer.Value;
    }   
    
    /// <summary>
    /// Fills the read-only auditor section; the controls are updated only when rt_Rebuttal returns
    /// exactly one row, so with zero or several rows they keep their previous values.
    /// </summary>
    protected void sub_Load_AuditorData()
    {
        string[] strParam, strVal;
        strParam = new string[3] { "Option", "Transaction", "UniqueReviewNo" };
        strVal = new string[3] { "Auditor", "Select", Convert.ToString(ViewState["UniqueReviewNo"]) };
        DataTable dt;
        dt = PhoenixUtils.sub_StoredProcedure_DataTable("rt_Rebuttal", strParam, strVal);

        if (dt.Rows.Count == 1)
        {
            // An AuditorAgree of "0" means no answer, so the radio list is left unchanged rather
            // than given a value it does not contain.
            if (dt.Rows[0]["AuditorAgree"].ToString() != "0")
            {
                rbt_AuditorAgree.SelectedValue = dt.Rows[0]["AuditorAgree"].ToString();
            }
            // The root cause is set only when the list has more than its first item, which guards
            // against a dropdown that never received its options.
            if (ddl_AuditorRootCause.Items.Count > 1)
            {
                ddl_AuditorRootCause.SelectedValue = dt.Rows[0]["AuditorRootCauseNo"].ToString();
            }
            txt_AuditorComments.Text = dt.Rows[0]["AuditorComments"].ToString();
            lbl_ReasonCode.Text = "Reason Code: " + dt.Rows[0]["ReasonCode"].ToString();
            lbl_ReasonCategory.Text = dt.Rows[0]["ReasonCategory"].ToString();
            txt_ReasonDescription.Text = dt.Rows[0]["ReasonDescription"].ToString();
            // Amounts are formatted as currency with the server's current culture.
            lbl_AdjustedPaidAmount.Text = string.Format("{0:C}", dt.Rows[0]["AdjustedPaidAmount"]);
            lbl_PaidAmount.Text = string.Format("{0:C}", dt.Rows[0]["PaidAmount"]);
        }
    }

    /// <summary>
    /// Loads the trainer's saved answers for the review, or clears the inputs when rt_Rebuttal
    /// returns anything other than exactly one row.
    /// </summary>
    protected void sub_Load_TrainerData()
    {
        string[] strParam, strVal;
        strParam = new string[3] { "Option", "Transaction", "UniqueReviewNo" };
        strVal = new string[3] { "Trainer", "Select", Convert.ToString(ViewState["UniqueReviewNo"]) };
        DataTable dt;
        dt = PhoenixUtils.sub_StoredProcedure_DataTable("rt_Rebuttal", strParam, strVal);

        if (dt.Rows.Count == 1)
        {
            // Clearing the selection first stops the previous claim's answer from carrying over
            // when the saved value is "0".
            rbt_TrainerAgree.SelectedIndex = -1;
            if (dt.Rows[0]["TrainerAgree"].ToString() != "0")
            {
                rbt_TrainerAgree.SelectedValue = dt.Rows[0]["TrainerAgree"].ToString();
            }
            ddl_TrainerRootCause.SelectedValue = dt.Rows[0]["TrainerRootCauseNo"].ToString();
            txt_TrainerComments.Text = dt.Rows[0]["TrainerComments"].ToString();            
        }
        else
        {
            rbt_TrainerAgree.SelectedIndex = -1;
            // Index 0 is the dropdown's first item; Save and Submit treat a selected value of "0"
            // as no selection.
            ddl_TrainerRootCause.SelectedIndex = 0;
            txt_TrainerComments.Text = "";
        }
    }    
}
