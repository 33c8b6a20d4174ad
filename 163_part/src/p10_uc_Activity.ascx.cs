/*
 * Shows an activity grid whose rolled-back rows and sixth column can be collapsed or expanded with
 * one image button. The button's image URL is the only record of that state: the plus image means
 * hidden, and getIsHidden reads it back on each check. Data binding applies the current state to
 * fresh rows, while the click handler flips it on the rows already rendered.
 */
using System;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.SessionState;

public class p10_uc_Activity : System.Web.UI.UserControl
{
    protected Label lbl_Activity;
    protected ImageButton btn_ToggleRolledBack;
    protected GridView dgv_Activity;
    protected Panel pnl_Activity_Spacer;

    protected DefaultProfile Profile
    {
        get { return (DefaultProfile)Context.Profile; }
    }

    protected HttpApplication ApplicationInstance { get { return this.Context.ApplicationInstance; } }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {
            // Starts the first render in the hidden state, since the plus image is what
            // getIsHidden treats as hidden.
            this.btn_ToggleRolledBack.ImageUrl = "~/images/lines/plus.gif";
            this.dgv_Activity.Sort("", SortDirection.Ascending);
        }
    }

    protected void dgv_Activity_DataBound(object sender, EventArgs e)
    {
        GridView gridView = ((GridView)(this.dgv_Activity));
        this.pnl_Activity_Spacer.Visible = gridView.Rows.Count > 0;
        this.lbl_Activity.Visible = gridView.Rows.Count > 0;
        // The button is shown again below only if at least one row's RolledBack key is true, so a
        // grid with nothing rolled back offers no toggle.
        this.btn_ToggleRolledBack.Visible = false;

        foreach (GridViewRow Row in gridView.Rows)
        {
            // Cell index 5 is the sixth column, and it is hidden together with its header cell.
            Row.Cells[5].Visible = !this.getIsHidden();
            if (Convert.ToBoolean(dgv_Activity.DataKeys[Row.RowIndex]["RolledBack"]))
            {
                Row.CssClass = this.getIsHidden() ? "hidden" : "";
                this.btn_ToggleRolledBack.Visible = true;
            }
        }

        if (gridView.HeaderRow != null)
        {
            gridView.HeaderRow.Cells[5].Visible = !this.getIsHidden();
        }
    }

    protected void DataBind()
    {
        this.dgv_Activity.DataBind();
    }

    protected void btn_ToggleRolledBack_Click(object sender, EventArgs e)
    {
        // Every getIsHidden call here still sees the old state, because the image is swapped only
        // at the end. For example, from plus the cells become visible, rolled-back rows lose the
        // hidden class, and then the image turns to minus.
        foreach (GridViewRow Row in this.dgv_Activity.Rows)
        {
            Row.Cells[5].Visible = this.getIsHidden();
            if (Convert.ToBoolean(dgv_Activity.DataKeys[Row.RowIndex]["RolledBack"]))
            {
                Row.CssClass = this.getIsHidden() ? "" : "hidden";
            }
        }
        this.dgv_Activity.HeaderRow.Cells[5].Visible = this.getIsHidden();
        this.btn_ToggleRolledBack.ImageUrl = this.getIsHidden() ? "~/images/lines/minus.gif" : "~/images/lines/plus.gif";
    }

    protected Boolean getIsHidden()
    {
        return this.btn_ToggleRolledBack.ImageUrl == "~/images/lines/plus.gif";
    }
}
