/*
 * Runs a Web Forms page for managing questions. A primary grid lists the questions, filtered by a
 * status radio list ("1" active, "0" inactive), a deleted checkbox and search text held in
 * hf_Search. Picking a row loads it into the details view for reading or editing, and shows the
 * secondary, staged-change and history views for that question. Each DataBound handler colours
 * rows by state, writes the footer count and shows or hides related panels and labels. Ticked
 * quality areas are copied into the data source's QualityArea2 parameters so that insert and
 * update send them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using telririx;

public partial class p10_SetupQuestion : p10_BasePage, IRequiresSessionState
{
    /// <summary>
    /// Holds the word added after the footer row count. A new page instance is made for each
    /// request, so this starts as " Records" every time.
    /// </summary>
    private string Record = " Records";
    
    
    /// <summary>
    /// The title, the user number and the focus are set only on the first GET. The search text is
    /// put back from ViewState on every request, postbacks included, whenever it is present.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.QueryString["MenuTitle"] != null) { lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"]); }
            else { lbl_MenuTitle.Text = "Question Setup"; }
            // A non-string session value gives null from "as string", which still passes the != ""
            // test, so it is used through ToString. A missing or empty value falls back to "1".
            if (Session["SAMUserNo"] != null && Session["SAMUserNo"] as string != "") { hf_SamUserNo.Value = Session["SAMUserNo"].ToString();}
            else { hf_SamUserNo.Value = "1";}
            
            txt_Search.Focus();
        }
        if (ViewState["Search"] != null)
        {
            txt_Search.Text = ViewState["Search"].ToString();
        }
    }
    
    protected void MenuMain_MenuItemClick(object sender, MenuEventArgs e)
    {
        // Menu item values must be view indexes; a non-numeric value makes int.Parse throw.
        int i = int.Parse(e.Item.Value);
        MultiViewMain.ActiveViewIndex = i;
    }
    /// <summary>
    /// Asks the p10_Search_Question procedure for a single value with Option=DeletedCount. "0"
    /// unticks the deleted filter and leaves the label blank, while any other result such as "3"
    /// shows as "(3)".
    /// </summary>
    protected void sub_DeletedCount()
    {
        string[] aParm, aData;
        aParm = new string[] { "Option" };
        aData = new string[] { "DeletedCount" };
        
        string RecordsDeletedCount = PhoenixUtils.sub_StoredProcedure_Scalar("p10_Search_Question", aParm, aData);
        lbl_DeletedCount.Text = "";
        if (RecordsDeletedCount == "0")
        {
            cbx_Deleted.Checked = false; 
        }
        else
        { 
            lbl_DeletedCount.Text = "(" + RecordsDeletedCount + ")"; 
        }

    }

    
    /// <summary>
    /// Puts the count in footer cell 1, for example 5 rows give "5 Records". Inactive rows turn
    /// LightSalmon. The deleted test comes after that one, so Khaki wins when both apply, and the
    /// header text changes to match.
    /// </summary>
    protected void dgv_Primary_DataBound(object sender, EventArgs e)
    {
        GridView gv = this.dgv_Primary;
        if (gv.Rows.Count > 0)
        {
            if (gv.Rows.Count == 1) { Record = " Record"; }
            gv.FooterRow.Cells[1].Text = gv.Rows.Count.ToString() + Record;
            int i;
            foreach (GridViewRow G in gv.Rows)
            {
                for (i = 0; i < gv.Columns.Count; i++)
                {
                    if (rbt_CurrentStatus.SelectedValue == "0")
                    {
                        G.BackColor = System.Drawing.Color.LightSalmon;
                        gv.HeaderRow.Cells[1].Text = "Inactive Question";
                    }
                    if (cbx_Deleted.Checked == true)
                    {
                        G.BackColor = System.Drawing.Color.Khaki;
                        gv.HeaderRow.Cells[1].Text = "Deleted Question";
                    }
                    if (rbt_CurrentStatus.SelectedValue == "1")
                    {
                        gv.RowStyle.BackColor = System.Drawing.Color.FromArgb(255, 247, 246, 243);
                    }
                }
            }
        }
        // An empty result while viewing deleted questions leaves deleted mode and turns the other
        // filters back on. sub_Toggle_Secondary(false) hides the primary grid, so it must be made
        // visible again afterwards.
        if (dgv_Primary.Rows.Count == 0)
        {
            if (cbx_Deleted.Checked)
            { 
                cbx_Deleted.Checked = false; 
                sub_DeletedCount();
                txt_Search.Enabled = true;
                rbt_CurrentStatus.Enabled = true;
                btn_Search.Enabled = true;
                btn_Add.Enabled = true;
                sub_Toggle_Secondary(false);
                dgv_Primary.Visible = true;
            }
            if (rbt_CurrentStatus.SelectedValue == "0")
            {
                sub_Toggle_Secondary(false);
            }
        }
    }
    /// <summary>
    /// The grid's DataKeyNames must include QuestionNo and Question, or SelectedDataKey indexing
    /// fails. The number goes to hf_QuestionNo and to the history control so that both follow the
    /// chosen question.
    /// </summary>
    protected void dgv_Primary_SelectedIndexChanged(object sender, EventArgs e)
    {
        MenuMain.Items[1].Enabled = true;
        ddv_Primary.ChangeMode(DetailsViewMode.ReadOnly);
        sub_Toggle_Secondary(true);
        hf_QuestionNo.Value = dgv_Primary.SelectedDataKey["QuestionNo"].ToString() ;
        lbl_Question.Text = "Question " + hf_QuestionNo.Value + ": " + dgv_Primary.SelectedDataKey["Question"].ToString();
        uc_p10_History.PrimaryKeyNo = hf_QuestionNo.Value;
    }
    /// <summary>
    /// Copies the typed text into hf_Search, leaves deleted mode and clears the current selection
    /// so that no stale details stay shown.
    /// </summary>
    protected void btn_Search_Click(object sender, EventArgs e)
    {
        MenuMain.Items[1].Enabled = false;
        hf_Search.Value = txt_Search.Text;
        cbx_Deleted.Checked = false;
        pnl_Secondary.Visible = false;
        dgv_Primary.SelectedIndex = -1;
    }
    /// <summary>
    /// After a save the deleted count is read again and the page goes back to the list. If the
    /// inactive view has no rows left in the last bind, it switches to active.
    /// </summary>
    protected void sql_PrimaryDV_Updated(object sender, SqlDataSourceStatusEventArgs e)
    {
        uc_p10_History.PrimaryKeyNo = hf_QuestionNo.Value;
        sub_DeletedCount();
        pnl_Secondary.Visible = false;
        dgv_Primary.SelectedIndex = -1;
        MenuMain.Items[1].Enabled = false;
        if (dgv_Primary.Rows.Count == 0 && rbt_CurrentStatus.SelectedValue == "0")
            { rbt_CurrentStatus.SelectedValue = "1"; }
    }
    
    /// <summary>
    /// Colours each row by the text in cell 2, "Inactive" or "Deleted", so that column's text must
    /// match exactly. The label above the grid shows only when there are rows.
    /// </summary>
    protected void dgv_Secondary_DataBound(object sender, EventArgs e)
    {
        GridView gv = this.dgv_Secondary;
        if (gv.Rows.Count > 0)
        {
            if (gv.Rows.Count == 1){ Record = " Record"; }
            else { Record = " Records"; }
            gv.FooterRow.Cells[1].Text = gv.Rows.Count.ToString() + Record;
            foreach (GridViewRow G in gv.Rows)
            {
                if (G.Cells[2].Text == "Inactive")
                { 
                    G.BackColor = System.Drawing.Color.LightSalmon;
                }
                if (G.Cells[2].Text == "Deleted")
                { 
                    G.BackColor = System.Drawing.Color.Khaki;
                }
            }
        }
        lbl_Secondary.Visible = gv.Rows.Count > 0;
    }
    /// <summary>
    /// The label and spacer are shown only when there are staged changes, and the footer is always
    /// turned off.
    /// </summary>
    protected void dgv_StagedChanges_DataBound(object sender, EventArgs e)
    {
        GridView gv = this.dgv_StagedChanges;
        lbl_StagedChanges.Visible = gv.Rows.Count > 0;
        pnl_StageChanges_Spacer.Visible = gv.Rows.Count > 0;
        gv.ShowFooter = false;
    }
    
    /// <summary>
    /// A "Select" command from the details view closes the detail panel and clears the grid
    /// selection.
    /// </summary>
    protected void ddv_Primary_ItemCommand(object sender, DetailsViewCommandEventArgs e)
    {
        if (e.CommandName == "Select")
        {
            pnl_Secondary.Visible = false;
            dgv_Primary.SelectedIndex = -1;
            MenuMain.Items[1].Enabled = false;
        }
    }
    /// <summary>
    /// hf_QuestionNo "0" marks a new question while the details view is in insert mode. Passing
    /// false hides the primary grid and the panels for an existing question.
    /// </summary>
    protected void btn_Add_Click(object sender, EventArgs e)
    {
        sub_Toggle_Secondary(false);
        hf_QuestionNo.Value = "0";
        dgv_Primary.SelectedIndex = -1;
        ddv_Primary.ChangeMode(DetailsViewMode.Insert);
    }
    
    /// <summary>
    /// Always shows the panel and rebinds the secondary grid. true gives the full view for a
    /// selected question; false hides the primary grid, staged changes, update message and history
    /// button, as used for adding.
    /// </summary>
    protected void sub_Toggle_Secondary(bool showAll)
    {
        pnl_Secondary.Visible = true;
        this.dgv_Secondary.DataBind();
        dgv_StagedChanges.Visible = showAll;
        lbl_StagedChanges.Visible = showAll;
        lbl_UpdateMessage.Visible = showAll;
        dgv_Primary.Visible = showAll;
        btn_History.Visible = showAll;
        
    }
    /// <summary>
    /// Inactive status ("0") locks add, search and the deleted filter; active ("1") unlocks them.
    /// </summary>
    protected void rbt_CurrentStatus_SelectedIndexChanged(object sender, EventArgs e)
    {
        MenuMain.Items[1].Enabled = false;
        cbx_Deleted.Checked = false;
        sub_Refresh();
        if (rbt_CurrentStatus.SelectedValue == "0")
        {
            btn_Add.Enabled = false;
            btn_Search.Enabled = false;
            txt_Search.Enabled = false;
            cbx_Deleted.Enabled = false;
        }
        if (rbt_CurrentStatus.SelectedValue == "1")
        {
            btn_Add.Enabled = true;
            btn_Search.Enabled = true;
            txt_Search.Enabled = true;
            cbx_Deleted.Enabled = true;
        }
    }

    protected void sub_Refresh()
    {
        MenuMain.Items[1].Enabled = false;
        pnl_Secondary.Visible = false;
        dgv_Primary.SelectedIndex = -1;
        dgv_Primary.Visible = true;
    }
    /// <summary>
    /// While deleted questions are shown, the status, search and add controls are locked. The grid
    /// is rebound at the end so it reflects the new filter state.
    /// </summary>
    protected void cbx_Deleted_CheckedChanged(object sender, EventArgs e)
    {
            sub_Refresh();
            if (cbx_Deleted.Checked)
            {
                rbt_CurrentStatus.Enabled = false;
                btn_Add.Enabled = false;
                btn_Search.Enabled = false;
                txt_Search.Enabled = false;
            }
            else
            {
                rbt_CurrentStatus.Enabled = true;
                btn_Add.Enabled = true;
                btn_Search.Enabled = true;
                txt_Search.Enabled = true;
            }
                dgv_Primary.DataBind();
    }

    /// <summary>
    /// Colours the record the same way as the primary grid and reads the deleted count again
    /// whenever a record is shown. It finishes by rebinding the staged-change grid and the history
    /// control so they follow the current record.
    /// </summary>
    protected void ddv_Primary_DataBound(object sender, EventArgs e)
    {
        DetailsView dv = ddv_Primary;
        lbl_UpdateMessage.Visible = false;
        if (dv.Rows.Count > 0)
        {
            int i;
            foreach (DetailsViewRow DR in dv.Rows)
            {
                for (i = 0; i < dv.Fields.Count; i++)
                {
                    if (rbt_CurrentStatus.SelectedValue == "0")
                    {
                        DR.BackColor = System.Drawing.Color.LightSalmon;
                    }
                    if (cbx_Deleted.Checked == true)
                    {
                        DR.BackColor = System.Drawing.Color.Khaki;
                    }
                    if (rbt_CurrentStatus.SelectedValue == "1") { dv.RowStyle.BackColor = System.Drawing.Color.FromArgb(255, 247, 246, 243); }
                }
            }
            sub_DeletedCount();
        }

        // Edit mode on a deleted question locks every editable field. The delete checkbox is
        // enabled only when the IsUsed data key is "0", and lbl_Used shows when it is "1".
        if (ddv_Primary.CurrentMode == DetailsViewMode.Edit)
        {
            if (cbx_Deleted.Checked)
            {
                ( (TextBox)ddv_Primary.FindControl("txt_Question")).Enabled = false;
                ( (p10_DropDown)ddv_Primary.FindControl("ddl_Point")).Enabled = false;
                ( (p10_DropDown)ddv_Primary.FindControl("ddl_QualityArea")).Enabled = false;
                ( (TextBox)ddv_Primary.FindControl("txt_Comments")).Enabled = false;
                ( (TextBox)ddv_Primary.FindControl("txt_DateEffective")).Enabled = false;
                ( (TextBox)ddv_Primary.FindControl("txt_DateExpired")).Enabled = false;
            }
            string IsUsed = ddv_Primary.DataKey["IsUsed"].ToString();
           ((CheckBox)ddv_Primary.FindControl("cbx_Deleted")).Enabled = IsUsed == "0";
           ((Label)ddv_Primary.FindControl("lbl_Used")).Visible = IsUsed == "1";
            lbl_UpdateMessage.Visible = true;
        }

        // The last row holds the command buttons. The control at index 2 of its first cell is
        // disabled in read-only mode; if it is not a Button, the cast throws.
        if (ddv_Primary.CurrentMode == DetailsViewMode.ReadOnly && ddv_Primary.Rows.Count > 0)
        {
            Button t = (Button)ddv_Primary.Rows[ddv_Primary.Rows.Count - 1].Cells[0].Controls[2];
            t.Enabled = false;
        }
        dgv_StagedChanges.DataBind();
        this.uc_p10_History.DataBind();
    }
    protected void dgv_Primary_Sorted(object sender, EventArgs e)
    {
        pnl_Secondary.Visible = false;
        dgv_Primary.SelectedIndex = -1;
    }
    protected void btn_History_Click(object sender, EventArgs e)
    {
        MultiViewMain.ActiveViewIndex = 1;
        MenuMain.Items[1].Selected = true;
    }
    
    protected void cbx_QualityArea_DataBound(object sender, EventArgs e)
    {
        CheckBoxList cbx = (CheckBoxList)ddv_Primary.FindControl("cbx_QualityArea");
        // QualityArea is a comma-separated list. Each entry is matched against the item text, not
        // the value; an entry with no item (an area made inactive since) is left unticked.
        string strQualityArea = ddv_Primary.DataKey["QualityArea"]==null? "" : ddv_Primary.DataKey["QualityArea"].ToString();
        if (strQualityArea.Length > 0)
        {
            List<string> qualities = strQualityArea.Split(',').ToList();

            foreach (var qa in qualities)
            {
                ListItem item = cbx.Items.FindByText(qa);
                if (item != null) item.Selected = true;
            }
        }
        // Writes the ticked values to the parameters right away, so a save made without touching
        // the list still sends the current areas.
        sub_Set_QualityAreas();

    }
    /// <summary>
    /// Any change to the ticks rebuilds the parameter values.
    /// </summary>
    protected void cbx_QualityArea_SelectedIndexChanged(object sender, EventArgs e)
    {
        sub_Set_QualityAreas();
    }
    /// <summary>
    /// Joins the values (not the texts) of ticked items, for example values 2 and 5 give "2,5,",
    /// which is trimmed to "2,5". With nothing ticked both parameters get an empty string.
    /// </summary>
    private void sub_Set_QualityAreas()
    {
        CheckBoxList cbx = (CheckBoxList)ddv_Primary.FindControl("cbx_QualityArea");
        string strQualityArea = "";
        foreach (ListItem item in cbx.Items)
        {
            if (item.Selected) { strQualityArea = strQualityArea + item.Value + ","; }
        }

        sql_PrimaryDV.UpdateParameters["QualityArea2"].DefaultValue = strQualityArea.TrimEnd(',');
        sql_PrimaryDV.InsertParameters["QualityArea2"].DefaultValue = strQualityArea.TrimEnd(',');
    }
}
