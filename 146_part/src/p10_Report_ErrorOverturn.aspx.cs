/*
 * Runs a Web Forms report page with a filter panel, a result grid and a details view inside a
 * two-view MultiView. The first load sets the title, fills the business area and auditor lists and
 * defaults the date range. Go copies valid filter values into hidden fields. Binding the grid
 * writes a row count into the footer and shows or hides the Excel button. Selecting a row, the
 * menu and Return move between the grid view and the details view, and each move also sets the
 * details menu item's enabled state and the Excel button's CSS class.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class p10_Report_ErrorOverturn : p10_BasePage
{
    /// <summary>
    /// Footer count suffix; the data-bound handler switches it to singular only when exactly one
    /// row is bound.
    /// </summary>
    private string Record = " Records";

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.QueryString["MenuTitle"] != null)
            {
                // Encoded so that markup passed in the query string shows as text in the label.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"]);
            }
            else
            {
                lbl_MenuTitle.Text = "Error Overturn Report";
            }

            // The business area list must be filled first, because the auditor list below is
            // loaded from its selected value.
            PhoenixUtils.sub_DropDownWithNumber(ddl_BusinessArea, "p10_List_LookupCode",
                                                new string[] { "Option", "LookupCategory" },
                                                new string[] { "LookupWithSelect", "BusinessArea" });

            PhoenixUtils.sub_DropDownWithNumber(ddl_Auditor, "p10_AuditorByBusinessArea",
                                                new string[] { "BusinessAreaNo" },
                                                new string[] { ddl_BusinessArea.SelectedValue });

            // Defaults to the last seven days, so on the 10th the range is the 3rd to the 10th, in
            // the current culture's short date format.
            txt_StartDate.Text = DateTime.Today.AddDays(-7).ToShortDateString();
            txt_EndDate.Text = DateTime.Today.ToShortDateString();
        }
    }

    protected void ibt_Excel_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            GridView gv = dgv_Primary;
            // The last grid column is hidden in every data row, the header and the footer so that
            // the exported sheet leaves it out.
            int idex = gv.Columns.Count - 1;

            foreach (GridViewRow gr in gv.Rows)
            {
                gr.Cells[idex].Visible = false;
            }

            dgv_Primary.FooterRow.Cells[idex].Visible = false;
            dgv_Primary.HeaderRow.Cells[idex].Visible = false;

            UtilsForGridview.ExportToExcel(gv, lbl_MenuTitle.Text);
        }
        catch (Exception)
        { }
    }

    protected void btn_Go_Click(object sender, EventArgs e)
    {
        if (this.Page.IsValid)
        {
            // Filters reach the hidden fields only when every validator passes, so an invalid date
            // leaves the previous values in place.
            hf_BusinessAreaNo.Value = ddl_BusinessArea.SelectedValue;
            hf_StartDate.Value = txt_StartDate.Text;
            hf_EndDate.Value = txt_EndDate.Text;
            hf_AuditorNo.Value = ddl_Auditor.SelectedValue;
        }
    }

    protected void ddl_BusinessArea_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Reloads the auditors for the newly chosen business area.
        PhoenixUtils.sub_DropDownWithNumber(ddl_Auditor, "p10_AuditorByBusinessArea",
                                            new string[] { "BusinessAreaNo" },
                                            new string[] { ddl_BusinessArea.SelectedValue });
    }

    protected void dgv_Primary_DataBound(object sender, EventArgs e)
    {
        GridView dgv = dgv_Primary;

        if (dgv.Rows.Count > 0)
        {
            if (dgv.Rows.Count == 1)
            {
                Record = " Record";
            }

            dgv.FooterStyle.BackColor = System.Drawing.Color.White;
            dgv.FooterStyle.ForeColor = System.Drawing.Color.Black;
            // Writes the count into footer cell 2, so one row gives "1 Record" and five rows give
            // "5 Records".
            dgv.FooterRow.Cells[2].Text = dgv.Rows.Count + Record;
            dgv.FooterRow.HorizontalAlign = HorizontalAlign.Center;

            ibt_Excel.CssClass = "";
        }
        else
        {
            // With no rows there is nothing to export, so the button is hidden.
            ibt_Excel.CssClass = "hidden";
        }
    }

    protected void dgv_Primary_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The selected row's UniqueInstanceNo key is kept in a hidden field and handed to the
        // details control after the switch to view 1.
        hf_UniqueInstanceNo.Value = dgv_Primary.SelectedDataKey["UniqueInstanceNo"].ToString();
        sub_GoToView(1);

        uc_p10_DetailsView.InstanceNo = hf_UniqueInstanceNo.Value;
        ibt_Excel.CssClass = "hidden";
    }
    protected void MenuMain_MenuItemClick(object sender, MenuEventArgs e)
    {
        // The menu item's value is used directly as the view index, and the details item stays
        // enabled only while view 1 is active.
        int i = int.Parse(e.Item.Value);
        MultiViewMain.ActiveViewIndex = i;

        if (i == 0)
        {
            MenuMain.Items[1].Enabled = false;
            ibt_Excel.CssClass = "";
        }

        if (i == 1)
        {
            MenuMain.Items[1].Enabled = true;
            ibt_Excel.CssClass = "hidden";
        }
    }

    protected void sub_GoToView(int i)
    {
        MenuMain.Items[i].Enabled = true;
        MultiViewMain.ActiveViewIndex = i;
        MenuMain.Items[i].Selected = true;

        dgv_Primary.DataBind();
        // Clearing the selection means that picking the same row again still changes the index and
        // raises SelectedIndexChanged.
        dgv_Primary.SelectedIndex = -1;
    }
    protected void btn_Return_Click(object sender, EventArgs e)
    {
        sub_GoToView(0);
        // Going back disables the details item again, since the row selection was cleared.
        MenuMain.Items[1].Enabled = false;
        ibt_Excel.CssClass = "";
    }
    protected void ValidateDate(object source, ServerValidateEventArgs args)
    {
        PhoenixUtils.ValidateDate(source, args);
    }
}
