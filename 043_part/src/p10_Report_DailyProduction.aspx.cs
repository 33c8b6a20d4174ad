/*
 * A report page that, on first load, sets a title, fills the business-area and auditor drop-downs
 * and sets the date range from seven days ago through today. Clicking Go copies the filters into
 * hidden fields only when the page is valid, then shows the grid. When the grid binds with rows,
 * its footer is styled and given totals and the Excel button is shown; with no rows the button is
 * hidden. Changing the business area reloads the auditor list for that area.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using AjaxControlToolkit.HTMLEditor;


public partial class p10_Report_DailyProduction : p10_BasePage
{
    #region "Declaration"
    #endregion

    #region "Method"
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // The query-string title is HTML-encoded before display; without it a fixed default is
            // used.
            if (Request.QueryString["MenuTitle"] != null) lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
            else lbl_MenuTitle.Text = "Daily Production Report";
            btn_Go.Enabled = true;
            string[] _field, _value;
            _field = new string[2] { "Option", "LookupCategory" };
            _value = new string[2] { "LookupWithSelect", "BusinessArea" };
            PhoenixUtils.sub_DropDownWithNumber(ddl_BusinessArea, "p10_List_LookupCode", _field, _value);
            // The auditor list is filtered by the business area selected after that list was
            // filled, so it must be loaded second.
            _field = new string[1] { "BusinessAreaNo" };
            _value = new string[1] { ddl_BusinessArea.SelectedValue };
            PhoenixUtils.sub_DropDownWithNumber(ddl_Auditor, "p10_AuditorByBusinessArea", _field, _value);
            // For example, if today is the 15th, the start date becomes the 8th, written in the
            // current culture's short date format.
            txt_StartDate.Text = DateTime.Today.AddDays(-7).ToShortDateString();
            txt_EndDate.Text = DateTime.Today.ToShortDateString();
        }
    }
    #endregion

    #region "Events"
    protected void dgv_Primary_DataBound(object sender, EventArgs e)
    {
        GridView dgv = dgv_Primary;
        if (dgv.Rows.Count > 0)
        {
            dgv.FooterStyle.BackColor = System.Drawing.Color.White;
            dgv.FooterStyle.ForeColor = System.Drawing.Color.Black;
            UtilsForGridview.CountTotal(dgv, 4, 6);
            dgv.FooterRow.HorizontalAlign = HorizontalAlign.Center;
            ibt_Excel.CssClass = "";
        }
        else
        {
            ibt_Excel.CssClass = "hidden";
        }
    }

    protected void btn_Go_Click(object sender, EventArgs e)
    {
        // If validation fails, the hidden fields keep their earlier values, yet the grid is still
        // made visible.
        if(Page.IsValid)
        {
            hf_BusinessAreaNo.Value = ddl_BusinessArea.SelectedValue;
            hf_StartDate.Value = txt_StartDate.Text;
            hf_EndDate.Value = txt_EndDate.Text; 
            hf_AuditorNo.Value = ddl_Auditor.SelectedValue;
        }
        dgv_Primary.Visible = true;
    }
    protected void ddl_BusinessArea_SelectedIndexChanged(object sender, EventArgs e)
    {
        string[] _field, _value;
        _field = new string[1] { "BusinessAreaNo" };
        _value = new string[1] { ddl_BusinessArea.SelectedValue };
        PhoenixUtils.sub_DropDownWithNumber(ddl_Auditor, "p10_AuditorByBusinessArea", _field, _value);
    }
    protected void ibt_Excel_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            GridView dgv = dgv_Primary;
            UtilsForGridview.ExportToExcel(dgv, lbl_MenuTitle.Text);
        }
        catch (Exception)
        {

        }
    }

    protected void ValidateDate(object source, ServerValidateEventArgs args)
    {
        // The outcome set on args feeds Page.IsValid, which btn_Go_Click checks.
        PhoenixUtils.ValidateDate(source, args);
    }
    #endregion

}
