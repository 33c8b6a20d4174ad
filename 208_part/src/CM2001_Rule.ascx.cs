/*
 * Lists rule lines in a grid and edits them in a modal popup that hosts an iframe. Row and button
 * commands point the iframe at CM2001L.aspx, either in update mode with the selected row's key or
 * in insert mode, and then show the popup. hideErrorPanel rebinds the grid, closes the popup and
 * clears the selection, while Refresh only rebinds.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using telririx;

public class SAM3_Control_CM2001_Rule : System.Web.UI.UserControl
{
    #region Controls

    protected Label lbl_RuleLineList;
    protected ImageButton ibt_AddNewLine;
    protected LinkButton lbt_AddNewLine;
    protected Panel pn_AddNewLine;
    protected PhoenixSqlDataSource sql_gvRuleLineList;
    protected GridView gv_RuleLineList;
    protected Panel pn_RuleLineList;
    protected LinkButton lbt_AddNewSampleLine_Hide;
    protected AjaxControlToolkit.ModalPopupExtender mpe_pn_SampleLineList;
    protected HtmlIframe iframe_CM2001L;
    protected Button bt_SubmitRuleLine;
    protected Button bt_CloseRuleLine;
    protected Panel pn_AddLine;

    #endregion

    #region Property

    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)this.Context.Profile; }
    }

    protected System.Web.HttpApplication ApplicationInstance
    {
        get { return this.Context.ApplicationInstance; }
    }

    #endregion
    protected void Page_Load(object sender, EventArgs e)
    {
        
    }

    #region PrivateMethod
    

    public void Refresh()
    {
        gv_RuleLineList.DataBind();
    }

    #endregion

    #region EventHandle

    protected void gvRuleLineList_OnRowCommand(object sender, GridViewCommandEventArgs e)
    {
        switch (e.CommandName)
        {
            case "RuleEdit":
                // CommandArgument is read as the row index, and setting SelectedIndex first makes
                // SelectedValue return that row's data key, which is then appended as UN.
                gv_RuleLineList.SelectedIndex = Convert.ToInt32(e.CommandArgument);
                iframe_CM2001L.Attributes.Add("src", "../CM2001L.aspx?Mode=U&UN=" + gv_RuleLineList.SelectedValue.ToString());
                mpe_pn_SampleLineList.Show();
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
                // This hides the whole control, not just the popup.
                this.Visible = false; 
                break;
        }
    }

    public void hideErrorPanel()
    {
        gv_RuleLineList.DataBind();
        
        mpe_pn_SampleLineList.Hide();
        // Clearing the selection after the rebind leaves no row selected before the next edit.
        gv_RuleLineList.SelectedIndex = -1;
    }

    #endregion
}
