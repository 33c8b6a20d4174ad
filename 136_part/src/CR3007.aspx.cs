/*
 * The page shows a report in one of two views chosen from a menu, and keeps two dropdown
 * selections in cookies that last three days. Page_Load restores those selections on the first
 * request, and Cookies writes them back. Summary grid rows get a status image, and choosing a row
 * opens a detail panel. The page can also export a placeholder to Excel and send a stored file as
 * a download.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;
using System.Data.SqlClient;

public partial class CR3007 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            try
            {
                // If the MenuTitle query value is missing, ToString throws and the error label
                // gets the key name instead.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
            }
            catch (Exception)
            {
                lbl_ErrorMessage.Text = "MenuTitle";
            }

            try
            {
                // A missing cookie makes the indexer return null, so .Value throws and the empty
                // catch skips the restore; a non-numeric or out-of-range index ends the same way.
                if (Request.Cookies["SME_SampleType"].Value != null)
                {
                    dd_UserSampleType.SelectedIndex = Convert.ToInt32(Request.Cookies["SME_SampleType"].Value);
                }
            }
            catch
            {
            }
            try
            {
                if (Request.Cookies["SME_ReportMonth"].Value != null)
                {
                    ddd_Month.SelectedIndex = Convert.ToInt32(Request.Cookies["SME_ReportMonth"].Value);
                }
            }
            catch
            {
            }
        }
    }

    protected void Cookies(object sender, EventArgs e)
    {
        HttpCookie cookie = new HttpCookie("SME_SampleType");
        cookie.Value = dd_UserSampleType.SelectedIndex.ToString();
        cookie.Expires = DateTime.Now.AddDays(3);
        Response.Cookies.Add(cookie);

        HttpCookie cookie2 = new HttpCookie("SME_ReportMonth");
        cookie2.Value = ddd_Month.SelectedIndex.ToString();
        cookie2.Expires = DateTime.Now.AddDays(3);
        Response.Cookies.Add(cookie2);
    }

    /// <summary>
    /// The empty override stops ASP.NET from throwing when a server control is rendered outside a
    /// server form.
    /// </summary>
    public override void VerifyRenderingInServerForm(System.Web.UI.Control control)
    {
        /* Required to Confirm */
    }

    protected void MnReportType_OnMenuItemClick(object sender, MenuEventArgs e)
    {
        try
        {

            // The menu item's value is the view index: 0 rebinds the summary grid and 1 the detail
            // grid; a bad value falls into the empty catch.
            int SelectedMenu = Int32.Parse(e.Item.Value);
            mv_SMEQAReport.ActiveViewIndex = SelectedMenu;

            if (SelectedMenu == 0)
            {
                gv_ReportAuditQA.DataBind();
            }

            if (SelectedMenu == 1)
            {
                gv_ReportAuditQADetail.DataBind();
            }
        }
        catch (Exception)
        {
            /* Required to Confirm */ ;
        }
    }

    protected void gv_ReportAuditQA_OnDataBound(Object sender, EventArgs e)
    {
        foreach (GridViewRow gvr in gv_ReportAuditQA.Rows)
        {
            // Closed takes priority over on hold. Once any row is on hold, column 8 is shown and
            // stays shown for the rest of the bind.
            if (((CheckBox)gvr.FindControl("cb_Closed")).Checked)
            {
                gvr.FindControl("img_Closed").Visible = true;
            }
            else if (((CheckBox)gvr.FindControl("cb_OnHold")).Checked)
            {
                gvr.FindControl("img_OnHold").Visible = true;
                gv_ReportAuditQA.Columns[8].Visible = true;
            }
            else
            {
                gvr.FindControl("img_Open").Visible = true;
            }
        }
    }

    protected void gv_ReportAuditQA_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // SelectedIndex is -1 when no row is chosen, which hides the panel.
        if (gv_ReportAuditQA.SelectedIndex >= 0)
        {
            lbl_DetailClaimQA.Text = "Claim ID: " + gv_ReportAuditQA.DataKeys[gv_ReportAuditQA.SelectedIndex].Values["ClaimID"].ToString();
            pn_DetailClaimQA.Visible = true;
        }
        else
        {
            pn_DetailClaimQA.Visible = false;
        }
    }

    protected void dvDetail_OnDataBound(object sender, EventArgs e)
    {
        ((LinkButton)dv_Detail.FindControl("lbt_ClaimID")).OnClientClick = "ShowClaimAuditInfo('" + dv_Detail.DataKey["UniqueClaimNo"] + "'); return false;";
    }

    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        gv_ReportAuditQA.SelectedIndex = -1;
        pn_DetailClaimQA.Visible = false;
    }

    protected void ibtExcel_OnClick(object sender, EventArgs e)
    {
        try
        {
            // The file name ends with today's short date, so its format follows the server
            // culture.
            UtilsForPages.PageToExcel(ph_ExportToExcel, "SME_QnA_Report_" + DateTime.Today.ToShortDateString());
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = ex.Message;
        }
    }

    protected void gvFilelist_OnSelectedIndexChanged(Object sender, EventArgs e)
    {
        // Only the first row is used; an empty result makes dv[0] throw.
        DataView dv = (DataView)sql_FileUpload.Select(DataSourceSelectArguments.Empty);

        byte[] file = (byte[])dv[0]["FileContent"];
        Response.Clear();
        Response.AddHeader("Content-Disposition", "attachment;filename=" + dv[0]["FileName"].ToString());
        Response.ContentType = "application/vnd.openxmlformats-officedocument.wordprocessingml.document";
        Context.Response.BinaryWrite(file);
        // Ending the response keeps page markup from being appended to the file bytes.
        Response.End();
    }
}
