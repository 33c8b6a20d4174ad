/*
 * Code-behind for a page that lists error detail rows in a grid, counts flagged claims and can
 * export the whole form to Excel. After the grid binds, its handler wires each claim link to a
 * client-side script, dashes out rows whose ErrorFlagNo is "2", counts rows flagged "1", stamps
 * the produced time and shows the strata panel only when that count is above zero. Data source and
 * export failures go to the error label instead of being thrown.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.Common;

public class CR2006a : System.Web.UI.Page {
    protected Label lbl_MenuTitle;
    protected Panel pn_MenuTitle;
    protected telririx.PhoenixSqlDataSource sql_ddMonth;
    protected DropDownList dd_Month;
    protected Label lbl_ViewExcel;
    protected ImageButton ibt_Excel;
    protected Panel pn_SearchMonth;
    protected telririx.PhoenixSqlDataSource sql_gvErrorDetail;
    protected telririx.PhoenixSqlDataSource sql_fvSampleHeader;
    protected FormView fv_SampleHeader;
    protected GridView gv_ErrorDetail;
    protected Panel pn_ErrorDetail;
    protected Label lbl_ClaimCount;
    protected Label lbl_ProducedH;
    protected Label lbl_Produced;
    protected telririx.PhoenixSqlDataSource sql_gvStrataDetails;
    protected Label lbl_StrataHeader;
    protected GridView gv_Layers;
    protected Panel pn_Strata;
    protected Label lbl_ErrorMessage;
    protected Panel pn_ErrorMessage;
    protected HtmlForm form1;

    /// <summary>
    /// When Error Detail DataBind, show nessasory information
    /// </summary>
    protected void gvErrorDetail_OnDataBound(object sender, EventArgs e)
    {
        int CountClaim = 0;
        foreach (GridViewRow grRow in gv_ErrorDetail.Rows)
        {
            // Any failure in a row, such as a missing lbt_ClaimID control or a null key value, is
            // swallowed, so that row keeps its bound text and is not counted.
            try
            {
                (grRow.FindControl("lbt_ClaimID") as LinkButton).OnClientClick = "ShowClaimAuditInfo('" + gv_ErrorDetail.DataKeys[grRow.RowIndex].Value.ToString() + "'); return false;";
                if (gv_ErrorDetail.DataKeys[grRow.RowIndex].Values["ErrorFlagNo"].ToString() == "2")
                {
                    // Flag "2" rows have their first cell emptied and cells 1 to 8 set to "-".
                    gv_ErrorDetail.Rows[grRow.RowIndex].Cells[0].Text = "";
                    gv_ErrorDetail.Rows[grRow.RowIndex].Cells[1].Text = "-";
                    gv_ErrorDetail.Rows[grRow.RowIndex].Cells[2].Text = "-";
                    gv_ErrorDetail.Rows[grRow.RowIndex].Cells[3].Text = "-";
                    gv_ErrorDetail.Rows[grRow.RowIndex].Cells[4].Text = "-";
                    gv_ErrorDetail.Rows[grRow.RowIndex].Cells[5].Text = "-";
                    gv_ErrorDetail.Rows[grRow.RowIndex].Cells[6].Text = "-";
                    gv_ErrorDetail.Rows[grRow.RowIndex].Cells[7].Text = "-";
                    gv_ErrorDetail.Rows[grRow.RowIndex].Cells[8].Text = "-";
                }
                else if (gv_ErrorDetail.DataKeys[grRow.RowIndex].Values["ErrorFlagNo"].ToString() == "1")
                {
                    CountClaim++;
                }
            }
            catch
            {
            }
        }
        lbl_Produced.Text = System.DateTime.Now.ToString();
        this.lbl_ClaimCount.Text = "Total Claim: " + CountClaim.ToString();
        // For example, three rows flagged "1" give "Total Claim: 3" and a visible strata panel,
        // while none hides it.
        if (CountClaim == 0)
        {
            pn_Strata.Visible = false;
        }
        else
        {
            pn_Strata.Visible = true;
        }
    }

    /// <summary>
    /// Export all page
    /// </summary>
    protected void ibtExcel_OnClick(object sender, EventArgs e)
    {
        try
        {
            // The file name carries today's date in the server culture's short format.
            UtilsForPages.PageToExcel(this.form1, "Error_Detail_" + System.DateTime.Today.ToShortDateString());
        }
        catch (Exception ex)
        {
            this.lbl_ErrorMessage.Text = ex.Message;
        }
    }

    /// <summary>
    /// On a data source status event, marking the exception handled stops it propagating once its
    /// message is shown.
    /// </summary>
    protected void SQL_ExceptionHandle(object sender, SqlDataSourceStatusEventArgs e)
    {
        if (e.Exception != null)
        {
            lbl_ErrorMessage.Text = "SQL Exception: " + e.Exception.Message;
            e.ExceptionHandled = true;
        }
    }
}
