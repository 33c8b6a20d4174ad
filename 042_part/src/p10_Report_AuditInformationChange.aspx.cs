/*
 * Serves a filtered report of audit information changes as a list grid plus a detail view inside a
 * MultiView. The first load sets the title, fills the business area list and defaults the dates to
 * the last seven days. Go copies the validated filters into hidden fields. Selecting a row stores
 * its UniqueInstanceNo and opens view 1 with a details control, while the menu or Return goes back
 * to view 0. The Excel button is hidden on the detail view and when the grid is empty.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class p10_Report_AuditInformationChange : p10_BasePage, System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// Plural suffix for the footer count, switched to singular in DataBound when exactly one row
    /// is shown.
    /// </summary>
    string Record = " Records";
    protected void Page_Load(object sender, System.EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.QueryString["MenuTitle"] != null)
            {
                // The title is HTML-encoded for display, so the export decodes it again for its
                // title.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"]);
            }
            else
            {
                lbl_MenuTitle.Text = "Audit Information Change Report";
            }

            btn_Go.Enabled = true;
            string[] Columns = { "Option", "LookupCategory" };
            string[] ColumnValues = { "LookupWithSelect", "BusinessArea" };
            PhoenixUtils.sub_DropDownWithNumber(ddl_BusinessArea, "p10_List_LookupCode", Columns, ColumnValues);

            // For example, if today is the 10th, the start date is the 3rd, in the current
            // culture's short date format.
            txt_StartDate.Text = DateTime.Today.AddDays(-7).ToShortDateString();
            txt_EndDate.Text = DateTime.Today.ToShortDateString();
        }
    }
    protected void btn_Go_Click(object sender, EventArgs e)
    {
        if (Page.IsValid)
        {
            hf_BusinessAreaNo.Value = ddl_BusinessArea.SelectedValue;
            hf_StartDate.Value = txt_StartDate.Text;
            hf_EndDate.Value = txt_EndDate.Text;
        }
    }
    protected void ibt_Excel_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            GridView gv1 = dgv_Primary;
            // With five columns the index is 4, so the last column is hidden in every row, the
            // header and the footer and is left out of the export.
            int index = gv1.Columns.Count - 1;

            foreach (GridViewRow r in gv1.Rows)
            {
                r.Cells[index].Visible = false;
            }

            dgv_Primary.FooterRow.Cells[index].Visible = false;
            dgv_Primary.HeaderRow.Cells[index].Visible = false;

            UtilsForGridview.ExportToExcel(gv1, HttpUtility.HtmlDecode(lbl_MenuTitle.Text));
        }
        catch (Exception)
        { }
    }

    protected void dgv_Primary_DataBound(object sender, EventArgs e)
    {
        GridView gv1 = dgv_Primary;

        // One row gives "1 Record" and three rows give "3 Records".
        if (gv1.Rows.Count == 1)
        {
            Record = " Record";
        }

        if (gv1.Rows.Count > 0)
        {
            ibt_Excel.CssClass = "";
            gv1.FooterStyle.BackColor = System.Drawing.Color.White; 
            gv1.FooterStyle.ForeColor = System.Drawing.Color.Black;
            gv1.FooterRow.Cells[1].Text = gv1.Rows.Count.ToString() + Record;
        }
        else
        {
            ibt_Excel.CssClass = "hidden";
        }
    }

    protected void sub_GoToView(int i)
    {
        MenuMain.Items[i].Enabled = true;
        MultiViewMain.ActiveViewIndex = i;
        MenuMain.Items[i].Selected = true;
        dgv_Primary.DataBind();
        // Clears the selection after rebinding, so returning to the list shows no row as selected.
        dgv_Primary.SelectedIndex = -1;
    }
    
    protected void btn_Return_Click(object sender, EventArgs e)
    {
        sub_GoToView(0);
        // The detail menu item is reachable only through row selection, so it is disabled again
        // here.
        MenuMain.Items[1].Enabled = false;
        ibt_Excel.CssClass = "";
    }

    protected void MenuMain_MenuItemClick(object sender, MenuEventArgs e)
    {
        // The item's Value is the view index: 0 is the list and 1 is the detail view.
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
    
    protected void dgv_Primary_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The grid's data keys must include UniqueInstanceNo. The hidden field keeps the number
        // across later postbacks.
        hf_UniqueInstanceNo.Value = dgv_Primary.SelectedDataKey["UniqueInstanceNo"].ToString();
        sub_GoToView(1);
        uc_p10_DetailsView.InstanceNo = hf_UniqueInstanceNo.Value;
        ibt_Excel.CssClass = "hidden";
    }

    protected void ValidateDate(object source, ServerValidateEventArgs args)
    {
        PhoenixUtils.ValidateDate(source, args);
    }
}
