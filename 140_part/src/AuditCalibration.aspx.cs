/*
 * Drives a report page over a date range. The first load sets the title from the query string, or
 * a default, and pre-fills the dates with the last seven days. Go copies the checked dates into
 * hidden fields. After data binding, the grid footer shows a row count, and the Excel button
 * exports the grid under the page title.
 */
using System;
using System.Data.Common;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public class p10_Report_AuditCalibration : p10_BasePage
{
    protected Label lbl_MenuTitle;
    protected Panel pn_MenuTitle;
    protected ScriptManager SM_Report;
    protected Label lbl_Warning;
    protected ImageButton ibt_StartDate;
    protected AjaxControlToolkit.CalendarExtender cal_StartDate;
    protected TextBox txt_StartDate;
    protected CustomValidator cv_StartDate;
    protected ImageButton ibt_EndDate;
    protected AjaxControlToolkit.CalendarExtender cal_EndDate;
    protected TextBox txt_EndDate;
    protected CustomValidator cv_EndDate;
    protected ImageButton ibt_Excel;
    protected Button btn_Go;
    protected GridView dgv_Primary;
    protected telririx.PhoenixSqlDataSource sql_Primary;
    protected HiddenField hf_StartDate;
    protected HiddenField hf_EndDate;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.QueryString["MenuTitle"] != null)
            {
                // The query-string value is HTML-encoded before it is shown in the label, and the
                // same text later names the Excel export.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"]);
            }
            else
            {
                lbl_MenuTitle.Text = "Audit Calibration Report";
            }

            // If today is the 10th, the start date becomes the 3rd, written in the current
            // culture's short date format.
            txt_StartDate.Text = DateTime.Today.AddDays(-7).ToShortDateString();
            txt_EndDate.Text = DateTime.Today.ToShortDateString();
        }
    }

    protected void ibt_Excel_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            // An empty grid is not exported.
            if (dgv_Primary.Rows.Count > 0)
            {
                PhoenixUtils.exportToExcel(dgv_Primary, lbl_MenuTitle.Text);
            }
        }
        catch (Exception)
        {
        }
    }
    
    protected void dgv_Primary_DataBound(object sender, EventArgs e)
    {
        GridView gv = (GridView)dgv_Primary;
        if (gv.Rows.Count > 0)
        {
            gv.FooterStyle.BackColor = System.Drawing.Color.White;
            gv.FooterStyle.ForeColor = System.Drawing.Color.Black;
            // Needs a visible footer with at least three cells; 25 rows gives "25 Records".
            gv.FooterRow.Cells[2].Text = gv.Rows.Count.ToString() + " Records";
        }   
    }

    protected void btn_Go_Click(object sender, EventArgs e)
    {
        if (this.Page.IsValid)
        {
            // Reached only after every validator passes, so the hidden fields keep the last
            // accepted range even if the text boxes are edited later.
            hf_StartDate.Value = txt_StartDate.Text;
            hf_EndDate.Value = txt_EndDate.Text;
        }
    }

    protected void ValidateDate(object source, ServerValidateEventArgs args)
    {
        // Its result feeds Page.IsValid in btn_Go_Click.
        PhoenixUtils.ValidateDate(source, args);
    }
}
