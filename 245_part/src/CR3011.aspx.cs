/*
 * An ASP.NET Web Forms page that shows production and error-claim reports in a MultiView, switched
 * by a menu whose tabs come from a data source. On first load it fills the menu, selects the first
 * tab and restores two dropdown choices from cookies that the Cookies handler writes. Changing the
 * active view rebinds that view's grid and hides the claim-list panel. A row command in the
 * error-claims grid fills and shows the claim list for that row and error code, and the report
 * panel can be exported to Excel.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Data.SqlClient;


public partial class CR3011 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            try
            {
                // A missing MenuTitle makes ToString throw, and the catch then also skips
                // PopulateMenuTab, so the menu stays empty.
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
                PopulateMenuTab();
            }
            catch (System.Exception)
            {
                lbl_ErrorMessage.Text = "MenuTitle";
            }

            try
            {
                // A missing cookie makes the indexer return null and throw, and a non-numeric or
                // out-of-range index also lands in the empty catch, so the dropdown keeps its
                // default selection.
                if (Request.Cookies["Daily_SampleType"].Value != null)
                {
                    ddl_Supervisor.SelectedIndex = Convert.ToInt32(Request.Cookies["Daily_SampleType"].Value);
                }
            }
            catch
            {
            }

            try
            {
                if (Request.Cookies["Daily_ReportMonth"].Value != null)
                {
                    dd_Month.SelectedIndex = Convert.ToInt32(Request.Cookies["Daily_ReportMonth"].Value);
                }                
            }
            catch
            {
            }

        }
    }

    /// <summary>
    /// Selected indexes, not values, are stored for three days, so the restored choice depends on
    /// the dropdown items keeping the same order.
    /// </summary>
    protected void Cookies(object sender, EventArgs e)
    {
        //create a cookie
        HttpCookie ck_SampleType = new HttpCookie("Daily_SampleType");
        ck_SampleType.Value = ddl_Supervisor.SelectedIndex.ToString();
        ck_SampleType.Expires = DateTime.Now.AddDays(3);
        Response.Cookies.Add(ck_SampleType);

        HttpCookie ck_Month = new HttpCookie("Daily_ReportMonth");
        ck_Month.Value = dd_Month.SelectedIndex.ToString();
        ck_Month.Expires = DateTime.Now.AddDays(3);
        Response.Cookies.Add(ck_Month);
    }
    /// <summary>
    /// The empty override stops ASP.NET from throwing when pn_ForExcel is rendered for the Excel
    /// export outside the normal form rendering.
    /// </summary>
    public override void VerifyRenderingInServerForm(Control control)
    {
    }

    #region "MenuTab"
    private void PopulateMenuTab()
    {
        // The cast works only when the data source runs in DataSet mode, and a failure here is
        // caught in Page_Load.
        DataView dvMenu = (DataView)sql_MnReportType.Select(DataSourceSelectArguments.Empty);

        Mn_ReportType.Items.Clear();
        MenuItem mnItem;
        foreach (DataRow dr in dvMenu.Table.Rows)
        {
            mnItem = new MenuItem(dr["TabName"].ToString(), dr["TabValue"].ToString());
            Mn_ReportType.Items.Add(mnItem);
        }

        if (Mn_ReportType.Items.Count > 0)
        {
            Mn_ReportType.Items[0].Selected = true;
            // TabValue must hold an integer view index; for example, TabValue "0" on the first row
            // activates the first view.
            mv_Report.ActiveViewIndex = Convert.ToInt32(Mn_ReportType.SelectedValue);
        }
    }

    #region "to excel"

    protected void ibtExcel_OnClick(object sender, EventArgs e)
    {
        try
        {
            // ToShortDateString follows the current culture, so the file name's date format varies
            // with it.
            UtilsForPages.PageToExcel(pn_ForExcel, "Production_Report_" + DateTime.Today.ToShortDateString());
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = ex.Message;
        }
    }
    #endregion


    #region "gvProductionList"

    protected void gvProductionList_OnDataBound(Object sender, EventArgs e)
    {
        UtilsForGridview.CountTotal(gv_ProductionList, 3, 7);
        UtilsForGridview.CountTotal(gv_ProductionList, 9, 10);
    }
    #endregion

    #region "gvErrorClaims"

    protected void gvErrorClaims_OnRowCommand(Object sender, GridViewCommandEventArgs e)
    {
        try
        {
            pn_ClaimList.Visible = true;
            gv_ClaimList.SelectedIndex = -1;

            // CommandArgument carries the row index and CommandName carries the claim error code.
            // For example, CommandName "3" filters the claim list on ClaimError 3 and labels it
            // "SampleClass - Internal Error".
            string strSampleClassNo = gv_ErrorClaims.DataKeys[Convert.ToInt32(e.CommandArgument.ToString())].Value.ToString();
            sql_gvClaimList.SelectParameters["SampleClassNo"].DefaultValue = strSampleClassNo;
            sql_gvClaimList.SelectParameters["ClaimError"].DefaultValue = e.CommandName.ToString();
            // Both parameters must be set before DataBind so that the select runs with this row's
            // values.
            gv_ClaimList.DataBind();
            lbl_ClaimList.Text = gv_ErrorClaims.DataKeys[Convert.ToInt32(e.CommandArgument.ToString())].Values["SampleClass"].ToString() + " - " + Get_ErrorClaimFullName(e.CommandName);
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "gvWorkInProgress_OnRowCommand" + ex.Message;
        }
    }

    /// <summary>
    /// Any code other than "2" to "6" returns an empty string, which leaves the label ending in " -
    /// ".
    /// </summary>
    private string Get_ErrorClaimFullName(string ClaimError)
    {
        string strFullName = "";

        switch (ClaimError)
        {
            case "2":
                strFullName = "Final Error";
                break;
            case "3":
                strFullName = "Internal Error";
                break;
            case "4":
                strFullName = "Financial Error";
                break;
            case "5":
                strFullName = "Processing Error";
                break;
            case "6":
                strFullName = "Error Removed";
                break;
            default:
                break;
        }
        return strFullName;
    }

    protected void gv_ErrorClaims_OnDataBound(Object sender, EventArgs e)
    {
        try
        {
            // Totals are computed only when the grid has rows.
            if (gv_ErrorClaims.Rows.Count > 0)
            {
                UtilsForGridview.CountTotal(gv_ErrorClaims, 1, 6);
            }
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = "gv_OnDataBound: OnFooterRow:" + ex.Message;
        }
    }


    protected void sqlgvErrorClaims_OnSelected(Object sender, SqlDataSourceStatusEventArgs e)
    {
        try
        {
            // Each new select on the error-claims grid hides the claim list, so a list from an
            // earlier row is not left beside fresh data.
            pn_ClaimList.Visible = false;
        }
        catch
        { }
    }


    #endregion
    #region "Production Report"
    protected void sqlgvProductionReport_OnSelected(Object sender, SqlDataSourceStatusEventArgs e)
    {
        try
        {
            pn_ClaimList.Visible = false;
        }
        catch
        { }
    }
    #endregion
    #endregion

    #region "MenuTab - Action"

    protected void MnReportType_OnMenuItemClick(Object sender, MenuEventArgs e)
    {
        try
        {
            // A non-numeric or out-of-range value throws, and the message shows the offending
            // value.
            mv_Report.ActiveViewIndex = int.Parse(e.Item.Value);
        }
        catch (Exception ex)
        {
            lbl_ErrorMessage.Text = ex.Message + "-" + e.Item.Value;
        }
    }
    #endregion

    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "Close_ClaimList":
                pn_ClaimList.Visible = false;
                gv_ClaimList.SelectedIndex = -1;
                break;
            default:
                break;
        }
    }

    protected void gv_ClaimList_OnSelected(Object sender, SqlDataSourceStatusEventArgs e)
    {
        // The select command needs an output parameter named @ReturnClaimCount, read after the
        // query runs; for example, 12 gives "   ( 12 claim(s) found. )".
        lbl_ClaimCount.Text = "   ( " + e.Command.Parameters["@ReturnClaimCount"].Value.ToString() + " claim(s) found. )";
    }


    protected void mv_Report_OnActiveViewChanged(object sender, EventArgs e)
    {
        MenuTabReset(mv_Report.ActiveViewIndex);
    }

    /// <summary>
    /// Only views 0 and 1 rebind their grid, and every index hides the claim list and clears its
    /// selection.
    /// </summary>
    private void MenuTabReset(int activeIndex)
    {
        switch (activeIndex)
        {
            case 0:
                gv_ProductionList.DataBind();
                break;
            case 1:
                gv_ErrorClaims.DataBind();
                break;
            default:
                break;
        }

        pn_ClaimList.Visible = false;
        gv_ClaimList.SelectedIndex = -1;
    }

    protected void gvClaimList_OnDataBound(object sender, EventArgs e)
    {
        // Each row's ib_ClaimID link calls ShowClaimAuditInfo with the row's key and returns
        // false, so the click stays in the browser without a postback; key 1001 gives
        // "ShowClaimAuditInfo('1001'); return false;".
        foreach (GridViewRow row in gv_ClaimList.Rows)
        {
           ( (LinkButton) (row.FindControl("ib_ClaimID")) ).OnClientClick = "ShowClaimAuditInfo('" + gv_ClaimList.DataKeys[row.RowIndex].Value.ToString() + "'); return false;";
        }
    }
}
