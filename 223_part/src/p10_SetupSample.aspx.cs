/*
 * Code-behind for a sample setup page. It lists samples in a grid, filtered by business area,
 * audit type, an active/inactive choice and a deleted checkbox. A details view shows, inserts and
 * edits the chosen sample, and a second view holds its history. Clicking a grid row stores the
 * sample number in a hidden field, which keys the history control and enables menu item 1. Most
 * handlers reset the same state after a change: they clear the grid selection, hide the detail
 * panel and the History button, and disable menu item 1.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Drawing;
using telririx;

public partial class p10_SetupSample : p10_BasePage, System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// Footer suffix for the row count; the grid's DataBound handler switches it to the singular
    /// when exactly one row is bound.
    /// </summary>
    private string Record = " Records";

    protected void Page_Load( object sender, EventArgs e )
    {
        // Filters, title and lookups are filled only on the first request; postbacks keep them
        // through view state.
        if ( !IsPostBack )
        {
            if ( Request.QueryString["MenuTitle"] != null )
            {
                // The title comes from the query string, so it is HTML-encoded before display.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode( Request.QueryString["MenuTitle"] );
            }
            else
            {
                lbl_MenuTitle.Text = "Sample Setup";
            }

            // A session value that is not a string passes this test, because `as` yields null and
            // null differs from "". A missing or empty value falls back to "1".
            if ( Session["SAMUserNo"] != null && Session["SAMUserNo"] as String != "" )
            {
                hf_SamUserNo.Value = Session["SAMUserNo"].ToString();
            }
            else
            {
                hf_SamUserNo.Value = "1";
            }

            // Parameter names pair with values by position, so Option=LookupWithSelect and
            // LookupCategory=BusinessArea for the first list.
            String[] Parameter_Option = { "Option", "LookupCategory" };
            String[] Parameter_Value1 = { "LookupWithSelect", "BusinessArea" };
            PhoenixUtils.sub_DropDownWithNumber( ddl_BusinessArea, "p10_List_LookupCode", Parameter_Option, Parameter_Value1 );

            String[] Parameter_Value2 = { "LookupWithSelect", "AuditType" };
            PhoenixUtils.sub_DropDownWithNumber( ddl_AuditType, "p10_List_LookupCode", Parameter_Option, Parameter_Value2 );

            sub_DeletedCount();
        }
    }

    protected void MenuMain_MenuItemClick( object sender, MenuEventArgs e )
    {
        // The menu item's Value is the MultiView index; Int32.Parse throws if it is not numeric.
        int ActiveIndex = Int32.Parse( e.Item.Value );
        MultiViewMain.ActiveViewIndex = ActiveIndex;

        if ( ActiveIndex == 0 )
        {
            // Returning to the list rebinds the grid so it reflects changes made elsewhere.
            dgv_Primary.DataBind();
        }
        else if ( ActiveIndex == 1 )
        {
            MultiViewMain.ActiveViewIndex = 1;
        }
    }

    protected void sub_DeletedCount()
    {
        String[] Parameter_1 = { "Option" };
        String[] Value_1 = { "DeletedCount" };
        // The scalar comes back as a string, and only the exact text "0" counts as none deleted.
        String DeletedCount = PhoenixUtils.sub_StoredProcedure_Scalar( "p10_Update_Sample", Parameter_1, Value_1 );

        lbl_DeletedCount.Text = "";
        // With nothing deleted, the deleted filter is cleared and the other filters are unlocked.
        // Otherwise the count is shown, so "3" becomes "(3)".
        if ( DeletedCount == "0" )
        {
            cbx_Deleted.Checked = false;
            rbt_CurrentStatus.Enabled = true;
            ddl_AuditType.Enabled = true;
            ddl_BusinessArea.Enabled = true;
            btn_Add.Enabled = true;
        }
        else
        {
            lbl_DeletedCount.Text = "(" + DeletedCount + ")";
        }
    }

    /// <summary>
    /// Shared reset after a filter change: it drops the selection, shows the grid, and locks Add
    /// and the other filters while deleted rows are shown.
    /// </summary>
    protected void sub_RefreshPage( Object sender, EventArgs e )
    {
        MenuMain.Items[1].Enabled = false;

        pnl_Sample.Visible = false;
        btn_History.Visible = false;
        dgv_Primary.SelectedIndex = -1;
        dgv_Primary.Visible = true;

        if ( cbx_Deleted.Checked )
        {
            btn_Add.Enabled = false;
            rbt_CurrentStatus.Enabled = false;
            ddl_AuditType.Enabled = false;
            ddl_BusinessArea.Enabled = false;
        }
        else
        {
            btn_Add.Enabled = true;
            rbt_CurrentStatus.Enabled = true;
            ddl_AuditType.Enabled = true;
            ddl_BusinessArea.Enabled = true;
        }
    }

    protected void btn_Add_Click( object sender, EventArgs e )
    {
        pnl_Sample.Visible = true;
        btn_History.Visible = false;
        dgv_Primary.Visible = false;
        // Hiding the grid and switching the details view to Insert makes the panel act as a
        // new-record form; the Inserted handler shows the grid again.
        ddv_Primary.ChangeMode( DetailsViewMode.Insert );
    }

    protected void rbt_CurrentStatus_SelectedIndexChanged( object sender, EventArgs e )
    {
        MenuMain.Items[1].Enabled = false;
        pnl_Sample.Visible = false;
        btn_History.Visible = false;
        // The deleted checkbox is cleared and, for inactive ("0"), disabled along with Add, so
        // deleted and inactive are never viewed together.
        cbx_Deleted.Checked = false;
        dgv_Primary.SelectedIndex = -1;

        if ( rbt_CurrentStatus.SelectedValue == "0" )
        {
            btn_Add.Enabled = false;
            cbx_Deleted.Enabled = false;
        }
        else
        {
            btn_Add.Enabled = true;
            cbx_Deleted.Enabled = true;
        }
    }

    protected void dgv_Primary_RowCommand( object sender, GridViewCommandEventArgs e )
    {
        // This runs for every command, Sort included. The Sorted handler, which runs afterwards,
        // disables the menu item again.
        MenuMain.Items[1].Enabled = true;
        if ( e.CommandName != "Sort" )
        {
            // For non-Sort commands CommandArgument holds the row index. Sort commands keep the
            // previous hf_SampleNo.
            int index = Convert.ToInt16( e.CommandArgument );
            dgv_Primary.SelectedIndex = index;
            hf_SampleNo.Value = dgv_Primary.SelectedDataKey["SampleNo"].ToString();
            lbl_Sample.Text = "Sample Name " + hf_SampleNo.Value + ": " +
                              dgv_Primary.SelectedDataKey["SampleName"].ToString();
        }
        uc_p10_History.PrimaryKeyNo = hf_SampleNo.Value;

        if ( e.CommandName == "Select" )
        {
            // Builds a header such as "Sample 12: Name | Area | Type |" from the selected row's
            // data keys.
            lbl_SampleName.Text = "Sample " + hf_SampleNo.Value + ": " +
                                   dgv_Primary.SelectedDataKey["SampleName"].ToString() + " | " +
                                   dgv_Primary.SelectedDataKey["BusinessArea"].ToString() + " | " +
                                   dgv_Primary.SelectedDataKey["AuditType"].ToString() + " |";

            pnl_Sample.Visible = true;
            btn_History.Visible = true;
            ddv_Primary.ChangeMode( DetailsViewMode.ReadOnly );
        }
    }

    protected void dgv_Primary_DataBound( object sender, EventArgs e )
    {
        GridView dgv = dgv_Primary;
        // FooterRow is null unless the grid shows a footer, so cell 1 of the footer must exist
        // whenever rows are bound. For example, 5 rows give "5 Records".
        if ( dgv.Rows.Count > 0 )
        {
            if ( dgv.Rows.Count == 1 )
            {
                Record = " Record";
            }
            dgv.FooterRow.Cells[1].Text = dgv.Rows.Count.ToString() + Record;

            int j;
            foreach ( GridViewRow gvr in dgv.Rows )
            {
                for ( j = 0; j < dgv.Columns.Count; j++ )
                {
                    // The deleted check comes after the inactive one, so when both apply the row
                    // ends khaki and the header reads "Deleted Sample".
                    if ( rbt_CurrentStatus.SelectedValue == "0" )
                    {
                        gvr.BackColor = Color.LightSalmon;
                        dgv.HeaderRow.Cells[1].Text = "Inactive Sample";
                    }

                    if ( cbx_Deleted.Checked )
                    {
                        gvr.BackColor = Color.Khaki;
                        dgv.HeaderRow.Cells[1].Text = "Deleted Sample";
                    }

                    if ( rbt_CurrentStatus.SelectedValue == "1" )
                    {
                        // Active rows change the grid-wide RowStyle rather than each row's colour.
                        dgv.RowStyle.BackColor = Color.FromArgb( 255, 247, 246, 243 );
                    }
                }
            }
        }
    }

    protected void ddv_Primary_ItemCommand( object sender, DetailsViewCommandEventArgs e )
    {
        // "Select" from the details view acts as a close: it hides the panel and clears the grid
        // selection.
        if ( e.CommandName == "Select" )
        {
            pnl_Sample.Visible = false;
            btn_History.Visible = false;
            dgv_Primary.SelectedIndex = -1;
            MenuMain.Items[1].Enabled = false;
        }

        if ( e.CommandName == "New" )
        {
            dgv_Primary.Visible = false;
            btn_History.Visible = false;
        }

        if ( e.CommandName == "Cancel" )
        {
            dgv_Primary.Visible = true;
            btn_History.Visible = false;
        }

        if ( e.CommandName == "Edit" )
        {
            pnl_Sample.Visible = true;
            btn_History.Visible = false;
        }
    }

    protected void sql_PrimaryDV_Inserted( object sender, SqlDataSourceStatusEventArgs e )
    {
        // Rebinds so the new row appears, and re-shows the grid that btn_Add_Click hid.
        dgv_Primary.DataBind();
        dgv_Primary.Visible = true;
    }

    protected void sql_PrimaryDV_Updated( object sender, SqlDataSourceStatusEventArgs e )
    {
        dgv_Primary.DataBind();
        uc_p10_History.PrimaryKeyNo = hf_SampleNo.Value;
        // An update can delete or restore a sample, so the deleted count and filter locks are
        // refreshed.
        sub_DeletedCount();
        pnl_Sample.Visible = false;
        dgv_Primary.SelectedIndex = -1;
        MenuMain.Items[1].Enabled = false;

        // If the inactive list is now empty, the page switches back to active and unlocks Add and
        // the deleted filter.
        if ( dgv_Primary.Rows.Count == 0 && rbt_CurrentStatus.SelectedValue == "0" )
        {
            rbt_CurrentStatus.SelectedValue = "1";
            btn_Add.Enabled = true;
            cbx_Deleted.Enabled = true;
        }
    }

    protected void btn_History_Click( object sender, EventArgs e )
    {
        // Opens the history view and selects menu item 1 so the menu matches the active view.
        MultiViewMain.ActiveViewIndex = 1;
        MenuMain.Items[1].Enabled = true;
        MenuMain.Items[1].Selected = true;

    }

    protected void ddv_Primary_DataBound( object sender, EventArgs e )
    {
        if ( ddv_Primary.CurrentMode == DetailsViewMode.ReadOnly )
        {
            try
            {
                // The button is found by its fixed position (row 22, cell 0, control 2). If the
                // layout differs, the index or cast fails and the empty catch leaves the button as
                // it is.
                Button btn_HistoryDV = (Button)ddv_Primary.Rows[22].Cells[0].Controls[2];
                btn_HistoryDV.Enabled = false;
            }
            catch
            {
            }
        }

        // A deleted sample in edit mode has every field locked. FindControl returns null for an
        // absent ID, so each named control must exist in the edit template.
        if ( ddv_Primary.CurrentMode == DetailsViewMode.Edit && cbx_Deleted.Checked )
        {
            TextBox txt_SampleName = (TextBox)ddv_Primary.FindControl( "txt_SampleName" );
            txt_SampleName.Enabled = false;

            p10_DropDown ddl_BusinessArea = (p10_DropDown)ddv_Primary.FindControl( "ddl_BusinessArea" );
            ddl_BusinessArea.Enabled = false;

            p10_DropDown ddl_AuditType = (p10_DropDown)ddv_Primary.FindControl( "ddl_AuditType" );
            ddl_AuditType.Enabled = false;

            p10_DropDown ddl_BuddyGroup = (p10_DropDown)ddv_Primary.FindControl( "ddl_BuddyGroup" );
            ddl_BuddyGroup.Enabled = false;

            p10_DropDown ddl_SampleGroup = (p10_DropDown)ddv_Primary.FindControl( "ddl_SampleGroup" );
            ddl_SampleGroup.Enabled = false;

            p10_DropDown ddl_EvaluationForm = (p10_DropDown)ddv_Primary.FindControl( "ddl_EvaluationForm" );
            ddl_EvaluationForm.Enabled = false;

            TextBox txt_Comments = (TextBox)ddv_Primary.FindControl( "txt_Comments" );
            txt_Comments.Enabled = false;

            TextBox txt_DateEffective = (TextBox)ddv_Primary.FindControl( "txt_DateEffective" );
            txt_DateEffective.Enabled = false;

            ImageButton ibt_DateEffective = (ImageButton)ddv_Primary.FindControl( "ibt_DateEffective" );
            ibt_DateEffective.Enabled = false;

            TextBox txt_DateExpired = (TextBox)ddv_Primary.FindControl( "txt_DateExpired" );
            txt_DateExpired.Enabled = false;

            ImageButton ibt_DateExpired = (ImageButton)ddv_Primary.FindControl( "ibt_DateExpired" );
            ibt_DateExpired.Enabled = false;

            p10_DropDown ddl_FeedSource = (p10_DropDown)ddv_Primary.FindControl( "ddl_FeedSource" );
            ddl_FeedSource.Enabled = false;

            p10_DropDown ddl_Frequency = (p10_DropDown)ddv_Primary.FindControl( "ddl_Frequency" );
            ddl_Frequency.Enabled = false;

            TextBox txt_SelectionRule = (TextBox)ddv_Primary.FindControl( "txt_SelectionRule" );
            txt_SelectionRule.Enabled = false;

            p10_RadioButton rbt_Reallocation = (p10_RadioButton)ddv_Primary.FindControl( "rbt_Reallocation" );
            rbt_Reallocation.Enabled = false;

            TextBox txt_SampleSize = (TextBox)ddv_Primary.FindControl( "txt_SampleSize" );
            txt_SampleSize.Enabled = false;

            p10_DropDown ddl_Platform = (p10_DropDown)ddv_Primary.FindControl( "ddl_Platform" );
            ddl_Platform.Enabled = false;

            p10_DropDown ddl_Routing = (p10_DropDown)ddv_Primary.FindControl( "ddl_Routing" );
            ddl_Routing.Enabled = false;

            p10_DropDown ddl_ReportPeriod = (p10_DropDown)ddv_Primary.FindControl( "ddl_ReportPeriod" );
            ddl_ReportPeriod.Enabled = false;

            // Inside this block the name refers to the details view's own radio control, not the
            // page's status filter.
            p10_RadioButton rbt_CurrentStatus = (p10_RadioButton)ddv_Primary.FindControl( "rbt_CurrentStatus" );
            rbt_CurrentStatus.Enabled = false;
        }
    }

    protected void dgv_StagedChanges_DataBound( object sender, EventArgs e )
    {
        GridView dgv_SC = dgv_StagedChanges;
        // The label and spacer appear only when there are staged changes.
        lbl_StagedChanges.Visible = (dgv_SC.Rows.Count > 0);
        pnl_StageChanges_Spacer.Visible = (dgv_SC.Rows.Count > 0);
        dgv_SC.ShowFooter = false;
    }

    protected void dgv_Primary_Sorted( object sender, EventArgs e )
    {
        // Sorting reorders rows, so a kept SelectedIndex would point at a different sample; the
        // selection and history access are dropped.
        dgv_Primary.SelectedIndex = -1;
        MenuMain.Items[1].Enabled = false;
        btn_History.Visible = false;
    }
}
