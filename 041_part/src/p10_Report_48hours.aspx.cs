/*
 * Drives a Web Forms report page that lists work items waiting at a chosen stage, filtered by
 * business area, business owner and team. Page_Load fills the area and owner lists on the first
 * request, and choosing an owner refills the team list. The Go button copies the choices into
 * hidden fields, sets the heading and binds the grid, whose DataBound handler writes the row count
 * into the footer and shows or hides the Excel button. Selecting a row passes its instance number
 * to the details control and switches the MultiView to the details view, and Return switches back.
 * Checked rows can be exported to Excel or sent reminder notifications.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using telririx;

#region "Class p10_Report_48hours"
public partial class p10_Report_48hours : p10_BasePage
{
    #region "Methods"

    /// <summary>
    /// Footer suffix for the row count, switched to the singular in dgv_Primary_DataBound only when
    /// exactly one row is bound.
    /// </summary>
    private string Record = " Records";

    #endregion "Methods"

    #region "Events"

    #region "Page Events"

    protected void Page_Load(object sender, EventArgs e)
    {
        // Lists are filled only on the first request, so a postback does not rebuild them and lose
        // the user's selections.
        if (!IsPostBack)
        {
            if (Request.QueryString["MenuTitle"] != null)
            {
                // The query string value is HTML-encoded because the label renders its Text as
                // markup.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"]);
            }
            else
            {
                lbl_MenuTitle.Text = "48 Hour Report";
            }
            // Lookup data for drop down list
            string[] parmsName = {"Option","LookupCategory"};
            string[] parmsValue = {"LookupWithSelect","BusinessArea"};
            // Both lookups share the same parameter names and differ only in the lookup category
            // value.
            PhoenixUtils.sub_DropDownWithNumber(ddl_BusinessArea, "p10_List_LookupCode", parmsName, parmsValue);

            string[] parmsValue1 = { "LookupWithSelect", "BusinessOwner" };
            PhoenixUtils.sub_DropDownWithNumber(ddl_BusinessOwner, "p10_List_LookupCode", parmsName, parmsValue1);
            
        }

    }

    #endregion Page Events

    #region Drop Down Events

    // Populate team dropdown with teams for the business owner selected
    protected void ddl_BusinessOwner_SelectedIndexChanged(object sender, EventArgs e)
    {
        string[] parmsName = { "Option", "BusinessOwnerNo" };
        string[] parmsValue = { "Team", ddl_BusinessOwner.SelectedValue };
        // The team list is rebuilt from the owner number, so it always matches the current owner
        // choice.
        PhoenixUtils.sub_DropDownWithNumber(ddl_Team, "p10_List_LookupCode", parmsName, parmsValue);
    }

    #endregion Drop Down Events

    #region Event Handlers

    // Bind grid to data based on criteria selected by user
    protected void btn_Go_Click(object sender, EventArgs e)
    {
        hf_BusinessAreaNo.Value = ddl_BusinessArea.SelectedValue;
        hf_BusinessOwnerNo.Value = ddl_BusinessOwner.SelectedValue;
        // An empty team selection is stored as "0", for example when the team list has not been
        // filled yet.
        hf_TeamNo.Value = ddl_Team.SelectedValue == "" ? "0" : ddl_Team.SelectedValue;
        hf_Stage.Value = ddl_Stage.SelectedValue;

        string stage = hf_Stage.Value;
        // A stage value other than "0" to "3" matches no branch and leaves the heading from the
        // previous run.
        if (stage == "0")
        {
            lbl_Heading.Text = "Waiting for All Stages";
        }
        if (stage == "1")
        {
            lbl_Heading.Text = "Waiting for 1st Business Owner Review";
        }
        if (stage == "2")
        {
            lbl_Heading.Text = "Waiting for 2nd Business Owner Review";
        }
        if (stage == "3")
        {
            lbl_Heading.Text = "Waiting for Processor Review";
        }

        dgv_Primary.Visible = true;
        lbl_Heading.Visible = true;

        // Binding raises dgv_Primary_DataBound, which updates the footer and the Excel button.
        dgv_Primary.DataBind();
    }

    protected void MenuMain_MenuItemClick(object sender, MenuEventArgs e)
    {
        // Each menu item's value is the index of its view, and int.Parse throws if the value is
        // not numeric.
        int i = int.Parse(e.Item.Value);

        MultiViewMain.ActiveViewIndex = i;
        // Item 1 is the details view, so it is disabled while the list shows and enabled when
        // details show.
        if (i == 0)	//list
            MenuMain.Items[1].Enabled = false;	//active disabled
        if (i == 1)	//new
            MenuMain.Items[1].Enabled = true;	//inactive enabled
    }

    protected void sub_GoToView(int i)
    {
        // Enable menu item
        MenuMain.Items[i].Enabled = true;

        // Change view
        MultiViewMain.ActiveViewIndex = i;

        // Select current menu item
        MenuMain.Items[i].Selected = true;

        // The grid is rebound and its selection cleared, so the list view shows fresh data with no
        // row highlighted.
        dgv_Primary.DataBind();
        dgv_Primary.SelectedIndex = -1;
    }

    protected void btn_Return_Click(object sender, EventArgs e)
    {
        sub_GoToView(0);
        MenuMain.Items[1].Enabled = false;	//active disabled
    }

    protected void ibt_Excel_Click(object sender, ImageClickEventArgs e)
    {
        string name = "48 hours - " + lbl_Heading.Text;
        sub_ExportToExcel(dgv_Primary, name);
    }

    protected void sub_ExportToExcel(GridView gv, string name)
    {
        try
        {
            // The last column is hidden before export, stays hidden for the rest of this request,
            // and any export error is swallowed.
            int gvLast = gv.Columns.Count - 1;  // number of last column as we hide email column before export
            gv.Columns[gvLast].Visible = false;
            PhoenixUtils.exportToExcel(gv, name);
        }
        catch (Exception)
        {
        }
    }

    // If there is at least 1 email box checked, enable email button
    protected void cb_Email_CheckedChanged(object sender, EventArgs e)
    {
        CheckBox cbox = sender as CheckBox;
        // Four levels up from a template checkbox are the cell, the row, the grid's inner table
        // and then the GridView.
        GridView gv = cbox.Parent.Parent.Parent.Parent as GridView;
        int cbChecked = 0;
        // Every row is counted, so the Remind button stays enabled while at least one box remains
        // checked.
        foreach (GridViewRow row in gv.Rows)
        {
            CheckBox c = row.FindControl("cb_Email") as CheckBox;
            if (c.Checked)
            {
                cbChecked++;
            }
        }
        Button btn = gv.FooterRow.FindControl("btn_Remind") as Button; //Button in footer template
        btn.Enabled = cbChecked > 0;
    }

    // Send notification to staff with unactioned tasks that have passed their due date
    protected void btn_Remind_Click(object sender, EventArgs e)
    {
        Button btn = sender as Button;
        GridView gv = (btn.Parent.Parent.Parent.Parent as GridView);

        string[] parmsName = { "UniqueInstanceNo", "UserNo" };

        // Loop through gridview to check if checkbox is checked, if yes, send notification
        foreach (GridViewRow row in gv.Rows)
        {
            CheckBox c = row.FindControl("cb_Email") as CheckBox;
            if (c.Checked)
            {
                // Rows at stage 10 or 11 are sent to the processor, and all other stages to the
                // business owner.
                if (gv.DataKeys[row.RowIndex]["StageNo"].ToString() == "10" || gv.DataKeys[row.RowIndex]["StageNo"].ToString() == "11") 
                {
                    // The row is skipped when the processor key value is null.
                    if (gv.DataKeys[row.RowIndex]["ProcessorUserNo"] != null)
                    {
                        string[] parmsValue = { gv.DataKeys[row.RowIndex]["UniqueInstanceNo"].ToString(), gv.DataKeys[row.RowIndex]["ProcessorUserNo"].ToString() };
                        PhoenixUtils.sub_StoredProcedure_NonQuery("p10_Reminder_Notification", parmsName, parmsValue);
                    }
                }
                else
                {
                    // The row is skipped when the business owner key value is null.
                    if (gv.DataKeys[row.RowIndex]["BusinessOwnerUserNo"] != null)
                    {
                        string[] parmsValue = { gv.DataKeys[row.RowIndex]["UniqueInstanceNo"].ToString(), gv.DataKeys[row.RowIndex]["BusinessOwnerUserNo"].ToString() };
                        PhoenixUtils.sub_StoredProcedure_NonQuery("p10_Reminder_Notification", parmsName, parmsValue);
                    }
                }
                // After a checked row is handled, its box is cleared and the button disabled, so a
                // second click does not resend.
                CheckBox cbox = row.FindControl("cb_Email") as CheckBox; //Bind checkbox
                cbox.Checked = false; // Set checkbox back to default being unchecked
                btn.Enabled = false; // Disable button 
            }
        }
    }

    protected void dgv_Primary_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Set instance number
        hf_UniqueInstanceNo.Value = dgv_Primary.SelectedDataKey["UniqueInstanceNo"].ToString();

        uc_p10_DetailsView.InstanceNo = hf_UniqueInstanceNo.Value;

        // Go to Details view
        sub_GoToView(1);
    }

    #endregion Event Handlers

    #region Databinding Events

    // Footer binding and excel button enablement
    protected void dgv_Primary_DataBound(object sender, EventArgs e)
    {
        GridView gv = dgv_Primary;

        if (gv.Rows.Count > 0)
        {
            if (gv.Rows.Count == 1) { Record = " Record"; }
            ibt_Excel.CssClass = "";
            gv.FooterStyle.BackColor = System.Drawing.Color.White;
            gv.FooterStyle.ForeColor = System.Drawing.Color.Black;
            // The count goes into footer cell 2, for example three rows give "3 Records" and one
            // row gives "1 Record".
            gv.FooterRow.Cells[2].Text = (gv.Rows.Count).ToString() + Record;
            gv.FooterStyle.HorizontalAlign = HorizontalAlign.Center;
        }
        else
        {
            // With no rows, the "hidden" class hides the Excel button so an empty grid cannot be
            // exported.
            ibt_Excel.CssClass = "hidden";
        }
    }

    #endregion Databinding Events
    #endregion Events
}
#endregion "Class p10_Report_48hours"
