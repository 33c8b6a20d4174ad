/*
 * Runs a report page filtered by a date range and three linked dropdowns: business owner, then
 * team, then BO. On first load it fills default dates and each dropdown from the same lookup
 * procedure, where each list is keyed by the selected value of the list before it. The selection
 * handlers refill, enable or disable the next level down. Go copies the validated filters into
 * hidden fields, and the grid's bound handler shows the Excel export button only when the grid has
 * rows.
 */
using System;
using System.Web;
using System.Web.Profile;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;

public class p10_Report_EndSession_BO : p10_BasePage, IRequiresSessionState
{
    protected Label lbl_MenuTitle;
    protected Panel pn_MenuTitle;
    protected ScriptManager SM_Report;
    protected DropDownList ddl_BusinessOwner;
    protected DropDownList ddl_Team;
    protected DropDownList ddl_BO;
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
    /// <summary>
    /// These hold the filter values from the last valid Go click, so editing the inputs alone does
    /// not change them.
    /// </summary>
    protected HiddenField hf_StartDate;
    protected HiddenField hf_EndDate;
    protected HiddenField hf_AuditorNo;
    protected HiddenField hf_TeamNo;
    protected HiddenField hf_BusinessOwnerNo;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.QueryString["MenuTitle"] != null)
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"]);
            else
                lbl_MenuTitle.Text = "End Session Report Business Owner";

            // The default range is the last seven days ending today, in the current culture's
            // short date format; for example, if today is the 10th, the start is the 3rd.
            txt_StartDate.Text = DateTime.Today.AddDays(-7).ToShortDateString(); // Default value
            txt_EndDate.Text = DateTime.Today.ToShortDateString(); // Default value

            string[] OptionName1 = { "Option", "LookupCategory" };
            string[] Text1 = { "LookupWithSelect", "BusinessOwner" };
            PhoenixUtils.sub_DropDownWithNumber(ddl_BusinessOwner, "p10_List_LookupCode", OptionName1, Text1);

            // Each fill reads the SelectedValue of the list filled just before it, so these three
            // calls must stay in this order.
            string[] OptionName2 = { "Option", "BusinessOwnerNo" };
            string[] Text2 = { "Team", ddl_BusinessOwner.SelectedValue };
            PhoenixUtils.sub_DropDownWithNumber(ddl_Team, "p10_List_LookupCode", OptionName2, Text2);

            string[] OptionName3 = { "Option", "TeamNo" };
            string[] Text3 = { "BO", ddl_Team.SelectedValue };
            PhoenixUtils.sub_DropDownWithNumber(ddl_BO, "p10_List_LookupCode", OptionName3, Text3);
        }
    }

    protected DefaultProfile Profile
    {
        get { return (DefaultProfile)Context.Profile; }
    }

    protected HttpApplication ApplicationInstance
    {
        get { return Context.ApplicationInstance; }
    }

    protected void ddl_BusinessOwner_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Index 0 is treated as no owner chosen, which leaves both lower lists disabled.
        if (ddl_BusinessOwner.SelectedIndex > 0)
        {
            string[] OptionName2 = { "Option", "BusinessOwnerNo" };
            string[] Text2 = { "Team", ddl_BusinessOwner.SelectedValue };
            PhoenixUtils.sub_DropDownWithNumber(ddl_Team, "p10_List_LookupCode", OptionName2, Text2);
            ddl_Team.Enabled = true;
            // BO stays disabled until a team is picked in ddl_Team_SelectedIndexChanged.
            ddl_BO.Enabled = false;
        }
        else
        {
            ddl_Team.Enabled = false;
            ddl_BO.Enabled = false;
        }

        if (ddl_BusinessOwner.SelectedIndex == 0)
        {
            ddl_Team.SelectedIndex = 0;
        }
        // Any owner change clears the BO selection, because the old choice belonged to a different
        // team.
        ddl_BO.SelectedIndex = -1;
    }

    protected void ibt_Excel_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            GridView gv = dgv_Primary;
            // The title is decoded so that the export uses the plain menu text rather than the
            // HTML-encoded label text.
            UtilsForGridview.ExportToExcel(gv, HttpUtility.HtmlDecode(lbl_MenuTitle.Text));
               
        }
        catch (Exception)
        {

        }
    }

    protected void btn_Go_Click(object sender, EventArgs e)
    {
        // The hidden fields change only when every validator on the page passes, including the
        // date checks.
        if (Page.IsValid)
        {
            hf_StartDate.Value = txt_StartDate.Text;
            hf_EndDate.Value = txt_EndDate.Text;
            hf_AuditorNo.Value = ddl_BO.SelectedValue;
            hf_BusinessOwnerNo.Value = ddl_BusinessOwner.SelectedValue;
            hf_TeamNo.Value = ddl_Team.SelectedValue;
        }
    }

    protected void dgv_Primary_DataBound(object sender, EventArgs e)
    {
        GridView gv = dgv_Primary;
        // Footer styling applies only when rows exist; otherwise the hidden class keeps the export
        // button out of view.
        if (gv.Rows.Count > 0)
        {
            gv.FooterStyle.BackColor = Color.White;
            gv.FooterStyle.ForeColor = Color.Black;
            gv.FooterRow.HorizontalAlign = HorizontalAlign.Center;
            ibt_Excel.CssClass = "";
        }
        else
        {
            ibt_Excel.CssClass = "hidden";
        }
    }

    protected void ValidateDate(object source, ServerValidateEventArgs args)
    {
        // This is the server-side date check, and it delegates the whole test to
        // PhoenixUtils.ValidateDate.
        PhoenixUtils.ValidateDate(source, args);
    }

    protected void ddl_Team_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Choosing index 0 resets and disables BO; any other team refills BO from that team's
        // number.
        if (ddl_Team.SelectedIndex == 0)
        {
            ddl_BO.SelectedIndex = 0;
            ddl_BO.Enabled = false;
        }
        else
        {
            ddl_BO.Enabled = true;
            string[] OptionName3 = { "Option", "TeamNo" };
            string[] Text3 = { "BO", ddl_Team.SelectedValue };
            PhoenixUtils.sub_DropDownWithNumber(ddl_BO, "p10_List_LookupCode", OptionName3, Text3);
        }

        ddl_BO.Visible = true;
    }
}
