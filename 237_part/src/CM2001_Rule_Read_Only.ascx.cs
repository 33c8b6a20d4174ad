/*
 * Lists rule lines in a grid and opens a modal popup whose iframe loads an edit page in update or
 * insert mode. The grid's edit command and the add-new command each set the iframe source, then
 * show the popup. hideErrorPanel rebinds the grid, hides the popup and clears the selection, while
 * Refresh only rebinds. The close command hides the whole control.
 */
using System;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class SAM3_Control_CM2001_Rule_Read_Only : System.Web.UI.UserControl
{
    protected System.Web.UI.WebControls.Label lbl_RuleLineList;
    protected telririx.PhoenixSqlDataSource sql_gvRuleLineList;
    protected System.Web.UI.WebControls.GridView gv_RuleLineList;
    protected System.Web.UI.WebControls.Panel pn_RuleLineList;
    protected System.Web.UI.WebControls.LinkButton lbt_AddNewSampleLine_Hide;
    protected AjaxControlToolkit.ModalPopupExtender mpe_pn_SampleLineList;
    protected System.Web.UI.HtmlControls.HtmlIframe iframe_CM2001L;
    protected System.Web.UI.WebControls.Button bt_SubmitRuleLine;
    protected System.Web.UI.WebControls.Button bt_CloseRuleLine;
    protected System.Web.UI.WebControls.Panel pn_AddLine;

    protected DefaultProfile Profile
    {
        get
        {
            return (DefaultProfile)this.Context.Profile;
        }
    }

    protected HttpApplication ApplicationInstance
    {
        get { return this.Context.ApplicationInstance; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Rebinds the grid so it re-queries its data source without changing the popup or selection.
    /// </summary>
    public void Refresh()
    {
        gv_RuleLineList.DataBind();
    }

    protected void gvRuleLineList_OnRowCommand(object sender, GridViewCommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "RuleEdit":
                //Get the row that contains this button
                gv_RuleLineList.SelectedIndex = Convert.ToInt32(e.CommandArgument);
                // SelectedValue is read only after SelectedIndex is set above, so it gives the
                // clicked row's data key rather than an earlier selection; Mode=U with UN carries
                // that key to the page.
                iframe_CM2001L.Attributes.Add("src", "../CM2001L.aspx?Mode=U&UN=" + gv_RuleLineList.SelectedValue.ToString());
                mpe_pn_SampleLineList.Show();
                break;
            default:
                break;
        }
    }

    protected void bt_OnCommand(object sender, CommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "AddNewLine":
                iframe_CM2001L.Attributes.Add("src", "../CM2001L.aspx?Mode=I");
                mpe_pn_SampleLineList.Show();
                break;
            case "CloseRuleLine":
                // Hides this whole user control, not only the popup.
                this.Visible = false;
                break;
            default:
                break;
        }
    }

    public void hideErrorPanel()
    {

        gv_RuleLineList.DataBind();
        mpe_pn_SampleLineList.Hide();

        //Deselect the selected index
        gv_RuleLineList.SelectedIndex = -1;

    }
}
