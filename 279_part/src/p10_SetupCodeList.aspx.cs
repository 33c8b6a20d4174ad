/*
 * Drives a page for maintaining lookup code lists: a category drop-down filters a grid of titles,
 * and a details view shows, edits or inserts one record. Hidden fields carry state across
 * postbacks (the chosen category name and number, the system-code flag, the user number, and
 * whether an insert adds a title or a category), and the handlers and data sources read them.
 * Page_Load runs first on every request, rechecks the system-code flag and, on the first request
 * only, fills the category list, user number, system-code controls and deleted count. Later
 * handlers toggle visibility and enabled state, rebind the grid, and reload categories and the
 * deleted count after data changes.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

/// <summary>
/// Implements IRequiresSessionState so Session is available, which the user-number checks rely on.
/// </summary>
public class p10_SetupCodeList : p10_BasePage, System.Web.SessionState.IRequiresSessionState
{
    protected HiddenField hf_LookupCategory;
    protected HiddenField hf_LookupCategoryNo;
    /// <summary>
    /// Posts back "1" when system codes are shown and "0" otherwise; the category and deleted-count
    /// queries pass it as their SystemCode parameter.
    /// </summary>
    protected HiddenField hf_SystemCode;
    protected HiddenField hf_SamUserNo;
    /// <summary>
    /// Holds "Title" or "Category", set by the two add buttons; the insert, update and details-view
    /// binding handlers branch on it, so it must be set before the details view binds.
    /// </summary>
    protected HiddenField hf_InsertOption;
    protected Label lbl_MenuTitle;
    protected DropDownList ddl_LookupCategory;
    protected Button btn_Add_Title;
    protected Button btn_Add_Category;
    protected RadioButtonList rbt_CurrentStatus;
    protected CheckBox cbx_Deleted;
    protected Label lbl_DeletedCount;
    protected CheckBox cbx_SystemCode;
    protected Table Table1;
    protected GridView dgv_Primary;
    protected DetailsView ddv_Primary;
    protected Table tbl_Selection;
    protected telririx.PhoenixSqlDataSource sql_Primary;
    protected telririx.PhoenixSqlDataSource sql_PrimaryDV;

    private int LookUpCategoryNo;
    /// <summary>
    /// Suffix for the footer count; it is instance state, so it starts as " Records" on each
    /// request, and dgv_Primary_DataBound switches it to the singular for exactly one row.
    /// </summary>
    private string Record = " Records";

    protected System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return (System.Web.Profile.DefaultProfile)this.Context.Profile;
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
        lbl_MenuTitle.Text = "Code List Setup";
        // Runs on every postback before the control events, so a system-code flag posted by a user
        // outside the allowed list is reset to "0" before any query or handler reads it.
        if (hf_SystemCode.Value == "1" && !IsSystemCodeUser())
        {
            hf_SystemCode.Value = "0";
        }
        // These controls are loaded only on the first request; view state keeps them on later
        // postbacks.
        if (!IsPostBack)
        {
            sub_RefreshCategory();
            if (Session["SAMUserNo"] != null)
            {
                hf_SamUserNo.Value = Session["SAMUserNo"].ToString();
            }
            else
            {
                // The user number is not reread on postbacks, so the hidden field keeps this first
                // value even if the session changes later.
                hf_SamUserNo.Value = "6";
            }
            sub_RefreshSystemCode();
            sub_DeletedCount();
        }
    }

    /// <summary>
    /// True only when the session holds one of three fixed user numbers; a missing session value
    /// gives false.
    /// </summary>
    private bool IsSystemCodeUser()
    {
        object userNo = Session["SAMUserNo"];
        if (userNo == null)
        {
            return false;
        }
        string value = userNo.ToString();
        return value == "1" || value == "6" || value == "10413";
    }

    protected void sub_RefreshSystemCode()
    {
        if (IsSystemCodeUser())
        {
            cbx_SystemCode.Visible = true;
            btn_Add_Category.Visible = true;
        }
        else
        {
            cbx_SystemCode.Visible = false;
            btn_Add_Category.Visible = false;
        }
    }

    protected void sub_RefreshCategory()
    {
        // Names and values are parallel arrays matched by position; the SystemCode value comes
        // from hf_SystemCode, so the list follows whatever the flag holds at call time.
        string[] myparameters = { "Option", "SystemCode" };
        string[] myvalues = { "LookupCategory", hf_SystemCode.Value };
        PhoenixUtils.sub_DropDownWithNumber(ddl_LookupCategory, "p10_List_LookupCode", myparameters, myvalues);
    }

    protected void ddl_LookupCategory_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Saves the category name and number in hidden fields so later postbacks (cancel, insert)
        // can restore or prefill them.
        hf_LookupCategory.Value = ddl_LookupCategory.SelectedItem.ToString();
        hf_LookupCategoryNo.Value = ddl_LookupCategory.SelectedValue;
        btn_Add_Title.Visible = true;
        btn_Add_Category.Visible = true;

        btn_Add_Title.Enabled = true;
        btn_Add_Category.Enabled = true;

        // The grid is rebound for the new category with no row selected, and the details view
        // stays hidden until a row is picked.
        dgv_Primary.DataBind();
        dgv_Primary.SelectedIndex = -1;
        ddv_Primary.Visible = false;
        dgv_Primary.Visible = true;

        if (ddl_LookupCategory.SelectedValue == "0")           // List Header
        {
            btn_Add_Title.Enabled = false;
        }
        else
        {
            btn_Add_Title.Enabled = true;
        }
        if (ddl_LookupCategory.SelectedValue == "0")           // List Header
        {
            ddv_Primary.Visible = false;
        }
        LookUpCategoryNo = ddl_LookupCategory.SelectedIndex;

        // The user check runs last, so it can hide the add-category button that was just shown.
        sub_RefreshSystemCode();
    }

    protected void dgv_Primary_SelectedIndexChanged(object sender, EventArgs e)
    {
        ddv_Primary.Visible = true;
        ddv_Primary.ChangeMode(DetailsViewMode.ReadOnly);
        // The row's LookupCategory data key is matched by display text; if no item has that text,
        // IndexOf returns -1 and the drop-down selection is cleared.
        string mytext = dgv_Primary.SelectedDataKey["LookupCategory"].ToString();
        ddl_LookupCategory.SelectedIndex = ddl_LookupCategory.Items.IndexOf(ddl_LookupCategory.Items.FindByText(mytext));
        // Assumes the details view has at least 13 rows and that the third control in the first
        // cell of row 12 is a Button; this cast has no try/catch, so a different layout throws
        // here.
        Button but_Cancel = (Button)ddv_Primary.Rows[12].Cells[0].Controls[2];
        but_Cancel.Enabled = false;

    }

    protected void ddv_Primary_ItemCommand(object sender, DetailsViewCommandEventArgs e)
    {
        if (e.CommandName == "Select")
        {
            dgv_Primary.Visible = true;
            dgv_Primary.SelectedIndex = -1;
        }

        if (e.CommandName == "New")
        {
            // FindControl results are cast and used directly, so the insert template must contain
            // both text boxes; the category box is prefilled from the drop-down and locked.
            ddv_Primary.ChangeMode(DetailsViewMode.Insert);

            TextBox txt_Find = (TextBox)ddv_Primary.FindControl("txt_LookupTitle");
            txt_Find.Focus();

            TextBox txt_RM_Plan = (TextBox)ddv_Primary.FindControl("txt_LookupCategory");
            txt_RM_Plan.Text = ddl_LookupCategory.SelectedItem.ToString();
            txt_RM_Plan.Enabled = false;
        }

        if (e.CommandName == "Cancel")
        {
            dgv_Primary.Visible = true;
            dgv_Primary.SelectedIndex = -1;
            // Restores the category number saved when it was chosen, but only if that number is
            // still in the list; otherwise the current selection stays.
            if (ddl_LookupCategory.Items.FindByValue(hf_LookupCategoryNo.Value) != null)
            {
                ddl_LookupCategory.SelectedValue = hf_LookupCategoryNo.Value;
            }
            btn_Add_Title.Enabled = true;
        }

        if (e.CommandName == "Edit")
        {
            ddv_Primary.Visible = true;
            dgv_Primary.Visible = true;
        }
    }

    protected void sql_PrimaryDV_Updated(object sender, SqlDataSourceStatusEventArgs e)
    {
        if (cbx_Deleted.Checked && dgv_Primary.Rows.Count < 0)
        {
            dgv_Primary.Visible = false;
        }
        else
        {
            dgv_Primary.Visible = true;
        }
        // After an update the grid is rebound and deselected, categories are reloaded only when
        // the last insert option was Category, and the deleted count is reread.
        dgv_Primary.DataBind();
        dgv_Primary.SelectedIndex = -1;
        if (hf_InsertOption.Value == "Category")
        {
            sub_RefreshCategory();
        }
        sub_DeletedCount();
    }

    protected void sql_PrimaryDV_Inserted(object sender, SqlDataSourceStatusEventArgs e)
    {
        // After adding a category the drop-down is filled twice: first with the SystemCode filter,
        // then with only the Option parameter, and the second fill is what remains.
        if (hf_InsertOption.Value == "Category")
        {
            sub_RefreshCategory();

            string[] myparameters = { "Option" };
            string[] myvalues = { "LookupCategory" };
            PhoenixUtils.sub_DropDownWithNumber(ddl_LookupCategory, "p10_List_LookupCode", myparameters, myvalues);

            // The new category is selected by the text typed into the insert form; FindByText
            // returns null when the reloaded list has no item with exactly that text, and the
            // Selected assignment then throws.
            TextBox txt_RM_Plan = (TextBox)ddv_Primary.FindControl("txt_LookupCategory");
            hf_LookupCategory.Value = txt_RM_Plan.Text;
            ddl_LookupCategory.Items.FindByText(hf_LookupCategory.Value).Selected = true;
            btn_Add_Title.Enabled = true;
        }
        dgv_Primary.Visible = true;
        dgv_Primary.DataBind();
        dgv_Primary.SelectedIndex = -1;
    }

    protected void btn_Add_Title_Click(object sender, EventArgs e)
    {
        ddv_Primary.Visible = true;
        dgv_Primary.Visible = true;
        ddv_Primary.ChangeMode(DetailsViewMode.Insert);
        hf_InsertOption.Value = "Title";
    }

    protected void btn_Add_Category_Click(object sender, EventArgs e)
    {
        ddv_Primary.Visible = true;
        // A category insert hides the grid, resets the drop-down to its first item and disables
        // adding titles until the insert finishes or is cancelled.
        dgv_Primary.Visible = false;
        ddl_LookupCategory.SelectedIndex = 0;
        ddv_Primary.ChangeMode(DetailsViewMode.Insert);
        hf_InsertOption.Value = "Category";
        btn_Add_Title.Enabled = false;
    }

    protected void rbt_CurrentStatus_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Each status change closes the details view and rebuilds the toolbar state: value "0"
        // disables the add buttons, both checkboxes, the category list and the count label, while
        // "1" re-enables them and reapplies the user check.
        ddv_Primary.ChangeMode(DetailsViewMode.ReadOnly);

        btn_Add_Title.Visible = true;
        btn_Add_Category.Visible = true;

        dgv_Primary.SelectedIndex = -1;
        dgv_Primary.Visible = true;
        ddv_Primary.Visible = false;

        if (ddl_LookupCategory.SelectedValue == "0")           // List Header
        {
            btn_Add_Title.Enabled = false;
        }
        else
        {
            btn_Add_Title.Enabled = true;
        }
        if (ddl_LookupCategory.SelectedValue == "0")           // List Header
        {
            ddv_Primary.Enabled = false;
        }

        if (rbt_CurrentStatus.SelectedValue == "0")
        {
            btn_Add_Title.Enabled = false;
        }
        if (rbt_CurrentStatus.SelectedValue == "0")
        {
            btn_Add_Category.Enabled = false;
        }
        else
        {
            btn_Add_Category.Enabled = true;
        }
        if (rbt_CurrentStatus.SelectedValue == "0")
        {
            cbx_Deleted.Enabled = false;
        }
        else
        {
            cbx_Deleted.Enabled = true;
        }
  
        if (rbt_CurrentStatus.SelectedValue == "0")
        {
            cbx_SystemCode.Enabled = false;
        }
        else
        {
            cbx_SystemCode.Enabled = true;
        }
        
        if (rbt_CurrentStatus.SelectedValue == "0")
        {
            ddl_LookupCategory.Enabled = false;
        }
        else
        {
            ddl_LookupCategory.Enabled = true;
        }
        if (rbt_CurrentStatus.SelectedValue == "0")
        {
            lbl_DeletedCount.Enabled = false;
        }
        else
        {
            lbl_DeletedCount.Enabled = true;
        }
        if (rbt_CurrentStatus.SelectedValue == "1")
        {
            sub_RefreshSystemCode();
        }
        // With system codes shown, adding categories stays disabled for either status value.
        if (cbx_SystemCode.Checked && rbt_CurrentStatus.SelectedValue == "0")
        {
            btn_Add_Category.Enabled = false;
        }
        if (cbx_SystemCode.Checked && rbt_CurrentStatus.SelectedValue == "1")
        {
            btn_Add_Category.Enabled = false;
        }
    }

    protected void dgv_Primary_DataBound(object sender, EventArgs e)
    {
        GridView gridPrimary = dgv_Primary;
        // Footer and row colors are set only when rows exist; the add-title check below runs even
        // for an empty grid.
        if (gridPrimary.Rows.Count > 0)
        {
            if (gridPrimary.Rows.Count == 1)
            {
                Record = " Record";
            }

            // Example: 1 row gives "1 Record" and 5 rows give "5 Records"; the text goes into the
            // second footer cell, so the grid needs a shown footer and at least two columns.
            gridPrimary.FooterRow.Cells[1].Text = gridPrimary.Rows.Count.ToString() + Record;

            foreach (GridViewRow gridRow in gridPrimary.Rows)
            {
                // The deleted check comes after the status check, so deleted rows get Khaki and
                // the "Deleted Title" header even when status is "0".
                for (int i = 0; i < gridPrimary.Columns.Count; i++)
                {
                    if (rbt_CurrentStatus.SelectedValue == "0")
                    {
                        gridRow.BackColor = System.Drawing.Color.LightSalmon;
                        gridPrimary.HeaderRow.Cells[1].Text = "Inactive Title";
                    }
                    if (cbx_Deleted.Checked)
                    {
                        gridRow.BackColor = System.Drawing.Color.Khaki;
                        gridPrimary.HeaderRow.Cells[1].Text = "Deleted Title";
                    }
                    if (rbt_CurrentStatus.SelectedValue == "1")
                    {
                        // For status "1" the grid's shared row style gets one fixed color instead
                        // of per-row colors.
                        gridPrimary.RowStyle.BackColor = System.Drawing.Color.FromArgb(255, 247, 246, 243);
                    }
                }
            }
        }
        // Index 0 is treated like the header item, so adding titles is blocked after any rebind
        // that leaves the first category selected.
        if (ddl_LookupCategory.SelectedIndex == 0)
        {
            btn_Add_Title.Enabled = false;
        }
    }

    protected void sub_DeletedCount()
    {
        string[] myparameters = { "Option", "SystemCode" };
        string[] myvalues = { "DeletedCount", hf_SystemCode.Value };

        // The scalar comes back as a string; for example "3" is shown as "(3)" beside the deleted
        // checkbox.
        string count = PhoenixUtils.sub_StoredProcedure_Scalar("p10_Update_Codelist", myparameters, myvalues);

        lbl_DeletedCount.Text = "";
        if (count == "0" && dgv_Primary.Rows.Count < 0)
        {
            cbx_Deleted.Checked = false;
        }
        else
        {
            lbl_DeletedCount.Text = "(" + count + ")";
        }
    }

    protected void cbx_Deleted_CheckedChanged(object sender, EventArgs e)
    {
        // Turning the deleted view on locks the add buttons, category list and status choice so
        // the grid stays on deleted rows; turning it off restores them.
        hf_LookupCategory.Value = ddl_LookupCategory.SelectedItem.ToString();
        ddv_Primary.ChangeMode(DetailsViewMode.ReadOnly);
        dgv_Primary.Visible = true;
        if (cbx_Deleted.Checked)
        {
            btn_Add_Category.Enabled = false;
            btn_Add_Title.Enabled = false;
            ddl_LookupCategory.Enabled = false;
            rbt_CurrentStatus.Enabled = false;
        }
        else
        {
            btn_Add_Category.Enabled = true;
            ddl_LookupCategory.Enabled = true;
            btn_Add_Title.Enabled = true;
            rbt_CurrentStatus.Enabled = true;
        }
        // With system codes shown, adding categories stays disabled even when leaving the deleted
        // view, as the system-code handler also does.
        if (cbx_Deleted.Checked == false && cbx_SystemCode.Checked)
        {
            btn_Add_Category.Enabled = false; 
        }
        dgv_Primary.SelectedIndex = -1;
    }
    protected void cbx_SystemCode_CheckedChanged(object sender, EventArgs e)
    {
        // Turning system codes on sets the flag to "1" before reloading, because
        // sub_RefreshCategory reads hf_SystemCode; the first item is then selected and its text
        // saved so the grid binds for it.
        if (cbx_SystemCode.Checked.ToString() == "True")
        {
            hf_SystemCode.Value = "1";
            btn_Add_Category.Enabled = false;
            sub_RefreshCategory();
            ddl_LookupCategory.SelectedIndex = 0;
            hf_LookupCategory.Value = ddl_LookupCategory.SelectedItem.ToString();
            dgv_Primary.DataBind();
            dgv_Primary.Visible = true;
            btn_Add_Title.Enabled = true;
        }
        else
        {
            // Turning them off reloads with "0", hides the details view and disables adding titles
            // until a category is chosen.
            hf_SystemCode.Value = "0";
            btn_Add_Category.Visible = true;
            sub_RefreshCategory();
            ddv_Primary.Visible = false;
            btn_Add_Title.Enabled = false;
            btn_Add_Category.Enabled = true;
        }
        // Both branches reread the deleted count with the new flag and return the details view to
        // read-only.
        sub_DeletedCount();
        ddv_Primary.ChangeMode(DetailsViewMode.ReadOnly);
    }

    protected void ddv_Primary_DataBound(object sender, EventArgs e)
    {
        // In read-only mode the fixed-position button is disabled; the empty catch leaves things
        // as they are when the view has fewer rows or controls, such as when no record is bound.
        if (ddv_Primary.CurrentMode == DetailsViewMode.ReadOnly)
        {
            try
            {
                Button but_Cancel = (Button)ddv_Primary.Rows[12].Cells[0].Controls[2];
                but_Cancel.Enabled = false;
            }
            catch
            {
            }
        }
        if (ddv_Primary.CurrentMode == DetailsViewMode.Edit)
        {
            TextBox txt_Find = (TextBox)ddv_Primary.FindControl("txt_LookupTitle");
            txt_Find.Focus();
            // Selects the whole title on focus so typing replaces it; the category stays locked in
            // edit mode.
            txt_Find.Attributes.Add("onfocus", "this.select();");

            TextBox txt_RM_Plan = (TextBox)ddv_Primary.FindControl("txt_LookupCategory");
            txt_RM_Plan.Enabled = false;
            // Records opened from the deleted view get their title, option, status and sort-order
            // fields disabled, so they can be viewed but not changed.
            if (cbx_Deleted.Checked)
            {
                TextBox txt_RM = (TextBox)ddv_Primary.FindControl("txt_LookupTitle");
                txt_RM.Enabled = false;
                TextBox txt_Option1 = (TextBox)ddv_Primary.FindControl("txt_Option1");
                txt_Option1.Enabled = false;
                TextBox txt_Option2 = (TextBox)ddv_Primary.FindControl("txt_Option2");
                txt_Option2.Enabled = false;
                TextBox txt_Option3 = (TextBox)ddv_Primary.FindControl("txt_Option3");
                txt_Option3.Enabled = false;
                TextBox txt_Option4 = (TextBox)ddv_Primary.FindControl("txt_Option4");
                txt_Option4.Enabled = false;
                TextBox txt_Option5 = (TextBox)ddv_Primary.FindControl("txt_Option5");
                txt_Option5.Enabled = false;
                TextBox txt_Option6 = (TextBox)ddv_Primary.FindControl("txt_Option6");
                txt_Option6.Enabled = false;
                // FindControl searches inside the details view, so this is the template's own
                // rbt_CurrentStatus, not the page field of the same name.
                telririx.p10_RadioButton txt_Char1 = (telririx.p10_RadioButton)ddv_Primary.FindControl("rbt_CurrentStatus");
                ((WebControl)txt_Char1).Enabled = false;
                TextBox txt_Char2 = (TextBox)ddv_Primary.FindControl("txt_SortOrder");
                txt_Char2.Enabled = false;
            }
        }
        if (ddv_Primary.CurrentMode == DetailsViewMode.Insert)
        {
            // Title inserts prefill and lock the category from the drop-down; category inserts
            // leave the category box editable and focused, since that is the value being added.
            if (hf_InsertOption.Value == "Title")
            {
                TextBox txt_Find = (TextBox)ddv_Primary.FindControl("txt_LookupTitle");
                txt_Find.Focus();
                TextBox txt_RM_Plan = (TextBox)ddv_Primary.FindControl("txt_LookupCategory");
                txt_RM_Plan.Text = ddl_LookupCategory.SelectedItem.ToString();
                txt_RM_Plan.Enabled = false;
            }

            if (hf_InsertOption.Value == "Category")
            {
                TextBox txt_Find = (TextBox)ddv_Primary.FindControl("txt_LookupCategory");
                txt_Find.Focus();
            }
        }
    }
}
