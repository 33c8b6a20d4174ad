/*
 * Shows an error removal report in two grid views inside a multiview, where a menu picks the
 * visible view. On the first request it restores the sample type and month selections from
 * cookies. Changing the month writes both selections back to cookies and rebinds both grids. After
 * the main grid binds, a database lookup compares the chosen month with a conversion date to
 * choose which column pair to show, and each row's claim link is wired to a client script.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class CR3004 : System.Web.UI.Page
{
    #region Page events
    protected void Page_Load(object sender, System.EventArgs e)  
    {
        // Runs only on the first request, so cookie values never override selections the user made
        // on a postback.
        if (!IsPostBack)
        {
            // A missing MenuTitle makes ToString throw, and the error label then shows
            // "MenuTitle".
            try{lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());}
            catch (Exception ex){ lbl_ErrorMessage.Text = "MenuTitle";} 
            //-----------------------------获取cookie--------------------------------
            try
            {
                // A missing cookie, a non-numeric value or an index the list rejects throws, and
                // the empty catch keeps the default selection.
                if (Request.Cookies["Error_SampleType"].Value != null)//获取 参数
                { cldd_SampleType.SelectedIndex = Convert.ToInt32(Request.Cookies["Error_SampleType"].Value); }
            }
            catch
            { }
            
            try
            {
                if (Request.Cookies["Error_ReportMonth"].Value != null)//获取 参数
                { ddd_Month.SelectedIndex = Convert.ToInt32(Request.Cookies["Error_ReportMonth"].Value); }
            }
            catch
            { }
        }
    }
    #endregion

    #region Button events
    //excel数据输出
    protected void ibtExcel_OnClick(object sender, EventArgs e)
    {
        try
        {
            // View 0 holds the main report and view 1 the comments; any other index exports
            // nothing.
            if (mv_ErrorRemoval.ActiveViewIndex == 0)
            { UtilsForGridview.ExportToExcel(gv_ErrorRemovalReport, "Error_Removal_Report_" + DateTime.Today.ToShortDateString()); }
            else if (mv_ErrorRemoval.ActiveViewIndex == 1)
            { UtilsForGridview.ExportToExcel(gv_ErrorRemovalReportComments, "Error_Removal_Report_Comments_" + DateTime.Today.ToShortDateString()); }
        }
        catch (Exception ex)
        { lbl_ErrorMessage.Text = ex.Message; }
    }
    #endregion

    #region gridview events

    protected void gvErrorRemovalReport_OnDataBound(object sender, EventArgs e)
    {
        // Yields 'New' only when the chosen month is strictly later than the Option1 date in the
        // ConversionDate row; an equal date gives 'Old'.
        string sqlquery="Select (CASE WHEN CONVERT(SMALLDATETIME,(@ReportMonth))  > Option1 THEN 'New' ELSE 'Old' END) OldorNew" +
                        "  From smart.sam_system_CodeList SCL Where LookUpCategory = 'ConversionDate'";
        String OldorNew;
       
        //Create ADO.NET objects.
        string strConnectionString = PhoenixUtils.MyConnectionString;
        SqlConnection dvtConnection = new SqlConnection(strConnectionString);
        

        //Define the SELECT statement.
        
        SqlCommand dvtCommand = new SqlCommand(sqlquery, dvtConnection);
        // A null selected value is sent as an empty string.
        dvtCommand.Parameters.AddWithValue("@ReportMonth", ddd_Month.SelectedValue ?? string.Empty);

        //Open the connection.
        
        dvtCommand.Connection.Open();

        //Execute the command.

        SqlDataReader dvtDataReader = dvtCommand.ExecuteReader(CommandBehavior.CloseConnection);
        // The reader was opened with CloseConnection, so closing it in finally also closes the
        // connection.
        try
        {
            // Only the first returned row is used.
            dvtDataReader.Read();

            OldorNew = dvtDataReader["OldorNew"].ToString();
        }
        finally
        {
            dvtDataReader.Close();
        }

        // 'Old' shows columns 1 and 2; any other result shows columns 3 and 4.
        if (OldorNew == "Old")
        {
            gv_ErrorRemovalReport.Columns[1].Visible = true;
            gv_ErrorRemovalReport.Columns[2].Visible = true;
            gv_ErrorRemovalReport.Columns[3].Visible = false;
            gv_ErrorRemovalReport.Columns[4].Visible = false;
        }
        else
        {
            gv_ErrorRemovalReport.Columns[1].Visible = false;
            gv_ErrorRemovalReport.Columns[2].Visible = false;
            gv_ErrorRemovalReport.Columns[3].Visible = true;
            gv_ErrorRemovalReport.Columns[4].Visible = true;
        }
        
        // Each link passes its row's data key to ShowClaimAuditInfo and returns false, so clicking
        // it does not post back.
        foreach (GridViewRow row in gv_ErrorRemovalReport.Rows)
        {         
            ((LinkButton)row.FindControl("lbt_ClaimID")).OnClientClick = "ShowClaimAuditInfo('" + gv_ErrorRemovalReport.DataKeys[row.RowIndex].Value.ToString() + "'); return false;";                            
        }
    }
    protected void gvErrorRemovalReportComments_OnDataBound(object sender, EventArgs e)
    {
        foreach (GridViewRow row in gv_ErrorRemovalReportComments.Rows)
        {
            // A row that lacks the link or a key is skipped silently.
            try
            {
                ((LinkButton)row.FindControl("lbt_ClaimID")).OnClientClick = "ShowClaimAuditInfo('" + gv_ErrorRemovalReportComments.DataKeys[row.RowIndex].Value.ToString() + "'); return false;";
            }
            catch
            { }
        }
    }
    #endregion

    #region Menu events
    protected void MnReportType_OnMenuItemClick(object sender, MenuEventArgs e)
    {
        // The menu item's value is the view index; a non-numeric value is reported together with
        // that value.
        try{mv_ErrorRemoval.ActiveViewIndex = int.Parse(e.Item.Value);}
        catch (Exception ex){lbl_ErrorMessage.Text = ex.Message + "-" + e.Item.Value;}
    }
    #endregion 
    protected void ddd_Month_SelectedIndexChanged(object sender, EventArgs e)
    {
            //Cookie名
            HttpCookie cookie = new HttpCookie("Error_SampleType");
            //对应的值
            cookie.Value = cldd_SampleType.SelectedIndex.ToString();
            // Both cookies expire three days after being set and are read back in Page_Load.
            cookie.Expires = DateTime.Now.AddDays(3);
            Response.Cookies.Add(cookie);

            HttpCookie cookie1 = new HttpCookie("Error_ReportMonth");
            //对应的值
            cookie1.Value = ddd_Month.SelectedIndex.ToString();
            cookie1.Expires = DateTime.Now.AddDays(3);
            Response.Cookies.Add(cookie1);
            // Rebinding fires the DataBound handlers, so column visibility and claim links follow
            // the new month.
            gv_ErrorRemovalReport.DataBind();
            gv_ErrorRemovalReportComments.DataBind();
}
}
