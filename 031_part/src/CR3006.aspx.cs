/*
 * Code-behind for a report page of records overdue by more than 48 hours. Page_Load restores two
 * dropdown selections from cookies that the Cookies handler writes. Search and Excel export first
 * copy every filter dropdown into a hidden field, then rebind the grids. The on-screen grid's
 * DataBound handler wires each claim link to a client-side script. A header checkbox ticks or
 * clears every row, and the email button runs sql_SendEmail once for each ticked row.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class CR3006 : System.Web.UI.Page
{
    #region Page_Load

    /// <summary>
    /// Runs only on the first request. Postbacks keep the dropdown state, so it is not restored
    /// again.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            try
            {
                // If the MenuTitle query key is missing, ToString on null throws. The catch then
                // puts the key name in the error label.
                this.lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
            }
            catch (Exception ex)
            {
                this.lbl_ErrorMessage.Text = "MenuTitle";
            }

            try
            {  
                // Get SampleType DropDownList Selectedvalues from Cookies
                if (Request.Cookies["Over48_SampleType"].Value != null)
                {
                    // If the cookie is absent, reading Value on the null cookie throws and the
                    // empty catch keeps the default selection. A non-numeric value fails the same
                    // way.
                    this.dd_SampleType.SelectedIndex = Convert.ToInt32(Request.Cookies["Over48_SampleType"].Value);
                }
            }
            catch
            { }

            try
            {
                // Get ReportMonth DropDownList Selectedvalues from Cookies
                if (Request.Cookies["Over48_ReportMonth"].Value != null)
                {
                    this.ddd_Month.SelectedIndex = Convert.ToInt32(Request.Cookies["Over48_ReportMonth"].Value);
                }
            }
            catch
            { }
        }
    }

    /// <summary>
    /// Stores selected indexes, not values. Restoring them only works while the list items keep the
    /// same order. Both cookies expire three days after the server's local time.
    /// </summary>
    protected void Cookies(object sender, EventArgs e)
    {
        HttpCookie myCookie = new HttpCookie("Over48_SampleType");
        myCookie.Value = dd_SampleType.SelectedIndex.ToString(); // Store selected DropDownList index
        myCookie.Expires = DateTime.Now.AddDays(3); // Expired in 3 days
        Response.Cookies.Add(myCookie);

        HttpCookie myCookie2 = new HttpCookie("Over48_ReportMonth");
        myCookie2.Value = ddd_Month.SelectedIndex.ToString(); // Store selected DropDownList index
        myCookie2.Expires = DateTime.Now.AddDays(3); // Expired in 3 days
        Response.Cookies.Add(myCookie2);
    }
    #endregion

    #region Define Excel output

    protected void ibtExcel_OnClick(object sender, EventArgs e)
    {
        try
        {
            // A value of "0" in both dropdowns means neither a platform nor a stage was chosen, so
            // the page shows an alert and stops without exporting.
            if ((cldd_Platform.SelectedValue == "0") && (cldd_AuditStage.SelectedValue == "0"))
            {
                ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "alertMessage", "alert('Please select a platform or a stage.')", true);
                return;
            }
            else
            {
                // The hidden fields capture the filters as they are at the moment of the click,
                // before the export grid is rebound.
                hf_Month.Value = ddd_Month.SelectedValue;
                hf_SampleClass.Value = cldd_SampleClass.SelectedValue;
                hf_SampleType.Value = dd_SampleType.SelectedValue;
                hf_AuditStage.Value = cldd_AuditStage.SelectedValue;
                hf_BusinessOrg.Value = cldd_BusinessOrg.SelectedValue;
                hf_TeamName.Value = dd_TeamName.SelectedValue;
                hf_Platform.Value = cldd_Platform.SelectedValue;
                hf_QualityManager.Value = cldd_QualityManager.SelectedValue;

                gv_Over48HourOverdue_Excel.DataBind();
            }

            // Runs only when the platform-or-stage check passes, after the grid is rebound with
            // the current filters. The file name takes today's date in the server's short
            // date format.
            UtilsForGridview.ExportToExcel(gv_Over48HourOverdue_Excel, "Over_48_Hours_Report_" + DateTime.Today.ToShortDateString());
        }
        catch (Exception ex)
        {
            // Any failure in binding or exporting is shown in the error label instead of reaching
            // the user as a page error.
            lbl_ErrorMessage.Text = ex.Message;
        }
    }

    #endregion

    #region Dynamic fetch claimAuditNo
    protected void gvOver48HourOverdue_OnDataBound(object sender, EventArgs e)
    {
        foreach (GridViewRow gr in gv_Over48HourOverdue.Rows)
        {
            try
            {
                LinkButton lblClaimNo = (LinkButton)gr.FindControl("lbt_ClaimID");
                // Uses the row's first data key value. Returning false in the script stops the
                // link from posting back. A row without the link throws, and the empty catch skips
                // that row.
                lblClaimNo.OnClientClick = "ShowClaimAuditInfo('" + gv_Over48HourOverdue.DataKeys[gr.RowIndex].Value.ToString() + "'); return false;";
            }
            catch { }
        }
    }
    #endregion

    #region cldd_BusinessOrg_OnSelectedIndexChanged
    protected void cldd_BusinessOrg_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            dd_TeamName.DataBind();
        }
        catch (Exception ex)
        {
            this.lbl_ErrorMessage.Text = "cldd_BusinessOrg_OnSelectedIndexChanged" + ex.Message;
        }
    }
    #endregion
    /// <summary>
    /// The empty body replaces the base check, which throws when a control is rendered outside a
    /// server form.
    /// </summary>
    public override void VerifyRenderingInServerForm(Control control){/* Confirms that an HtmlForm control is rendered for the specified ASP.NET
        server control at run time. */ }

    #region Select/DeselectAll
    protected void cb_SelectAll_OnCheckedChanged(object sender, EventArgs e)
    {
        CheckBox cb_SelectAll = (CheckBox)gv_Over48HourOverdue.HeaderRow.FindControl("cb_SelectAll");

        // Every row's email checkbox is set to match the header checkbox.
        if (cb_SelectAll.Checked)
        {
            foreach (GridViewRow gr in gv_Over48HourOverdue.Rows)
            {
                CheckBox cb_EmailSelection = (CheckBox)gr.FindControl("cb_EmailSelection");
                cb_EmailSelection.Checked = true;
            }
        }
        else
        {
            foreach (GridViewRow gr in gv_Over48HourOverdue.Rows)
            {
                CheckBox cb_EmailSelection = (CheckBox)gr.FindControl("cb_EmailSelection");
                cb_EmailSelection.Checked = false;
            }
        }
    }
    #endregion

    #region Send Email Button
    protected void bt_SendEmail_OnClick(object sender, EventArgs e)
    {
        {
            // For each ticked row, the UniqueErrorNo key becomes the parameter default and Select
            // runs once. The returned data is not used.
            foreach (GridViewRow gr in gv_Over48HourOverdue.Rows)
            {
                CheckBox cb_EmailSelection = (CheckBox)gr.FindControl("cb_EmailSelection");
                if (cb_EmailSelection.Checked)
                {
                    // Get UniqueErrorNo via DataKeys
                    sql_SendEmail.SelectParameters["UniqueErrorNo"].DefaultValue = gv_Over48HourOverdue.DataKeys[gr.RowIndex].Values["UniqueErrorNo"].ToString();
                    sql_SendEmail.Select(DataSourceSelectArguments.Empty);
                }
            }

            // Shown after the loop whatever the outcome, even when no row was ticked.
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "alertMessage", "alert('Email sent successfully!')", true);
        }
    #endregion
    }

    #region btn_Search_Click

    protected void btn_Search_Click(object sender, EventArgs e)
    {
        // Search needs a sample type or a stage. Export instead needs a platform or a stage.
        if ((dd_SampleType.SelectedValue == "0") && (cldd_AuditStage.SelectedValue == "0"))
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "alertMessage", "alert('Please select a sample type or a stage.')", true);
        }
        else
        {
            hf_Month.Value = ddd_Month.SelectedValue;
            hf_SampleClass.Value = cldd_SampleClass.SelectedValue;
            hf_SampleType.Value = dd_SampleType.SelectedValue;
            hf_AuditStage.Value = cldd_AuditStage.SelectedValue;
            hf_BusinessOrg.Value = cldd_BusinessOrg.SelectedValue;
            hf_TeamName.Value = dd_TeamName.SelectedValue;
            hf_Platform.Value = cldd_Platform.SelectedValue;
            hf_QualityManager.Value = cldd_QualityManager.SelectedValue;

            gv_Over48HourOverdue.DataBind();
            // Both grids are rebound, so a later export uses the same filters as the screen.
            gv_Over48HourOverdue_Excel.DataBind();
        }
    }
    #endregion
}
