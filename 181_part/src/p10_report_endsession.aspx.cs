/*
 * Builds a report page that filters by business area, auditor and a date range, then shows the
 * results in a grid with an Excel export button. On first load it sets the title, fills both
 * drop-downs and sets default dates. Changing the business area reloads the auditor list for that
 * area. Clicking Go copies the validated filter inputs into hidden fields and makes the grid
 * visible. The grid's DataBound handler then shows or hides the export button depending on whether
 * any rows came back.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class p10_Report_EndSession : p10_BasePage, System.Web.SessionState.IRequiresSessionState
{
    #region " < Controls > "
    protected Label lbl_MenuTitle;
    protected Panel pn_MenuTitle;
    protected ScriptManager SM_Report;
    protected Label lbl_Warning;
    protected DropDownList ddl_BusinessArea;
    protected DropDownList ddl_Auditor;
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
    /// These hidden fields keep the filter values from the last Go click, so editing the inputs
    /// afterwards changes nothing here until Go is clicked again.
    /// </summary>
    protected HiddenField hf_StartDate;
    protected HiddenField hf_EndDate;
    protected HiddenField hf_BusinessAreaNo;
    protected HiddenField hf_AuditorNo;
    #endregion

    #region " < Properties / Charateristics > "
    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)this.Context.Profile; }
    }

    protected System.Web.HttpApplication ApplicationInstance
    {
        get { return this.Context.ApplicationInstance; }
    }
    #endregion

    #region " < Page Events / Triggers >"
    protected void Page_Load( object sender, EventArgs e )
    {
        // Setup runs only on the first request, because on postbacks it would overwrite the user's
        // selections and typed dates.
        if ( !IsPostBack )
        {
            if ( Request.QueryString[ "MenuTitle" ] != null )
            {
                // The query-string title is HTML-encoded before display, and the export handler
                // decodes it back for the export title.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode( Request.QueryString[ "MenuTitle" ] );
            }
            else
            {
                lbl_MenuTitle.Text = "End Session Report";
            }

            PhoenixUtils.sub_DropDownWithNumber( ddl_BusinessArea , "p10_List_LookupCode"
                , new string[] { "Option", "LookupCategory" }
                , new string[] { "LookupWithSelect", "BusinessArea" } );
            // This must follow the business area fill, because the auditor list is loaded for
            // whatever business area is selected at that moment.
            PhoenixUtils.sub_DropDownWithNumber( ddl_Auditor , "p10_AuditorByBusinessArea"
                , new string[] { "BusinessAreaNo" }
                , new string[] { ddl_BusinessArea.SelectedValue } );

            // The default range is the week ending today, written in the current culture's short
            // date format.
            txt_StartDate.Text = System.DateTime.Today.AddDays( -7 ).ToShortDateString();
            txt_EndDate.Text = System.DateTime.Today.ToShortDateString();
        }
    }
    #endregion

    #region " < Event Browser > "
    protected void ibt_Excel_Click( object sender, ImageClickEventArgs e )
    {
        try
        {
            GridView ReportGridView = dgv_Primary;
            UtilsForGridview.ExportToExcel( ReportGridView , HttpUtility.HtmlDecode( lbl_MenuTitle.Text ) );
        }
        catch ( Exception )
        {
        }
    }

    protected void btn_Go_Click( object sender, EventArgs e )
    {
        // Page.IsValid includes the custom date validators, so an invalid date leaves the hidden
        // fields and the grid's visibility unchanged.
        if ( Page.IsValid )
        {
            hf_BusinessAreaNo.Value = ddl_BusinessArea.SelectedValue;
            hf_StartDate.Value = txt_StartDate.Text;
            hf_EndDate.Value = txt_EndDate.Text;
            hf_AuditorNo.Value = ddl_Auditor.SelectedValue;
            dgv_Primary.Visible = true;
        }
    }

    #endregion

    #region " < Event Handlers > "
    protected void ddl_BusinessArea_SelectedIndexChanged( object sender , EventArgs e )
    {
        PhoenixUtils.sub_DropDownWithNumber( ddl_Auditor , "p10_AuditorByBusinessArea"
                , new string[] { "BusinessAreaNo" }
                , new string[] { this.ddl_BusinessArea.SelectedValue } );
    }

    protected void dgv_Primary_DataBound( object sender, EventArgs e )
    {
        GridView ReportGridView = dgv_Primary;
        // With no rows the export button gets the "hidden" class, so an empty grid offers no
        // export.
        if ( ReportGridView.Rows.Count > 0 )
        {
            ReportGridView.FooterStyle.BackColor = System.Drawing.Color.White;
            ReportGridView.FooterStyle.ForeColor = System.Drawing.Color.Black;
            ReportGridView.FooterRow.HorizontalAlign = HorizontalAlign.Center;
            ibt_Excel.CssClass = "";
        }
        else
        {
            ibt_Excel.CssClass = "hidden";
        }
    }

    protected void ValidateDate( object source , ServerValidateEventArgs args )
    {
        PhoenixUtils.ValidateDate( source , args );
    }

    #endregion
}
