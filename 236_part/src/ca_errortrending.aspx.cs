/*
 * An ASP.NET page searches error trends from a starting month and two checkboxes, shows the
 * results in a grid and exports them to Excel. A Search command copies the inputs into the
 * SqlDataSource select parameters and rebinds the grid. After the query runs, its output
 * parameters report the row count and a message. After each bind, every row's claim link gets a
 * client-side popup call. A hidden field holds the chosen month so it can be restored when the
 * month dropdown is rebound.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Web.Profile;

public partial class CA_ErrorTrending : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Keeps the user's scroll position after each postback.
        this.Page.MaintainScrollPositionOnPostBack = true;

        if (!IsPostBack)
        {
            //get default header title from the QueryString, ensure no Javascript in QueryString
            try
            {
                // and store in the label
                lbl_MenuTitle.Text = HttpUtility.HtmlEncode(Request.QueryString["MenuTitle"].ToString());
            }
            catch (Exception)
            {
                // A missing MenuTitle makes ToString throw on null, so the error label shows
                // "MenuTitle" instead.
                lbl_ErrorMessage.Text = "MenuTitle";
            }
        }
    }
    /// <summary>
    /// Leaving this empty skips the server-form check, so controls can be rendered outside the
    /// form.
    /// </summary>
    public override void VerifyRenderingInServerForm(Control control)
    {

    }

    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        // Checked.ToString() sends "True" or "False" to the query.
        if (e.CommandName == "Search")
        {
            // Collect parameters values and pass to DataSource
            ((System.Web.UI.WebControls.SqlDataSource) this.sql_gvErrorTrending).SelectParameters["FromMonth"].DefaultValue = dd_FromMonth.SelectedValue;
            //collect the on/offsite parameter
            ((System.Web.UI.WebControls.SqlDataSource)this.sql_gvErrorTrending).SelectParameters["OnsiteNo"].DefaultValue = cb_OnsiteMonth.Checked.ToString();
            ((System.Web.UI.WebControls.SqlDataSource)this.sql_gvErrorTrending).SelectParameters["ClosureNo"].DefaultValue = cb_ClosureMonth.Checked.ToString();
            //updated the gv
            gv_ErrorTrending.DataBind();
        }
    }

    // Make each ClaimID link open the claim audit popup
    protected void gvErrorTrending_OnDataBound(object sender, EventArgs e)
    {
        // DataKeys is indexed by RowIndex, so each link gets the key of its own row.
        foreach (GridViewRow gvr in gv_ErrorTrending.Rows)
        {
            try
            {
                LinkButton lbt_ClaimID = (LinkButton)gvr.FindControl("lbt_ClaimID");

                //set lbt_ClaimID modal popup target
                lbt_ClaimID.OnClientClick = "ShowClaimAuditInfo('" + gv_ErrorTrending.DataKeys[gvr.RowIndex].Value.ToString() + "'); return false;";
            }
            catch
            {
                // A row without the link or with a null key is skipped instead of stopping the
                // loop.
                continue;
            }
        }
    }

    protected void sqlgvErrorTrending_OnSelected(object sender, SqlDataSourceStatusEventArgs e)
    {
        // Return Rowcount
        string RowCount = e.Command.Parameters["@ReturnRowCount"].Value.ToString();
        // The message shows only when the returned count is exactly "5000".
        if (RowCount == "5000")
        {
            lbl_ClaimCount_ErrorTrending.Text = "Refine the search criteria. Your search returned more than 5000 results." + "<br />";
        }
        // The title label changes only when the procedure returns a message.
        if (e.Command.Parameters["@ReturnMessage"].Value != null)
        {
            lbl_Title.Text = e.Command.Parameters["@ReturnMessage"].Value.ToString();
        }
    }

    protected void ibtExcel_OnClick(object sender, CommandEventArgs e)
    {
        try
        {
            switch (e.CommandName)
            {
                case "onscreen":
                    // The file name uses today's date in the server culture's short date format.
                    UtilsForPages.PageToExcel(this.pn_ErrorTrendingE2E, "ErrorTrending_" + DateTime.Today.ToShortDateString());
                    break;
            }
        }
        catch (Exception ex)
        {
            // Any export failure shows its message instead of breaking the page.
            lbl_ErrorMessage.Text = ex.Message;
        }
    }

    protected void dd_FromMonth_SelectedIndexChanged(object sender, EventArgs e)
    {
        hf_ddl_Month.Value = dd_FromMonth.SelectedValue;
    }

    protected void dd_FromMonth_DataBound(object sender, EventArgs e)
    {
        // An empty selection clears the stored month.
        if (dd_FromMonth.SelectedValue.Length == 0)
        {
            hf_ddl_Month.Value = "";
            return;
        }

        // A stored month missing from the new list is replaced by the current selection. A stored
        // month still in the list, such as "3", is selected again after the rebind.
        if (hf_ddl_Month.Value == "" || dd_FromMonth.Items.FindByValue(hf_ddl_Month.Value) == null)
        {
            hf_ddl_Month.Value = dd_FromMonth.SelectedValue;
        }
        else
        {
            if (dd_FromMonth.Items.FindByValue(hf_ddl_Month.Value) != null)
            {
                dd_FromMonth.SelectedValue = hf_ddl_Month.Value;
            }
        }
    }
}
