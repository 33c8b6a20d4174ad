/*
 * Manages routings on three menu-switched views: a routing grid with a details form, a grid of
 * routing rules for the routing picked in the first grid, and a lookup that links a business area
 * and audit type pair to a routing. Picking a routing stores its number in hf_RoutingNo, which the
 * rule view's deleted count reads and the lookup also writes. A status radio list and a deleted
 * checkbox on each grid decide which buttons and menu tabs are enabled and how rows are colored.
 * DataBound handlers write a row count into each footer. Insert and update events on the data
 * sources rebind the grids and refresh the deleted counts. All other data calls go through
 * PhoenixUtils stored-procedure helpers.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using telririx;

public partial class p10_SetupRouting : p10_BasePage, System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// Suffix added to the footer row count. The DataBound handlers switch it to the singular "
    /// Record" when a grid has exactly one row, so 3 rows show "3 Records" and 1 row shows "1
    /// Record".
    /// </summary>
    string Record = " Records"; // 2018.02.23

    protected void Page_Load(object sender, EventArgs e)
    {
        // Lists, title and user number are built only on the first request. On postbacks the
        // controls keep their state through view state, and rebuilding them would reset the user's
        // choices.
        if (Page.IsPostBack == false)
        {
            // Page Title //
            if (Request.QueryString["MenuTitle"] != null) lbl_MenuTitle.Text = Server.HtmlEncode(Request.QueryString["MenuTitle"]); else lbl_MenuTitle.Text = "Routing Setup";

            // Logon User Name //
            if (Session["SAMUserNo"] != null && Session["SAMUserNo"] as string != "") hf_SamUserNo.Value = Session["SAMUserNo"].ToString(); else hf_SamUserNo.Value = "1";
            
            // Create Drop Down Lists \\
            string[] Id1, Id2, Id3, Val1;

            Id1 = new string[] { "Option", "LookupCategory" };
            Id2 = new string[] { "LookupWithSelect", "BusinessArea" };
            // The name and value arrays pair up by position: Option with LookupWithSelect and
            // LookupCategory with BusinessArea. The audit type list below uses the same procedure
            // with AuditType as the category.
            PhoenixUtils.sub_DropDownWithNumber(ddl_BusinessArea, "p10_List_LookupCode", Id1, Id2);

            Id1 = new string[] { "Option", "LookupCategory" };
            Id3 = new string[] { "LookupWithSelect", "AuditType" };
            PhoenixUtils.sub_DropDownWithNumber(ddl_AuditType, "p10_List_LookupCode", Id1, Id3);

            Id1 = new string[] { "Option" };
            Val1 = new string[] { "Lookup" };
            // sub_RefreshPage and dgv_Routing_SelectedIndexChanged later set this list's
            // SelectedValue, so any value they assign must be an item loaded here, or the
            // assignment throws.
            PhoenixUtils.sub_DropDownWithNumber(ddl_Routing, "p10_List_Routing", Id1, Val1);

            // Count Deleted Records \\
            sub_DeletedCount();
        }
    }

    /// <summary>
    /// Menu item values are view indexes held as text, so int.Parse maps item 0 to the setup view
    /// and item 1 to the guideline view. A non-numeric value would throw.
    /// </summary>
    protected void MenuMain_MenuItemClick(object sender, MenuEventArgs e)
    {
        // Activate Selected View //
        int Index = int.Parse(e.Item.Value); MultiViewMain.ActiveViewIndex = Index;

        // Deselect GridView to Prevent Details View Problem, Activate/Deactivate if Require //
        if (Index == 0)
        {
            // Going back to the routing list refreshes its deleted count, disables the Guideline
            // tab and clears the selection. The rule view depends on hf_RoutingNo, which is set by
            // that selection.
            sub_DeletedCount();
            MenuMain.Items[1].Enabled = false; dgv_Primary.SelectedIndex = -1;
        }
        else if (Index == 1)
        {
            // The guideline view recounts deleted rules for the routing in hf_RoutingNo and hides
            // its details panel, so no rule from an earlier visit stays open.
            sub_DeletedCount_Guide();
            pnl_ddv_Secondary.Visible = false; dgv_Secondary.SelectedIndex = -1;
        }
    }

    // Start \\ Setup Routing Page ==================================================================================================================

    protected void btn_Add_Click(object sender, EventArgs e)
    {
        // Insert mode hides both grids and shows only the form. The form's Cancel command, handled
        // in ddv_Primary_ItemCommand, brings the primary grid back.
        dgv_Secondary.Visible = false;
        pnl_ddv_Primary.Visible = true;
        dgv_Primary.Visible = false;
        ddv_Primary.ChangeMode(DetailsViewMode.Insert);
    }

    /// <summary>
    /// A status change clears the deleted checkbox and the grid selection. Value "0" means
    /// inactive, as the DataBound comments note. Viewing inactive routings disables Add, the
    /// deleted checkbox and all three tabs, and any other value enables them again.
    /// </summary>
    protected void rbt_CurrentStatus_SelectedIndexChanged(object sender, EventArgs e)
    {
        cbx_Deleted.Checked = false; dgv_Primary.SelectedIndex = -1;
        if (rbt_CurrentStatus.SelectedValue == "0")
        {
            btn_Add.Enabled = false;
            cbx_Deleted.Enabled = false;

            MenuMain.Items[0].Enabled = false; // > SetupRouting
            MenuMain.Items[1].Enabled = false; // > GuideLine
            MenuMain.Items[2].Enabled = false; // > Routing
        }
        else
        {
            btn_Add.Enabled = true;
            cbx_Deleted.Enabled = true;

            MenuMain.Items[0].Enabled = true; // > SetupRouting
            MenuMain.Items[1].Enabled = true; // > GuideLine
            MenuMain.Items[2].Enabled = true; // > Routing
        }
    }

    /// <summary>
    /// The grid contents change here, so the selection is cleared and the Guideline tab disabled.
    /// Only tabs 0 and 2 follow the checkbox. While deleted records are shown, adding and status
    /// switching are blocked.
    /// </summary>
    protected void cbx_Deleted_CheckedChanged(object sender, EventArgs e)
    {
        MenuMain.Items[1].Enabled = false; dgv_Primary.SelectedIndex = -1;

        if (cbx_Deleted.Checked == true)
        {
            btn_Add.Enabled = false;
            rbt_CurrentStatus.Enabled = false;

            MenuMain.Items[0].Enabled = false; // > SetupRouting
            MenuMain.Items[2].Enabled = false; // > Routing
        }
        else
        {
            btn_Add.Enabled = true;
            rbt_CurrentStatus.Enabled = true;

            MenuMain.Items[0].Enabled = true; // > SetupRouting
            MenuMain.Items[2].Enabled = true; // > Routing
        }
    }

    protected void sub_DeletedCount()
    {
        string[] Id, Val; string Val1;
        Id = new string[] { "Option" };
        Val = new string[] { "DeletedCount" };
        // Asks p10_List_Routing, with Option set to DeletedCount, for one value and compares it as
        // text. A result of "0" unticks the checkbox and enables the controls that the checkbox
        // and status handlers may have disabled. Any other result, such as "4", is shown as "(4)".
        Val1 = PhoenixUtils.sub_StoredProcedure_Scalar("p10_List_Routing", Id, Val);
        lbl_DeletedCount.Text = "";
        if (Val1 == "0")
        {
            cbx_Deleted.Checked = false;
            cbx_Deleted.Enabled = true;
            btn_Add.Enabled = true;
            rbt_CurrentStatus.Enabled = true;

            MenuMain.Items[0].Enabled = true; // > SetupRouting
            MenuMain.Items[2].Enabled = true; // > Routing
        }
        else
        {
            lbl_DeletedCount.Text = "("+ Val1 +")";
        }
    }

    // End \\ SetupRouting \\ ------------------------------------------------------------------------------------------------------------------------
    // Start \\ GuidelineSetup Page ==================================================================================================================

    protected void sub_DeletedCount_Guide()
    {
        string[] Id, Val; string Val1;
        Id = new string[] { "Option", "RoutingNo" };
        Val = new string[] { "DeletedCount", hf_RoutingNo.Value };
        // Same pattern for rules, limited to the routing in hf_RoutingNo. A count of "0" only
        // unticks the rule checkbox and leaves the other controls alone.
        Val1 = PhoenixUtils.sub_StoredProcedure_Scalar("p10_Update_RoutingGuide", Id, Val);
        // Scalar = Count Deleted
        lbl_Deleted_RoutingGuide.Text = ""; if (Val1 == "0")
        {
            cbx_Deleted_RoutingGuide.Checked = false;
        }
        else
        {
            lbl_Deleted_RoutingGuide.Text = "(" + Val1 + ")";
        }
    }

    /// <summary>
    /// Here "Select" works as a close command from read-only mode: it hides the form, shows the
    /// grid, clears the selection and disables the Guideline tab because no routing is chosen.
    /// "Cancel" from insert or edit only shows the grid again, since btn_Add_Click hid it.
    /// </summary>
    protected void ddv_Primary_ItemCommand(object sender, DetailsViewCommandEventArgs e)
    {
        if (e.CommandName == "Select") //Cancel
        {
            pnl_ddv_Primary.Visible = false; dgv_Primary.Visible = true; dgv_Primary.SelectedIndex = -1;
            MenuMain.Items[1].Enabled = false;
        }
        if (e.CommandName == "Cancel") //Cancel
        {
            dgv_Primary.Visible = true;
        }
    }

    protected void dgv_Primary_SelectedIndexChanged(object sender, EventArgs e)
    {
        MenuMain.Items[1].Enabled = true;

        pnl_ddv_Primary.Visible = true;
        dgv_Secondary.Visible = true; dgv_Secondary.DataBind();
        // The rule grid and the guideline deleted count read this hidden field. For routing 12
        // named North, the label reads "Routing Name 12: North".
        hf_RoutingNo.Value = dgv_Primary.SelectedDataKey["RoutingNo"].ToString();
        lbl_RoutingName.Text = "Routing Name "
                             + hf_RoutingNo.Value +": "
                             + dgv_Primary.SelectedDataKey["RoutingName"].ToString();

        // After Setting -----------
        ddv_Primary.ChangeMode(DetailsViewMode.ReadOnly);
        // Reaches the Delete button by position: row 5, cell 0, control 2. Adding or moving a
        // field in the details view shifts the row, and the cast then fails. Unlike
        // ddv_Primary_DataBound, this line has no try block around it.
        Button btn_Delete = (Button)ddv_Primary.Rows[5].Cells[0].Controls[2]; btn_Delete.Enabled = false;
        //Rows(5): Delete Row
        //Cells(0): 1st Column
        //Controls(2): Delete Button

        if (rbt_CurrentStatus.SelectedValue == "0")
        {
            // For inactive routings the Guideline tab stays disabled even when a routing is
            // selected.
            MenuMain.Items[1].Enabled = false;
        }
    }

    /// <summary>
    /// After an update, the form is hidden and the grid and deleted count are refreshed. If status
    /// is "0" and the rebind leaves no rows, the status is set back to "1". Setting SelectedValue
    /// in code does not raise SelectedIndexChanged, so that handler's enabling of buttons and tabs
    /// does not run here.
    /// </summary>
    protected void sql_PrimaryDV_Updated(object sender, SqlDataSourceStatusEventArgs e)
    {
        // Refresh
        dgv_Primary.DataBind();

        pnl_ddv_Primary.Visible = false;

        sub_DeletedCount();

        if (dgv_Primary.Rows.Count == 0 && rbt_CurrentStatus.SelectedValue == "0")
        {
            rbt_CurrentStatus.SelectedValue = "1";
            dgv_Primary.SelectedIndex = -1;
        }
    }

    /// <summary>
    /// The grid is shown again because btn_Add_Click hid it to make room for the insert form.
    /// </summary>
    protected void sql_PrimaryDV_Inserted(object sender, SqlDataSourceStatusEventArgs e)
    {
        // Refresh
        dgv_Primary.DataBind(); dgv_Primary.Visible = true;
    }

    /// <summary>
    /// Opens the chosen rule read-only and titles it from the RoutingRule key. Rule A1, for
    /// example, gives "Routing Rule A1".
    /// </summary>
    protected void dgv_Secondary_SelectedIndexChanged(object sender, EventArgs e)
    {
        pnl_ddv_Secondary.Visible = true;
        dgv_Secondary.Visible = true;

        lbl_RoutingGuide.Visible = true;
        lbl_RoutingGuide.Text = "Routing Rule "
                              + dgv_Secondary.SelectedDataKey["RoutingRule"].ToString();

        ddv_Secondary.ChangeMode(DetailsViewMode.ReadOnly);
    }

    protected void dgv_Primary_DataBound(object sender, EventArgs e)
    {
        GridView GridView1 = dgv_Primary;

        if (GridView1.Rows.Count > 0)
        {
            // Footer cell 1 gets the count, so the grid must show a footer with at least two
            // cells. Rows turn LightSalmon for status "0" and Khaki when deleted is ticked; the
            // Khaki check runs second and wins if both hold. Status "1" sets the shared row style
            // instead of each row's color.
            if (GridView1.Rows.Count == 1)
            { Record = " Record"; }
            GridView1.FooterRow.Cells[1].Text = GridView1.Rows.Count.ToString() + Record;

            foreach (GridViewRow CRow in GridView1.Rows)
            {
                for (int i = 0; i < GridView1.Columns.Count; i++)
                {
                    //LightSalmon = Inactive 
                    //Khaki       = Deleted

                    if (rbt_CurrentStatus.SelectedValue == "0") // 0 = InActive
                    {
                        CRow.BackColor = System.Drawing.Color.LightSalmon;
                    }
                    if (cbx_Deleted.Checked == true)
                    {
                        CRow.BackColor = System.Drawing.Color.Khaki;
                    }
                    if (rbt_CurrentStatus.SelectedValue == "1")
                    {
                        GridView1.RowStyle.BackColor = System.Drawing.Color.FromArgb(247, 246, 243);
                    }
                }
            }
        }
    }

    protected void dgv_Secondary_DataBound(object sender, EventArgs e)
    {
        GridView GridView1 = dgv_Secondary;

        if (GridView1.Rows.Count > 0)
        {
            if (GridView1.Rows.Count == 1)
            { Record = " Record"; }
            // Same count and coloring as the primary grid, but driven by the rule view's own
            // status list and checkbox. Header cell 1 is also renamed to match the records shown.
            GridView1.FooterRow.Cells[1].Text = GridView1.Rows.Count.ToString() + Record;

            foreach (GridViewRow CRow in GridView1.Rows)
            {
                for (int i = 0; i < GridView1.Columns.Count; i++)
                {
                    //LightSalmon = Inactive 
                    //Khaki       = Deleted

                    if (rbt_CurrentStatus_RoutingGuide.SelectedValue == "0") // 0 = InActive
                    {
                        CRow.BackColor = System.Drawing.Color.LightSalmon;
                        GridView1.HeaderRow.Cells[1].Text = "Inactive Routing";
                    }
                    if (cbx_Deleted_RoutingGuide.Checked == true)
                    {
                        CRow.BackColor = System.Drawing.Color.Khaki;
                        GridView1.HeaderRow.Cells[1].Text = "Deleted Routing";
                    }
                    if (rbt_CurrentStatus_RoutingGuide.SelectedValue == "1")
                    {
                        GridView1.RowStyle.BackColor = System.Drawing.Color.FromArgb(247, 246, 243);
                    }
                }
            }
        }
    }

    /// <summary>
    /// After a rule update, the grid and the rule deleted count are refreshed and the rule title is
    /// hidden.
    /// </summary>
    protected void sql_SecondaryDV_Updated(object sender, SqlDataSourceStatusEventArgs e)
    {
        // Refresh
        dgv_Secondary.DataBind();

        // Count Deleted
        sub_DeletedCount_Guide();

        lbl_RoutingGuide.Visible = false;
    }

    protected void sql_SecondaryDV_Inserted(object sender, SqlDataSourceStatusEventArgs e)
    {
        // Refresh
        dgv_Secondary.DataBind();
        // Clears the selection after the rebind so no row stays marked while the grid shows the
        // new data.
        dgv_Secondary.SelectedIndex = -1;
    }

    /// <summary>
    /// Uses the same convention as the primary form: "Select" closes the panel, and "Cancel" keeps
    /// the grid visible but clears its selection and hides the rule title.
    /// </summary>
    protected void ddv_Secondary_ItemCommand(object sender, DetailsViewCommandEventArgs e)
    {
        if (e.CommandName == "Select") //Cancel
        {
            pnl_ddv_Secondary.Visible = false; dgv_Secondary.SelectedIndex = -1;
        }
        if (e.CommandName == "Cancel") //Cancel
        {
            dgv_Secondary.Visible = true; dgv_Secondary.SelectedIndex = -1;
            lbl_RoutingGuide.Visible = false;
        }
    }

    protected void rbt_CurrentStatus_RoutingGuide_SelectedIndexChanged(object sender, EventArgs e)
    {
        // A rule status change drops the deleted view, the selection and the title, because the
        // selected rule may no longer be listed.
        cbx_Deleted_RoutingGuide.Checked = false; dgv_Secondary.SelectedIndex = -1;
        lbl_RoutingGuide.Visible = false;
    }

    protected void cbx_Deleted_RoutingGuide_CheckedChanged(object sender, EventArgs e)
    {
        // Clears the selection and title, then runs sub_DeletedCount, the routing-level count.
        dgv_Secondary.SelectedIndex = -1;
        lbl_RoutingGuide.Visible = false;
        // Count Deleted
        sub_DeletedCount();
    }

    protected void btn_AddRoutingGuide_Click(object sender, EventArgs e)
    {
        // Insert mode for a rule. The grid selection is cleared so the form is not tied to any
        // row.
        ddv_Secondary.ChangeMode(DetailsViewMode.Insert);
        pnl_ddv_Secondary.Visible = true;
        dgv_Secondary.SelectedIndex = -1;
        lbl_RoutingGuide.Visible = false;
    }

    // End \\ Guideline Setup \\ ------------------------------------------------------------------------------------------------------------------------
    // Start \\ Detail View ==========================================================================================================================

    protected void ddv_Primary_DataBound(object sender, EventArgs e)
    {
        if (ddv_Primary.CurrentMode == DetailsViewMode.ReadOnly)
        {
            // Disable Delete Button \\ Require for Tablet Issue
            try
            {
                // In read-only mode, the button at row 5, cell 0, control 2 is disabled. If it
                // cannot be found, for example in an empty view, the error is ignored and binding
                // goes on.
                Button btn_Delete = (Button)ddv_Primary.Rows[5].Cells[0].Controls[2]; btn_Delete.Enabled = false;
                //Rows(5): Delete Row
                //Cells(0): 1st Column
                //Controls(2): Delete Button
            }
            catch
            { }
        }

        if (ddv_Primary.CurrentMode == DetailsViewMode.Insert
            || ddv_Primary.CurrentMode == DetailsViewMode.Edit)
        {
            // Fetch Controls \\
            TextBox ddv_RoutingName = (TextBox)ddv_Primary.FindControl("txt_RoutingName");
            // Both controls must exist in the insert and edit templates, or the Enabled lines
            // below throw on null.
            p10_RadioButton ddv_CurrentStatus = (p10_RadioButton)ddv_Primary.FindControl("rbt_CurrentStatus");

            // Setting Controls \\
            ddv_RoutingName.Enabled = true;
            ddv_CurrentStatus.Enabled = true;
            // Puts the cursor in the name box and selects its text when focused, so typing
            // replaces the old name.
            ddv_RoutingName.Focus(); ddv_RoutingName.Attributes.Add("onfocus", "this.select();");
            // Final Setting \\
            if (ddv_Primary.CurrentMode == DetailsViewMode.Edit
                && cbx_Deleted.Checked == true)
            {
                // Editing while deleted records are shown locks the name and status fields. Only
                // the form's other fields stay editable.
                ddv_RoutingName.Enabled = false;
                ddv_CurrentStatus.Enabled = false;
            }
        }
    }

    protected void ddv_Secondary_DataBound(object sender, EventArgs e)
    {
        if (ddv_Secondary.CurrentMode == DetailsViewMode.ReadOnly)
        {
            // Disable Delete Button \\ Require for Tablet Issue
            try
            {
                // Same guard for the rule form, whose Delete button is on row 7.
                Button btn_Delete = (Button)ddv_Secondary.Rows[7].Cells[0].Controls[2]; btn_Delete.Enabled = false;
                //Rows(7): Delete Row
                //Cells(0): 1st Column
                //Controls(2): Delete Button
            }
            catch
            { }
        }
    }


    // End \ Guideline Setup \ ============================================================================================================================


    // Start \\ Check Routing ++++++++++++++++++++++++++++++++++++++++++++++++

    protected void sub_RefreshPage()
    {
        // The routing is looked up only when both hidden fields differ from "0".
        // p10_Get_RoutingNo, with Option set to RoutingNo, returns rows, and the first row's
        // RoutingNo is stored and selected. Otherwise the routing list is hidden.
        if (hf_BusinessAreaNo.Value != "0" // !0 = Not Zero-0
            && hf_AuditTypeNo.Value != "0")
        {
            ddl_Routing.Visible = true;

            string[] Id1, Val1; DataTable DT1;
            Id1 = new string[] { "Option",
                                 "BusinessAreaNo", "AuditTypeNo" };
            Val1 = new string[] { "RoutingNo",
                                  hf_BusinessAreaNo.Value, hf_AuditTypeNo.Value };
            DT1 = PhoenixUtils.sub_StoredProcedure_DataTable("p10_Get_RoutingNo", Id1, Val1);

            if (DT1.Rows.Count > 0)
            {
                hf_RoutingNo.Value = DT1.Rows[0]["RoutingNo"].ToString();
                ddl_Routing.SelectedValue = hf_RoutingNo.Value;
            }
            else
            {
                // No routing for the pair sets both the hidden field and the list to "0", which
                // therefore has to be an item in ddl_Routing.
                hf_RoutingNo.Value = "0"; ddl_Routing.SelectedValue = "0";
            }
        }
        else
        {
            ddl_Routing.Visible = false;
        }
    }

    protected void ddl_BusinessArea_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The choice is copied to the hidden field first, because sub_RefreshPage reads the hidden
        // fields and not the lists.
        hf_BusinessAreaNo.Value = ddl_BusinessArea.SelectedValue;
        sub_RefreshPage();
    }

    protected void ddl_AuditType_SelectedIndexChanged(object sender, EventArgs e)
    {
        hf_AuditTypeNo.Value = ddl_AuditType.SelectedValue;
        sub_RefreshPage();
    }

    protected void ddl_Routing_SelectedIndexChanged(object sender, EventArgs e)
    {
        string[] Id1, Val1;
        Id1 = new string[] { "Option",
                             "BusinessAreaNo", "AuditTypeNo", "RoutingNo" };
        Val1 = new string[] { "SaveRoutingNo",
                              hf_BusinessAreaNo.Value, hf_AuditTypeNo.Value, ddl_Routing.SelectedValue };
        // Saves the chosen routing for the current pair with Option set to SaveRoutingNo, then
        // rebinds dgv_Routing to show the stored links.
        PhoenixUtils.sub_StoredProcedure_NonQuery("p10_Get_RoutingNo", Id1, Val1);
        dgv_Routing.DataBind();
    }

    protected void dgv_Routing_SelectedIndexChanged(object sender, EventArgs e)
    {
        ddl_Routing.Visible = true;

        // Loads a link row back into the pickers. The hidden fields are set as well, so a later
        // save in ddl_Routing_SelectedIndexChanged sends this pair. sub_RefreshPage is not called,
        // because the routing comes straight from the row key.
        ddl_BusinessArea.SelectedValue = dgv_Routing.SelectedDataKey["BusinessAreaNo"].ToString();
        hf_BusinessAreaNo.Value = dgv_Routing.SelectedDataKey["BusinessAreaNo"].ToString();

        ddl_AuditType.SelectedValue = dgv_Routing.SelectedDataKey["AuditTypeNo"].ToString();
        hf_AuditTypeNo.Value = dgv_Routing.SelectedDataKey["AuditTypeNo"].ToString();

        ddl_Routing.SelectedValue = dgv_Routing.SelectedDataKey["RoutingNo"].ToString();
    }

    // 2018.01.15 Clear Selected Records \\ Duplicate Primary Key Error
    protected void dgv_Primary_Sorted(object sender, EventArgs e)
    {
        // Sorting reorders the rows, so a kept SelectedIndex would point at a different record.
        // Clearing it avoids acting on the wrong routing.
        dgv_Primary.SelectedIndex = -1;
    }
    // End \ Check Routing \ ====================================================================================================================================

}
